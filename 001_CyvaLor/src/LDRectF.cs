/*
 * Wraps a native rectangle described by float X, Y, Width and Height, which are read and written
 * through paired native accessors. CenterX, CenterY, Right and GeBottom are read-only values
 * fetched from native code on every call and never cached. Rect is write-only and passes another
 * rectangle's native pointer to the native setRect export, and Expand forwards two sizes. The
 * managed object holds nothing but the pointer kept by LDObject.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    /**
     * 浮動小数点を持つ矩形
     */
        public unsafe class LDRectF : LDObject
        {
            [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRectF__getX", CallingConvention = CallingConvention.Cdecl)]
            private static extern float CLDRectF__getX_(IntPtr self);
            [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRectF__setX", CallingConvention = CallingConvention.Cdecl)]
            private static extern void CLDRectF__setX_(IntPtr self, float value);

            [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRectF__getY", CallingConvention = CallingConvention.Cdecl)]
            private static extern float CLDRectF__getY_(IntPtr self);
            [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRectF__setY", CallingConvention = CallingConvention.Cdecl)]
            private static extern void CLDRectF__setY_(IntPtr self, float value);

            [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRectF__getWidth", CallingConvention = CallingConvention.Cdecl)]
            private static extern float CLDRectF__getWidth_(IntPtr self);
            [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRectF__setWidth", CallingConvention = CallingConvention.Cdecl)]
            private static extern void CLDRectF__setWidth_(IntPtr self, float value);

            [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRectF__getHeight", CallingConvention = CallingConvention.Cdecl)]
            private static extern float CLDRectF__getHeight_(IntPtr self);
            [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRectF__setHeight", CallingConvention = CallingConvention.Cdecl)]
            private static extern void CLDRectF__setHeight_(IntPtr self, float value);

            [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRectF_getCenterX", CallingConvention = CallingConvention.Cdecl)]
            private static extern float CLDRectF_getCenterX_(IntPtr self);

            [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRectF_getCenterY", CallingConvention = CallingConvention.Cdecl)]
            private static extern float CLDRectF_getCenterY_(IntPtr self);

            [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRectF_getRight", CallingConvention = CallingConvention.Cdecl)]
            private static extern float CLDRectF_getRight_(IntPtr self);

            [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRectF_setRect", CallingConvention = CallingConvention.Cdecl)]
            private static extern void CLDRectF_setRect_(IntPtr self, IntPtr value);


    /// <summary>
    /// Each setter is its own native call, so updating X, Y, Width and Height takes four calls, and
    /// between them the native rectangle holds a mix of old and new values.
    /// </summary>
    public float X
    {
        get
        {
            var __result0 = CLDRectF__getX_(NativePtr);
            return __result0;
        }

        set
        {
            CLDRectF__setX_(NativePtr, value);
        }
    }

    public float Y
    {
        get
        {
            var __result0 = CLDRectF__getY_(NativePtr);
            return __result0;
        }

        set
        {
            CLDRectF__setY_(NativePtr, value);
        }
    }

    public float Width
    {
        get
        {
            var __result0 = CLDRectF__getWidth_(NativePtr);
            return __result0;
        }

        set
        {
            CLDRectF__setWidth_(NativePtr, value);
        }
    }

    public float Height
    {
        get
        {
            var __result0 = CLDRectF__getHeight_(NativePtr);
            return __result0;
        }

        set
        {
            CLDRectF__setHeight_(NativePtr, value);
        }
    }

    /// <summary>
    /// Read-only, with no managed field behind it: each get asks the native export again.
    /// </summary>
    public float CenterX
    {
        get
        {
            var __result0 = CLDRectF_getCenterX_(NativePtr);
            return __result0;
        }
    }

    public float CenterY
    {
        get
        {
            var __result0 = CLDRectF_getCenterY_(NativePtr);
            return __result0;
        }
    }

    public float Right
    {
        get
        {
            var __result0 = CLDRectF_getRight_(NativePtr);
            return __result0;
        }
    }

    /// <summary>
    /// Write-only, so code cannot read Rect back; a null value is not rejected but sent as
    /// IntPtr.Zero.
    /// </summary>
    public LDRectF Rect
    {
        set
        {
            var __arg0 = value != null ? value.NativePtr : IntPtr.Zero;
            CLDRectF_setRect_(NativePtr, __arg0);
        }
    }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRectF_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDRectF_new0_();

        /// <summary>
        /// Static so it can run in the base constructor call before this instance exists.
        /// </summary>
        private static IntPtr __CreateNativePtr0()
        {
            var __result0 = CLDRectF_new0_();
            return __result0;
        }

        /**
  * コンストラクタ
  */
        public LDRectF() : base(__CreateNativePtr0())
        {
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRectF_new2", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDRectF_new2_(float x, float y, float w, float h);

        /// <summary>
        /// x, y, w and h pass to the native constructor in that order, and nothing here rejects a
        /// negative width or height.
        /// </summary>
        private static IntPtr __CreateNativePtr2(float x, float y, float w, float h)
        {
            var __result0 = CLDRectF_new2_(x, y, w, h);
            return __result0;
        }

        /**
  * コンストラクタ
  *
  * @param x X軸の値
  * @param y Y軸の値
  * @param w 幅
  * @param h 高さ
  */
        public LDRectF(float x, float y, float w, float h) : base(__CreateNativePtr2(x, y, w, h))
        {
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRectF_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDRectF_delete_(IntPtr self);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRectF_geBottom", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CLDRectF_geBottom_(IntPtr self);

        /// <summary>
        /// Unlike Right, this is a method rather than a property, yet it likewise returns the
        /// native value with no managed state involved.
        /// </summary>
        public float GeBottom()
        {
            var __result0 = CLDRectF_geBottom_(NativePtr);
            return __result0;
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRectF_expand", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDRectF_expand_(IntPtr self, float w, float h);

        /// <summary>
        /// w and h are forwarded unchanged and nothing is returned, so any effect lands on the
        /// native rectangle behind NativePtr and is seen by every wrapper of that pointer.
        /// </summary>
        public void Expand(float w, float h)
        {
            CLDRectF_expand_(NativePtr, w, h);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRectF_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDRectF_new1_(IntPtr arg0);

        private static IntPtr __CreateNativePtr1(LDRectF arg0)
        {
            // A null source is not checked; it reaches the native copy constructor as IntPtr.Zero.
            var __result0 = CLDRectF_new1_(arg0 != null ? arg0.NativePtr : IntPtr.Zero);
            return __result0;
        }

        public LDRectF(LDRectF arg0) : base(__CreateNativePtr1(arg0))
        {
        }

/// <summary>
/// Wraps an existing pointer with no allocation, so both the wrapper and the native object it
/// refers to may come from elsewhere in the program.
/// </summary>
public static LDRectF __CreateInstance(IntPtr nativePtr)
{
    return new LDRectF(nativePtr);
}

public LDRectF(IntPtr nativePtr) : base(nativePtr)
{
}
    }
}
