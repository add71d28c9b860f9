/*
 * Wraps a native record that ties one parameter, by ParamID and a cached index, to a list of pivot
 * values. It also holds TmpPivotIndex and TmpT, which live on the native object and are read and
 * written through paired getters and setters. The pivot list is filled by ReadV2 or by
 * SetPivotValue. It is read back as an unmanaged float pointer with no length attached, while
 * PivotCount is read separately. GetParamIndex and SetParamIndex both pass an initVersion value
 * with each call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyvaLor;

public class ParamPivots : ISerializableV2
{
	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamPivots__getPARAM_INDEX_NOT_INIT", CallingConvention = CallingConvention.Cdecl)]
	private static extern int CParamPivots__getPARAM_INDEX_NOT_INIT_();

	/// <summary>
	/// A static value fetched from native code on every access rather than stored in the wrapper.
	/// </summary>
	public static int PARAM_INDEX_NOT_INIT => CParamPivots__getPARAM_INDEX_NOT_INIT_();

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamPivots_getParamID", CallingConvention = CallingConvention.Cdecl)]
	private static extern nint CParamPivots_getParamID_(nint self);

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamPivots_setParamID", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CParamPivots_setParamID_(nint self, nint value);

	/// <summary>
	/// The setter sends a null value as a zero pointer, and the getter builds a new ParamID wrapper
	/// on each read.
	/// </summary>
	public ParamID ParamID
	{
		get
		{
			return CyvaLor.ParamID.__CreateInstance(CParamPivots_getParamID_(base.NativePtr));
		}
		set
		{
			nint value2 = value?.NativePtr ?? IntPtr.Zero;
			CParamPivots_setParamID_(base.NativePtr, value2);
		}
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamPivots_getPivotCount", CallingConvention = CallingConvention.Cdecl)]
	private static extern int CParamPivots_getPivotCount_(nint self);

	public int PivotCount => CParamPivots_getPivotCount_(base.NativePtr);

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamPivots_getPivotValue", CallingConvention = CallingConvention.Cdecl)]
	private static extern nint CParamPivots_getPivotValue_(nint self);

	/// <summary>
	/// Only casts the native address to float*, so no managed copy is made and no length is
	/// carried. Reads through it touch native memory directly and require an unsafe context.
	/// </summary>
	public unsafe float* PivotValue_danger => (float*)CParamPivots_getPivotValue_(base.NativePtr);

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamPivots_getTmpPivotIndex", CallingConvention = CallingConvention.Cdecl)]
	private static extern int CParamPivots_getTmpPivotIndex_(nint self);

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamPivots_setTmpPivotIndex", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CParamPivots_setTmpPivotIndex_(nint self, int value);

	/// <summary>
	/// Getter and setter each make a separate native call, so a read-modify-write such as
	/// TmpPivotIndex++ crosses into native code twice.
	/// </summary>
	public int TmpPivotIndex
	{
		get
		{
			return CParamPivots_getTmpPivotIndex_(base.NativePtr);
		}
		set
		{
			CParamPivots_setTmpPivotIndex_(base.NativePtr, value);
		}
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamPivots_getTmpT", CallingConvention = CallingConvention.Cdecl)]
	private static extern float CParamPivots_getTmpT_(nint self);

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamPivots_setTmpT", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CParamPivots_setTmpT_(nint self, float value);

	public float TmpT
	{
		get
		{
			return CParamPivots_getTmpT_(base.NativePtr);
		}
		set
		{
			CParamPivots_setTmpT_(base.NativePtr, value);
		}
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamPivots_new", CallingConvention = CallingConvention.Cdecl)]
	private static extern nint CParamPivots_new_();

	private static nint __CreateNativePtr()
	{
		return CParamPivots_new_();
	}

	public ParamPivots()
		: base(__CreateNativePtr())
	{
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamPivots_delete", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CParamPivots_delete_(nint self);

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamPivots_readV2", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CParamPivots_readV2_(nint self, nint br, nint memParam);

	public override void ReadV2(BReader br, MemoryParam memParam)
	{
		nint arg = br?.NativePtr ?? IntPtr.Zero;
		nint arg2 = memParam?.NativePtr ?? IntPtr.Zero;
		CParamPivots_readV2_(base.NativePtr, arg, arg2);
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamPivots_getParamIndex", CallingConvention = CallingConvention.Cdecl)]
	private static extern int CParamPivots_getParamIndex_(nint self, int initVersion);

	/// <summary>
	/// Forwards initVersion with the request and returns whatever int native code produces for this
	/// pivot record.
	/// </summary>
	public int GetParamIndex(int initVersion)
	{
		return CParamPivots_getParamIndex_(base.NativePtr, initVersion);
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamPivots_setParamIndex_", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CParamPivots_setParamIndex__(nint self, int index, int initVersion);

	/// <summary>
	/// Sends the index and initVersion together in one native call.
	/// </summary>
	public void SetParamIndex(int index, int initVersion)
	{
		CParamPivots_setParamIndex__(base.NativePtr, index, initVersion);
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamPivots_setPivotValue", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CParamPivots_setPivotValue_(nint self, int _pivotCount, nint _values);

	/// <summary>
	/// _pivotCount is passed as given and not checked against _values.Length, so the caller keeps
	/// it within the array. The array address comes from an AutoPinner declared with using, which
	/// is disposed when the method returns, after the native call.
	/// </summary>
	public void SetPivotValue(int _pivotCount, float[] _values)
	{
		using AutoPinner autoPinner = new AutoPinner(_values);
		nint address = autoPinner.Address;
		CParamPivots_setPivotValue_(base.NativePtr, _pivotCount, address);
	}

	public static ParamPivots __CreateInstance(nint nativePtr)
	{
		return new ParamPivots(nativePtr);
	}

	public ParamPivots(nint nativePtr)
		: base(nativePtr)
	{
	}
}
