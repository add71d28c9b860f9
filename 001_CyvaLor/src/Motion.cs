/*
 * Exposes a native motion object's fields and type constants to managed code through the handle
 * held by LDObject. Each property get or set is one P/Invoke call, so nothing is cached in managed
 * memory and every read sees the native state at that moment. Object-valued properties cross the
 * boundary as raw pointers: getters wrap the returned pointer in the matching managed type, and
 * setters send null as a zero pointer. Instances are built either from an existing handle or by
 * the native constructor from a MemoryParam.
 */
using System.Runtime.InteropServices;

namespace CyvaLor;

public class Motion : LDObject
{
    /// <summary>
    /// The MOTION_TYPE_* imports take no handle, so their values come from static native accessors
    /// and not from any instance.
    /// </summary>
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__getMOTION_TYPE_PARAM", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotion__getMOTION_TYPE_PARAM_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__getMOTION_TYPE_PARTS_VISIBLE", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotion__getMOTION_TYPE_PARTS_VISIBLE_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__getMOTION_TYPE_PARAM_FADEIN", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotion__getMOTION_TYPE_PARAM_FADEIN_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__getMOTION_TYPE_PARAM_FADEOUT", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotion__getMOTION_TYPE_PARAM_FADEOUT_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__getMOTION_TYPE_LAYOUT_X", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotion__getMOTION_TYPE_LAYOUT_X_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__getMOTION_TYPE_LAYOUT_Y", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotion__getMOTION_TYPE_LAYOUT_Y_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__getMOTION_TYPE_LAYOUT_ANCHOR_X", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotion__getMOTION_TYPE_LAYOUT_ANCHOR_X_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__getMOTION_TYPE_LAYOUT_ANCHOR_Y", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotion__getMOTION_TYPE_LAYOUT_ANCHOR_Y_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__getMOTION_TYPE_LAYOUT_SCALE_X", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotion__getMOTION_TYPE_LAYOUT_SCALE_X_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__getMOTION_TYPE_LAYOUT_SCALE_Y", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotion__getMOTION_TYPE_LAYOUT_SCALE_Y_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__getParamIDStr", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CMotion__getParamIDStr_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__setParamIDStr", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CMotion__setParamIDStr_(nint self, nint value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__getCached_paramID", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CMotion__getCached_paramID_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__setCached_paramID", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CMotion__setCached_paramID_(nint self, nint value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__getCached_paramIndex", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotion__getCached_paramIndex_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__setCached_paramIndex", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CMotion__setCached_paramIndex_(nint self, int value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__getCached_model_ofParamIndex", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CMotion__getCached_model_ofParamIndex_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__setCached_model_ofParamIndex", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CMotion__setCached_model_ofParamIndex_(nint self, nint value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__getMotionType", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotion__getMotionType_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__setMotionType", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CMotion__setMotionType_(nint self, int value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__getFadeInMsec", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotion__getFadeInMsec_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__setFadeInMsec", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CMotion__setFadeInMsec_(nint self, int value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__getFadeOutMsec", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotion__getFadeOutMsec_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion__setFadeOutMsec", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CMotion__setFadeOutMsec_(nint self, int value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion_new", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CMotion_new_(nint memParam);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CMotion_getParamIndex", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CMotion_getParamIndex_(nint self, nint model);

    /// <summary>
    /// Returns a new Motion around nativePtr on every call with no zero check, so two wrappers can
    /// share one native object.
    /// </summary>
    public static Motion __CreateInstance(nint nativePtr)
    {
        return new Motion(nativePtr);
    }

    public Motion(nint nativePtr) : base(nativePtr)
    {
    }

    /// <summary>
    /// Evaluated by a native call on each access rather than stored as a C# constant, so these
    /// cannot be used as switch case labels or attribute arguments.
    /// </summary>
    public static int MOTION_TYPE_PARAM => CMotion__getMOTION_TYPE_PARAM_();

    public static int MOTION_TYPE_PARTS_VISIBLE => CMotion__getMOTION_TYPE_PARTS_VISIBLE_();

    /// <summary>
    /// Motion has this FADEIN type and the FADEOUT one below, which MotionBin's list of type
    /// constants lacks.
    /// </summary>
    public static int MOTION_TYPE_PARAM_FADEIN => CMotion__getMOTION_TYPE_PARAM_FADEIN_();

    public static int MOTION_TYPE_PARAM_FADEOUT => CMotion__getMOTION_TYPE_PARAM_FADEOUT_();

    public static int MOTION_TYPE_LAYOUT_X => CMotion__getMOTION_TYPE_LAYOUT_X_();

    public static int MOTION_TYPE_LAYOUT_Y => CMotion__getMOTION_TYPE_LAYOUT_Y_();

    public static int MOTION_TYPE_LAYOUT_ANCHOR_X => CMotion__getMOTION_TYPE_LAYOUT_ANCHOR_X_();

    public static int MOTION_TYPE_LAYOUT_ANCHOR_Y => CMotion__getMOTION_TYPE_LAYOUT_ANCHOR_Y_();

    public static int MOTION_TYPE_LAYOUT_SCALE_X => CMotion__getMOTION_TYPE_LAYOUT_SCALE_X_();

    public static int MOTION_TYPE_LAYOUT_SCALE_Y => CMotion__getMOTION_TYPE_LAYOUT_SCALE_Y_();

    public LDString ParamIDStr
    {
        // Each read wraps whatever pointer the native getter returns. Assigning null sends a zero
        // pointer to the native setter.
        get => LDString.__CreateInstance(CMotion__getParamIDStr_(this.NativePtr));
        set => CMotion__setParamIDStr_(this.NativePtr, value?.NativePtr ?? default);
    }

    /// <summary>
    /// The four Cached* properties are separate native fields with no managed checks, and writing
    /// one here does not touch the others.
    /// </summary>
    public ParamID CachedParamID
    {
        get => ParamID.__CreateInstance(CMotion__getCached_paramID_(this.NativePtr));
        set => CMotion__setCached_paramID_(this.NativePtr, value?.NativePtr ?? default);
    }

    public int CachedParamIndex
    {
        get => CMotion__getCached_paramIndex_(this.NativePtr);
        set => CMotion__setCached_paramIndex_(this.NativePtr, value);
    }

    public ALive2DModel CachedModelOfParamIndex
    {
        // The getter wraps the returned pointer with no zero check, and a null assignment becomes
        // a zero pointer.
        get => ALive2DModel.__CreateInstance(CMotion__getCached_model_ofParamIndex_(this.NativePtr));
        set => CMotion__setCached_model_ofParamIndex_(this.NativePtr, value?.NativePtr ?? default);
    }

    /// <summary>
    /// A raw int that this wrapper does not check against the MOTION_TYPE_* values; any int reaches
    /// the native setter unchanged.
    /// </summary>
    public int MotionType
    {
        get => CMotion__getMotionType_(this.NativePtr);
        set => CMotion__setMotionType_(this.NativePtr, value);
    }

    /// <summary>
    /// Neither fade setter is range-checked here, so zero or negative values reach the native field
    /// as given.
    /// </summary>
    public int FadeInMsec
    {
        get => CMotion__getFadeInMsec_(this.NativePtr);
        set => CMotion__setFadeInMsec_(this.NativePtr, value);
    }

    public int FadeOutMsec
    {
        get => CMotion__getFadeOutMsec_(this.NativePtr);
        set => CMotion__setFadeOutMsec_(this.NativePtr, value);
    }

    /// <summary>
    /// Static so it can run inside the constructor initializer, before base(...) has stored a
    /// handle. A null memParam is sent as a zero pointer.
    /// </summary>
    private static nint __CreateNativePtr(MemoryParam memParam)
    {
        return CMotion_new_(memParam?.NativePtr ?? default);
    }

    public Motion(MemoryParam memParam) : base(__CreateNativePtr(memParam))
    {
    }
    
    /// <summary>
    /// Passes this object's handle and the model's handle to the native function and returns its
    /// int unchanged. A null model is sent as a zero pointer, and the managed code reads or writes
    /// none of the Cached* properties here.
    /// </summary>
    public int GetParamIndex(ALive2DModel model)
    {
        return CMotion_getParamIndex_(this.NativePtr, model?.NativePtr ?? default);
    }
}
