/*
 * Wraps a native drawing-state object that holds opacities, a draw order, availability flags, a
 * parts index and a clip context. Each of these is read or written through its own Cdecl export,
 * with no managed caching. A new native object is created either from an IDrawData source or as a
 * copy of another IDrawContext, each through a static helper evaluated in the base(...) argument.
 * Alternatively, an existing pointer is wrapped through __CreateInstance. Object-typed members
 * convert between wrappers and pointers at the boundary, using IntPtr.Zero for null.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor {

/**
	Drawing data
	This structure deals with data of drawing at model, but not deal with constant data about drawing, which is in IDrawData.
	IDrawData -> Constant
	IDrawContext -> Variable
*/
public class IDrawContext : LDObject
{
    [DllImport("live2d_opengl_c.dll", EntryPoint="CIDrawContext__getInterpolatedDrawOrder", CallingConvention=CallingConvention.Cdecl)]
	private static extern int CIDrawContext__getInterpolatedDrawOrder_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CIDrawContext__setInterpolatedDrawOrder", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CIDrawContext__setInterpolatedDrawOrder_(IntPtr self, int value);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CIDrawContext__getInterpolatedOpacity", CallingConvention=CallingConvention.Cdecl)]
	private static extern float CIDrawContext__getInterpolatedOpacity_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CIDrawContext__setInterpolatedOpacity", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CIDrawContext__setInterpolatedOpacity_(IntPtr self, float value);

	/// <summary>
	/// Like every bool import in this class, this one has no MarshalAs attribute, so the value
	/// crosses as a 4-byte Win32 BOOL.
	/// </summary>
	[DllImport("live2d_opengl_c.dll", EntryPoint="CIDrawContext__getParamOutside", CallingConvention=CallingConvention.Cdecl)]
	private static extern bool CIDrawContext__getParamOutside_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CIDrawContext__setParamOutside", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CIDrawContext__setParamOutside_(IntPtr self, bool value);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CIDrawContext__getPartsOpacity", CallingConvention=CallingConvention.Cdecl)]
	private static extern float CIDrawContext__getPartsOpacity_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CIDrawContext__setPartsOpacity", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CIDrawContext__setPartsOpacity_(IntPtr self, float value);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CIDrawContext__getAvailable", CallingConvention=CallingConvention.Cdecl)]
	private static extern bool CIDrawContext__getAvailable_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CIDrawContext__setAvailable", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CIDrawContext__setAvailable_(IntPtr self, bool value);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CIDrawContext__getBaseOpacity", CallingConvention=CallingConvention.Cdecl)]
	private static extern float CIDrawContext__getBaseOpacity_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CIDrawContext__setBaseOpacity", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CIDrawContext__setBaseOpacity_(IntPtr self, float value);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CIDrawContext__getClipBufPre_clipContext", CallingConvention=CallingConvention.Cdecl)]
	private static extern IntPtr CIDrawContext__getClipBufPre_clipContext_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CIDrawContext__setClipBufPre_clipContext", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CIDrawContext__setClipBufPre_clipContext_(IntPtr self, IntPtr value);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CIDrawContext_getSrcPtr", CallingConvention=CallingConvention.Cdecl)]
	private static extern IntPtr CIDrawContext_getSrcPtr_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CIDrawContext_getPartsIndex", CallingConvention=CallingConvention.Cdecl)]
	private static extern int CIDrawContext_getPartsIndex_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CIDrawContext_setPartsIndex", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CIDrawContext_setPartsIndex_(IntPtr self, int value);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CIDrawContext_isAvailable", CallingConvention=CallingConvention.Cdecl)]
	private static extern bool CIDrawContext_isAvailable_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CIDrawContext_new0", CallingConvention=CallingConvention.Cdecl)]
	private static extern IntPtr CIDrawContext_new0_(IntPtr src);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CIDrawContext_delete", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CIDrawContext_delete_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CIDrawContext_new1", CallingConvention=CallingConvention.Cdecl)]
	private static extern IntPtr CIDrawContext_new1_(IntPtr arg0);

	public static IDrawContext __CreateInstance(System.IntPtr nativePtr)
	{
		return new IDrawContext(nativePtr);
	}

public IDrawContext(IntPtr nativePtr) : base(nativePtr)
	{
	}
	public int InterpolatedDrawOrder {
		get {
			return CIDrawContext__getInterpolatedDrawOrder_(NativePtr);
		}
		set {
			CIDrawContext__setInterpolatedDrawOrder_(NativePtr, value);
		}
	}

	/// <summary>
	/// The setter does no clamping or validation. The value reaches native code as given; for
	/// example, an opacity of 1.5 is passed unchanged.
	/// </summary>
	public float InterpolatedOpacity {
		get {
			return CIDrawContext__getInterpolatedOpacity_(NativePtr);
		}
		set {
			CIDrawContext__setInterpolatedOpacity_(NativePtr, value);
		}
	}

	public bool ParamOutside {
		get {
			return CIDrawContext__getParamOutside_(NativePtr);
		}
		set {
			CIDrawContext__setParamOutside_(NativePtr, value);
		}
	}

	public float PartsOpacity {
		get {
			return CIDrawContext__getPartsOpacity_(NativePtr);
		}
		set {
			CIDrawContext__setPartsOpacity_(NativePtr, value);
		}
	}

	/// <summary>
	/// Reads and writes go through the _getAvailable and _setAvailable exports. These are separate
	/// from the isAvailable export behind IsAvailable, so the two properties are not shown to
	/// report the same thing.
	/// </summary>
	public bool Available {
		get {
			return CIDrawContext__getAvailable_(NativePtr);
		}
		set {
			CIDrawContext__setAvailable_(NativePtr, value);
		}
	}

	public float BaseOpacity {
		get {
			return CIDrawContext__getBaseOpacity_(NativePtr);
		}
		set {
			CIDrawContext__setBaseOpacity_(NativePtr, value);
		}
	}

	public ClipContext ClipBufPreClipContext {
		get {
			// Each read builds a wrapper through ClipContext.__CreateInstance around the pointer
			// the native getter returns. Nothing is cached in this class, and the pointer is
			// wrapped without a zero check here.
			return ClipContext.__CreateInstance(CIDrawContext__getClipBufPre_clipContext_(NativePtr));
		}
		set {
			// Assigning null stores IntPtr.Zero through the native setter.
			var tmpValue = value != null ? value.NativePtr : IntPtr.Zero;
			CIDrawContext__setClipBufPre_clipContext_(NativePtr, tmpValue);
		}
	}

	/**
		@brief  It acquires IDrawData.
		*/
	public unsafe void* SrcPtr_danger {
		get {
			// Returns the untyped address of the native source object, not an IDrawData wrapper,
			// so any cast or lifetime handling falls to the caller.
			return (void*)CIDrawContext_getSrcPtr_(NativePtr);
		}
	}

	/// It manipulates the parts index.
	public int PartsIndex {
		// The index is passed unchanged in both directions. Nothing on the managed side checks it
		// against a parts count, so -1 or any other int reaches native code as is.
		get {
			return CIDrawContext_getPartsIndex_(NativePtr);
		}
		set {
			CIDrawContext_setPartsIndex_(NativePtr, value);
		}
	}

	/// It confirms the application usability.
	public bool IsAvailable {
		get {
			return CIDrawContext_isAvailable_(NativePtr);
		}
	}

private static IntPtr __CreateNativePtr0(IDrawData src)
	{
		// This has to be static because it runs inside the base(...) argument, before the instance
		// exists. A null src is sent as IntPtr.Zero.
		return CIDrawContext_new0_(src != null ? src.NativePtr : IntPtr.Zero);
	}

	/// It makes a link to a source IDrawData.
	public IDrawContext(IDrawData src) : base(__CreateNativePtr0(src))
	{
	}

private static IntPtr __CreateNativePtr1(IDrawContext arg0)
	{
		// Calls the native copy export with arg0's pointer, or IntPtr.Zero for a null arg0. The
		// new wrapper takes whatever pointer that export returns.
		return CIDrawContext_new1_(arg0 != null ? arg0.NativePtr : IntPtr.Zero);
	}

	/// It makes copy.
	public IDrawContext(IDrawContext arg0) : base(__CreateNativePtr1(arg0))
	{
	}



}
}
