/*
 * Gives static access to the native library's system helpers: a byte-order check, millisecond
 * clocks and process exit. Nothing is stored in this class, and each member is a single native
 * call. Two clocks are read separately: TimeMSec, and a user time that can be read, set, updated
 * and reset. The user time lives entirely on the native side, so all callers in the process work
 * with the same native value.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyvaLor;

public static class UtSystem
{
    // GENERATED ONLY TO BE USED INTERNALLY BY THE PARENT CLASS
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CUtSystem_isBigEndian")]
    private static extern bool CUtSystem_isBigEndian_();
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CUtSystem_getTimeMSec")]
    private static extern long CUtSystem_getTimeMSec_();
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CUtSystem_getUserTimeMSec")]
    private static extern long CUtSystem_getUserTimeMSec_();
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CUtSystem_setUserTimeMSec")]
    private static extern void CUtSystem_setUserTimeMSec_(long value);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CUtSystem_updateUserTimeMSec")]
    private static extern long CUtSystem_updateUserTimeMSec_();
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CUtSystem_resetUserTimeMSec")]
    private static extern void CUtSystem_resetUserTimeMSec_();
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CUtSystem_exit")]
    private static extern void CUtSystem_exit_(int code);

    /// <summary>
    /// Queried from native code on each access rather than cached.
    /// </summary>
    public static bool IsBigEndian
    { 
        get
        {
            var __ret = CUtSystem_isBigEndian_();
            return __ret;
        }
    }
    public static long TimeMSec
    { 
        get
        {
            var __ret = CUtSystem_getTimeMSec_();
            return __ret;
        }
    }

    /// <summary>
    /// The setter hands the value straight to native code; this class keeps nothing.
    /// </summary>
    public static long UserTimeMSec
    {
        get
        {
            var __ret = CUtSystem_getUserTimeMSec_();
            return __ret;
        }

        set
        {
            CUtSystem_setUserTimeMSec_(value);
        }
    }

    /// <summary>
    /// Returns the native update result as a long millisecond value, unchanged.
    /// </summary>
    public static long UpdateUserTimeMSec()
    {
        var __ret = CUtSystem_updateUserTimeMSec_();
        return __ret;
    }

    public static void ResetUserTimeMSec()
    {
        CUtSystem_resetUserTimeMSec_();
    }

    /// <summary>
    /// Control goes straight to the native exit call with the given code; no managed cleanup runs
    /// here first.
    /// </summary>
    public static void Exit(int code)
    {
        CUtSystem_exit_(code);
    }
}
