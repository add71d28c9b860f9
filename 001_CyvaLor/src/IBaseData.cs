// Wrapper of the native base data (CIBaseData), the base of BDAffine and BDBoxGrid, written like the other wrappers.
using System;
using System.Runtime.InteropServices;

namespace CyvaLor;

/// <summary>
/// Managed view of a native object held in NativePtr. Every method forwards to an export of
/// live2d_opengl_c.dll, passing NativePtr as the first argument, and any wrapper argument that is
/// null is passed as IntPtr.Zero.
/// </summary>
public unsafe class IBaseData : ISerializableV2
{
    /// <summary>
    /// The imports use the Cdecl convention and take nint for every native object, so callers pass
    /// the wrappers' NativePtr values rather than the wrappers themselves.
    /// </summary>
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CIBaseData_getType", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CIBaseData_getType_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CIBaseData_readV2", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CIBaseData_readV2_(nint self, nint br, nint memParam);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CIBaseData_init", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CIBaseData_init_(nint self, nint mdc);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CIBaseData_setupInterpolate", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CIBaseData_setupInterpolate_(nint self, nint mdc, nint cdata);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CIBaseData_setupTransform", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CIBaseData_setupTransform_(nint self, nint mdc, nint cdata);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CIBaseData_transformPoints", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CIBaseData_transformPoints_(nint self, nint mdc, nint cdata, nint srcPoints, nint dstPoints, int numPoint, int pt_offset, int pt_step);

    /// <summary>
    /// class CIBaseData
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public static new IBaseData __CreateInstance(nint nativePtr)
    {
        // The factory is marked new, which hides the base one, so calling it through this type
        // gives an IBaseData wrapper around the given pointer.
        return new IBaseData(nativePtr);
    }
    /// <summary>
    /// class CIBaseData
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public IBaseData (nint nativePtr) : base(nativePtr) { }
    /// <summary>
    /// 派生クラスのidを返す
    /// </summary>
    public virtual int Type
    {
        // Read from the native side on every access; the value is not cached in the wrapper.
        get => CIBaseData_getType_(NativePtr);
    }
    public override void ReadV2(BReader br, MemoryParam memParam)
    {
        var arg0 = br != null ? br.NativePtr : IntPtr.Zero;
        var arg1 = memParam != null ? memParam.NativePtr : IntPtr.Zero;
        CIBaseData_readV2_(NativePtr, arg0, arg1);
    }
    public virtual IBaseContext Init(ModelContext mdc)
    {
        var arg0 = mdc != null ? mdc.NativePtr : IntPtr.Zero;
        // The native result is wrapped through IBaseContext.__CreateInstance. That context is what
        // SetupInterpolate, SetupTransform and TransformPoints take as cdata.
        return IBaseContext.__CreateInstance(CIBaseData_init_(NativePtr, arg0));
    }
    public virtual void SetupInterpolate(ModelContext mdc, IBaseContext cdata)
    {
        var arg0 = mdc != null ? mdc.NativePtr : IntPtr.Zero;
        var arg1 = cdata != null ? cdata.NativePtr : IntPtr.Zero;
        // Like the other forwarders, it calls the native function even when mdc or cdata is null,
        // with IntPtr.Zero in its place.
        CIBaseData_setupInterpolate_(NativePtr, arg0, arg1);
    }
    public virtual void SetupTransform(ModelContext mdc, IBaseContext cdata)
    {
        var arg0 = mdc != null ? mdc.NativePtr : IntPtr.Zero;
        var arg1 = cdata != null ? cdata.NativePtr : IntPtr.Zero;
        CIBaseData_setupTransform_(NativePtr, arg0, arg1);
    }
    public virtual void TransformPoints(ModelContext mdc, IBaseContext cdata, float[] srcPoints, float[] dstPoints, System.Int32 numPoint, System.Int32 pt_offset, System.Int32 pt_step)
    {
        // Both arrays go to AutoPinner, and the native call gets their Address values. The using
        // declarations dispose both pinners only when the method ends, after the native call has
        // returned. numPoint, pt_offset and pt_step are passed unchanged and are not compared with
        // the array lengths here.
        using var srcPin = new AutoPinner(srcPoints);
        using var dstPin = new AutoPinner(dstPoints);
        var arg0 = mdc != null ? mdc.NativePtr : IntPtr.Zero;
        var arg1 = cdata != null ? cdata.NativePtr : IntPtr.Zero;
        CIBaseData_transformPoints_(NativePtr, arg0, arg1, srcPin.Address, dstPin.Address, numPoint, pt_offset, pt_step);
    }

} // class IBaseData
