/*
 * Wraps a native allocation header through a public NativePtr. PtrToPageHeader links the header to
 * the APageHeader of its page, and FreeExe passes a native block's address to the header's own
 * free routine. There is no delete import, so this wrapper never frees the native header.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    /// <summary>
    /// allocs用mheaderの実装クラス
    /// </summary>
    public class AllocHeader
    {
        public IntPtr NativePtr;
        
        /// <summary>
        /// IDサーチ用
        /// </summary>
        /// <remarks>
        /// <para>unmanaged* hack 用, safe な ptr はもらうしない</para>
        /// </remarks>
        public APageHeader PtrToPageHeader { get {
            // Each read wraps the returned pointer in a new APageHeader, so two reads give
            // distinct managed objects over one native header.
            var __ret = CAllocHeader__getPtrToPageHeader_(this.NativePtr);
            var __result0 = APageHeader.__CreateInstance(__ret);
            return __result0;
        
        
        

        } set
        {
            // Assigning null sends IntPtr.Zero to the native setter.
            var __arg0 = value is null ? IntPtr.Zero : value.NativePtr;
            CAllocHeader__setPtrToPageHeader_(this.NativePtr, __arg0);
        
        } }
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CAllocHeader__getPtrToPageHeader", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CAllocHeader__getPtrToPageHeader_(IntPtr self);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CAllocHeader__setPtrToPageHeader", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CAllocHeader__setPtrToPageHeader_(IntPtr self, IntPtr value);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CAllocHeader_free_exe", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CAllocHeader_free_exe_(IntPtr self, IntPtr ptr);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CAllocHeader_new", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CAllocHeader_new_(IntPtr arg0);
        public static AllocHeader __CreateInstance(IntPtr nativePtr)
        {
            return new AllocHeader(nativePtr);
        }
        

        /// <summary>
        /// Only stores the given pointer; no native header is created.
        /// </summary>
        public AllocHeader (IntPtr nativePtr)
        {
            this.NativePtr = nativePtr;
        }
        
        
        
        /// <summary>
        /// alloc版freeexe
        /// </summary>
        /// <remarks>
        /// <para>allocs用の mheaderのメモリで共用される機構ですでに free しているのではという</para>
        /// <para>エラーが出るので、共用機構に mheader から自身の nullptrを渡すなどして</para>
        /// <para>それを回避する必要がある。</para>
        /// </remarks>
        public unsafe void FreeExe(void* ptr)
        {
            CAllocHeader_free_exe_(this.NativePtr, (IntPtr)ptr);
        }
        
        static IntPtr __CreateNativePtr(AllocHeader arg0)
        {
            // Copy construction has native new build a separate header from the source, and a null
            // source becomes IntPtr.Zero.
            var __arg0 = arg0 is null ? IntPtr.Zero : arg0.NativePtr;
            var __ret = CAllocHeader_new_(__arg0);
            return __ret;
        }
        public AllocHeader (AllocHeader arg0) 
        {
            this.NativePtr = __CreateNativePtr(arg0);
        }
    }
}
