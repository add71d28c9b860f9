/*
 * Exposes the native runtime's global settings as static members. These include the error and
 * color-blend codes, the clipping mask buffer size, version data, build options, vertex double
 * buffering, the current error value, and startup and shutdown. Every property calls native code
 * on each access, with no managed cache, so each read returns whatever the runtime holds at that
 * moment. Init and Dispose are plain static calls rather than an IDisposable lifetime, so the
 * caller decides when each one runs.
 */
using System.Runtime.InteropServices;

namespace CyvaLor
{
public static class Live2D
{
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2D__getL2D_NO_ERROR", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CLive2D__getL2D_NO_ERROR_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2D__getL2D_ERROR_LIVE2D_INIT_FAILED", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CLive2D__getL2D_ERROR_LIVE2D_INIT_FAILED_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2D__getL2D_ERROR_FILE_LOAD_FAILED", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CLive2D__getL2D_ERROR_FILE_LOAD_FAILED_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2D__getL2D_ERROR_MEMORY_ERROR", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CLive2D__getL2D_ERROR_MEMORY_ERROR_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2D__getL2D_ERROR_MODEL_DATA_VERSION_MISMATCH", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CLive2D__getL2D_ERROR_MODEL_DATA_VERSION_MISMATCH_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2D__getL2D_ERROR_MODEL_DATA_EOF_ERROR", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CLive2D__getL2D_ERROR_MODEL_DATA_EOF_ERROR_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2D__getL2D_COLOR_BLEND_MODE_MULT", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CLive2D__getL2D_COLOR_BLEND_MODE_MULT_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2D__getL2D_COLOR_BLEND_MODE_ADD", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CLive2D__getL2D_COLOR_BLEND_MODE_ADD_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2D__getL2D_COLOR_BLEND_MODE_INTERPOLATE", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CLive2D__getL2D_COLOR_BLEND_MODE_INTERPOLATE_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2D_getClippingMaskBufferSize", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CLive2D_getClippingMaskBufferSize_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2D_setClippingMaskBufferSize", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLive2D_setClippingMaskBufferSize_(int value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2D_getVersionStr", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CLive2D_getVersionStr_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2D_getVersionNo", CallingConvention = CallingConvention.Cdecl)]
    private static extern uint CLive2D_getVersionNo_();

    /// <summary>
    /// With no MarshalAs attribute, these bool results and the bool setter argument use default
    /// P/Invoke marshalling, which is a four-byte Win32 BOOL.
    /// </summary>
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2D_getBuildOption_RANGE_CHECK_POINT", CallingConvention = CallingConvention.Cdecl)]
    private static extern bool CLive2D_getBuildOption_RANGE_CHECK_POINT_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2D_getBuildOption_AVATAR_OPTION_A", CallingConvention = CallingConvention.Cdecl)]
    private static extern bool CLive2D_getBuildOption_AVATAR_OPTION_A_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2D_isVertexDoubleBufferEnabled", CallingConvention = CallingConvention.Cdecl)]
    private static extern bool CLive2D_isVertexDoubleBufferEnabled_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2D_getError", CallingConvention = CallingConvention.Cdecl)]
    private static extern uint CLive2D_getError_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2D_setError", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLive2D_setError_(uint value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2D_setVertexDoubleBufferEnabled", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLive2D_setVertexDoubleBufferEnabled_(bool value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2D_init", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLive2D_init_(System.IntPtr allocator);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2D_dispose", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLive2D_dispose_();
    
    /// <summary>
    /// The error codes are ints here, but the Error property is a uint, so comparing them needs a
    /// cast. For example: (uint)Live2D.L2D_NO_ERROR == Live2D.Error.
    /// </summary>
    public static int L2D_NO_ERROR
    {
        get
        {
            return CLive2D__getL2D_NO_ERROR_();
        }
    }

    public static int L2D_ERROR_LIVE2D_INIT_FAILED
    {
        get
        {
            return CLive2D__getL2D_ERROR_LIVE2D_INIT_FAILED_();
        }
    }

    public static int L2D_ERROR_FILE_LOAD_FAILED
    {
        get
        {
            return CLive2D__getL2D_ERROR_FILE_LOAD_FAILED_();
        }
    }

    public static int L2D_ERROR_MEMORY_ERROR
    {
        get
        {
            return CLive2D__getL2D_ERROR_MEMORY_ERROR_();
        }
    }

    public static int L2D_ERROR_MODEL_DATA_VERSION_MISMATCH
    {
        get
        {
            return CLive2D__getL2D_ERROR_MODEL_DATA_VERSION_MISMATCH_();
        }
    }

    public static int L2D_ERROR_MODEL_DATA_EOF_ERROR
    {
        get
        {
            return CLive2D__getL2D_ERROR_MODEL_DATA_EOF_ERROR_();
        }
    }

    /// <summary>
    /// The blend-mode codes are fetched from native code on each read, like the error codes. This
    /// class only returns them.
    /// </summary>
    public static int L2D_COLOR_BLEND_MODE_MULT
    {
        get
        {
            return CLive2D__getL2D_COLOR_BLEND_MODE_MULT_();
        }
    }

    public static int L2D_COLOR_BLEND_MODE_ADD
    {
        get
        {
            return CLive2D__getL2D_COLOR_BLEND_MODE_ADD_();
        }
    }

    public static int L2D_COLOR_BLEND_MODE_INTERPOLATE
    {
        get
        {
            return CLive2D__getL2D_COLOR_BLEND_MODE_INTERPOLATE_();
        }
    }

    /// <summary>
    /// Both directions go straight to native code. The setter sends the int with no range check on
    /// this side.
    /// </summary>
    public static int ClippingMaskBufferSize
    {
        get
        {
            return CLive2D_getClippingMaskBufferSize_();
        }
        set
        {
            CLive2D_setClippingMaskBufferSize_(value);
        }
    }

    /// <summary>
    /// Each read converts the native ANSI text into a new managed string.
    /// </summary>
    public static string VersionStr
    {
        get
        {
            return Marshal.PtrToStringAnsi(CLive2D_getVersionStr_());
        }
    }

    /// <summary>
    /// The native uint is returned unchanged. Nothing here splits it into parts.
    /// </summary>
    public static uint VersionNo
    {
        get
        {
            return CLive2D_getVersionNo_();
        }
    }

    /// <summary>
    /// These two build-option getters are read-only because no native setter is imported for them.
    /// </summary>
    public static bool BuildOptionRANGECHECKPOINT
    {
        get
        {
            return CLive2D_getBuildOption_RANGE_CHECK_POINT_();
        }
    }

    public static bool BuildOptionAVATAROPTIONA
    {
        get
        {
            return CLive2D_getBuildOption_AVATAR_OPTION_A_();
        }
    }

    /// <summary>
    /// Reading is only possible here, because VertexDoubleBufferEnabled has no getter. The two
    /// properties use separate native routines.
    /// </summary>
    public static bool IsVertexDoubleBufferEnabled
    {
        get
        {
            return CLive2D_isVertexDoubleBufferEnabled_();
        }
    }

    /// <summary>
    /// Get and set reach the native error value directly, so there is no managed copy to keep in
    /// step.
    /// </summary>
    public static uint Error
    {
        get
        {
            return CLive2D_getError_();
        }
        set
        {
            CLive2D_setError_(value);
        }
    }

    public static bool VertexDoubleBufferEnabled
    {
        set
        {
            CLive2D_setVertexDoubleBufferEnabled_(value);
        }
    }

    /// <summary>
    /// Only the allocator's NativePtr crosses to native code, and a null allocator is sent as a
    /// zero pointer.
    /// </summary>
    public static void Init(CyvaLor.LDAllocator allocator)
    {
        CLive2D_init_((allocator != null ? allocator.NativePtr : System.IntPtr.Zero));
    }

    /// <summary>
    /// This is a static shutdown call, not an IDisposable.Dispose. It does not dispose any LDObject
    /// or LDUnmanagedObject wrappers, and their NativePtr fields stay as they are.
    /// </summary>
    public static void Dispose()
    {
        CLive2D_dispose_();
    }
}
}
