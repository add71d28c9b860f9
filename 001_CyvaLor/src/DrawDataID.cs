/*
 * Wraps native draw-data identifiers. New wrappers come either from a native pointer or from the
 * static GetID lookups, which take an LDString or a RefString. ToChar copies the identifier's text
 * into a managed string, and a static export reads the initial-capacity value and releases the
 * stored identifiers.
 */
using System;

namespace CyvaLor
{
    public class DrawDataID : ID
    {
        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawDataID__getL2D_DRAWDATA_ID_INITIAL_CAPACITY", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int CDrawDataID__getL2D_DRAWDATA_ID_INITIAL_CAPACITY_();

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawDataID_getID0", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.IntPtr CDrawDataID_getID0_(System.IntPtr str);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawDataID_getID1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.IntPtr CDrawDataID_getID1_(System.IntPtr refStr);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawDataID_releaseStored_notForClientCall", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CDrawDataID_releaseStored_notForClientCall_();

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawDataID_toChar", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.IntPtr CDrawDataID_toChar_(System.IntPtr self);

        /// <summary>
        /// Always creates a new wrapper, even for IntPtr.Zero. Compare identifiers by NativePtr
        /// rather than by wrapper reference.
        /// </summary>
        public static DrawDataID __CreateInstance(System.IntPtr nativePtr) => new DrawDataID(nativePtr);

        public DrawDataID(System.IntPtr nativePtr)
            : base(nativePtr)
        {
        }
        public static int L2D_DRAWDATA_ID_INITIAL_CAPACITY
        {
            get
            {
                
                var result = CDrawDataID__getL2D_DRAWDATA_ID_INITIAL_CAPACITY_();
                return result;
            }
        }

        /// <summary>
        /// Passes a null str as IntPtr.Zero and wraps whatever pointer the native lookup returns;
        /// the result is never null on the managed side.
        /// </summary>
        public static DrawDataID GetID(LDString str)
        {
            var __str0 = str != null ? str.NativePtr : System.IntPtr.Zero;
            var result = CDrawDataID_getID0_(__str0);
            return DrawDataID.__CreateInstance(result);
        }

        /// <summary>
        /// Same as the LDString overload, but it calls the separate CDrawDataID_getID1 export with
        /// a RefString pointer.
        /// </summary>
        public static DrawDataID GetID(RefString refStr)
        {
            var __refStr0 = refStr != null ? refStr.NativePtr : System.IntPtr.Zero;
            var result = CDrawDataID_getID1_(__refStr0);
            return DrawDataID.__CreateInstance(result);
        }

        /// <summary>
        /// Calls the native release directly, and the managed side keeps no record of it, so
        /// existing DrawDataID wrappers keep their old pointers afterwards.
        /// </summary>
        public static void ReleaseStoredNotForClientCall()
        {
            
            CDrawDataID_releaseStored_notForClientCall_();
        }

        /// <summary>
        /// PtrToStringAnsi copies the bytes up to the first zero byte into a new managed string,
        /// and returns null if the native pointer is IntPtr.Zero.
        /// </summary>
        public string ToChar()
        {
            
            var result = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(CDrawDataID_toChar_(NativePtr));
            return result;
        }
    }
}
