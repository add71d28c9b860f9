/*
 * Wraps a native string object whose constructors build it from a managed string, a prefix length
 * of one, a RefString or another LDString, each with an optional MemoryParam. Managed strings use
 * default P/Invoke string marshaling, so each call passes a temporary native copy of the text.
 * Native string results, such as Append's, are wrapped anew with __CreateInstance. Hash, length,
 * size and text are each fetched by their own native call whenever they are asked for.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    /// <summary>
    /// std::string相当の機能を実装した文字列クラス。
    /// 
    /// <para>元の用途はファイルパス(LDStringPath)やIDを格納するためだったが、
    /// 日本語等マルチバイト文字はサポートしていない。
    /// それらはUTF-8を扱うLDUtf8Stringを使うのが望ましいが、
    /// Windows上でファイル開くことを考慮するとこれはまた別の話である。</para>
    /// </summary>
    public class LDString : LDObject
    {
        /// <summary>
        /// hash value
        /// </summary>
        public int Hashcode { get {
            // Read from native code on every access; the wrapper keeps no copy of the value.
            var __ret = CLDString_getHashcode_(this.NativePtr);
            return __ret;
        
        } }
        
        /// <summary>
        /// The native constructor exports are numbered by overload rather than by their order here:
        /// new1 takes text, new4 text and length, new3 a RefString, new2 another LDString, and new5
        /// text, length and useptr.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDString_getHashcode", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CLDString_getHashcode_(IntPtr self);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDString_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDString_new0_();
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDString_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDString_new1_(string s, IntPtr memParam);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDString_new4", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDString_new4_(string s, int length, IntPtr memParam);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDString_new3", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDString_new3_(IntPtr refStr, IntPtr memParam);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDString_new2", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDString_new2_(IntPtr s, IntPtr memParam);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDString_new5", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDString_new5_(string s, int length, bool useptr, IntPtr memParam);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDString_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDString_delete_(IntPtr self);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDString_equals", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CLDString_equals_(IntPtr self, IntPtr refStr);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDString_append0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDString_append0_(IntPtr self, string p, int length);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDString_append1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDString_append1_(IntPtr self, int count, char p);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDString_length", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint CLDString_length_(IntPtr self);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDString_size", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CLDString_size_(IntPtr self);
        
        /// <summary>
        /// Because this import is declared as returning string, the marshaler builds a new managed
        /// string from the native text on each call.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDString_c_str", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDString_c_str_(IntPtr self);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDString_clear", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDString_clear_(IntPtr self);
        /// <summary>
        /// Wraps an existing native pointer without creating a native string.
        /// </summary>
        public static LDString __CreateInstance(IntPtr nativePtr)
        {
            return new LDString(nativePtr);
        }
        

        public LDString (IntPtr nativePtr) : base(nativePtr)
        {
        }
        
        static IntPtr __CreateNativePtr0()
        {
            var __ret = CLDString_new0_();
            return __ret;
        }
        public LDString () : base(__CreateNativePtr0())
        {
        }
        
        /// <summary>
        /// A null s reaches native code as a null pointer under default string marshaling, while a
        /// null memParam becomes IntPtr.Zero.
        /// </summary>
        static IntPtr __CreateNativePtr1(string s, MemoryParam memParam)
        {
            var __arg1 = memParam is null ? IntPtr.Zero : memParam.NativePtr;
            var __ret = CLDString_new1_(s, __arg1);
            return __ret;
        }
        public LDString (string s, MemoryParam memParam) : base(__CreateNativePtr1(s, memParam))
        {
        }
        
        /// <summary>
        /// Text and length are sent as given: s "abcdef" with length 3 reaches new4 as that text
        /// and 3, so the managed side does not trim the string.
        /// </summary>
        static IntPtr __CreateNativePtr4(string s, int length, MemoryParam memParam)
        {
            var __arg2 = memParam is null ? IntPtr.Zero : memParam.NativePtr;
            var __ret = CLDString_new4_(s, length, __arg2);
            return __ret;
        }
        public LDString (string s, int length, MemoryParam memParam) : base(__CreateNativePtr4(s, length, memParam))
        {
        }
        
        /// <summary>
        /// The source RefString is passed by its native pointer, and a null source becomes
        /// IntPtr.Zero.
        /// </summary>
        static IntPtr __CreateNativePtr3(RefString refStr, MemoryParam memParam)
        {
            var __arg0 = refStr is null ? IntPtr.Zero : refStr.NativePtr;
            var __arg1 = memParam is null ? IntPtr.Zero : memParam.NativePtr;
            var __ret = CLDString_new3_(__arg0, __arg1);
            return __ret;
        }
        public LDString (RefString refStr, MemoryParam memParam) : base(__CreateNativePtr3(refStr, memParam))
        {
        }
        
        /// <summary>
        /// Copy construction reads the source through its NativePtr, so the result is a separate
        /// native string object built by new2.
        /// </summary>
        static IntPtr __CreateNativePtr2(LDString s, MemoryParam memParam)
        {
            var __arg0 = s is null ? IntPtr.Zero : s.NativePtr;
            var __arg1 = memParam is null ? IntPtr.Zero : memParam.NativePtr;
            var __ret = CLDString_new2_(__arg0, __arg1);
            return __ret;
        }
        public LDString (LDString s, MemoryParam memParam) : base(__CreateNativePtr2(s, memParam))
        {
        }
        
        /// <summary>
        /// useptr is forwarded unchanged together with the text and length.
        /// </summary>
        static IntPtr __CreateNativePtr5(string s, int length, bool useptr, MemoryParam memParam)
        {
            var __arg3 = memParam is null ? IntPtr.Zero : memParam.NativePtr;
            var __ret = CLDString_new5_(s, length, useptr, __arg3);
            return __ret;
        }
        public LDString (string s, int length, bool useptr, MemoryParam memParam) : base(__CreateNativePtr5(s, length, useptr, memParam))
        {
        }
        

        /// <summary>
        /// Because this takes a RefString, it overloads object.Equals rather than overriding it.
        /// The comparison runs in native equals and its bool is returned as is.
        /// </summary>
        public bool @Equals(RefString refStr)
        {
            var __arg0 = refStr is null ? IntPtr.Zero : refStr.NativePtr;
            var __ret = CLDString_equals_(this.NativePtr, __arg0);
            return __ret;
        }

        /// <summary>
        /// 字符追加
        /// </summary>
        public LDString @Append(string p, int length)
        {
            // The pointer returned by append0 is wrapped in a new LDString, so callers get a
            // second managed object even when native code returns this same string.
            var __ret = CLDString_append0_(this.NativePtr, p, length);
            var __result0 = LDString.__CreateInstance(__ret);
            return __result0;
        }
        
        /// <summary>
        /// 字符追加
        /// </summary>
        public LDString @Append(int count, char p)
        {
            // Sends a repeat count and one char: Append(3, '-') passes 3 and '-' to append1.
            var __ret = CLDString_append1_(this.NativePtr, count, p);
            var __result0 = LDString.__CreateInstance(__ret);
            return __result0;
        }
        
        /// <summary>
        /// 文字数
        /// </summary>
        public uint @Length()
        {
            // Returned as uint, while Size returns int. By Size's note, a three-character string
            // gives Length 3 and Size 4.
            var __ret = CLDString_length_(this.NativePtr);
            return __ret;
        }
        /// <summary>
        /// バイト数（getLength()+null文字分)
        /// </summary>
        public int @Size()
        {
            var __ret = CLDString_size_(this.NativePtr);
            return __ret;
        }
        /// <summary>
        /// それはただのconst char*なのだ
        /// </summary>
        public string @CStr()
        {
            // Each call yields a new managed copy, so later changes to the native string do not
            // show in a string already returned.
            var __ret = Marshal.PtrToStringAnsi(CLDString_c_str_(this.NativePtr));
            return __ret;
        }
        public void @Clear()
        {
            // Forwards to native clear; the wrapper and its NativePtr stay the same.
            CLDString_clear_(this.NativePtr);
        }
    }
}
