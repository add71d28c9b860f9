/*
 * Manages a native reference-only string through a public NativePtr and frees that native object
 * itself via IDisposable and a finalizer. Constructors either adopt an existing pointer or create
 * a native object that is empty, built from text and length, or copied from another RefString. The
 * properties and Set read and change that object. Dispose deletes it once and zeroes NativePtr, so
 * any later call sends IntPtr.Zero to native code.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    /// <summary>
    /// strを参照専用の文字列として表現するクラス
    /// 
    /// <para>
    /// 参照先が破棄されると挙動が不定になるため注意すること
    /// </para>
    /// 
    /// <para>
    /// ツリー構造で名前引きする際に必要な最低限のものだけを実装したので、
    /// 基本的には Array とか LDString とかのほうが使いやすい
    /// </para>
    /// </summary>
    public class RefString : System.IDisposable
    {
        /// <summary>
        /// the reference to actual data ptr in pimpl format
        /// </summary>
        public IntPtr NativePtr;

        private IntPtr __buffer;
        
        /// <summary>
        /// Every read produces a fresh managed string from the native getter.
        /// </summary>
        public string PtrNotZeroEnd { get {
            var __ret = CRefString__getPtr_not_zero_end_(this.NativePtr);
            return __ret == IntPtr.Zero ? null : Marshal.PtrToStringAnsi(__ret, CRefString__getLength_(this.NativePtr));
        
        } }
        
        /// <summary>
        /// Both get and set go straight to native code; the wrapper stores no length of its own.
        /// </summary>
        public int Length { get {
            var __ret = CRefString__getLength_(this.NativePtr);
            return __ret;
        
        

        } set
        {
            CRefString__setLength_(this.NativePtr, value);
        
        } }
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CRefString__getPtr_not_zero_end", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CRefString__getPtr_not_zero_end_(IntPtr self);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CRefString__getLength", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CRefString__getLength_(IntPtr self);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CRefString__setLength", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CRefString__setLength_(IntPtr self, int value);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CRefString_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CRefString_new0_();
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CRefString_new2", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CRefString_new2_(IntPtr ptr, int length);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CRefString_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CRefString_delete_(IntPtr self);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CRefString_set", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CRefString_set_(IntPtr self, IntPtr ptr, int length);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CRefString_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CRefString_new1_(IntPtr arg0);
        public static RefString __CreateInstance(IntPtr nativePtr)
        {
            return new RefString(nativePtr);
        }
        

        /// <summary>
        /// Adopting a pointer also means deleting it on Dispose or finalization, so any one native
        /// pointer should be given to only one RefString.
        /// </summary>
        public RefString (IntPtr nativePtr)
        {
            this.NativePtr = nativePtr;
        }
        
        static IntPtr __CreateNativePtr0()
        {
            var __ret = CRefString_new0_();
            return __ret;
        }
        public RefString () 
        {
            this.NativePtr = __CreateNativePtr0();
        }
        
        /// <summary>
        /// ptr and length are forwarded unchanged, and new2 creates a new native object that this
        /// wrapper then owns.
        /// </summary>
        static IntPtr __CreateNativePtr2(IntPtr ptr, int length)
        {
            var __ret = CRefString_new2_(ptr, length);
            return __ret;
        }
        public RefString (string ptr, int length) 
        {
            this.__buffer = Marshal.StringToHGlobalAnsi(ptr);
            this.NativePtr = __CreateNativePtr2(this.__buffer, length);
        }

        /// <summary>
        /// Dispose(bool) ignores its flag, so finalization also deletes the native object.
        /// </summary>
        ~RefString() {
            Dispose(false);
        }

        /// <summary>
        /// Suppressing finalization after the delete stops the finalizer from running again; the
        /// zero check in Dispose(bool) would also block a second delete.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Zeroing NativePtr after the delete makes repeat calls do nothing: the second call
            // finds IntPtr.Zero and skips native delete.
            if (this.NativePtr != IntPtr.Zero)
            {
                CRefString_delete_(this.NativePtr);
                this.NativePtr = IntPtr.Zero;
                Marshal.FreeHGlobal(this.__buffer);
                this.__buffer = IntPtr.Zero;
            }
        }
        

        /// <summary>
        /// set new reference.
        /// </summary>
        /// <remarks>
        /// <para>if length is unknown, pass 0.</para>
        /// </remarks>
        public void @Set(string ptr, int length)
        {
            // Only the native object's referenced text changes; NativePtr stays the same.
            var __arg0 = Marshal.StringToHGlobalAnsi(ptr);
            CRefString_set_(this.NativePtr, __arg0, length);
            Marshal.FreeHGlobal(this.__buffer);
            this.__buffer = __arg0;
        }
        
        /// <summary>
        /// new1 builds a separate native object from arg0's, so both wrappers own their own object
        /// and each needs disposing.
        /// </summary>
        static IntPtr __CreateNativePtr1(RefString arg0)
        {
            var __arg0 = arg0 is null ? IntPtr.Zero : arg0.NativePtr;
            var __ret = CRefString_new1_(__arg0);
            return __ret;
        }
        public RefString (RefString arg0) 
        {
            this.NativePtr = __CreateNativePtr1(arg0);
        }
    }
}
