/*
 * Presents a native vector of TextureInfo pointers as a managed class whose methods each forward
 * one call to a C export of the native library. The class holds nothing but the native handle kept
 * by LDObject, and each call passes that handle as the self argument. Construction either adopts
 * an existing vector, through __CreateInstance or the IntPtr constructor, or asks the native side
 * to allocate one via new0, new1 or new2. TextureInfo arguments are reduced to their NativePtr, or
 * IntPtr.Zero for null. Results from Ptr and At are rewrapped with TextureInfo.__CreateInstance on
 * each call.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    public class LDVector_TextureInfoP : LDObject
    {
        /// <summary>
        /// Private Cdecl externs, one per native export. Every one takes the vector handle first
        /// and is used only by this class's public methods.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfoP_getPtr", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_CTextureInfoP_getPtr_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfoP_new0", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_CTextureInfoP_new0_();
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfoP_new1", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_CTextureInfoP_new1_(IntPtr memParam);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfoP_new2", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_CTextureInfoP_new2_(IntPtr memParam, int initialCapacity, int initialSize, bool zeroClear);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfoP_delete", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CTextureInfoP_delete_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfoP_at", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_CTextureInfoP_at_(IntPtr self, int index);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfoP_push_back", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CTextureInfoP_push_back_(IntPtr self, IntPtr value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfoP_clear", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CTextureInfoP_clear_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfoP_size", CallingConvention = CallingConvention.Cdecl)]private static extern uint CLDVector_CTextureInfoP_size_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfoP_resize", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CTextureInfoP_resize_(IntPtr self, int size, IntPtr value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfoP_updateSize", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CTextureInfoP_updateSize_(IntPtr self, int new_size, IntPtr value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfoP_prepare_capacity", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CTextureInfoP_prepare_capacity_(IntPtr self, int newsize);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfoP_assign", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CTextureInfoP_assign_(IntPtr self, int new_size, IntPtr value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfoP_remove", CallingConvention = CallingConvention.Cdecl)]private static extern bool CLDVector_CTextureInfoP_remove_(IntPtr self, int index);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfoP_dumpAsInt", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CTextureInfoP_dumpAsInt_(IntPtr self);

        /// <summary>
        /// Adopts a pointer from elsewhere without native allocation, so two wrappers from one
        /// pointer act on the same vector.
        /// </summary>
        public static LDVector_TextureInfoP __CreateInstance(IntPtr nativePtr) => new LDVector_TextureInfoP(nativePtr);
        public LDVector_TextureInfoP(IntPtr nativePtr) : base(nativePtr) {}

        /// <summary>
        /// Reading Ptr calls native getPtr every time and wraps the result anew; nothing is stored
        /// on the managed side.
        /// </summary>
        public TextureInfo Ptr => TextureInfo.__CreateInstance(CLDVector_CTextureInfoP_getPtr_(this.NativePtr));

        public TextureInfo At(int index)
        {
            // The index is forwarded without a managed bounds check, and the native at decides
            // what an invalid index does.
            var __ret = TextureInfo.__CreateInstance(CLDVector_CTextureInfoP_at_(this.NativePtr, index));
            return __ret;
        }

        public void PushBack(TextureInfo value, bool callPlacementNew)
        {
            // Null is mapped to IntPtr.Zero so pushing a missing TextureInfo still reaches native;
            // otherwise its NativePtr is pushed along with callPlacementNew.
            nint value_ = (value is null)? System.IntPtr.Zero : value.NativePtr;
            CLDVector_CTextureInfoP_push_back_(this.NativePtr, value_, callPlacementNew);
        }

        public void Clear()
        {
            // Clearing acts only on the native vector. This wrapper mirrors no elements that would
            // need resetting too.
            CLDVector_CTextureInfoP_clear_(this.NativePtr);
        }

        public uint Size()
        {
            // The native count is returned as uint, but the resize and capacity methods take int,
            // so converting between them needs a cast.
            var __ret = CLDVector_CTextureInfoP_size_(this.NativePtr);
            return __ret;
        }

        public void Resize(int size, TextureInfo value)
        {
            nint value_ = (value is null)? System.IntPtr.Zero : value.NativePtr;
            // Unlike UpdateSize and Assign, no callPlacementNew flag is passed to the native
            // resize.
            CLDVector_CTextureInfoP_resize_(this.NativePtr, size, value_);
        }

        public void UpdateSize(int new_size, TextureInfo value, bool callPlacementNew)
        {
            nint value_ = (value is null)? System.IntPtr.Zero : value.NativePtr;
            CLDVector_CTextureInfoP_updateSize_(this.NativePtr, new_size, value_, callPlacementNew);
        }

        public void PrepareCapacity(int newsize)
        {
            // newsize is forwarded unchanged; any limit on it is applied by the native side.
            CLDVector_CTextureInfoP_prepare_capacity_(this.NativePtr, newsize);
        }

        public void Assign(int new_size, TextureInfo value, bool callPlacementNew)
        {
            nint value_ = (value is null)? System.IntPtr.Zero : value.NativePtr;
            // new_size, the fill element and the flag are forwarded unchanged, with null mapped to
            // IntPtr.Zero.
            CLDVector_CTextureInfoP_assign_(this.NativePtr, new_size, value_, callPlacementNew);
        }

        public bool Remove(int index)
        {
            // Hands back the native remove's bool unchanged.
            var __ret = CLDVector_CTextureInfoP_remove_(this.NativePtr, index);
            return __ret;
        }

        public void DumpAsInt()
        {
            // Forwards straight to the native dumpAsInt; nothing is returned to the caller.
            CLDVector_CTextureInfoP_dumpAsInt_(this.NativePtr);
        }

        /// <summary>
        /// A constructor initializer can only take an expression, so these static helpers produce
        /// the native pointer before the chained IntPtr constructor runs.
        /// </summary>
        private static IntPtr __CreateNativePtr0() => CLDVector_CTextureInfoP_new0_();

        public LDVector_TextureInfoP() : this(__CreateNativePtr0())
        {
        }

        private static IntPtr __CreateNativePtr1(MemoryParam memParam)
        {
            // IntPtr.Zero stands in for a null memParam when calling native new1.
            nint memParam_ = (memParam is null)? System.IntPtr.Zero : memParam.NativePtr;
            return CLDVector_CTextureInfoP_new1_(memParam_);
        }

        public LDVector_TextureInfoP(MemoryParam memParam) : this(__CreateNativePtr1(memParam))
        {
        }

        private static IntPtr __CreateNativePtr2(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear)
        {
            nint memParam_ = (memParam is null)? System.IntPtr.Zero : memParam.NativePtr;
            // Capacity, size and zeroClear are passed to native new2 exactly as received.
            return CLDVector_CTextureInfoP_new2_(memParam_, initialCapacity, initialSize, zeroClear);
        }

        /// <summary>
        /// Allocates with a memory parameter, initial capacity, initial size and zero-clear flag,
        /// then wraps the result.
        /// </summary>
        public LDVector_TextureInfoP(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear) : this(__CreateNativePtr2(memParam, initialCapacity, initialSize, zeroClear))
        {
        }
    }
}
