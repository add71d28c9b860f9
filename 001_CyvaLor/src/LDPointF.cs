/*
 * Wraps a native point holding float X and Y. The managed object keeps only the native pointer
 * held by LDObject, and each X or Y get and set is a direct native call, so no coordinate is
 * stored here. Three constructors create a new native point: default, from x and y, or from
 * another point. __CreateInstance and the IntPtr constructor instead wrap a pointer that already
 * exists.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    /**
     * 浮動小数点を持つ座標
     */
        public unsafe class LDPointF : LDObject
        {
            [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDPointF__getX", CallingConvention = CallingConvention.Cdecl)]
            private static extern float CLDPointF__getX_(IntPtr self);
            [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDPointF__setX", CallingConvention = CallingConvention.Cdecl)]
            private static extern void CLDPointF__setX_(IntPtr self, float value);

            [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDPointF__getY", CallingConvention = CallingConvention.Cdecl)]
            private static extern float CLDPointF__getY_(IntPtr self);
            [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDPointF__setY", CallingConvention = CallingConvention.Cdecl)]
            private static extern void CLDPointF__setY_(IntPtr self, float value);


    public float X
    {
        get
        {
            // Reads go to the native object each time, so a change made through another wrapper of
            // the same pointer shows up here at once.
            var __result0 = CLDPointF__getX_(NativePtr);
            return __result0;
        }

        set
        {
            CLDPointF__setX_(NativePtr, value);
        }
    }

    public float Y
    {
        get
        {
            var __result0 = CLDPointF__getY_(NativePtr);
            return __result0;
        }

        set
        {
            CLDPointF__setY_(NativePtr, value);
        }
    }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDPointF_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDPointF_new0_();

        /// <summary>
        /// This is static because a constructor initializer cannot touch instance members, and the
        /// native object has to exist before the base constructor receives its pointer.
        /// </summary>
        private static IntPtr __CreateNativePtr0()
        {
            var __result0 = CLDPointF_new0_();
            return __result0;
        }

        /**
  * コンストラクタ
  */
        public LDPointF() : base(__CreateNativePtr0())
        {
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDPointF_new2", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDPointF_new2_(float x, float y);

        private static IntPtr __CreateNativePtr2(float x, float y)
        {
            var __result0 = CLDPointF_new2_(x, y);
            return __result0;
        }

        /**
  * コンストラクタ
  *
  * @param x
  * @param y
  */
        public LDPointF(float x, float y) : base(__CreateNativePtr2(x, y))
        {
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDPointF_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDPointF_delete_(IntPtr self);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDPointF_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDPointF_new1_(IntPtr arg0);

        private static IntPtr __CreateNativePtr1(LDPointF arg0)
        {
            // A null source does not throw here; it is sent to the native copy constructor as
            // IntPtr.Zero.
            var __result0 = CLDPointF_new1_(arg0 != null ? arg0.NativePtr : IntPtr.Zero);
            return __result0;
        }

        public LDPointF(LDPointF arg0) : base(__CreateNativePtr1(arg0))
        {
        }

/// <summary>
/// No native allocation happens here; the new wrapper shares the native point with every other
/// wrapper made from the same pointer.
/// </summary>
public static LDPointF __CreateInstance(IntPtr nativePtr)
{
    return new LDPointF(nativePtr);
}

public LDPointF(IntPtr nativePtr) : base(nativePtr)
{
}
    }
}
