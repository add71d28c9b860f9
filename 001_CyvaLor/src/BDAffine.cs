/*
 * Exposes a native affine base-data object through the IBaseData surface, and each override
 * forwards to a CBDAffine export with this wrapper's NativePtr as self. Init takes a ModelContext
 * and returns an IBaseContext wrapper around the native context it yields. That context is then
 * passed back, with the same kind of ModelContext, into SetupInterpolate, SetupTransform and
 * TransformPoints. Before any native call, every nullable managed argument is reduced to its
 * NativePtr or to IntPtr.Zero. TransformPoints also hands native code addresses taken from two
 * float arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor;

public unsafe class BDAffine : IBaseData
{
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBDAffine_getType", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CBDAffine_getType_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBDAffine_new", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CBDAffine_new_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBDAffine_delete", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CBDAffine_delete_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBDAffine_initDirect", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CBDAffine_initDirect_(nint self, nint memParam);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBDAffine_readV2", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CBDAffine_readV2_(nint self, nint br, nint memParam);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBDAffine_init", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CBDAffine_init_(nint self, nint mdc);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBDAffine_setupInterpolate", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CBDAffine_setupInterpolate_(nint self, nint mdc, nint cdata);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBDAffine_setupTransform", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CBDAffine_setupTransform_(nint self, nint mdc, nint cdata);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBDAffine_transformPoints", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CBDAffine_transformPoints_(nint self, nint mdc, nint cdata, nint srcPoints, nint dstPoints, int numPoint, int pt_offset, int pt_step);

    /// <summary>
    /// class CBDAffine
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public static new BDAffine __CreateInstance(nint nativePtr)
    {
        // Wraps an existing native pointer; no native allocation takes place.
        return new BDAffine(nativePtr);
    }
    /// <summary>
    /// class CBDAffine
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public BDAffine (nint nativePtr) : base(nativePtr) { }
    /// <summary>
    /// 派生クラスのidを返す
    /// </summary>
    public override int Type
    {
        // Queried from native code on every read instead of being stored in the wrapper.
        get => CBDAffine_getType_(NativePtr);
    }

    /// <summary>
    /// C++ コンストラクタ(new BDAffine())
    /// </summary>
    private static nint __CreateNativePtr()
    {
        // Only the parameterless constructor calls this, so a new native affine object exists
        // before the base constructor takes its pointer.
        return CBDAffine_new_();
    }

    /// <summary>
    /// class CBDAffine
    /// </summary>
    public BDAffine() : base(__CreateNativePtr()) { }
    /// <summary>
    /// Forwards only the memory parameter, and a null one becomes IntPtr.Zero.
    /// </summary>
    public void InitDirect(MemoryParam? memParam)
    {
        var arg0 = memParam != null ? memParam.NativePtr : IntPtr.Zero;
        CBDAffine_initDirect_(NativePtr, arg0);
    }
    public override void ReadV2(BReader? br, MemoryParam? memParam)
    {
        var arg0 = br != null ? br.NativePtr : IntPtr.Zero;
        var arg1 = memParam != null ? memParam.NativePtr : IntPtr.Zero;
        CBDAffine_readV2_(NativePtr, arg0, arg1);
    }
    public override IBaseContext Init(ModelContext? mdc)
    {
        var arg0 = mdc != null ? mdc.NativePtr : IntPtr.Zero;
        // The returned pointer is wrapped as the base IBaseContext type. Affine-specific members
        // such as InterpolatedAffine are not reachable through the returned object as typed.
        return IBaseContext.__CreateInstance(CBDAffine_init_(NativePtr, arg0));
    }
    public override void SetupInterpolate(ModelContext? mdc, IBaseContext? cdata)
    {
        var arg0 = mdc != null ? mdc.NativePtr : IntPtr.Zero;
        var arg1 = cdata != null ? cdata.NativePtr : IntPtr.Zero;
        // Both the model context and the data context become IntPtr.Zero when null; nothing is
        // checked here.
        CBDAffine_setupInterpolate_(NativePtr, arg0, arg1);
    }
    public override void SetupTransform(ModelContext? mdc, IBaseContext? cdata)
    {
        var arg0 = mdc != null ? mdc.NativePtr : IntPtr.Zero;
        var arg1 = cdata != null ? cdata.NativePtr : IntPtr.Zero;
        // Uses the same argument handling as SetupInterpolate, but reaches the native transform
        // setup export.
        CBDAffine_setupTransform_(NativePtr, arg0, arg1);
    }
    public override void TransformPoints(ModelContext? mdc, IBaseContext? cdata, float[]? srcPoints, float[]? dstPoints, System.Int32 numPoint, System.Int32 pt_offset, System.Int32 pt_step)
    {
        // Both AutoPinner objects are declared with using var. They stay alive until the method
        // returns and are then disposed in reverse order, dstPin first. Their Address values are
        // what native code receives for the two arrays.
        using var srcPin = new AutoPinner(srcPoints);
        using var dstPin = new AutoPinner(dstPoints);
        var arg0 = mdc != null ? mdc.NativePtr : IntPtr.Zero;
        var arg1 = cdata != null ? cdata.NativePtr : IntPtr.Zero;
        var arg2 = srcPin.Address;
        var arg3 = dstPin.Address;
        // numPoint, pt_offset and pt_step pass through unchanged. The caller must keep them
        // consistent with the lengths of srcPoints and dstPoints.
        CBDAffine_transformPoints_(NativePtr, arg0, arg1, arg2, arg3, numPoint, pt_offset, pt_step);
    }

} // class BDAffine
