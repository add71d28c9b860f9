/*
 * Gives managed access to a native affine context. The index and the two affine entries are
 * properties whose getters and setters each make a fresh native call with NativePtr, so nothing is
 * cached on the managed side. A context is made by wrapping an existing pointer, by building a new
 * native context from a BDAffine, or by passing another BDAffineContext to the second native
 * constructor. The affine getters hand each returned pointer to AffineEnt.__CreateInstance. The
 * setters pass the given AffineEnt's NativePtr, or zero for null.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor;

public unsafe class BDAffineContext : IBaseContext
{
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBDAffineContext__getTmpBaseDataIndex", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CBDAffineContext__getTmpBaseDataIndex_(nint self);
    
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBDAffineContext__setTmpBaseDataIndex", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CBDAffineContext__setTmpBaseDataIndex_(nint self, int value);
    
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBDAffineContext__getInterpolatedAffine", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CBDAffineContext__getInterpolatedAffine_(nint self);
    
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBDAffineContext__setInterpolatedAffine", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CBDAffineContext__setInterpolatedAffine_(nint self, nint value);
    
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBDAffineContext__getTransformedAffine", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CBDAffineContext__getTransformedAffine_(nint self);
    
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBDAffineContext__setTransformedAffine", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CBDAffineContext__setTransformedAffine_(nint self, nint value);
    
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBDAffineContext_new0", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CBDAffineContext_new0_(nint src);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBDAffineContext_delete", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CBDAffineContext_delete_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBDAffineContext_new1", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CBDAffineContext_new1_(nint arg0);
    
    /// <summary>
    /// class CBDAffineContext
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public static new BDAffineContext __CreateInstance(nint nativePtr)
    {
        // Wraps an existing pointer without allocating anything native.
        return new BDAffineContext(nativePtr);
    }
    /// <summary>
    /// class CBDAffineContext
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public BDAffineContext (nint nativePtr) : base(nativePtr) { }
    /// <summary>
    /// A plain integer, forwarded to and from native code on every access.
    /// </summary>
    public int TmpBaseDataIndex
    {
        get => CBDAffineContext__getTmpBaseDataIndex_(NativePtr);

        set
        {
            CBDAffineContext__setTmpBaseDataIndex_(NativePtr, value);
        }
    }


    public AffineEnt InterpolatedAffine
    {
        // Each read makes a new native call and passes its result to AffineEnt.__CreateInstance.
        get => AffineEnt.__CreateInstance(CBDAffineContext__getInterpolatedAffine_(NativePtr));

        set
        {
            // The property type is not nullable, yet a null assignment is accepted here and sent
            // as IntPtr.Zero.
            var arg0 = value != null ? value.NativePtr : IntPtr.Zero;
            
            CBDAffineContext__setInterpolatedAffine_(NativePtr, arg0);
        }
    }


    /// <summary>
    /// Follows the same pattern as InterpolatedAffine, for the transformed entry.
    /// </summary>
    public AffineEnt TransformedAffine
    {
        get => AffineEnt.__CreateInstance(CBDAffineContext__getTransformedAffine_(NativePtr));

        set
        {
            var arg0 = value != null ? value.NativePtr : IntPtr.Zero;
            
            CBDAffineContext__setTransformedAffine_(NativePtr, arg0);
        }
    }


    /// <summary>
    /// C++ コンストラクタ(new BDAffineContext(BDAffine * src))
    /// </summary>
    private static nint __CreateNativePtr0(BDAffine? src)
    {
        // A null source reaches the first native constructor as IntPtr.Zero.
        return CBDAffineContext_new0_(src != null ? src.NativePtr : IntPtr.Zero);
    }
    /// <summary>
    /// class CBDAffineContext
    /// </summary>
    public BDAffineContext(BDAffine? src) : base(__CreateNativePtr0(src)) { }
    /// <summary>
    /// C++ コンストラクタ(new BDAffineContext(BDAffineContext* arg0))
    /// </summary>
    private static nint __CreateNativePtr1(BDAffineContext? arg0)
    {
        // This overload builds from an existing context instead of from BDAffine data. A caller
        // passing null should cast it to BDAffine or BDAffineContext to choose which native
        // constructor runs.
        return CBDAffineContext_new1_(arg0 != null ? arg0.NativePtr : IntPtr.Zero);
    }
    /// <summary>
    /// class CBDAffineContext
    /// </summary>
    public BDAffineContext(BDAffineContext? arg0) : base(__CreateNativePtr1(arg0)) { }

} // class BDAffineContext
