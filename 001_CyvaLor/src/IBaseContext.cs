/*
 * Mirrors a native per-data context whose state lives entirely on the native side. The parts
 * index, the availability and outside-parameter flags, the two opacities and the total scale are
 * each read and written through separate exports keyed by NativePtr. Several values have split
 * accessors: a read-only IsAvailable, IsOutsideParam or TotalScale property paired with a set-only
 * partner. Code that both reads and writes one of these values therefore uses two property names.
 * A context is wrapped from an existing pointer, built from IBaseData source data, or built from
 * another IBaseContext, and BDAffineContext derives from this class.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor;

public unsafe class IBaseContext : LDObject
{
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CIBaseContext_getSrcPtr", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CIBaseContext_getSrcPtr_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CIBaseContext_getPartsIndex", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CIBaseContext_getPartsIndex_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CIBaseContext_setPartsIndex", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CIBaseContext_setPartsIndex_(nint self, int value);

    /// <summary>
    /// These bool imports use default P/Invoke marshalling, which is a four-byte Win32 BOOL. The
    /// matching native exports must exchange a 32-bit integer for each flag.
    /// </summary>
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CIBaseContext_isOutsideParam", CallingConvention = CallingConvention.Cdecl)]
    private static extern bool CIBaseContext_isOutsideParam_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CIBaseContext_isAvailable", CallingConvention = CallingConvention.Cdecl)]
    private static extern bool CIBaseContext_isAvailable_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CIBaseContext_getTotalScale", CallingConvention = CallingConvention.Cdecl)]
    private static extern float CIBaseContext_getTotalScale_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CIBaseContext_getInterpolatedOpacity", CallingConvention = CallingConvention.Cdecl)]
    private static extern float CIBaseContext_getInterpolatedOpacity_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CIBaseContext_setInterpolatedOpacity", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CIBaseContext_setInterpolatedOpacity_(nint self, float value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CIBaseContext_getTotalOpacity", CallingConvention = CallingConvention.Cdecl)]
    private static extern float CIBaseContext_getTotalOpacity_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CIBaseContext_setTotalOpacity", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CIBaseContext_setTotalOpacity_(nint self, float value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CIBaseContext_setOutsideParam", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CIBaseContext_setOutsideParam_(nint self, bool value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CIBaseContext_setAvailable", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CIBaseContext_setAvailable_(nint self, bool value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CIBaseContext_setTotalScale_notForClient", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CIBaseContext_setTotalScale_notForClient_(nint self, float value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CIBaseContext_new0", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CIBaseContext_new0_(nint src);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CIBaseContext_delete", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CIBaseContext_delete_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CIBaseContext_new1", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CIBaseContext_new1_(nint arg0);
    
    /// <summary>
    /// class CIBaseContext
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public static new IBaseContext __CreateInstance(nint nativePtr)
    {
        // Wraps an existing pointer without allocating anything native. Derived classes hide this
        // static with their own version, so the type name used at the call decides which wrapper
        // is built.
        return new IBaseContext(nativePtr);
    }
    /// <summary>
    /// class CIBaseContext
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public IBaseContext (nint nativePtr) : base(nativePtr) { }
    /// <summary>
    /// Exposes the native source pointer as a raw void*, so only code in an unsafe context can read
    /// it.
    /// </summary>
    public void* SrcPtr_danger
    {
        get => (void*)CIBaseContext_getSrcPtr_(NativePtr);
    }
    /// <summary>
    /// An integer forwarded on every access, with no range check on the managed side.
    /// </summary>
    public int PartsIndex
    {
        get => CIBaseContext_getPartsIndex_(NativePtr);

        set
        {
            CIBaseContext_setPartsIndex_(NativePtr, value);
        }
    }
    /// <summary>
    /// The read side of the flag that OutsideParam writes.
    /// </summary>
    public bool IsOutsideParam
    {
        get => CIBaseContext_isOutsideParam_(NativePtr);
    }
    /// <summary>
    /// The read side of the flag that Available writes.
    /// </summary>
    public bool IsAvailable
    {
        get => CIBaseContext_isAvailable_(NativePtr);
    }
    /// <summary>
    /// The read side of the value written through TotalScaleNotForClient.
    /// </summary>
    public float TotalScale
    {
        get => CIBaseContext_getTotalScale_(NativePtr);
    }
    /// <summary>
    /// Both opacity properties are floats passed straight through, and managed code enforces no
    /// range on them.
    /// </summary>
    public float InterpolatedOpacity
    {
        get => CIBaseContext_getInterpolatedOpacity_(NativePtr);

        set
        {
            CIBaseContext_setInterpolatedOpacity_(NativePtr, value);
        }
    }
    public float TotalOpacity
    {
        get => CIBaseContext_getTotalOpacity_(NativePtr);

        set
        {
            CIBaseContext_setTotalOpacity_(NativePtr, value);
        }
    }
    /// <summary>
    /// Set-only; read the value back through IsOutsideParam.
    /// </summary>
    public bool OutsideParam
    {
        set
        {
            CIBaseContext_setOutsideParam_(NativePtr, value);
        }
    }
    /// <summary>
    /// Set-only; read the value back through IsAvailable.
    /// </summary>
    public bool Available
    {
        set
        {
            CIBaseContext_setAvailable_(NativePtr, value);
        }
    }
    /// <summary>
    /// Set-only counterpart of TotalScale, forwarding to the notForClient setter export.
    /// </summary>
    public float TotalScaleNotForClient
    {
        set
        {
            CIBaseContext_setTotalScale_notForClient_(NativePtr, value);
        }
    }

    /// <summary>
    /// C++ コンストラクタ(new IBaseContext(const IBaseData* src))
    /// </summary>
    private static nint __CreateNativePtr0(IBaseData? src)
    {
        // A null source is sent to the first native constructor as IntPtr.Zero.
        return CIBaseContext_new0_(src != null ? src.NativePtr : IntPtr.Zero);
    }
    /// <summary>
    /// class CIBaseContext
    /// </summary>
    public IBaseContext(IBaseData? src) : base(__CreateNativePtr0(src)) { }
    /// <summary>
    /// C++ コンストラクタ(new IBaseContext(IBaseContext* arg0))
    /// </summary>
    private static nint __CreateNativePtr1(IBaseContext? arg0)
    {
        // Builds from another context instead of from source data. A null argument is sent as
        // IntPtr.Zero.
        return CIBaseContext_new1_(arg0 != null ? arg0.NativePtr : IntPtr.Zero);
    }
    /// <summary>
    /// class CIBaseContext
    /// </summary>
    public IBaseContext(IBaseContext? arg0) : base(__CreateNativePtr1(arg0)) { }

} // class IBaseContext
