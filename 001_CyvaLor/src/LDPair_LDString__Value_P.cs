/*
 * Wraps a native key/value pair whose First is an LDString and whose Second is a Value. Both
 * properties forward to native getters and setters in live2d_opengl_c.dll: the getters wrap
 * returned pointers through each type's __CreateInstance, and the setters send the argument's
 * pointer. Four native constructors are reachable: empty, key only, key and value, and one built
 * from another pair. On every path a null managed argument is sent as IntPtr.Zero.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    public class LDPair_LDString__Value_P : LDObject
    {
        #region Dll Import
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDPair_CLDString__CValue_P__getFirst", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDPair_CLDString__CValue_P__getFirst_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDPair_CLDString__CValue_P__setFirst", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDPair_CLDString__CValue_P__setFirst_(IntPtr self, IntPtr value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDPair_CLDString__CValue_P__getSecond", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDPair_CLDString__CValue_P__getSecond_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDPair_CLDString__CValue_P__setSecond", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDPair_CLDString__CValue_P__setSecond_(IntPtr self, IntPtr value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDPair_CLDString__CValue_P_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDPair_CLDString__CValue_P_new0_();
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDPair_CLDString__CValue_P_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDPair_CLDString__CValue_P_new1_(IntPtr key);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDPair_CLDString__CValue_P_new3", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDPair_CLDString__CValue_P_new3_(IntPtr key, IntPtr value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDPair_CLDString__CValue_P_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDPair_CLDString__CValue_P_delete_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDPair_CLDString__CValue_P_new2", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDPair_CLDString__CValue_P_new2_(IntPtr arg0);
        #endregion
        #region Create Instance Method
        public static LDPair_LDString__Value_P __CreateInstance(IntPtr nativePtr)
        {
            return new LDPair_LDString__Value_P(nativePtr);
        }
        #endregion

        public LDPair_LDString__Value_P(IntPtr nativePtr)
            : base(nativePtr)
        {
        }

        /// <summary>
        /// Reading First asks native code for the key's pointer on each access and wraps it with
        /// LDString.__CreateInstance.
        /// </summary>
        public LDString First
        {
            get
            {
                var ret = CLDPair_CLDString__CValue_P__getFirst_(NativePtr);
                return CyvaLor.LDString.__CreateInstance(ret);
            }
            set
            {
                // A null key is sent as IntPtr.Zero, and the managed side keeps no reference to
                // the assigned LDString.
                var arg0 = value != null ? value.NativePtr : IntPtr.Zero;
                CLDPair_CLDString__CValue_P__setFirst_(NativePtr, arg0);
            }
        }
        /// <summary>
        /// Same pattern as First, with Value.__CreateInstance wrapping the returned pointer.
        /// </summary>
        public Value Second
        {
            get
            {
                var ret = CLDPair_CLDString__CValue_P__getSecond_(NativePtr);
                return CyvaLor.Value.__CreateInstance(ret);
            }
            set
            {
                var arg0 = value != null ? value.NativePtr : IntPtr.Zero;
                CLDPair_CLDString__CValue_P__setSecond_(NativePtr, arg0);
            }
        }

        /// <summary>
        /// Calls the parameterless native new0, which receives no pointers.
        /// </summary>
        private static IntPtr __CreateNativePtr0()
        {
            var ret = CLDPair_CLDString__CValue_P_new0_();
            return ret;
        }
        public LDPair_LDString__Value_P() :
            base(__CreateNativePtr0())
        {
        }

        /// <summary>
        /// Key-only constructor that calls new1 with the key's pointer, or IntPtr.Zero for null.
        /// </summary>
        private static IntPtr __CreateNativePtr1(LDString key)
        {
            var arg0 = key != null ? key.NativePtr : IntPtr.Zero;
            var ret = CLDPair_CLDString__CValue_P_new1_(arg0);
            return ret;
        }
        public LDPair_LDString__Value_P(LDString key) :
            base(__CreateNativePtr1(key))
        {
        }

        /// <summary>
        /// Both pointers are computed before the call, so a null key and a null value each become
        /// IntPtr.Zero independently.
        /// </summary>
        private static IntPtr __CreateNativePtr3(LDString key, Value value)
        {
            var arg0 = key != null ? key.NativePtr : IntPtr.Zero;
            var arg1 = value != null ? value.NativePtr : IntPtr.Zero;
            var ret = CLDPair_CLDString__CValue_P_new3_(arg0, arg1);
            return ret;
        }
        public LDPair_LDString__Value_P(LDString key, Value value) :
            base(__CreateNativePtr3(key, value))
        {
        }

        /// <summary>
        /// new2 builds from another pair while new3 takes a key and a value; the suffixes follow
        /// the native export names, not the argument counts.
        /// </summary>
        private static IntPtr __CreateNativePtr2(LDPair_LDString__Value_P arg0)
        {
            var ret = CLDPair_CLDString__CValue_P_new2_(arg0 != null ? arg0.NativePtr : IntPtr.Zero);
            return ret;
        }
        public LDPair_LDString__Value_P(LDPair_LDString__Value_P arg0) :
            base(__CreateNativePtr2(arg0))
        {
        }
    }
}
