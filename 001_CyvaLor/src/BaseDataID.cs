/*
 * Looks up and reads back base data ids held by native code. The two static GetID overloads turn
 * an LDString or a RefString into an id pointer, DST_BASE_ID fetches one with no argument, and
 * ToChar reads an id back as a managed string. Every lookup returns a new BaseDataID wrapper built
 * around the pointer that native code returns. ReleaseStoredNotForClientCall forwards to the
 * native releaseStored export and takes no id.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor;

public unsafe class BaseDataID : ID
{
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBaseDataID__getL2D_BASEDATA_ID_INITIAL_CAPACITY", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CBaseDataID__getL2D_BASEDATA_ID_INITIAL_CAPACITY_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBaseDataID_getID0", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CBaseDataID_getID0_(nint str);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBaseDataID_getID1", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CBaseDataID_getID1_(nint refStr);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBaseDataID_DST_BASE_ID", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CBaseDataID_DST_BASE_ID_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBaseDataID_releaseStored_notForClientCall", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CBaseDataID_releaseStored_notForClientCall_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CBaseDataID_toChar", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CBaseDataID_toChar_(nint self);
    
    /// <summary>
    /// class CBaseDataID
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public static new BaseDataID __CreateInstance(nint nativePtr)
    {
        // Wraps an existing pointer without allocating anything native.
        return new BaseDataID(nativePtr);
    }
    /// <summary>
    /// class CBaseDataID
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public BaseDataID (nint nativePtr) : base(nativePtr) { }
    /// <summary>
    /// Read-only, and fetched from native code on every access.
    /// </summary>
    public static int L2D_BASEDATA_ID_INITIAL_CAPACITY { get => CBaseDataID__getL2D_BASEDATA_ID_INITIAL_CAPACITY_(); }

    public static BaseDataID GetID(LDString? str)
    {
        // Each call builds a new managed wrapper, so two lookups of the same name give distinct
        // objects. Reference equality between them says nothing about the native id. A null string
        // is sent as IntPtr.Zero.
        return __CreateInstance(CBaseDataID_getID0_(str != null ? str.NativePtr : IntPtr.Zero));
    }
    public static BaseDataID GetID(RefString? refStr)
    {
        // Performs the same lookup keyed by a RefString; a null one is sent as IntPtr.Zero.
        return __CreateInstance(CBaseDataID_getID1_(refStr != null ? refStr.NativePtr : IntPtr.Zero));
    }
    public static BaseDataID DST_BASE_ID()
    {
        // Takes no argument and wraps whatever pointer native code returns, again in a new wrapper
        // on each call.
        return __CreateInstance(CBaseDataID_DST_BASE_ID_());
    }
    public static void ReleaseStoredNotForClientCall()
    {
        CBaseDataID_releaseStored_notForClientCall_();
    }
    public string ToChar()
    {
        // Marshal.PtrToStringAnsi copies the native characters up to the first zero byte using the
        // system ANSI code page. It returns null if native code returns a zero pointer.
        return Marshal.PtrToStringAnsi(CBaseDataID_toChar_(NativePtr));
    }

} // class BaseDataID
