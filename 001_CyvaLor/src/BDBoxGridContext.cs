/*
 * Wraps a native object that holds an integer index and two raw float arrays, each read or written
 * through a Cdecl export on every access. It can wrap an existing pointer, be created from a
 * BDBoxGrid, or be created as a copy of another BDBoxGridContext. The last two allocate a new
 * native object through a static helper evaluated in the base(...) argument, since no instance
 * exists yet at that point.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor {

/**
	Warping grid's deformation states variables
*/
public class BDBoxGridContext : IBaseContext
{
    [DllImport("live2d_opengl_c.dll", EntryPoint="CBDBoxGridContext__getTmpBaseDataIndex", CallingConvention=CallingConvention.Cdecl)]
	private static extern int CBDBoxGridContext__getTmpBaseDataIndex_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CBDBoxGridContext__setTmpBaseDataIndex", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CBDBoxGridContext__setTmpBaseDataIndex_(IntPtr self, int value);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CBDBoxGridContext__getInterpolatedPoints", CallingConvention=CallingConvention.Cdecl)]
	private static extern IntPtr CBDBoxGridContext__getInterpolatedPoints_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CBDBoxGridContext__setInterpolatedPoints", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CBDBoxGridContext__setInterpolatedPoints_(IntPtr self, IntPtr value);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CBDBoxGridContext__getTransformedPoints", CallingConvention=CallingConvention.Cdecl)]
	private static extern IntPtr CBDBoxGridContext__getTransformedPoints_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CBDBoxGridContext__setTransformedPoints", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CBDBoxGridContext__setTransformedPoints_(IntPtr self, IntPtr value);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CBDBoxGridContext_new0", CallingConvention=CallingConvention.Cdecl)]
	private static extern IntPtr CBDBoxGridContext_new0_(IntPtr src);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CBDBoxGridContext_delete", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CBDBoxGridContext_delete_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CBDBoxGridContext_new1", CallingConvention=CallingConvention.Cdecl)]
	private static extern IntPtr CBDBoxGridContext_new1_(IntPtr arg0);

	public static BDBoxGridContext __CreateInstance(System.IntPtr nativePtr)
	{
		return new BDBoxGridContext(nativePtr);
	}

public BDBoxGridContext(IntPtr nativePtr) : base(nativePtr)
	{
	}
	/**
	@brief   It manipulates the temporary base data index.
	*/
	public int TmpBaseDataIndex {
		// Passed to and from native code as given, with no range check on the managed side.
		get {
			return CBDBoxGridContext__getTmpBaseDataIndex_(NativePtr);
		}
		set {
			CBDBoxGridContext__setTmpBaseDataIndex_(NativePtr, value);
		}
	}

	/**
		@brief   It manipulates the interpolated point array.
		*/
	public unsafe float* InterpolatedPoints_danger {
		// The getter reinterprets the returned IntPtr as float* with no length attached. The
		// managed side therefore cannot tell how many floats are valid, and indexing past the
		// native array is not caught.
		get {
			return (float*)CBDBoxGridContext__getInterpolatedPoints_(NativePtr);
		}
		set {
			// The setter passes only the raw address. The memory it points to must stay valid and
			// must not move for as long as native code may use it.
			var tmpValue = (IntPtr)(void*)value;
			CBDBoxGridContext__setInterpolatedPoints_(NativePtr, tmpValue);
		}
	}

	/**
		@brief  It manipulates the transformed point array.
		*/
	public unsafe float* TransformedPoints_danger {
		// Same pointer handling as InterpolatedPoints_danger: no length travels with the address
		// in either direction.
		get {
			return (float*)CBDBoxGridContext__getTransformedPoints_(NativePtr);
		}
		set {
			var tmpValue = (IntPtr)(void*)value;
			CBDBoxGridContext__setTransformedPoints_(NativePtr, tmpValue);
		}
	}


private static IntPtr __CreateNativePtr0(BDBoxGrid src)
	{
		// A null src becomes IntPtr.Zero before the native constructor export runs.
		return CBDBoxGridContext_new0_(src != null ? src.NativePtr : IntPtr.Zero);
	}

	public BDBoxGridContext(BDBoxGrid src) : base(__CreateNativePtr0(src))
	{
	}

private static IntPtr __CreateNativePtr1(BDBoxGridContext arg0)
	{
		// The native copy export receives arg0's pointer, or IntPtr.Zero when arg0 is null. The
		// new wrapper takes whatever pointer that export returns.
		return CBDBoxGridContext_new1_(arg0 != null ? arg0.NativePtr : IntPtr.Zero);
	}

	/// It makes copy.
	public BDBoxGridContext(BDBoxGridContext arg0) : base(__CreateNativePtr1(arg0))
	{
	}


}
}
