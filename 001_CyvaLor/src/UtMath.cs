/*
 * Exposes native math helpers as static members: four conversion constants, a range function, two
 * angle functions, and fsin and fcos. Each member is a thin call into live2d_opengl_c.dll. The
 * class holds no fields and caches nothing, so every property read is a fresh native call and
 * every result is returned unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    public static class UtMath
    {
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtMath__getDEG_TO_RAD_D", CallingConvention = CallingConvention.Cdecl)]
        private static extern double CUtMath__getDEG_TO_RAD_D_();
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtMath__getDEG_TO_RAD_F", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CUtMath__getDEG_TO_RAD_F_();
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtMath__getRAD_TO_DEG_D", CallingConvention = CallingConvention.Cdecl)]
        private static extern double CUtMath__getRAD_TO_DEG_D_();
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtMath__getRAD_TO_DEG_F", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CUtMath__getRAD_TO_DEG_F_();
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtMath_range", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CUtMath_range_(float v, float min, float max);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtMath_getAngleNotAbs", CallingConvention = CallingConvention.Cdecl)]
        private static extern double CUtMath_getAngleNotAbs_(IntPtr v1, IntPtr v2);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtMath_getAngleDiff", CallingConvention = CallingConvention.Cdecl)]
        private static extern double CUtMath_getAngleDiff_(double Q1, double Q2);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtMath_fsin", CallingConvention = CallingConvention.Cdecl)]
        private static extern double CUtMath_fsin_(double x);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtMath_fcos", CallingConvention = CallingConvention.Cdecl)]
        private static extern double CUtMath_fcos_(double x);

        /// <summary>
        /// Fetched from native code on each read; keep the value in a local if it is needed
        /// repeatedly in a loop.
        /// </summary>
        public static double DEG_TO_RAD_D
        {
            get
            {
                return CUtMath__getDEG_TO_RAD_D_();
            }
        }

        /// <summary>
        /// Float counterpart of DEG_TO_RAD_D, matching the float parameters taken by LDMatrix44's
        /// rotation methods.
        /// </summary>
        public static float DEG_TO_RAD_F
        {
            get
            {
                return CUtMath__getDEG_TO_RAD_F_();
            }
        }

        public static double RAD_TO_DEG_D
        {
            get
            {
                return CUtMath__getRAD_TO_DEG_D_();
            }
        }

        public static float RAD_TO_DEG_F
        {
            get
            {
                return CUtMath__getRAD_TO_DEG_F_();
            }
        }

		/// <summary>
		/// Forwards v, min and max in that order; the managed side does no comparison and does not
		/// check that min is at most max.
		/// </summary>
		public static float Range(float v, float min, float max)
		{
			return CUtMath_range_(v, min, max);
		}

        /// <summary>
        /// Each array gets its own AutoPinner in nested using blocks, so the native call runs while
        /// both pinners are alive, and both are disposed even though the method returns from inside
        /// them.
        /// </summary>
        public static double GetAngleNotAbs(float[] v1, float[] v2)
        {
            using (var pin0 = new AutoPinner(v1))
            {
                using (var pin1 = new AutoPinner(v2))
                {
                    var __arg0 = pin0.Address;
                    var __arg1 = pin1.Address;
                    // The managed side does not check array lengths; how many floats are read from
                    // each address is decided by native code.
                    var ret = CUtMath_getAngleNotAbs_(__arg0, __arg1);
                    return ret;
                }
            }
        }

        /// <summary>
        /// Both angles and the result are doubles, passed through with no managed adjustment.
        /// </summary>
        public static double GetAngleDiff(double Q1, double Q2)
        {
            var ret = CUtMath_getAngleDiff_(Q1, Q2);
            return ret;
        }

        /// <summary>
        /// fsin and fcos take and return double and are forwarded to native code with no managed
        /// fallback to Math.Sin or Math.Cos.
        /// </summary>
        public static double Fsin(double x)
        {
            var ret = CUtMath_fsin_(x);
            return ret;
        }

        public static double Fcos(double x)
        {
            var ret = CUtMath_fcos_(x);
            return ret;
        }
    }
}
