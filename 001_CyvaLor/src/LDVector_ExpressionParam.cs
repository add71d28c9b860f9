/*
 * Wraps a native growable list of ExpressionParam elements, forwarding every method over a cdecl
 * P/Invoke call that passes this wrapper's NativePtr as the list to act on. Before each call,
 * managed wrapper arguments become raw pointers, and a null wrapper is sent as IntPtr.Zero.
 * Pointers that come back are wrapped in fresh ExpressionParam objects through __CreateInstance. A
 * list must first be made by one of the constructors. It is then filled with PushBack, Resize,
 * UpdateSize or Assign, and read with At and Size.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    public class LDVector_ExpressionParam : LDObject
    {
        
        /// <summary>
        /// Each import binds one exported native function by its EntryPoint name, so that string
        /// must match the export exactly. Every import except the new functions takes the native
        /// list as its first argument; the new functions instead return a newly created list.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CExpressionParam_getPtr", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDVector_CExpressionParam_getPtr_(IntPtr self);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CExpressionParam_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDVector_CExpressionParam_new0_();
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CExpressionParam_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDVector_CExpressionParam_new1_(IntPtr memParam);
        
        /// <summary>
        /// new2 receives its four values in this order: memory parameter, starting capacity,
        /// starting element count, and the zero-clear flag.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CExpressionParam_new2", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDVector_CExpressionParam_new2_(IntPtr memParam, int initialCapacity, int initialSize, bool zeroClear);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CExpressionParam_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CExpressionParam_delete_(IntPtr self);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CExpressionParam_at", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDVector_CExpressionParam_at_(IntPtr self, int index);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CExpressionParam_push_back", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CExpressionParam_push_back_(IntPtr self, IntPtr value, bool callPlacementNew);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CExpressionParam_clear", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CExpressionParam_clear_(IntPtr self);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CExpressionParam_size", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint CLDVector_CExpressionParam_size_(IntPtr self);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CExpressionParam_resize", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CExpressionParam_resize_(IntPtr self, int size, IntPtr value);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CExpressionParam_updateSize", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CExpressionParam_updateSize_(IntPtr self, int size, IntPtr value, bool callPlacementNew);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CExpressionParam_prepare_capacity", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CExpressionParam_prepare_capacity_(IntPtr self, int newsize);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CExpressionParam_assign", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CExpressionParam_assign_(IntPtr self, int size, IntPtr value, bool callPlacementNew);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CExpressionParam_remove", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CLDVector_CExpressionParam_remove_(IntPtr self, int index);
        
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CExpressionParam_dumpAsInt", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CExpressionParam_dumpAsInt_(IntPtr self);
        /// <summary>
        /// Only wraps the given pointer and creates no native object, so one native list can sit
        /// behind several wrappers.
        /// </summary>
        public static LDVector_ExpressionParam __CreateInstance(IntPtr nativePtr)
        {
            return new LDVector_ExpressionParam(nativePtr);
        }
        

        public LDVector_ExpressionParam (IntPtr nativePtr) : base(nativePtr)
        {
        }
        /// <summary>
        /// Every read builds a new ExpressionParam wrapper around the pointer that getPtr returns,
        /// so two reads give two different managed objects over the same native address.
        /// </summary>
        public ExpressionParam @Ptr { get {
            var __ret = CLDVector_CExpressionParam_getPtr_(this.NativePtr);
            var __result0 = ExpressionParam.__CreateInstance(__ret);
            return __result0;
        
        } }
        
        /// <summary>
        /// A constructor must hand its pointer to the base constructor before its own body runs, so
        /// these static helpers create the native list first and return the pointer that becomes
        /// NativePtr.
        /// </summary>
        static IntPtr __CreateNativePtr0()
        {
            var __ret = CLDVector_CExpressionParam_new0_();
            return __ret;
        }
        public LDVector_ExpressionParam () : base(__CreateNativePtr0())
        {
        }
        
        static IntPtr __CreateNativePtr1(MemoryParam memParam)
        {
            // A null MemoryParam does not fail here; it reaches new1 as IntPtr.Zero.
            var __arg0 = memParam is null ? IntPtr.Zero : memParam.NativePtr;
            var __ret = CLDVector_CExpressionParam_new1_(__arg0);
            return __ret;
        }
        public LDVector_ExpressionParam (MemoryParam memParam) : base(__CreateNativePtr1(memParam))
        {
        }
        
        /// <summary>
        /// Values pass through unchanged: memParam null, initialCapacity 16, initialSize 4 and
        /// zeroClear true reach new2 as (IntPtr.Zero, 16, 4, true).
        /// </summary>
        static IntPtr __CreateNativePtr2(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear)
        {
            var __arg0 = memParam is null ? IntPtr.Zero : memParam.NativePtr;
            var __ret = CLDVector_CExpressionParam_new2_(__arg0, initialCapacity, initialSize, zeroClear);
            return __ret;
        }
        public LDVector_ExpressionParam (MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear) : base(__CreateNativePtr2(memParam, initialCapacity, initialSize, zeroClear))
        {
        }
        /// <summary>
        /// The managed side does no bounds check. The index goes straight to native at, and
        /// whatever pointer returns is wrapped, so native code alone decides what an out-of-range
        /// index yields.
        /// </summary>
        public ExpressionParam @At(int index)
        {
            var __ret = CLDVector_CExpressionParam_at_(this.NativePtr, index);
            var __result0 = ExpressionParam.__CreateInstance(__ret);
            return __result0;
        }
        

        /// <summary>
        /// The element is sent by its native pointer and a null value becomes IntPtr.Zero;
        /// callPlacementNew is forwarded as given.
        /// </summary>
        public void @PushBack(ExpressionParam value, bool callPlacementNew)
        {
            var __arg0 = value is null ? IntPtr.Zero : value.NativePtr;
            CLDVector_CExpressionParam_push_back_(this.NativePtr, __arg0, callPlacementNew);
        }
        public void @Clear()
        {
            CLDVector_CExpressionParam_clear_(this.NativePtr);
        }
        /// <summary>
        /// The count comes back as uint, while the indexes and sizes these methods take are int, so
        /// callers moving between them must cast.
        /// </summary>
        public uint Size()
        {
            var __ret = CLDVector_CExpressionParam_size_(this.NativePtr);
            return __ret;
        }
        

        /// <summary>
        /// Resize, UpdateSize and Assign all send the target size as int and the filler element as
        /// a native pointer; only UpdateSize and Assign also send callPlacementNew.
        /// </summary>
        public void @Resize(int size, ExpressionParam value)
        {
            var __arg1 = value is null ? IntPtr.Zero : value.NativePtr;
            CLDVector_CExpressionParam_resize_(this.NativePtr, size, __arg1);
        }
        public void @UpdateSize(int size, ExpressionParam value, bool callPlacementNew)
        {
            var __arg1 = value is null ? IntPtr.Zero : value.NativePtr;
            CLDVector_CExpressionParam_updateSize_(this.NativePtr, size, __arg1, callPlacementNew);
        }
        /// <summary>
        /// Only the new size is sent; unlike the sizing calls above, no element is passed.
        /// </summary>
        public void PrepareCapacity(int newsize)
        {
            CLDVector_CExpressionParam_prepare_capacity_(this.NativePtr, newsize);
        }
        

        public void @Assign(int size, ExpressionParam value, bool callPlacementNew)
        {
            var __arg1 = value is null ? IntPtr.Zero : value.NativePtr;
            CLDVector_CExpressionParam_assign_(this.NativePtr, size, __arg1, callPlacementNew);
        }
        
        /// <remarks>
        /// <para>removes n-th element from array. do nothing if wrong param is passed.</para>
        /// </remarks>
        public bool Remove(int index)
        {
            // The bool from native remove is returned unchanged.
            var __ret = CLDVector_CExpressionParam_remove_(this.NativePtr, index);
            return __ret;
        }
        
        /// <summary>
        /// dump all
        /// </summary>
        public void DumpAsInt()
        {
            // Nothing comes back to managed code; the dump is produced entirely on the native
            // side.
            CLDVector_CExpressionParam_dumpAsInt_(this.NativePtr);
        }
    }
}
