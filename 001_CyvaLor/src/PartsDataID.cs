/*
 * Resolves parts ids through native code in the same shape as BaseDataID. GetID turns an LDString
 * or a RefString into a native pointer wrapped in a new PartsDataID, and the capacity property
 * reads a native value on every access. ToChar reads an id back as a managed string.
 * ReleaseStoredNotForClientCall forwards to the native releaseStored export and takes no id.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor;

public unsafe class PartsDataID : ID
{
    // スタティックメソッドから利用するためのP/Invoke
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CPartsDataID__getL2D_PARTS_ID_INITIAL_CAPACITY", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CPartsDataID__getL2D_PARTS_ID_INITIAL_CAPACITY_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CPartsDataID_getID0", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CPartsDataID_getID0_(nint str);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CPartsDataID_getID1", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CPartsDataID_getID1_(nint refStr);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CPartsDataID_releaseStored_notForClientCall", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CPartsDataID_releaseStored_notForClientCall_();
    
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CPartsDataID_toChar", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CPartsDataID_toChar_(nint self);
    
    /// <summary>
    /// class CPartsDataID
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public static new PartsDataID __CreateInstance(nint nativePtr)
    {
        // Wraps an existing pointer without allocating anything native.
        return new PartsDataID(nativePtr);
    }
    /// <summary>
    /// class CPartsDataID
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public PartsDataID (nint nativePtr) : base(nativePtr) { }
    /// <summary>
    /// Read-only, and fetched from native code on every access.
    /// </summary>
    public static int L2D_PARTS_ID_INITIAL_CAPACITY { get => CPartsDataID__getL2D_PARTS_ID_INITIAL_CAPACITY_(); }

    public static PartsDataID GetID(LDString? str)
    {
        // Every call allocates a new wrapper, so two lookups of the same name give distinct
        // objects even when the native pointer is the same. A null string is sent as IntPtr.Zero.
        return __CreateInstance(CPartsDataID_getID0_(str != null ? str.NativePtr : IntPtr.Zero));
    }
    public static PartsDataID GetID(RefString? refStr)
    {
        // Performs the same lookup keyed by a RefString; a null one is sent as IntPtr.Zero.
        return __CreateInstance(CPartsDataID_getID1_(refStr != null ? refStr.NativePtr : IntPtr.Zero));
    }
    public static void ReleaseStoredNotForClientCall()
    {
        CPartsDataID_releaseStored_notForClientCall_();
    }
    public string ToChar()
    {
        // PtrToStringAnsi copies the native characters up to the first zero byte, and returns null
        // for a zero pointer.
        return Marshal.PtrToStringAnsi(CPartsDataID_toChar_(NativePtr));
    }

} // class PartsDataID
