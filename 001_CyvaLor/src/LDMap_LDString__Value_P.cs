/*
 * Exposes a native map keyed by LDString. Each method passes the wrapper's native pointer, plus
 * any arguments turned into pointers, to one function in live2d_opengl_c.dll and returns its
 * result unchanged. Construction goes through static helpers that call the native new0, new1 or
 * new2 exports, optionally with a MemoryParam, and the LDObject base stores the resulting pointer.
 * Every managed argument is null-checked before its NativePtr is read, so a null argument becomes
 * IntPtr.Zero instead of a managed dereference.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    public class LDMap_LDString__Value_P : LDObject
    {
        #region Dll Import
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMap_CLDString__CValue_P_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDMap_CLDString__CValue_P_new0_(IntPtr memParam);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMap_CLDString__CValue_P_new2", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDMap_CLDString__CValue_P_new2_(int size, IntPtr memParam);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMap_CLDString__CValue_P_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDMap_CLDString__CValue_P_delete_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMap_CLDString__CValue_P_appendKey", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDMap_CLDString__CValue_P_appendKey_(IntPtr self,IntPtr key);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMap_CLDString__CValue_P_isExist", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CLDMap_CLDString__CValue_P_isExist_(IntPtr self, IntPtr key);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMap_CLDString__CValue_P_clear", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDMap_CLDString__CValue_P_clear_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMap_CLDString__CValue_P_size", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CLDMap_CLDString__CValue_P_size_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMap_CLDString__CValue_P_prepare_capacity", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDMap_CLDString__CValue_P_prepare_capacity_(IntPtr self, int newsize, bool fitToSize);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMap_CLDString__CValue_P_dumpAsInt", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDMap_CLDString__CValue_P_dumpAsInt_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMap_CLDString__CValue_P_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDMap_CLDString__CValue_P_new1_(IntPtr arg0);
        #endregion
        #region Create Instance Method
        public static LDMap_LDString__Value_P __CreateInstance(IntPtr nativePtr)
        {
            return new LDMap_LDString__Value_P(nativePtr);
        }
        #endregion

        public LDMap_LDString__Value_P(IntPtr nativePtr)
            : base(nativePtr)
        {
        }

        /// <summary>
        /// Static because the pointer must exist before the base(...) initializer runs; a null
        /// memParam is sent as IntPtr.Zero.
        /// </summary>
        private static IntPtr __CreateNativePtr0(MemoryParam memParam)
        {
            var ret = CLDMap_CLDString__CValue_P_new0_(memParam != null ? memParam.NativePtr : IntPtr.Zero);
            return ret;
        }
        public LDMap_LDString__Value_P(MemoryParam memParam) :
            base(__CreateNativePtr0(memParam))
        {
        }

        /// <summary>
        /// The native new2 export takes size first and the memory parameter second, the same order
        /// as this helper's parameters.
        /// </summary>
        private static IntPtr __CreateNativePtr2(int size, MemoryParam memParam)
        {
            var arg1 = memParam != null ? memParam.NativePtr : IntPtr.Zero;
            var ret = CLDMap_CLDString__CValue_P_new2_(size, arg1);
            return ret;
        }
        public LDMap_LDString__Value_P(int size, MemoryParam memParam) :
            base(__CreateNativePtr2(size, memParam))
        {
        }
        /// <summary>
        /// The key crosses as a pointer; what happens to a key that is already present, or to
        /// IntPtr.Zero, is decided in native code.
        /// </summary>
        public void AppendKey(LDString key)
        {
            var arg0 = key != null ? key.NativePtr : IntPtr.Zero;
            CLDMap_CLDString__CValue_P_appendKey_(NativePtr,arg0);
        }
        /// <summary>
        /// The bool return uses the default P/Invoke marshalling for bool, and the value is
        /// returned without further checks.
        /// </summary>
        public bool IsExist(LDString key)
        {
            var arg0 = key != null ? key.NativePtr : IntPtr.Zero;
            var ret = CLDMap_CLDString__CValue_P_isExist_(NativePtr, arg0);
            return ret;
        }
        public void Clear()
        {
            CLDMap_CLDString__CValue_P_clear_(NativePtr);
        }
        /// <summary>
        /// Read from native code on every call; the wrapper caches no count.
        /// </summary>
        public int Size()
        {
            var ret = CLDMap_CLDString__CValue_P_size_(NativePtr);
            return ret;
        }
        /// <summary>
        /// newsize and fitToSize are forwarded unchanged, and their effect is applied entirely by
        /// the native prepare_capacity function.
        /// </summary>
        public void PrepareCapacity(int newsize, bool fitToSize)
        {
            CLDMap_CLDString__CValue_P_prepare_capacity_(NativePtr, newsize, fitToSize);
        }
        /// <summary>
        /// Nothing is returned to the caller; any effect is produced on the native side.
        /// </summary>
        public void DumpAsInt()
        {
            CLDMap_CLDString__CValue_P_dumpAsInt_(NativePtr);
        }

        /// <summary>
        /// Builds a separate native object via new1 from arg0's pointer; a null arg0 gives
        /// IntPtr.Zero.
        /// </summary>
        private static IntPtr __CreateNativePtr1(LDMap_LDString__Value_P arg0)
        {
            var ret = CLDMap_CLDString__CValue_P_new1_(arg0 != null ? arg0.NativePtr : IntPtr.Zero);
            return ret;
        }
        public LDMap_LDString__Value_P(LDMap_LDString__Value_P arg0) :
            base(__CreateNativePtr1(arg0))
        {
        }
    }
}
