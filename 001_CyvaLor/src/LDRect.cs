/*
 * Wraps a rectangle object that lives in live2d_opengl_c.dll, so no coordinate is stored on the
 * managed side. Every property and method sends the NativePtr kept by the LDObject base to a Cdecl
 * export. Constructors get a pointer from one of three native factories (no arguments, four ints,
 * or another LDRect) and pass it to the base. __CreateInstance instead wraps a pointer that
 * already exists. A write through one wrapper is seen at once by any other wrapper holding the
 * same pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    public class LDRect : LDObject
    {
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRect__getX", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CLDRect__getX_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRect__setX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDRect__setX_(IntPtr self, int value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRect__getY", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CLDRect__getY_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRect__setY", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDRect__setY_(IntPtr self, int value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRect__getWidth", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CLDRect__getWidth_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRect__setWidth", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDRect__setWidth_(IntPtr self, int value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRect__getHeight", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CLDRect__getHeight_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRect__setHeight", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDRect__setHeight_(IntPtr self, int value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRect_getCenterX", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CLDRect_getCenterX_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRect_getCenterY", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CLDRect_getCenterY_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRect_getRight", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CLDRect_getRight_(IntPtr self);
        /// <summary>
        /// Makes no native object; it only wraps the given pointer. An IntPtr.Zero argument is
        /// passed on unchanged.
        /// </summary>
        public static LDRect __CreateInstance(IntPtr nativePtr)
        {
            return new LDRect(nativePtr);
        }
        public LDRect(IntPtr nativePtr):
            base(nativePtr)
        {
        }
        /// <summary>
        /// The getter and setter both go straight to the native object, so there is no managed copy
        /// to keep in sync.
        /// </summary>
        public int X
        {
            get
            {
                var ret = CLDRect__getX_(NativePtr);
                return ret;
            }
            set
            {
CLDRect__setX_(NativePtr, value);
            }
        }
        public int Y
        {
            get
            {
                var ret = CLDRect__getY_(NativePtr);
                return ret;
            }
            set
            {
CLDRect__setY_(NativePtr, value);
            }
        }
        public int Width
        {
            get
            {
                var ret = CLDRect__getWidth_(NativePtr);
                return ret;
            }
            set
            {
CLDRect__setWidth_(NativePtr, value);
            }
        }
        public int Height
        {
            get
            {
                var ret = CLDRect__getHeight_(NativePtr);
                return ret;
            }
            set
            {
CLDRect__setHeight_(NativePtr, value);
            }
        }
        /// <summary>
        /// CenterX, CenterY and Right have no setters. Each read calls its export again and nothing
        /// is cached, so the result reflects the native object at the moment of the call.
        /// </summary>
        public int CenterX
        {
            get
            {
                var ret = CLDRect_getCenterX_(NativePtr);
                return ret;
            }
        }
        public int CenterY
        {
            get
            {
                var ret = CLDRect_getCenterY_(NativePtr);
                return ret;
            }
        }
        public int Right
        {
            get
            {
                var ret = CLDRect_getRight_(NativePtr);
                return ret;
            }
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRect_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDRect_new0_();
        /// <summary>
        /// This is a static helper because a constructor initializer cannot hold statements, and
        /// the pointer must exist before base(...) runs.
        /// </summary>
        private static IntPtr __CreateNativePtr0()
        {
            var ret = CLDRect_new0_();
            return ret;
        }
        public LDRect():
            base(__CreateNativePtr0())
        {
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRect_new2", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDRect_new2_(int x, int y, int w, int h);
        /// <summary>
        /// The ints reach the native factory in the same order as the public constructor takes
        /// them. For example, new LDRect(10, 20, 30, 40) sends x=10, y=20, w=30, h=40 unchanged.
        /// </summary>
        private static IntPtr __CreateNativePtr2(int x, int y, int w, int h)
        {
var ret = CLDRect_new2_(x, y, w, h);
            return ret;
        }
        public LDRect(int x, int y, int w, int h):
            base(__CreateNativePtr2(x, y, w, h))
        {
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRect_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDRect_delete_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRect_geBottom", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CLDRect_geBottom_(IntPtr self);
        /// <summary>
        /// Calls the CLDRect_geBottom export. Unlike Right it is a method rather than a property,
        /// and it is evaluated again on each call.
        /// </summary>
        public int GeBottom()
        {
            var ret = CLDRect_geBottom_(NativePtr);
            return ret;
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDRect_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDRect_new1_(IntPtr arg0);
        /// <summary>
        /// A null source is not rejected here. It is sent as IntPtr.Zero, and the outcome is left
        /// to the native CLDRect_new1 factory.
        /// </summary>
        private static IntPtr __CreateNativePtr1(LDRect arg0)
        {
            var m = arg0 != null ? arg0.NativePtr : IntPtr.Zero;
var ret = CLDRect_new1_(m);
            return ret;
        }
        public LDRect(LDRect arg0):
            base(__CreateNativePtr1(arg0))
        {
        }
    }
}
