/*
 * Provides an AMemoryHolder whose allocate, free and clear requests go to a native socket object.
 * That object is created around the MemoryHolderTmp passed to the constructor. MallocExe_danger
 * returns the native block as an unsafe void pointer. FreeExe returns memory together with the
 * page header it belongs to.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    /// <summary>
    /// メモリ管理情報を保持し、メモリの振り分けを行うクラス
    /// 
    /// <para>
    /// 実際にメモリを管理する機能は実現せず、
    /// 他の クラスに処理を委譲することを目的としたクラスである。
    /// </para>
    /// </summary>
    public class MemoryHolderSocket : AMemoryHolder
    {
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderSocket_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMemoryHolderSocket_new0_(IntPtr impl);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderSocket_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMemoryHolderSocket_delete_(IntPtr self);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderSocket_malloc_exe", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMemoryHolderSocket_malloc_exe_(IntPtr self, uint size, int align);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderSocket_free_exe", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMemoryHolderSocket_free_exe_(IntPtr self, IntPtr header, IntPtr ptr);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderSocket_clear", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMemoryHolderSocket_clear_(IntPtr self);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderSocket_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMemoryHolderSocket_new1_(IntPtr arg0);
        public static MemoryHolderSocket __CreateInstance(IntPtr nativePtr)
        {
            return new MemoryHolderSocket(nativePtr);
        }
        

        public MemoryHolderSocket (IntPtr nativePtr) : base(nativePtr)
        {
        }
        
        /// <summary>
        /// The implementation holder is sent by its native pointer, and a null impl becomes
        /// IntPtr.Zero.
        /// </summary>
        static IntPtr __CreateNativePtr0(MemoryHolderTmp impl)
        {
            var __arg0 = impl is null ? IntPtr.Zero : impl.NativePtr;
            var __ret = CMemoryHolderSocket_new0_(__arg0);
            return __ret;
        }
        public MemoryHolderSocket (MemoryHolderTmp impl) : base(__CreateNativePtr0(impl))
        {
        }
        
        
        
        /// <summary>
        /// 実行ファイルサイズ中から動的に割り当てる
        /// 
        /// <para>手動でメモリを振り分けたいとき用。できるだけ使わないほうがいいかもしれない。</para>
        /// 
        /// <para>
        /// 戻り値に IAllocHeader の子クラス を入れる。
        /// このインスタンスは cmemheader 中に配置される。長さは sizeof(cmemheader)
        /// 
        /// </para>
        /// <remarks>
        /// <para>戻り値の物の破棄は気をつけること！！！</para>
        /// </remarks>
        /// </summary>
        public override unsafe void* MallocExe_danger(uint size, int align)
        {
            // size and align go through unchanged, so size 64 and align 16 call malloc_exe with
            // (64, 16). The returned IntPtr is cast straight to void*, so a zero result becomes a
            // null pointer.
            var __ret = CMemoryHolderSocket_malloc_exe_(this.NativePtr, size, align);
            var __ret0 = (void*)__ret;
            return __ret0;
        }
        /// <summary>
        /// 実行ファイルサイズ中から
        /// 
        /// <para>手動でメモリを振り分けたいとき用。できるだけ使わないほうがいいかもしれない。</para>
        /// 
        /// </summary>
        /// <remarks>
        /// 除く後に動的に割り当てられたメモリを手動で開放したいとき用
        /// 例： mheader allocexe(size); // alloc
        ///      freeexe(mheader,...);   // free
        /// </remarks>
        public override unsafe void FreeExe(APageHeader header, void* ptr)
        {
            // A null header is sent as IntPtr.Zero.
            var __arg0 = header is null ? IntPtr.Zero : header.NativePtr;
            CMemoryHolderSocket_free_exe_(this.NativePtr, __arg0, (IntPtr)ptr);
        }
        public override void Clear()
        {
            // Forwards to native clear; no managed state changes.
            CMemoryHolderSocket_clear_(this.NativePtr);
        }
        
        static IntPtr __CreateNativePtr1(MemoryHolderSocket arg0)
        {
            // Copy construction goes through native new1 with the source's pointer, or IntPtr.Zero
            // for a null source.
            var __arg0 = arg0 is null ? IntPtr.Zero : arg0.NativePtr;
            var __ret = CMemoryHolderSocket_new1_(__arg0);
            return __ret;
        }
        public MemoryHolderSocket (MemoryHolderSocket arg0) : base(__CreateNativePtr1(arg0))
        {
        }
    }
}
