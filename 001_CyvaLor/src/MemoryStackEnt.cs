/*
 * Wraps a native memory entry used for stack-style allocation on an LDUnmanagedObject base. It
 * only offers creation: an empty entry, a copy of another entry, or adoption of an existing
 * pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    /// <summary>
    /// 積み上げスタック法のためのメモリを管理するクラス
    /// </summary>
    public class MemoryStackEnt : LDUnmanagedObject
    {
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryStackEnt_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMemoryStackEnt_new0_();
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryStackEnt_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMemoryStackEnt_delete_(IntPtr self);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryStackEnt_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMemoryStackEnt_new1_(IntPtr arg0);
        /// <summary>
        /// Wraps the given pointer only; no native entry is created.
        /// </summary>
        public static MemoryStackEnt __CreateInstance(IntPtr nativePtr)
        {
            return new MemoryStackEnt(nativePtr);
        }
        

        public MemoryStackEnt (IntPtr nativePtr) : base(nativePtr)
        {
        }
        
        static IntPtr __CreateNativePtr0()
        {
            var __ret = CMemoryStackEnt_new0_();
            return __ret;
        }
        public MemoryStackEnt () : base(__CreateNativePtr0())
        {
        }
        
        /// <summary>
        /// Copy construction sends the source's native pointer to new1, and a null source is sent
        /// as IntPtr.Zero.
        /// </summary>
        static IntPtr __CreateNativePtr1(MemoryStackEnt arg0)
        {
            var __arg0 = arg0 is null ? IntPtr.Zero : arg0.NativePtr;
            var __ret = CMemoryStackEnt_new1_(__arg0);
            return __ret;
        }
        public MemoryStackEnt (MemoryStackEnt arg0) : base(__CreateNativePtr1(arg0))
        {
        }
    }
}
