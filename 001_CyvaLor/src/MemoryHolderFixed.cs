/*
 * Provides an AMemoryHolder backed by a native holder that works with fixed page sizes. It is
 * created from an allocator type, a holder name and a page size, and its allocate, free, clear and
 * check calls all forward to that holder. The static DefaultPageSize setter changes a native
 * setting shared by the type rather than by one instance. DumpPages and CheckPages take a
 * MHPageHeaderFixed to say which page header they work on.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    /// <summary>
    /// 最大値が決まったメモリを使用するクラス
    /// 実際にメモリを管理する機能を実現するクラス
    /// これは最大値の数だけ使用されることを想定している
    /// </summary>
    public class MemoryHolderFixed : AMemoryHolder
    {
        /// <summary>
        /// これから確保するページの大きさ（バイト数
        /// </summary>
        public static uint DefaultPageSize { set
        {
        // The property is static and write-only, so the current value cannot be read back through
        // this class.
        CMemoryHolderFixed_setDefaultPageSize_(value);
        
        } }
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderFixed_setDefaultPageSize", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMemoryHolderFixed_setDefaultPageSize_(uint value);
        
        /// <summary>
        /// allocType is passed as its enum value, and holderName is marshaled as a temporary native
        /// string for the call.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderFixed_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMemoryHolderFixed_new1_(LDAllocator.Type allocType, string holderName, uint pageSize);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderFixed_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMemoryHolderFixed_delete_(IntPtr self);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderFixed_malloc_exe", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMemoryHolderFixed_malloc_exe_(IntPtr self, uint size, int align);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderFixed_free_exe", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMemoryHolderFixed_free_exe_(IntPtr self, IntPtr header, IntPtr ptr);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderFixed_clear", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMemoryHolderFixed_clear_(IntPtr self);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderFixed_healthCheck", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMemoryHolderFixed_healthCheck_(IntPtr self);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderFixed_dumpPages", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMemoryHolderFixed_dumpPages_(IntPtr self, IntPtr c);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderFixed_checkPages", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMemoryHolderFixed_checkPages_(IntPtr self, IntPtr c);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderFixed_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMemoryHolderFixed_new0_(IntPtr arg0);
        public static MemoryHolderFixed __CreateInstance(IntPtr nativePtr)
        {
            return new MemoryHolderFixed(nativePtr);
        }
        

        public MemoryHolderFixed (IntPtr nativePtr) : base(nativePtr)
        {
        }
        
        /// <summary>
        /// All three values go to new1 unchanged: a page size of 65536 reaches native code as
        /// 65536, with no rounding or checking here.
        /// </summary>
        static IntPtr __CreateNativePtr1(LDAllocator.Type allocType, string holderName, uint pageSize)
        {
            var __ret = CMemoryHolderFixed_new1_(allocType, holderName, pageSize);
            return __ret;
        }
        public MemoryHolderFixed (LDAllocator.Type allocType, string holderName, uint pageSize) : base(__CreateNativePtr1(allocType, holderName, pageSize))
        {
        }
        
        
        /// <remarks>
        /// <para>
        /// max number of pages is fixed.
        /// 
        /// </para>
        /// </remarks>
        public override unsafe void* MallocExe_danger(uint size, int align)
        {
            // size and align are forwarded as given, and the returned IntPtr is cast directly to
            // void*, so a zero result becomes a null pointer.
            var __ret = CMemoryHolderFixed_malloc_exe_(this.NativePtr, size, align);
            var __ret0 = (void*)__ret;
            return __ret0;
        }
        public override unsafe void FreeExe(APageHeader header, void* ptr)
        {
            // A null header is sent as IntPtr.Zero.
            var __arg0 = header is null ? IntPtr.Zero : header.NativePtr;
            CMemoryHolderFixed_free_exe_(this.NativePtr, __arg0, (IntPtr)ptr);
        }
        public override void Clear()
        {
            // Forwards to native clear on this holder only; the static default page size is not
            // touched.
            CMemoryHolderFixed_clear_(this.NativePtr);
        }
        
        /// <summary>
        /// for debugging.
        /// </summary>
        public override void HealthCheck()
        {
            // Runs entirely in native code and returns nothing to the caller.
            CMemoryHolderFixed_healthCheck_(this.NativePtr);
        }
        public void DumpPages(MHPageHeaderFixed c)
        {
            // A null page header reaches native dumpPages as IntPtr.Zero.
            var __arg0 = c is null ? IntPtr.Zero : c.NativePtr;
            CMemoryHolderFixed_dumpPages_(this.NativePtr, __arg0);
        }
        public void CheckPages(MHPageHeaderFixed c)
        {
            // A null page header reaches native checkPages as IntPtr.Zero.
            var __arg0 = c is null ? IntPtr.Zero : c.NativePtr;
            CMemoryHolderFixed_checkPages_(this.NativePtr, __arg0);
        }
        
        static IntPtr __CreateNativePtr0(MemoryHolderFixed arg0)
        {
            // Copy construction sends the source's native pointer to new0, so the native export
            // names here are numbered differently from the other classes.
            var __arg0 = arg0 is null ? IntPtr.Zero : arg0.NativePtr;
            var __ret = CMemoryHolderFixed_new0_(__arg0);
            return __ret;
        }
        public MemoryHolderFixed (MemoryHolderFixed arg0) : base(__CreateNativePtr0(arg0))
        {
        }
    }
}
