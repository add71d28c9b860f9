/*
 * Wraps a native vector of IDrawData pointers behind managed methods that forward to C exports of
 * the native library. Each instance holds only a native handle passed to LDObject, and each method
 * passes that handle as the self argument. Wrapped arguments are reduced to their NativePtr, with
 * null becoming IntPtr.Zero. __CreateInstance and the IntPtr constructor wrap a native vector that
 * already exists, while the other three constructors first have the native side allocate one and
 * then wrap the returned pointer. Elements read back through Ptr or At are rewrapped by
 * IDrawData.__CreateInstance on every call.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    public class LDVector_IDrawDataP : LDObject
    {
        /// <summary>
        /// Each extern binds one exported C function with the Cdecl convention, taking the vector
        /// handle as its first IntPtr. Being private, they are reached only through this class's
        /// public members.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawDataP_getPtr", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_CIDrawDataP_getPtr_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawDataP_new0", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_CIDrawDataP_new0_();
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawDataP_new1", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_CIDrawDataP_new1_(IntPtr memParam);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawDataP_new2", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_CIDrawDataP_new2_(IntPtr memParam, int initialCapacity, int initialSize, bool zeroClear);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawDataP_delete", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CIDrawDataP_delete_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawDataP_at", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_CIDrawDataP_at_(IntPtr self, int index);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawDataP_push_back", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CIDrawDataP_push_back_(IntPtr self, IntPtr value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawDataP_clear", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CIDrawDataP_clear_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawDataP_size", CallingConvention = CallingConvention.Cdecl)]private static extern uint CLDVector_CIDrawDataP_size_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawDataP_resize", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CIDrawDataP_resize_(IntPtr self, int size, IntPtr value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawDataP_updateSize", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CIDrawDataP_updateSize_(IntPtr self, int new_size, IntPtr value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawDataP_prepare_capacity", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CIDrawDataP_prepare_capacity_(IntPtr self, int newsize);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawDataP_assign", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CIDrawDataP_assign_(IntPtr self, int new_size, IntPtr value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawDataP_remove", CallingConvention = CallingConvention.Cdecl)]private static extern bool CLDVector_CIDrawDataP_remove_(IntPtr self, int index);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawDataP_dumpAsInt", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CIDrawDataP_dumpAsInt_(IntPtr self);

        /// <summary>
        /// Adopts an existing native vector without allocating, so wrappers built from the same
        /// pointer operate on the same native data.
        /// </summary>
        public static LDVector_IDrawDataP __CreateInstance(IntPtr nativePtr) => new LDVector_IDrawDataP(nativePtr);
        public LDVector_IDrawDataP(IntPtr nativePtr) : base(nativePtr) {}

        /// <summary>
        /// getPtr is called on every read rather than cached, so the wrapper returned reflects the
        /// native vector as it is at that moment.
        /// </summary>
        public IDrawData Ptr => IDrawData.__CreateInstance(CLDVector_CIDrawDataP_getPtr_(this.NativePtr));

        public IDrawData At(int index)
        {
            // The index reaches the native at function unchanged. No range check happens here, so
            // out-of-range handling is whatever the native side does.
            var __ret = IDrawData.__CreateInstance(CLDVector_CIDrawDataP_at_(this.NativePtr, index));
            return __ret;
        }

        public void PushBack(IDrawData value, bool callPlacementNew)
        {
            // A null value is sent as IntPtr.Zero so the call can still be made; nint and IntPtr
            // are the same type, so NativePtr passes through as is.
            nint value_ = (value is null)? System.IntPtr.Zero : value.NativePtr;
            CLDVector_CIDrawDataP_push_back_(this.NativePtr, value_, callPlacementNew);
        }

        public void Clear()
        {
            CLDVector_CIDrawDataP_clear_(this.NativePtr);
        }

        public uint Size()
        {
            // The count comes back as uint, while Resize, UpdateSize, Assign and PrepareCapacity
            // take int, so moving a size between them needs a cast.
            var __ret = CLDVector_CIDrawDataP_size_(this.NativePtr);
            return __ret;
        }

        public void Resize(int size, IDrawData value)
        {
            nint value_ = (value is null)? System.IntPtr.Zero : value.NativePtr;
            // Unlike UpdateSize and Assign, the native resize takes no callPlacementNew flag. The
            // fill element follows the same null-to-zero rule.
            CLDVector_CIDrawDataP_resize_(this.NativePtr, size, value_);
        }

        public void UpdateSize(int new_size, IDrawData value, bool callPlacementNew)
        {
            nint value_ = (value is null)? System.IntPtr.Zero : value.NativePtr;
            CLDVector_CIDrawDataP_updateSize_(this.NativePtr, new_size, value_, callPlacementNew);
        }

        public void PrepareCapacity(int newsize)
        {
            CLDVector_CIDrawDataP_prepare_capacity_(this.NativePtr, newsize);
        }

        public void Assign(int new_size, IDrawData value, bool callPlacementNew)
        {
            nint value_ = (value is null)? System.IntPtr.Zero : value.NativePtr;
            CLDVector_CIDrawDataP_assign_(this.NativePtr, new_size, value_, callPlacementNew);
        }

        public bool Remove(int index)
        {
            // Returns the native bool unchanged; the meaning of true or false is set by the native
            // remove.
            var __ret = CLDVector_CIDrawDataP_remove_(this.NativePtr, index);
            return __ret;
        }

        public void DumpAsInt()
        {
            CLDVector_CIDrawDataP_dumpAsInt_(this.NativePtr);
        }

        /// <summary>
        /// These static helpers exist because a constructor initializer can only take an
        /// expression. They compute the native pointer before the chained IntPtr constructor hands
        /// it to LDObject.
        /// </summary>
        private static IntPtr __CreateNativePtr0() => CLDVector_CIDrawDataP_new0_();

        public LDVector_IDrawDataP() : this(__CreateNativePtr0())
        {
        }

        private static IntPtr __CreateNativePtr1(MemoryParam memParam)
        {
            // A null memParam is sent as IntPtr.Zero, and the native new1 decides how to treat it.
            nint memParam_ = (memParam is null)? System.IntPtr.Zero : memParam.NativePtr;
            return CLDVector_CIDrawDataP_new1_(memParam_);
        }

        public LDVector_IDrawDataP(MemoryParam memParam) : this(__CreateNativePtr1(memParam))
        {
        }

        private static IntPtr __CreateNativePtr2(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear)
        {
            nint memParam_ = (memParam is null)? System.IntPtr.Zero : memParam.NativePtr;
            // initialCapacity, initialSize and zeroClear are passed through unchecked, so negative
            // or mismatched values reach the native new2 as given.
            return CLDVector_CIDrawDataP_new2_(memParam_, initialCapacity, initialSize, zeroClear);
        }

        public LDVector_IDrawDataP(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear) : this(__CreateNativePtr2(memParam, initialCapacity, initialSize, zeroClear))
        {
        }
    }
}
