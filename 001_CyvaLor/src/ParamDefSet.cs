/*
 * Wraps a native collection of float parameter definitions. It is filled either by ReadV2 from a
 * BReader or by InitDirect from a MemoryParam. ParamDefFloatList hands back the native list
 * wrapped as LDVector_ParamDefFloat_P. The data stays in native memory, and the managed object
 * holds only the pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor;

public class ParamDefSet : ISerializableV2
{
	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamDefSet_getParamDefFloatList", CallingConvention = CallingConvention.Cdecl)]
	private static extern nint CParamDefSet_getParamDefFloatList_(nint self);

	/// <summary>
	/// A new list wrapper is created on every read, around the pointer native code returns, so the
	/// property performs no caching of its own.
	/// </summary>
	public LDVector_ParamDefFloat_P ParamDefFloatList => LDVector_ParamDefFloat_P.__CreateInstance(CParamDefSet_getParamDefFloatList_(base.NativePtr));

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamDefSet_new0", CallingConvention = CallingConvention.Cdecl)]
	private static extern nint CParamDefSet_new0_();

	private static nint __CreateNativePtr0()
	{
		return CParamDefSet_new0_();
	}

	public ParamDefSet()
		: base(__CreateNativePtr0())
	{
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamDefSet_delete", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CParamDefSet_delete_(nint self);

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamDefSet_initDirect", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CParamDefSet_initDirect_(nint self, nint memParam);

	/// <summary>
	/// A null memParam is sent as a zero pointer; the wrapper makes no check before the native
	/// call.
	/// </summary>
	public void InitDirect(MemoryParam memParam)
	{
		nint arg = memParam?.NativePtr ?? IntPtr.Zero;
		CParamDefSet_initDirect_(base.NativePtr, arg);
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamDefSet_readV2", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CParamDefSet_readV2_(nint self, nint br, nint memParam);

	/// <summary>
	/// Same pattern as the other ISerializableV2 readers: both arguments are reduced to native
	/// pointers, with null mapped to zero.
	/// </summary>
	public override void ReadV2(BReader br, MemoryParam memParam)
	{
		nint arg = br?.NativePtr ?? IntPtr.Zero;
		nint arg2 = memParam?.NativePtr ?? IntPtr.Zero;
		CParamDefSet_readV2_(base.NativePtr, arg, arg2);
	}

	public static ParamDefSet __CreateInstance(nint nativePtr)
	{
		return new ParamDefSet(nativePtr);
	}

	public ParamDefSet(nint nativePtr)
		: base(nativePtr)
	{
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamDefSet_new1", CallingConvention = CallingConvention.Cdecl)]
	private static extern nint CParamDefSet_new1_(nint arg0);

	private static nint __CreateNativePtr1(ParamDefSet arg0)
	{
		return CParamDefSet_new1_(arg0?.NativePtr ?? IntPtr.Zero);
	}

	/// <summary>
	/// Copy constructor: native code copies from arg0's pointer, or receives zero when arg0 is
	/// null.
	/// </summary>
	public ParamDefSet(ParamDefSet arg0)
		: base(__CreateNativePtr1(arg0))
	{
	}
}
