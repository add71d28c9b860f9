/*
 * Base wrapper for native id objects; BaseDataID and PartsDataID extend it with their own lookups.
 * It can wrap an existing pointer, allocate a fresh native id, or build one from another ID. It
 * also forwards two static calls that reach the native staticInit and staticRelease exports
 * without any instance.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor;

public unsafe class ID : LDObject
{
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CID_new0", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CID_new0_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CID_delete", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CID_delete_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CID_staticInit_notForClientCall", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CID_staticInit_notForClientCall_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CID_staticRelease_notForClientCall", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CID_staticRelease_notForClientCall_();
    
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CID_new1", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CID_new1_(nint arg0);
    
    /// <summary>
    /// class CID
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public static new ID __CreateInstance(nint nativePtr)
    {
        // Wraps an existing pointer without allocating anything native. BaseDataID and PartsDataID
        // hide it with versions that return their own types.
        return new ID(nativePtr);
    }
    /// <summary>
    /// class CID
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public ID (nint nativePtr) : base(nativePtr) { }
    /// <summary>
    /// C++ コンストラクタ(new ID())
    /// </summary>
    private static nint __CreateNativePtr0()
    {
        // Calls the parameterless native constructor and hands its pointer to the base
        // constructor.
        return CID_new0_();
    }
    /// <summary>
    /// class CID
    /// </summary>
    public ID() : base(__CreateNativePtr0()) { }
    /// <summary>
    /// A static forwarder with no self pointer. Managed code does not track whether
    /// StaticReleaseNotForClientCall has run.
    /// </summary>
    public static void StaticInitNotForClientCall()
    {
        CID_staticInit_notForClientCall_();
    }
    public static void StaticReleaseNotForClientCall()
    {
        CID_staticRelease_notForClientCall_();
    }
    /// <summary>
    /// C++ コンストラクタ(new ID(const ID* arg0))
    /// </summary>
    private static nint __CreateNativePtr1(ID? arg0)
    {
        // A bare null argument selects this overload over the nint one, because null does not
        // convert to nint. That null reaches the native constructor as IntPtr.Zero, whereas ID()
        // allocates a fresh id.
        return CID_new1_(arg0 != null ? arg0.NativePtr : IntPtr.Zero);
    }
    /// <summary>
    /// class CID
    /// </summary>
    public ID(ID? arg0) : base(__CreateNativePtr1(arg0)) { }

} // class ID
