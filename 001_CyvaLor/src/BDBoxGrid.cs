/*
 * Wraps a native grid object behind the IBaseData interface and can also allocate one through the
 * parameterless constructor. Every member converts its managed arguments to native pointers,
 * sending null as IntPtr.Zero, and forwards to a Cdecl export. Init returns an IBaseContext, which
 * is the same type that SetupInterpolate, SetupTransform and TransformPoints take as cdata. The
 * ModelContext is passed through all four of those calls.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor {

/**
 * Formal warping grid
*/
public class BDBoxGrid : IBaseData
{
    [DllImport("live2d_opengl_c.dll", EntryPoint="CBDBoxGrid_getNumPts", CallingConvention=CallingConvention.Cdecl)]
	private static extern int CBDBoxGrid_getNumPts_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CBDBoxGrid_getType", CallingConvention=CallingConvention.Cdecl)]
	private static extern int CBDBoxGrid_getType_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CBDBoxGrid_new", CallingConvention=CallingConvention.Cdecl)]
	private static extern IntPtr CBDBoxGrid_new_();

	[DllImport("live2d_opengl_c.dll", EntryPoint="CBDBoxGrid_delete", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CBDBoxGrid_delete_(IntPtr self);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CBDBoxGrid_initDirect", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CBDBoxGrid_initDirect_(IntPtr self, IntPtr memParam);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CBDBoxGrid_readV2", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CBDBoxGrid_readV2_(IntPtr self, IntPtr br, IntPtr memParam);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CBDBoxGrid_init", CallingConvention=CallingConvention.Cdecl)]
	private static extern IntPtr CBDBoxGrid_init_(IntPtr self, IntPtr mdc);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CBDBoxGrid_setupInterpolate", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CBDBoxGrid_setupInterpolate_(IntPtr self, IntPtr mdc, IntPtr cdata);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CBDBoxGrid_setupTransform", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CBDBoxGrid_setupTransform_(IntPtr self, IntPtr mdc, IntPtr cdata);

	[DllImport("live2d_opengl_c.dll", EntryPoint="CBDBoxGrid_transformPoints", CallingConvention=CallingConvention.Cdecl)]
	private static extern void CBDBoxGrid_transformPoints_(IntPtr self, IntPtr mdc, IntPtr cdata, IntPtr srcPoints, IntPtr dstPoints, int numPoint, int pt_offset, int pt_step);

	public static BDBoxGrid __CreateInstance(System.IntPtr nativePtr)
	{
		return new BDBoxGrid(nativePtr);
	}

public BDBoxGrid(IntPtr nativePtr) : base(nativePtr)
	{
	}
	/**
	@brief   It acquires the number of points of a grid.
	*/
	public int NumPts {
		// Read from native code on every access; nothing is cached in this class.
		get {
			return CBDBoxGrid_getNumPts_(NativePtr);
		}
	}

	/**
	@brief Grid type   
	*/
	public override int Type {
		// Overrides the base Type by asking the native object, so the value is whatever the native
		// getter reports rather than a managed constant.
		get {
			return CBDBoxGrid_getType_(NativePtr);
		}
	}


/// <summary>
/// Allocates the native object. The parameterless constructor calls this inside its base(...)
/// argument list, where only static code can run, so the pointer exists before the base constructor
/// receives it.
/// </summary>
private static IntPtr __CreateNativePtr()
	{
		return CBDBoxGrid_new_();
	}

	public BDBoxGrid() : base(__CreateNativePtr())
	{
	}

	///
	/// @brief  It initializes the corresponding variable.
	/// 
	public void InitDirect(MemoryParam memParam)
	{
		var tmpMemParam = memParam != null ? memParam.NativePtr : IntPtr.Zero;
		CBDBoxGrid_initDirect_(NativePtr, tmpMemParam);
	}

	///
	/// For data reading
	/// 
	public override void ReadV2(BReader br, MemoryParam memParam)
	{
		var tmpBr = br != null ? br.NativePtr : IntPtr.Zero;
		var tmpMemParam = memParam != null ? memParam.NativePtr : IntPtr.Zero;
		CBDBoxGrid_readV2_(NativePtr, tmpBr, tmpMemParam);
	}

	/// For initialization
	public override IBaseContext Init(ModelContext mdc)
	{
		var tmpMdc = mdc != null ? mdc.NativePtr : IntPtr.Zero;
		// The returned pointer is wrapped through IBaseContext.__CreateInstance, so the managed
		// type of the result is decided there. That result is of the type the setup and transform
		// methods below accept as cdata.
		return IBaseContext.__CreateInstance(CBDBoxGrid_init_(NativePtr, tmpMdc));
	}

	/// Connection process
	public override void SetupInterpolate(ModelContext mdc, IBaseContext cdata)
	{
		var tmpMdc = mdc != null ? mdc.NativePtr : IntPtr.Zero;
		var tmpCdata = cdata != null ? cdata.NativePtr : IntPtr.Zero;
		CBDBoxGrid_setupInterpolate_(NativePtr, tmpMdc, tmpCdata);
	}

	/// Applying Transformation
	public override void SetupTransform(ModelContext mdc, IBaseContext cdata)
	{
		var tmpMdc = mdc != null ? mdc.NativePtr : IntPtr.Zero;
		var tmpCdata = cdata != null ? cdata.NativePtr : IntPtr.Zero;
		CBDBoxGrid_setupTransform_(NativePtr, tmpMdc, tmpCdata);
	}

	/// Transformation process
	public override void TransformPoints(ModelContext mdc, IBaseContext cdata, float[] srcPoints, float[] dstPoints, int numPoint, int pt_offset, int pt_step)
	{
		// The two AutoPinner objects supply the addresses handed to native code. They are disposed
		// only after the native call returns, so those addresses are used only inside this block.
		using (var _srcPoints = new AutoPinner(srcPoints))
		using (var _dstPoints = new AutoPinner(dstPoints))
		{
			var tmpMdc = mdc != null ? mdc.NativePtr : IntPtr.Zero;
			var tmpCdata = cdata != null ? cdata.NativePtr : IntPtr.Zero;
			// numPoint, pt_offset and pt_step are passed unchanged, with no managed check against
			// the length of either array.
			CBDBoxGrid_transformPoints_(NativePtr, tmpMdc, tmpCdata, _srcPoints.Address, _dstPoints.Address, numPoint, pt_offset, pt_step);
		}
	}


}
}
