/*
 * Owns one native memory-info record through the public NativePtr field and releases it once,
 * either on Dispose or from the finalizer. An instance can come from the parameterless native
 * constructor, from copying another instance, or from wrapping a pointer obtained elsewhere. Dump
 * forwards a message and two counters to the native side.
 */
using System;
using System.Runtime.InteropServices;
namespace CyvaLor
{
    public class MemoryInfo : System.IDisposable
    {
        public IntPtr NativePtr;
        public static MemoryInfo __CreateInstance(IntPtr nativePtr)
        {
            return new MemoryInfo(nativePtr);
        }

        /// <summary>
        /// Takes ownership of nativePtr as given, so disposing or finalizing this wrapper deletes
        /// that native object.
        /// </summary>
        public MemoryInfo(IntPtr nativePtr)
        {
            NativePtr = nativePtr;
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CMemoryInfo_new0", CallingConvention=CallingConvention.Cdecl)]
        private static  extern IntPtr  CMemoryInfo_new0_();
        private static System.IntPtr __CreateNativePtr0()
        {
            var ret = CMemoryInfo_new0_();
            return ret;
        }

        public MemoryInfo():this(__CreateNativePtr0())
        {
        }

 
        [DllImport("live2d_opengl_c.dll", EntryPoint="CMemoryInfo_delete", CallingConvention=CallingConvention.Cdecl)]
        private static  extern void CMemoryInfo_delete_(IntPtr  self);
        ~MemoryInfo()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose and the finalizer release the native object the same way. Zeroing NativePtr
        /// afterwards turns any later Dispose or finalizer run into a no-op.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (NativePtr != System.IntPtr.Zero)
            {
                CMemoryInfo_delete_(NativePtr);
                NativePtr = System.IntPtr.Zero;
            }
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CMemoryInfo_dump", CallingConvention=CallingConvention.Cdecl)]
        private static  extern void CMemoryInfo_dump_(IntPtr  self, string message, uint cur, uint peak);
        /// <summary>
        /// message is marshalled with the default DllImport string rules, which are ANSI on .NET
        /// Framework. cur and peak are passed as unsigned values.
        /// </summary>
        public void Dump(string message, uint  cur, uint  peak)
        {
            CMemoryInfo_dump_(NativePtr, message, cur, peak);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CMemoryInfo_new1", CallingConvention=CallingConvention.Cdecl)]
        private static  extern IntPtr  CMemoryInfo_new1_(IntPtr  arg0);
        private static IntPtr  __CreateNativePtr1(MemoryInfo arg0)
        {
            var __ret = CMemoryInfo_new1_(arg0 != null ? arg0.NativePtr : System.IntPtr.Zero);
            return __ret;
        }

        /// <summary>
        /// Copies through the native copy constructor; a null arg0 is sent as IntPtr.Zero.
        /// </summary>
        public MemoryInfo(MemoryInfo arg0):this(__CreateNativePtr1(arg0))
        {
        }
    }

}
