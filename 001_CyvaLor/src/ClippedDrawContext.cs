/*
 * Wraps a native clipped-draw context that pairs a DrawDataID with an integer draw-data index,
 * forwarding every property read or write to an exported function in live2d_opengl_c.dll while the
 * managed object keeps only the native pointer through its LDObject base. An instance is built in
 * one of two ways: from an existing pointer (the IntPtr constructor or __CreateInstance), or by
 * calling a native constructor through a static helper. A null managed argument is passed to
 * native code as IntPtr.Zero.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    public class ClippedDrawContext : LDObject
    {
        #region Dll Import
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CClippedDrawContext__getDrawDataID", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CClippedDrawContext__getDrawDataID_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CClippedDrawContext__setDrawDataID", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CClippedDrawContext__setDrawDataID_(IntPtr self, IntPtr value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CClippedDrawContext__getDrawDataIndex", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CClippedDrawContext__getDrawDataIndex_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CClippedDrawContext__setDrawDataIndex", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CClippedDrawContext__setDrawDataIndex_(IntPtr self, int value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CClippedDrawContext_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CClippedDrawContext_new1_(IntPtr id, int drawDataIndex);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CClippedDrawContext_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CClippedDrawContext_delete_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CClippedDrawContext_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CClippedDrawContext_new0_(IntPtr arg0);
        #endregion
        #region Create Instance Method
        /// <summary>
        /// Wraps a pointer obtained elsewhere; no native constructor is called on this path.
        /// </summary>
        public static ClippedDrawContext __CreateInstance(IntPtr nativePtr)
        {
            return new ClippedDrawContext(nativePtr);
        }
        #endregion

        public ClippedDrawContext(IntPtr nativePtr)
            : base(nativePtr)
        {
        }

        /// <summary>
        /// Each get asks native code for the current pointer and hands it to
        /// DrawDataID.__CreateInstance, so the result reflects the native field at the moment of
        /// the read.
        /// </summary>
        public DrawDataID DrawDataID
        {
            get
            {
                var ret = CClippedDrawContext__getDrawDataID_(NativePtr);
                return CyvaLor.DrawDataID.__CreateInstance(ret);
            }
            set
            {
                // Assigning null sends IntPtr.Zero to the native setter; the managed side keeps no
                // reference to the assigned DrawDataID.
                var arg0 = value != null ? value.NativePtr : IntPtr.Zero;
                CClippedDrawContext__setDrawDataID_(NativePtr, arg0);
            }
        }

        /// <summary>
        /// The index is marshalled as a plain int in both directions, with no range check on the
        /// managed side.
        /// </summary>
        public int DrawDataIndex
        {
            get
            {
                var ret = CClippedDrawContext__getDrawDataIndex_(NativePtr);
                return ret;
            }
            set
            {
                CClippedDrawContext__setDrawDataIndex_(NativePtr, value);
            }
        }

        /// <summary>
        /// The base(...) initializer cannot use instance members, so the native object is created
        /// in this static helper before the LDObject base constructor receives the pointer.
        /// </summary>
        private static IntPtr __CreateNativePtr1(DrawDataID id, int drawDataIndex)
        {
            var arg0 = id != null ? id.NativePtr : IntPtr.Zero;
            var ret = CClippedDrawContext_new1_(arg0, drawDataIndex);
            return ret;
        }
        public ClippedDrawContext(DrawDataID id, int drawDataIndex) :
            base(__CreateNativePtr1(id, drawDataIndex))
        {
        }

        /// <summary>
        /// A null arg0 reaches the native new0 function as IntPtr.Zero.
        /// </summary>
        private static IntPtr __CreateNativePtr0(ClippedDrawContext arg0)
        {
            var ret = CClippedDrawContext_new0_(arg0 != null ? arg0.NativePtr : IntPtr.Zero);
            return ret;
        }
        public ClippedDrawContext(ClippedDrawContext arg0) :
            base(__CreateNativePtr0(arg0))
        {
        }
    }
}
