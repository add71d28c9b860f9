/*
 * Exposes a native float parameter definition: its minimum, maximum and default values and its
 * ParamID. Each property reads its value from the native object through live2d_opengl_c.dll on
 * every access, and nothing is cached in the wrapper. Values are filled in by ReadV2, which hands
 * a BReader and a MemoryParam to native deserialization. A null for either is sent across as a
 * zero pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor;

public class ParamDefFloat : ISerializableV2
{
	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamDefFloat_getMinValue", CallingConvention = CallingConvention.Cdecl)]
	private static extern float CParamDefFloat_getMinValue_(nint self);

	public float MinValue => CParamDefFloat_getMinValue_(base.NativePtr);

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamDefFloat_getMaxValue", CallingConvention = CallingConvention.Cdecl)]
	private static extern float CParamDefFloat_getMaxValue_(nint self);

	public float MaxValue => CParamDefFloat_getMaxValue_(base.NativePtr);

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamDefFloat_getDefaultValue", CallingConvention = CallingConvention.Cdecl)]
	private static extern float CParamDefFloat_getDefaultValue_(nint self);

	public float DefaultValue => CParamDefFloat_getDefaultValue_(base.NativePtr);

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamDefFloat_getParamID", CallingConvention = CallingConvention.Cdecl)]
	private static extern nint CParamDefFloat_getParamID_(nint self);

	/// <summary>
	/// Each read wraps the returned pointer in a new ParamID, so repeated reads yield distinct
	/// wrapper objects over whatever native ID comes back.
	/// </summary>
	public ParamID ParamID => CyvaLor.ParamID.__CreateInstance(CParamDefFloat_getParamID_(base.NativePtr));

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamDefFloat_new0", CallingConvention = CallingConvention.Cdecl)]
	private static extern nint CParamDefFloat_new0_();

	private static nint __CreateNativePtr0()
	{
		return CParamDefFloat_new0_();
	}

	public ParamDefFloat()
		: base(__CreateNativePtr0())
	{
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamDefFloat_delete", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CParamDefFloat_delete_(nint self);

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamDefFloat_readV2", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CParamDefFloat_readV2_(nint self, nint br, nint memParam);

	/// <summary>
	/// Overrides the ISerializableV2 read: native code reads this definition from br, with
	/// memParam, into the object behind NativePtr. Null arguments become zero pointers rather than
	/// raising an exception here.
	/// </summary>
	public override void ReadV2(BReader br, MemoryParam memParam)
	{
		nint arg = br?.NativePtr ?? IntPtr.Zero;
		nint arg2 = memParam?.NativePtr ?? IntPtr.Zero;
		CParamDefFloat_readV2_(base.NativePtr, arg, arg2);
	}

	public static ParamDefFloat __CreateInstance(nint nativePtr)
	{
		return new ParamDefFloat(nativePtr);
	}

	public ParamDefFloat(nint nativePtr)
		: base(nativePtr)
	{
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CParamDefFloat_new1", CallingConvention = CallingConvention.Cdecl)]
	private static extern nint CParamDefFloat_new1_(nint arg0);

	private static nint __CreateNativePtr1(ParamDefFloat arg0)
	{
		return CParamDefFloat_new1_(arg0?.NativePtr ?? IntPtr.Zero);
	}

	/// <summary>
	/// Copy constructor: the native copy is made from arg0's pointer, or from a zero pointer when
	/// arg0 is null.
	/// </summary>
	public ParamDefFloat(ParamDefFloat arg0)
		: base(__CreateNativePtr1(arg0))
	{
	}
}
