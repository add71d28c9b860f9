/*
 * Wraps a native motion object held by a handle. Each property and method forwards to one exported
 * C function of the native library, with the handle as its first argument. Instances come from an
 * existing handle, from the default or the Live2DMotionBin-taking constructor, or from the two
 * LoadMotion factories, which wrap whatever handle the native loader returns.
 */
using System.Runtime.InteropServices;

namespace CyvaLor;

public class Live2DMotionBin : AMotion
{
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotionBin_isLoop", CallingConvention = CallingConvention.Cdecl)]
    private static extern bool CLive2DMotionBin_isLoop_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotionBin_getDurationMSec", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CLive2DMotionBin_getDurationMSec_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotionBin_getLoopDurationMSec", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CLive2DMotionBin_getLoopDurationMSec_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotionBin_setLoop", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLive2DMotionBin_setLoop_(nint self, bool value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotionBin_new0", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CLive2DMotionBin_new0_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotionBin_loadMotion0", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CLive2DMotionBin_loadMotion0_(nint filepath);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotionBin_loadMotion1", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CLive2DMotionBin_loadMotion1_(nint buf, int bufSize, BufType bufType);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotionBin_dump", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLive2DMotionBin_dump_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotionBin_new1", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CLive2DMotionBin_new1_(nint arg0);

    /// <summary>
    /// Wraps the given handle without checking it, so a zero handle yields a wrapper whose later
    /// calls all pass zero to the native functions.
    /// </summary>
    public static Live2DMotionBin __CreateInstance(nint nativePtr)
    {
        return new Live2DMotionBin(nativePtr);
    }

    public Live2DMotionBin(nint nativePtr) : base(nativePtr)
    {
    }

    public bool IsLoop => CLive2DMotionBin_isLoop_(this.NativePtr);

    public override int DurationMSec => CLive2DMotionBin_getDurationMSec_(this.NativePtr);

    public override int LoopDurationMSec => CLive2DMotionBin_getLoopDurationMSec_(this.NativePtr);

    /// <summary>
    /// Write-only; the value is read back through IsLoop, which calls a separate native getter.
    /// </summary>
    public bool Loop
    {
        set => CLive2DMotionBin_setLoop_(this.NativePtr, value);
    }

    private static nint __CreateNativePtr_0()
    {
        return CLive2DMotionBin_new0_();
    }

    public Live2DMotionBin() : base(__CreateNativePtr_0())
    {
    }
    
    /// <summary>
    /// A null filepath is sent as a zero pointer, and the returned handle goes to __CreateInstance
    /// with no zero check.
    /// </summary>
    public static Live2DMotionBin LoadMotion(LDString filepath)
    {
        return __CreateInstance(CLive2DMotionBin_loadMotion0_(filepath?.NativePtr ?? default));
    }
    
    /// <summary>
    /// The bufType argument is not forwarded: the native loader always receives
    /// DUPLICATE_AND_DESTRUCT (value 1) whatever the caller passes. bufSize is sent as given and is
    /// not compared with buf.Length.
    /// </summary>
    public static Live2DMotionBin LoadMotion(byte[] buf, int bufSize, BufType bufType)
    {
        // The using declaration disposes bufPin when the method returns, after the native call, so
        // bufPin.Address is handed out only for that call.
        using var bufPin = new AutoPinner(buf);
        return __CreateInstance(CLive2DMotionBin_loadMotion1_(bufPin.Address, bufSize, BufType.DUPLICATE_AND_DESTRUCT));
    }
    
    public void Dump()
    {
        CLive2DMotionBin_dump_(this.NativePtr);
    }

    private static nint __CreateNativePtr_1(Live2DMotionBin arg0)
    {
        return CLive2DMotionBin_new1_(arg0?.NativePtr ?? default);
    }
    
    /// <summary>
    /// Passes the other instance's handle to the native constructor; a null argument becomes a zero
    /// pointer.
    /// </summary>
    public Live2DMotionBin(Live2DMotionBin arg0) : base(__CreateNativePtr_1(arg0))
    {
    }

    /// <summary>
    /// The values cross to native code as plain ints, so renumbering them changes what the native
    /// side receives.
    /// </summary>
    public enum BufType : int
    {
        DO_NOTHING_ON_DESTRUCT = 0,
        DUPLICATE_AND_DESTRUCT = 1,
        FREE_ON_DESTRUCT = 2,
        DELETE_ARRAY_ON_DESTRUCT = 3,
        DELETE_NORMAL_ON_DESTRUCT = 4,
        L2D_FREE_ON_DESTRUCT = 5,
        UTFILE_RELEASE_ON_DESTRUCT = 6,
    }
}
