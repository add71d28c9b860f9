/*
 * Wraps a second native motion type that has the same shape as Motion and also carries a block of
 * values: a raw value pointer, an IsShortArray flag, a count and a min/max pair. As in Motion,
 * every property access is a separate native call on the handle inherited from LDObject.
 * Object-valued properties are wrapped on read and sent as zero when null on write, and the type
 * constants are static native getters. Instances come from an existing handle, the native default
 * constructor, or the native constructor that takes another MotionBin.
 */
using System.Runtime.InteropServices;

namespace CyvaLor;

public class MotionBin : LDObject
{
    /// <summary>
    /// There are eight type constants here, without the FADEIN and FADEOUT pair that Motion
    /// exposes.
    /// </summary>
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__getMOTION_TYPE_PARAM", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotionBin__getMOTION_TYPE_PARAM_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__getMOTION_TYPE_PARTS_VISIBLE", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotionBin__getMOTION_TYPE_PARTS_VISIBLE_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__getMOTION_TYPE_LAYOUT_X", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotionBin__getMOTION_TYPE_LAYOUT_X_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__getMOTION_TYPE_LAYOUT_Y", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotionBin__getMOTION_TYPE_LAYOUT_Y_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__getMOTION_TYPE_LAYOUT_ANCHOR_X", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotionBin__getMOTION_TYPE_LAYOUT_ANCHOR_X_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__getMOTION_TYPE_LAYOUT_ANCHOR_Y", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotionBin__getMOTION_TYPE_LAYOUT_ANCHOR_Y_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__getMOTION_TYPE_LAYOUT_SCALE_X", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotionBin__getMOTION_TYPE_LAYOUT_SCALE_X_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__getMOTION_TYPE_LAYOUT_SCALE_Y", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotionBin__getMOTION_TYPE_LAYOUT_SCALE_Y_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__getParamIDStr", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CMotionBin__getParamIDStr_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__setParamIDStr", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CMotionBin__setParamIDStr_(nint self, nint value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__getCached_paramID", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CMotionBin__getCached_paramID_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__setCached_paramID", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CMotionBin__setCached_paramID_(nint self, nint value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__getCached_paramIndex", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotionBin__getCached_paramIndex_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__setCached_paramIndex", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CMotionBin__setCached_paramIndex_(nint self, int value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__getCached_model_ofParamIndex", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CMotionBin__getCached_model_ofParamIndex_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__setCached_model_ofParamIndex", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CMotionBin__setCached_model_ofParamIndex_(nint self, nint value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__getIsShortArray", CallingConvention = CallingConvention.Cdecl)]
    private static extern bool CMotionBin__getIsShortArray_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__setIsShortArray", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CMotionBin__setIsShortArray_(nint self, bool value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__getValuePtr", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CMotionBin__getValuePtr_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__setValuePtr", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CMotionBin__setValuePtr_(nint self, nint value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__getMinValue", CallingConvention = CallingConvention.Cdecl)]
    private static extern float CMotionBin__getMinValue_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__setMinValue", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CMotionBin__setMinValue_(nint self, float value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__getMaxValue", CallingConvention = CallingConvention.Cdecl)]
    private static extern float CMotionBin__getMaxValue_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__setMaxValue", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CMotionBin__setMaxValue_(nint self, float value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__getValueCount", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotionBin__getValueCount_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__setValueCount", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CMotionBin__setValueCount_(nint self, int value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__getMotionType", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotionBin__getMotionType_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin__setMotionType", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CMotionBin__setMotionType_(nint self, int value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin_new0", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CMotionBin_new0_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin_getParamIndex", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotionBin_getParamIndex_(nint self, nint model);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotionBin_new1", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CMotionBin_new1_(nint arg0);

    /// <summary>
    /// Creates a new MotionBin around nativePtr with no zero check, so several wrappers can hold
    /// the same handle.
    /// </summary>
    public static MotionBin __CreateInstance(nint nativePtr)
    {
        return new MotionBin(nativePtr);
    }

    public MotionBin(nint nativePtr) : base(nativePtr)
    {
    }

    /// <summary>
    /// Fetched from native code on every access rather than compiled in, so it cannot serve as a
    /// switch case label. These come from different exports than Motion's constants, and nothing
    /// shown makes the two sets equal.
    /// </summary>
    public static int MOTION_TYPE_PARAM => CMotionBin__getMOTION_TYPE_PARAM_();

    public static int MOTION_TYPE_PARTS_VISIBLE => CMotionBin__getMOTION_TYPE_PARTS_VISIBLE_();

    public static int MOTION_TYPE_LAYOUT_X => CMotionBin__getMOTION_TYPE_LAYOUT_X_();

    public static int MOTION_TYPE_LAYOUT_Y => CMotionBin__getMOTION_TYPE_LAYOUT_Y_();

    public static int MOTION_TYPE_LAYOUT_ANCHOR_X => CMotionBin__getMOTION_TYPE_LAYOUT_ANCHOR_X_();

    public static int MOTION_TYPE_LAYOUT_ANCHOR_Y => CMotionBin__getMOTION_TYPE_LAYOUT_ANCHOR_Y_();

    public static int MOTION_TYPE_LAYOUT_SCALE_X => CMotionBin__getMOTION_TYPE_LAYOUT_SCALE_X_();

    public static int MOTION_TYPE_LAYOUT_SCALE_Y => CMotionBin__getMOTION_TYPE_LAYOUT_SCALE_Y_();

    public LDString ParamIDStr
    {
        get => LDString.__CreateInstance(CMotionBin__getParamIDStr_(this.NativePtr));
        set => CMotionBin__setParamIDStr_(this.NativePtr, value?.NativePtr ?? default);
    }

    /// <summary>
    /// The Cached* properties are independent native fields; setting one through this wrapper
    /// leaves the others untouched.
    /// </summary>
    public ParamID CachedParamID
    {
        get => ParamID.__CreateInstance(CMotionBin__getCached_paramID_(this.NativePtr));
        set => CMotionBin__setCached_paramID_(this.NativePtr, value?.NativePtr ?? default);
    }

    public int CachedParamIndex
    {
        get => CMotionBin__getCached_paramIndex_(this.NativePtr);
        set => CMotionBin__setCached_paramIndex_(this.NativePtr, value);
    }

    public ALive2DModel CachedModelOfParamIndex
    {
        get => ALive2DModel.__CreateInstance(CMotionBin__getCached_model_ofParamIndex_(this.NativePtr));
        set => CMotionBin__setCached_model_ofParamIndex_(this.NativePtr, value?.NativePtr ?? default);
    }

    /// <summary>
    /// IsShortArray, ValuePtr_danger, MinValue, MaxValue and ValueCount are each written by a
    /// separate unchecked native call, and the wrapper enforces no relation between them. A caller
    /// that changes one must update any dependent field itself.
    /// </summary>
    public bool IsShortArray
    {
        get => CMotionBin__getIsShortArray_(this.NativePtr);
        set => CMotionBin__setIsShortArray_(this.NativePtr, value);
    }

    /// <summary>
    /// Only casts between void* and nint, so callers need an unsafe context, and any pointer, null
    /// included, is stored without regard to ValueCount. This class keeps no managed reference to
    /// the memory, so a pointer into a managed array must stay pinned for as long as the native
    /// object may read it.
    /// </summary>
    public unsafe void* ValuePtr_danger
    {
        get => (void*)CMotionBin__getValuePtr_(this.NativePtr);
        set => CMotionBin__setValuePtr_(this.NativePtr, (nint)value);
    }

    /// <summary>
    /// There is no check here that MinValue is at most MaxValue; both are stored exactly as given.
    /// </summary>
    public float MinValue
    {
        get => CMotionBin__getMinValue_(this.NativePtr);
        set => CMotionBin__setMinValue_(this.NativePtr, value);
    }

    public float MaxValue
    {
        get => CMotionBin__getMaxValue_(this.NativePtr);
        set => CMotionBin__setMaxValue_(this.NativePtr, value);
    }

    /// <summary>
    /// Stored as given, including zero or negative counts. The wrapper does not compare it with the
    /// memory behind ValuePtr_danger.
    /// </summary>
    public int ValueCount
    {
        get => CMotionBin__getValueCount_(this.NativePtr);
        set => CMotionBin__setValueCount_(this.NativePtr, value);
    }

    /// <summary>
    /// A raw int passed straight to the native setter, with no check against the MOTION_TYPE_*
    /// values.
    /// </summary>
    public int MotionType
    {
        get => CMotionBin__getMotionType_(this.NativePtr);
        set => CMotionBin__setMotionType_(this.NativePtr, value);
    }

    /// <summary>
    /// Static because it runs in the base(...) initializer, where no instance members are available
    /// yet.
    /// </summary>
    private static nint __CreateNativePtr_0()
    {
        return CMotionBin_new0_();
    }

    public MotionBin() : base(__CreateNativePtr_0())
    {
    }
    
    /// <summary>
    /// Sends this handle and the model's handle (zero if null) to the native function and returns
    /// its int unchanged.
    /// </summary>
    public int GetParamIndex(ALive2DModel model)
    {
        return CMotionBin_getParamIndex_(this.NativePtr, model?.NativePtr ?? default);
    }

    private static nint __CreateNativePtr_1(MotionBin arg0)
    {
        return CMotionBin_new1_(arg0?.NativePtr ?? default);
    }
    
    /// <summary>
    /// Hands the other instance's handle to the native constructor; a null argument becomes a zero
    /// pointer.
    /// </summary>
    public MotionBin(MotionBin arg0) : base(__CreateNativePtr_1(arg0))
    {
    }
}
