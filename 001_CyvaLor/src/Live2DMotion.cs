/*
 * Wraps a native Live2D motion object behind managed properties and methods, each of which passes
 * the wrapper's NativePtr to a matching Cdecl export in live2d_opengl_c.dll. Instances come from
 * three routes. The parameterless constructor asks native code for a new motion. LoadMotion builds
 * one from a file path or a byte buffer and wraps the returned pointer through __CreateInstance.
 * The copy constructor hands another motion's pointer to native code. Loop flags are written
 * through set-only properties and read back through IsLoop and IsLoopFadeIn, so the state lives on
 * the native object rather than in the wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor;

public class Live2DMotion : AMotion
{
	[DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotion_isLoop", CallingConvention = CallingConvention.Cdecl)]
	private static extern bool CLive2DMotion_isLoop_(nint self);

	/// <summary>
	/// The native result is marshaled with the default DllImport rule for bool, a 4-byte BOOL, and
	/// is fetched fresh on every read.
	/// </summary>
	public bool IsLoop => CLive2DMotion_isLoop_(base.NativePtr);

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotion_isLoopFadeIn", CallingConvention = CallingConvention.Cdecl)]
	private static extern bool CLive2DMotion_isLoopFadeIn_(nint self);

	public bool IsLoopFadeIn => CLive2DMotion_isLoopFadeIn_(base.NativePtr);

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotion_getDurationMSec", CallingConvention = CallingConvention.Cdecl)]
	private static extern int CLive2DMotion_getDurationMSec_(nint self);

	public override int DurationMSec => CLive2DMotion_getDurationMSec_(base.NativePtr);

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotion_getLoopDurationMSec", CallingConvention = CallingConvention.Cdecl)]
	private static extern int CLive2DMotion_getLoopDurationMSec_(nint self);

	public override int LoopDurationMSec => CLive2DMotion_getLoopDurationMSec_(base.NativePtr);

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotion_setLoop", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CLive2DMotion_setLoop_(nint self, bool value);

	/// <summary>
	/// Set-only: the current value is read back through IsLoop, which queries the native object
	/// each time.
	/// </summary>
	public bool Loop
	{
		set
		{
			CLive2DMotion_setLoop_(base.NativePtr, value);
		}
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotion_setLoopFadeIn", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CLive2DMotion_setLoopFadeIn_(nint self, bool value);

	/// <summary>
	/// Set-only counterpart of IsLoopFadeIn; the value is stored only on the native side.
	/// </summary>
	public bool LoopFadeIn
	{
		set
		{
			CLive2DMotion_setLoopFadeIn_(base.NativePtr, value);
		}
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotion_new0", CallingConvention = CallingConvention.Cdecl)]
	private static extern nint CLive2DMotion_new0_();

	private static nint __CreateNativePtr0()
	{
		return CLive2DMotion_new0_();
	}

	public Live2DMotion()
		: base(__CreateNativePtr0())
	{
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotion_delete", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CLive2DMotion_delete_(nint self);

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotion_loadMotion0", CallingConvention = CallingConvention.Cdecl)]
	private static extern nint CLive2DMotion_loadMotion0_(nint filepath);

	/// <summary>
	/// A null filepath is sent as a zero pointer. Whatever pointer native code returns, zero
	/// included, is wrapped as is by __CreateInstance with no check here.
	/// </summary>
	public static Live2DMotion LoadMotion(LDString filepath)
	{
		return __CreateInstance(CLive2DMotion_loadMotion0_(filepath?.NativePtr ?? IntPtr.Zero));
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotion_loadMotion1", CallingConvention = CallingConvention.Cdecl)]
	private static extern nint CLive2DMotion_loadMotion1_(nint buf, int bufSize);

	/// <summary>
	/// bufSize goes to native code as given and is not compared with buf.Length here, so the caller
	/// keeps it within the array. The address comes from an AutoPinner held by a using declaration,
	/// which is disposed when the method returns, after the native call has finished.
	/// </summary>
	public static Live2DMotion LoadMotion(byte[] buf, int bufSize)
	{
		using AutoPinner autoPinner = new AutoPinner(buf);
		nint address = autoPinner.Address;
		return __CreateInstance(CLive2DMotion_loadMotion1_(address, bufSize));
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotion_dump", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CLive2DMotion_dump_(nint self);

	public void Dump()
	{
		CLive2DMotion_dump_(base.NativePtr);
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotion_setParamFadeIn", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CLive2DMotion_setParamFadeIn_(nint self, nint paramID, int value);

	/// <summary>
	/// paramID is an LDString wrapper, and null is sent as a zero pointer. GetParamFadeIn and
	/// GetParamFadeOut instead take a plain managed string, which the marshaler converts to ANSI
	/// for the call.
	/// </summary>
	public void SetParamFadeIn(LDString paramID, int value)
	{
		nint arg = paramID?.NativePtr ?? IntPtr.Zero;
		CLive2DMotion_setParamFadeIn_(base.NativePtr, arg, value);
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotion_setParamFadeOut", CallingConvention = CallingConvention.Cdecl)]
	private static extern void CLive2DMotion_setParamFadeOut_(nint self, nint paramID, int value);

	public void SetParamFadeOut(LDString paramID, int value)
	{
		nint arg = paramID?.NativePtr ?? IntPtr.Zero;
		CLive2DMotion_setParamFadeOut_(base.NativePtr, arg, value);
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotion_getParamFadeIn", CallingConvention = CallingConvention.Cdecl)]
	private static extern int CLive2DMotion_getParamFadeIn_(nint self, string paramID);

	public int GetParamFadeIn(string paramID)
	{
		return CLive2DMotion_getParamFadeIn_(base.NativePtr, paramID);
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotion_getParamFadeOut", CallingConvention = CallingConvention.Cdecl)]
	private static extern int CLive2DMotion_getParamFadeOut_(nint self, string paramID);

	public int GetParamFadeOut(string paramID)
	{
		return CLive2DMotion_getParamFadeOut_(base.NativePtr, paramID);
	}

	/// <summary>
	/// Builds a new managed wrapper on every call, so two wrappers over the same native pointer are
	/// distinct objects and compare unequal by reference.
	/// </summary>
	public static Live2DMotion __CreateInstance(nint nativePtr)
	{
		return new Live2DMotion(nativePtr);
	}

	public Live2DMotion(nint nativePtr)
		: base(nativePtr)
	{
	}

	[DllImport("live2d_opengl_c.dll", EntryPoint = "CLive2DMotion_new1", CallingConvention = CallingConvention.Cdecl)]
	private static extern nint CLive2DMotion_new1_(nint arg0);

	private static nint __CreateNativePtr1(Live2DMotion arg0)
	{
		return CLive2DMotion_new1_(arg0?.NativePtr ?? IntPtr.Zero);
	}

	/// <summary>
	/// Copy constructor: native code builds a new object from arg0's pointer, or from a zero
	/// pointer when arg0 is null.
	/// </summary>
	public Live2DMotion(Live2DMotion arg0)
		: base(__CreateNativePtr1(arg0))
	{
	}
}
