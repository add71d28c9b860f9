/*
 * Exposes constants defined in the native library as static read-only properties. Each property
 * calls its own argument-free Cdecl export and returns the result unchanged. Nothing is cached, so
 * every read crosses into native code, and the first read needs the library to load. All values
 * are Int32 except GOSA, which is a float.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    /// <summary>
    /// 標準定義
    /// </summary>
        public static unsafe class DEF
        {
            /// <summary>
            /// Each private extern binds to one export through EntryPoint. The trailing underscore
            /// keeps it apart from the public property of the same name. The Cdecl setting must
            /// match how the export is called, or the call misbehaves.
            /// </summary>
            [DllImport("live2d_opengl_c.dll", EntryPoint = "CDEF__getVERTEX_TYPE_OFFSET0_STEP2", CallingConvention = CallingConvention.Cdecl)]
            private static extern Int32 CDEF__getVERTEX_TYPE_OFFSET0_STEP2_();

    public static Int32 VERTEX_TYPE_OFFSET0_STEP2
    {
        get
        {
            // The value is fetched again on every access, so code that reads it in a tight loop
            // can copy it into a local first.
            var __result0 = CDEF__getVERTEX_TYPE_OFFSET0_STEP2_();
            return __result0;
        }
    }

            [DllImport("live2d_opengl_c.dll", EntryPoint = "CDEF__getVERTEX_TYPE_OFFSET2_STEP5", CallingConvention = CallingConvention.Cdecl)]
            private static extern Int32 CDEF__getVERTEX_TYPE_OFFSET2_STEP5_();

    public static Int32 VERTEX_TYPE_OFFSET2_STEP5
    {
        get
        {
            var __result0 = CDEF__getVERTEX_TYPE_OFFSET2_STEP5_();
            return __result0;
        }
    }

            [DllImport("live2d_opengl_c.dll", EntryPoint = "CDEF__getVERTEX_TYPE_OFFSET0_STEP5", CallingConvention = CallingConvention.Cdecl)]
            private static extern Int32 CDEF__getVERTEX_TYPE_OFFSET0_STEP5_();

    public static Int32 VERTEX_TYPE_OFFSET0_STEP5
    {
        get
        {
            var __result0 = CDEF__getVERTEX_TYPE_OFFSET0_STEP5_();
            return __result0;
        }
    }

            [DllImport("live2d_opengl_c.dll", EntryPoint = "CDEF__getVERTEX_OFFSET", CallingConvention = CallingConvention.Cdecl)]
            private static extern Int32 CDEF__getVERTEX_OFFSET_();

    public static Int32 VERTEX_OFFSET
    {
        get
        {
            var __result0 = CDEF__getVERTEX_OFFSET_();
            return __result0;
        }
    }

            [DllImport("live2d_opengl_c.dll", EntryPoint = "CDEF__getVERTEX_STEP", CallingConvention = CallingConvention.Cdecl)]
            private static extern Int32 CDEF__getVERTEX_STEP_();

    public static Int32 VERTEX_STEP
    {
        get
        {
            var __result0 = CDEF__getVERTEX_STEP_();
            return __result0;
        }
    }

            [DllImport("live2d_opengl_c.dll", EntryPoint = "CDEF__getVERTEX_TYPE", CallingConvention = CallingConvention.Cdecl)]
            private static extern Int32 CDEF__getVERTEX_TYPE_();

    public static Int32 VERTEX_TYPE
    {
        get
        {
            var __result0 = CDEF__getVERTEX_TYPE_();
            return __result0;
        }
    }

            [DllImport("live2d_opengl_c.dll", EntryPoint = "CDEF__getMAX_INTERPOLATION", CallingConvention = CallingConvention.Cdecl)]
            private static extern Int32 CDEF__getMAX_INTERPOLATION_();

    public static Int32 MAX_INTERPOLATION
    {
        get
        {
            var __result0 = CDEF__getMAX_INTERPOLATION_();
            return __result0;
        }
    }

            [DllImport("live2d_opengl_c.dll", EntryPoint = "CDEF__getPIVOT_TABLE_SIZE", CallingConvention = CallingConvention.Cdecl)]
            private static extern Int32 CDEF__getPIVOT_TABLE_SIZE_();

    public static Int32 PIVOT_TABLE_SIZE
    {
        get
        {
            var __result0 = CDEF__getPIVOT_TABLE_SIZE_();
            return __result0;
        }
    }

            /// <summary>
            /// This export returns float, so the extern must be declared float; declaring it Int32
            /// like its neighbours would read the return value wrongly.
            /// </summary>
            [DllImport("live2d_opengl_c.dll", EntryPoint = "CDEF__getGOSA", CallingConvention = CallingConvention.Cdecl)]
            private static extern float CDEF__getGOSA_();

    public static float GOSA
    {
        get
        {
            var __result0 = CDEF__getGOSA_();
            return __result0;
        }
    }
    }
}
