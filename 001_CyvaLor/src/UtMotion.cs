/*
 * Forwards a float to the native sine easing function and returns its result unchanged, with no
 * checks or state on the managed side.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyvaLor;

public static class UtMotion
{
    // GENERATED ONLY TO BE USED INTERNALLY BY THE PARENT CLASS
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CUtMotion_getEasingSine")]

    private static extern float CUtMotion_getEasingSine_(float value);

    public static float GetEasingSine(float value)
    {
        var __ret = CUtMotion_getEasingSine_(value);
        return __ret;
    }
}
