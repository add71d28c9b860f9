/*
 * Holds the opacity of a native parts context. PartsOpacity reads and writes it through native
 * exports keyed by NativePtr, and keeps no managed copy. A context is wrapped from an existing
 * pointer, built from PartsData source data, or built from another PartsDataContext through the
 * second native constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor;

public unsafe class PartsDataContext : LDObject
{
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CPartsDataContext_getPartsOpacity", CallingConvention = CallingConvention.Cdecl)]
    private static extern float CPartsDataContext_getPartsOpacity_(nint self);
    
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CPartsDataContext_setPartsOpacity", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CPartsDataContext_setPartsOpacity_(nint self, float value);
    
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CPartsDataContext_new0", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CPartsDataContext_new0_(nint src);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CPartsDataContext_delete", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CPartsDataContext_delete_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CPartsDataContext_new1", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CPartsDataContext_new1_(nint arg0);
    
    /// <summary>
    /// class CPartsDataContext
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public static new PartsDataContext __CreateInstance(nint nativePtr)
    {
        // Wraps an existing pointer without allocating anything native.
        return new PartsDataContext(nativePtr);
    }
    /// <summary>
    /// class CPartsDataContext
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public PartsDataContext (nint nativePtr) : base(nativePtr) { }
    /// <summary>
    /// A float passed through unchanged in both directions; no range is checked here.
    /// </summary>
    public float PartsOpacity
    {
        get => CPartsDataContext_getPartsOpacity_(NativePtr);

        set
        {
            CPartsDataContext_setPartsOpacity_(NativePtr, value);
        }
    }


    /// <summary>
    /// C++ コンストラクタ(new PartsDataContext(Live2D::Cubism::Framework::CubismModel mdc, const PartsData *src))
    /// </summary>
    private static nint __CreateNativePtr0(PartsData? src)
    {
        // Only src is passed to the native constructor, and a null one is sent as IntPtr.Zero.
        return CPartsDataContext_new0_(src != null ? src.NativePtr : IntPtr.Zero);
    }
    /// <summary>
    /// class CPartsDataContext
    /// </summary>
    public PartsDataContext(PartsData? src) : base(__CreateNativePtr0(src)) { }
    /// <summary>
    /// C++ コンストラクタ(new PartsDataContext(PartsDataContext* arg0))
    /// </summary>
    private static nint __CreateNativePtr1(PartsDataContext? arg0)
    {
        // Builds from an existing context. A caller passing null should cast it to PartsData or
        // PartsDataContext to choose which native constructor runs.
        return CPartsDataContext_new1_(arg0 != null ? arg0.NativePtr : IntPtr.Zero);
    }
    /// <summary>
    /// class CPartsDataContext
    /// </summary>
    public PartsDataContext(PartsDataContext? arg0) : base(__CreateNativePtr1(arg0)) { }

} // class PartsDataContext
