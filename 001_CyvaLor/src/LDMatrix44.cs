/*
 * Wraps a native 4x4 float matrix and forwards identity, copy, assignment, multiplication,
 * translation, scaling and rotation to live2d_opengl_c.dll, so the matrix data lives behind the
 * native pointer held by the LDObject base. Managed float arrays are handed over through an
 * AutoPinner whose Address is passed inside a using block, so each native call runs before that
 * pinner is disposed. Mult is the only method that returns a matrix, and it hands back the
 * caller's dst wrapper when native code returns dst's pointer. The transform methods take this
 * wrapper's pointer plus scalar arguments and return nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    public class LDMatrix44 : LDObject
    {
        #region Dll Import
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMatrix44_getArray", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDMatrix44_getArray_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMatrix44_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDMatrix44_new0_();
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMatrix44_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDMatrix44_new1_(IntPtr f);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMatrix44_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDMatrix44_delete_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMatrix44_identity", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDMatrix44_identity_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMatrix44_getCopyMatrix", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDMatrix44_getCopyMatrix_(IntPtr self, IntPtr matrix);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMatrix44_setMatrix0", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDMatrix44_setMatrix0_(IntPtr self, IntPtr tr);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMatrix44_setMatrix1", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDMatrix44_setMatrix1_(IntPtr self, IntPtr matrix);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMatrix44_mult", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDMatrix44_mult_(IntPtr self, IntPtr b, IntPtr dst, bool omit4thRow);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMatrix44_translate", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDMatrix44_translate_(IntPtr self, float x, float y, float z);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMatrix44_scale", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDMatrix44_scale_(IntPtr self, float scaleX, float scaleY, float scaleZ);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMatrix44_rotateX", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDMatrix44_rotateX_(IntPtr self, float thetaX);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMatrix44_rotateY", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDMatrix44_rotateY_(IntPtr self, float thetaY);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMatrix44_rotateZ", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDMatrix44_rotateZ_(IntPtr self, float thetaZ);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDMatrix44_new2", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDMatrix44_new2_(IntPtr arg0);
        #endregion
        #region Create Instance Method
        public static LDMatrix44 __CreateInstance(IntPtr nativePtr)
        {
            return new LDMatrix44(nativePtr);
        }
        #endregion

        public LDMatrix44(IntPtr nativePtr)
            : base(nativePtr)
        {
        }

        /// <summary>
        /// Casts the address returned by getArray directly to float*; the managed side makes no
        /// copy, so reads and writes go to that native memory, and the pointer is usable only while
        /// the native matrix exists. Access requires an unsafe context.
        /// </summary>
        public unsafe float* Array_danger
        {
            get
            {
                var ret = CLDMatrix44_getArray_(NativePtr);
                return (float*)(void*)ret;
            }
        }

        private static IntPtr __CreateNativePtr0()
        {
            var ret = CLDMatrix44_new0_();
            return ret;
        }
        public LDMatrix44() :
            base(__CreateNativePtr0())
        {
        }

        /// <summary>
        /// The native new1 call is made inside the using block, before the pinner is disposed; the
        /// managed side does not check the array length.
        /// </summary>
        private static IntPtr __CreateNativePtr1(float[] f)
        {
            using (var pin = new AutoPinner(f))
            {
                var ret = CLDMatrix44_new1_(pin.Address);
                return ret;
            }
        }
        public LDMatrix44(float[] f) :
            base(__CreateNativePtr1(f))
        {
        }
        public void Identity()
        {
            CLDMatrix44_identity_(NativePtr);
        }
        /// <summary>
        /// The caller supplies the array; its address is passed while the pinner is alive, and no
        /// length check is made on the managed side.
        /// </summary>
        public void GetCopyMatrix(float[] matrix)
        {
            using (var pin = new AutoPinner(matrix))
            {
                var __arg0 = pin.Address;
                CLDMatrix44_getCopyMatrix_(NativePtr, __arg0);
            }
        }
        /// <summary>
        /// Overload that takes raw floats and calls setMatrix0, using the same pinning pattern as
        /// GetCopyMatrix.
        /// </summary>
        public void SetMatrix(float[] tr)
        {
            using (var pin = new AutoPinner(tr))
            {
                var __arg0 = pin.Address;
                CLDMatrix44_setMatrix0_(NativePtr, __arg0);
            }
        }
        /// <summary>
        /// Overload that takes another wrapper and calls setMatrix1; null becomes IntPtr.Zero.
        /// </summary>
        public void SetMatrix(LDMatrix44 matrix)
        {
            var arg0 = matrix != null ? matrix.NativePtr : IntPtr.Zero;
            CLDMatrix44_setMatrix1_(NativePtr, arg0);
        }
        /// <summary>
        /// Both b and dst cross as pointers, with IntPtr.Zero for null, and the pointer native code
        /// returns decides which wrapper comes back.
        /// </summary>
        public LDMatrix44 Mult(LDMatrix44 b, LDMatrix44 dst, bool omit4thRow)
        {
            var arg0 = b != null ? b.NativePtr : IntPtr.Zero;
            var arg1 = dst != null ? dst.NativePtr : IntPtr.Zero;
            var ret = CLDMatrix44_mult_(NativePtr, arg0, arg1, omit4thRow);
            // When native code returns dst's own pointer, the existing dst object is returned, so
            // the caller gets back the reference it passed in. For example, m.Mult(b, d, false)
            // returning d's pointer yields d itself, not a second wrapper.
            if (dst != null && ret == arg1)
                return dst;
            // Otherwise, including every call with dst null, the returned pointer is wrapped in a
            // new LDMatrix44 via __CreateInstance.
            return __CreateInstance(ret);
        }
        public void Translate(float x, float y, float z)
        {
            CLDMatrix44_translate_(NativePtr, x, y, z);
        }
        public void Scale(float scaleX, float scaleY, float scaleZ)
        {
            CLDMatrix44_scale_(NativePtr, scaleX, scaleY, scaleZ);
        }
        /// <summary>
        /// thetaX is forwarded unchanged; its unit is determined by native code, and
        /// UtMath.DEG_TO_RAD_F is exposed for conversions.
        /// </summary>
        public void RotateX(float thetaX)
        {
            CLDMatrix44_rotateX_(NativePtr, thetaX);
        }
        public void RotateY(float thetaY)
        {
            CLDMatrix44_rotateY_(NativePtr, thetaY);
        }
        public void RotateZ(float thetaZ)
        {
            CLDMatrix44_rotateZ_(NativePtr, thetaZ);
        }

        /// <summary>
        /// new2 receives arg0's pointer, or IntPtr.Zero when arg0 is null.
        /// </summary>
        private static IntPtr __CreateNativePtr2(LDMatrix44 arg0)
        {
            var ret = CLDMatrix44_new2_(arg0 != null ? arg0.NativePtr : IntPtr.Zero);
            return ret;
        }
        public LDMatrix44(LDMatrix44 arg0) :
            base(__CreateNativePtr2(arg0))
        {
        }
    }
}
