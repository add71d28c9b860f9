/*
 * Looks up native parameter IDs by name and wraps them as ParamID objects. The three GetID
 * overloads take an LDString wrapper, a managed string marshaled as ANSI, or a RefString. Each
 * overload wraps the returned pointer in a new ParamID, and ToChar reads the native name back as a
 * managed string.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor;

public class ParamID : ID
{
	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamID__getL2D_PARAM_ID_INITIAL_CAPACITY", CallingConvention = CallingConvention.Cdecl)]
	private static extern int CParamID__getL2D_PARAM_ID_INITIAL_CAPACITY_();

	/// <summary>
	/// A static value fetched from native code on every access; nothing here caches it.
	/// </summary>
	public static int L2D_PARAM_ID_INITIAL_CAPACITY => CParamID__getL2D_PARAM_ID_INITIAL_CAPACITY_();

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamID_toChar", CallingConvention = CallingConvention.Cdecl)]
	private static extern nint CParamID_toChar_(nint self);

	public string ToChar()
	{
		// PtrToStringAnsi copies the native characters up to the first null byte and returns null
		// when native code returns a zero pointer.
		return Marshal.PtrToStringAnsi(CParamID_toChar_(base.NativePtr));
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamID_getID0", CallingConvention = CallingConvention.Cdecl)]
	private static extern nint CParamID_getID0_(nint tmp_idstr);

	public static ParamID GetID(LDString tmp_idstr)
	{
		return __CreateInstance(CParamID_getID0_(tmp_idstr?.NativePtr ?? IntPtr.Zero));
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamID_getID1", CallingConvention = CallingConvention.Cdecl)]
	private static extern nint CParamID_getID1_(string tmp_idstr);

	/// <summary>
	/// The string is marshaled as ANSI for the duration of the call, and a null string is passed to
	/// native code as a null pointer.
	/// </summary>
	public static ParamID GetID(string tmp_idstr)
	{
		return __CreateInstance(CParamID_getID1_(tmp_idstr));
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamID_getID2", CallingConvention = CallingConvention.Cdecl)]
	private static extern nint CParamID_getID2_(nint refStr);

	public static ParamID GetID(RefString refStr)
	{
		return __CreateInstance(CParamID_getID2_(refStr?.NativePtr ?? IntPtr.Zero));
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamID_releaseStored_notForClientCall", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CParamID_releaseStored_notForClientCall_();

	/// <summary>
	/// Takes no arguments and touches no managed state; it only forwards to the native export.
	/// </summary>
	public static void ReleaseStoredNotForClientCall()
	{
		CParamID_releaseStored_notForClientCall_();
	}

	public static ParamID __CreateInstance(nint nativePtr)
	{
		return new ParamID(nativePtr);
	}

	public ParamID(nint nativePtr)
		: base(nativePtr)
	{
	}
}
