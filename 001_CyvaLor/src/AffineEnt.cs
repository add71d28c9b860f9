/*
 * Exposes a native affine transform record to managed code. Every property accessor, and each of
 * Init, ReadV2 and DUMP, forwards directly to a Cdecl export with the wrapper's NativePtr as the
 * first argument. Nothing is cached on the managed side, so each read reflects the native object
 * at the time of the call. ReadV2 overrides the ISerializableV2 member and hands the reader and
 * memory parameter to native code. The only constructor takes an existing pointer, so instances
 * wrap native objects rather than allocating them.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor {

/**
 @brief Affine transform structure (V2)
*/
public class AffineEnt : ISerializableV2
{
    /// <summary>
    /// Each import binds an explicit EntryPoint with the Cdecl convention. The parameter and return
    /// types declared here must match the native export, because a mismatch is not detected when
    /// the entry point is resolved.
    /// </summary>
    [DllImport("live2d_opengl_c.dll", EntryPoint="CAffineEnt__getOriginX", CallingConvention=CallingConvention.Cdecl)]
	private static extern float CAffineEnt__getOriginX_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CAffineEnt__setOriginX", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CAffineEnt__setOriginX_(IntPtr self, float value);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CAffineEnt__getOriginY", CallingConvention=CallingConvention.Cdecl)]
	private static extern float CAffineEnt__getOriginY_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CAffineEnt__setOriginY", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CAffineEnt__setOriginY_(IntPtr self, float value);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CAffineEnt__getScaleX", CallingConvention=CallingConvention.Cdecl)]
	private static extern float CAffineEnt__getScaleX_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CAffineEnt__setScaleX", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CAffineEnt__setScaleX_(IntPtr self, float value);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CAffineEnt__getScaleY", CallingConvention=CallingConvention.Cdecl)]
	private static extern float CAffineEnt__getScaleY_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CAffineEnt__setScaleY", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CAffineEnt__setScaleY_(IntPtr self, float value);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CAffineEnt__getRotateDeg", CallingConvention=CallingConvention.Cdecl)]
	private static extern float CAffineEnt__getRotateDeg_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CAffineEnt__setRotateDeg", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CAffineEnt__setRotateDeg_(IntPtr self, float value);

	/// <summary>
	/// These bool imports carry no MarshalAs attribute, so their values are marshaled as 4-byte
	/// Win32 BOOL values by default, and the native side has to use that size.
	/// </summary>
	[DllImport("live2d_opengl_c.dll", EntryPoint="CAffineEnt__getReflectX", CallingConvention=CallingConvention.Cdecl)]
	private static extern bool CAffineEnt__getReflectX_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CAffineEnt__setReflectX", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CAffineEnt__setReflectX_(IntPtr self, bool value);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CAffineEnt__getReflectY", CallingConvention=CallingConvention.Cdecl)]
	private static extern bool CAffineEnt__getReflectY_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CAffineEnt__setReflectY", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CAffineEnt__setReflectY_(IntPtr self, bool value);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CAffineEnt_delete", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CAffineEnt_delete_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CAffineEnt_init", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CAffineEnt_init_(IntPtr self, IntPtr ent);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CAffineEnt_readV2", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CAffineEnt_readV2_(IntPtr self, IntPtr br, IntPtr memParam);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CAffineEnt_DUMP", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CAffineEnt_DUMP_(IntPtr self);

	/// <summary>
	/// Builds a new managed wrapper around the given pointer. No native allocation happens, and the
	/// pointer is not checked here, so zero is accepted as is.
	/// </summary>
	public static AffineEnt __CreateInstance(System.IntPtr nativePtr)
	{
		return new AffineEnt(nativePtr);
	}

/// <summary>
/// Hands the pointer to the base class. NativePtr, which every member below uses, is not declared
/// in this class, so it comes from that inheritance chain.
/// </summary>
public AffineEnt(IntPtr nativePtr) : base(nativePtr)
	{
	}
	/// <summary>
	/// Each accessor is a separate native call. Reading OriginX twice can therefore give two
	/// different values if native code changed the object in between.
	/// </summary>
	public float OriginX {
		get {
			return CAffineEnt__getOriginX_(NativePtr);
		}
		set {
			CAffineEnt__setOriginX_(NativePtr, value);
		}
	}

	///
	/// Origin
	/// 
	public float OriginY {
		get {
			return CAffineEnt__getOriginY_(NativePtr);
		}
		set {
			CAffineEnt__setOriginY_(NativePtr, value);
		}
	}

	/// Ratio of Zoom
	public float ScaleX {
		get {
			return CAffineEnt__getScaleX_(NativePtr);
		}
		set {
			CAffineEnt__setScaleX_(NativePtr, value);
		}
	}

	public float ScaleY {
		get {
			return CAffineEnt__getScaleY_(NativePtr);
		}
		set {
			CAffineEnt__setScaleY_(NativePtr, value);
		}
	}

	/// Rotation Angle
	public float RotateDeg {
		get {
			return CAffineEnt__getRotateDeg_(NativePtr);
		}
		set {
			CAffineEnt__setRotateDeg_(NativePtr, value);
		}
	}

	///
	/// Inversion
	/// [X] For the direction from left to right
	/// 
	public bool ReflectX {
		get {
			return CAffineEnt__getReflectX_(NativePtr);
		}
		set {
			CAffineEnt__setReflectX_(NativePtr, value);
		}
	}

	///
	/// Inversion
	/// [Y] For the direction from top to bottom
	/// 
	public bool ReflectY {
		get {
			return CAffineEnt__getReflectY_(NativePtr);
		}
		set {
			CAffineEnt__setReflectY_(NativePtr, value);
		}
	}


	/// <summary>
	/// A null ent is sent as IntPtr.Zero instead of raising an error here. What the native init
	/// does with a zero source is decided on the native side.
	/// </summary>
	public void Init(AffineEnt ent)
	{
		var tmpEnt = ent != null ? ent.NativePtr : IntPtr.Zero;
		CAffineEnt_init_(NativePtr, tmpEnt);
	}

	/// Expansion of data reading
	public override void ReadV2(BReader br, MemoryParam memParam)
	{
		// Both arguments fall back to IntPtr.Zero when null. For example, ReadV2(br, null) sends
		// br's pointer and a zero memParam to the native reader.
		var tmpBr = br != null ? br.NativePtr : IntPtr.Zero;
		var tmpMemParam = memParam != null ? memParam.NativePtr : IntPtr.Zero;
		CAffineEnt_readV2_(NativePtr, tmpBr, tmpMemParam);
	}
	public void DUMP()
	{
		// Returns nothing to managed code; all of its work happens in the native export.
		CAffineEnt_DUMP_(NativePtr);
	}


}
}
