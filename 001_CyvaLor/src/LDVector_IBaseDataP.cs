/*
 * Gives managed code a handle on a native vector of IBaseData pointers. Each instance member
 * passes NativePtr, inherited from LDObject, to a matching Cdecl export in live2d_opengl_c.dll and
 * hands back the native result. Element wrappers go in as their NativePtr, and a null wrapper goes
 * in as IntPtr.Zero. Element pointers coming out are wrapped through IBaseData.__CreateInstance.
 * Each parameterised-free or MemoryParam constructor creates the native vector first and passes
 * its pointer to LDObject, while __CreateInstance wraps a pointer that already exists.
 */
using System.Numerics;
using System.Runtime.InteropServices;

namespace CyvaLor
{
	public class LDVector_IBaseDataP:LDObject
	{
		/// <summary>
		/// Each import binds the export named in EntryPoint with Cdecl. The trailing underscore
		/// keeps the extern names apart from the public wrapper methods below.
		/// </summary>
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseDataP_getPtr", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern System.IntPtr CLDVector_CIBaseDataP_getPtr_(System.IntPtr self) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseDataP_new0", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern System.IntPtr CLDVector_CIBaseDataP_new0_() ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseDataP_new1", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern System.IntPtr CLDVector_CIBaseDataP_new1_(System.IntPtr memParam) ;
		/// <summary>
		/// zeroClear, like the callPlacementNew flags further down, is a C# bool. Default P/Invoke
		/// marshaling passes it as a 4-byte BOOL, so true arrives as 1 and false as 0.
		/// </summary>
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseDataP_new2", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern System.IntPtr CLDVector_CIBaseDataP_new2_(System.IntPtr memParam, int initialCapacity, int initialSize, bool zeroClear) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseDataP_delete", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_CIBaseDataP_delete_(System.IntPtr self);
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseDataP_at", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern System.IntPtr CLDVector_CIBaseDataP_at_(System.IntPtr self, int index) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseDataP_push_back", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_CIBaseDataP_push_back_(System.IntPtr self, System.IntPtr value, bool callPlacementNew) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseDataP_clear", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_CIBaseDataP_clear_(System.IntPtr self) ;
		/// <summary>
		/// The count comes back as uint, while at and remove take an int index, so a count must be
		/// cast before it is used as an index.
		/// </summary>
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseDataP_size", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern uint CLDVector_CIBaseDataP_size_(System.IntPtr self) ;
		/// <summary>
		/// Unlike updateSize and assign, resize takes no callPlacementNew flag.
		/// </summary>
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseDataP_resize", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_CIBaseDataP_resize_(System.IntPtr self, int size, System.IntPtr value) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseDataP_updateSize", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_CIBaseDataP_updateSize_(System.IntPtr self, int new_size, System.IntPtr value, bool callPlacementNew) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseDataP_prepare_capacity", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_CIBaseDataP_prepare_capacity_(System.IntPtr self, int newsize) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseDataP_assign", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_CIBaseDataP_assign_(System.IntPtr self, int new_size, System.IntPtr value, bool callPlacementNew) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseDataP_remove", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern bool CLDVector_CIBaseDataP_remove_(System.IntPtr self, int index) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseDataP_dumpAsInt", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_CIBaseDataP_dumpAsInt_(System.IntPtr self) ;
		
		/// <summary>
		/// Allocates nothing natively. It only wraps nativePtr through the constructor below, which
		/// passes the pointer straight to LDObject.
		/// </summary>
		public	static LDVector_IBaseDataP __CreateInstance (System.IntPtr nativePtr)
		{
			return new LDVector_IBaseDataP(nativePtr);
		}
		public LDVector_IBaseDataP(System.IntPtr nativePtr) : base(nativePtr) { }

		/// <summary>
		/// Calls getPtr on every read, with no caching, and wraps the returned address as an
		/// IBaseData.
		/// </summary>
		public			unsafe IBaseData Ptr
		{
			get { return IBaseData.__CreateInstance(CLDVector_CIBaseDataP_getPtr_((this.NativePtr)	)); }
		}
		/// <summary>
		/// new0 takes no arguments, so this vector is created without any MemoryParam.
		/// </summary>
		static System.IntPtr __CreateNativePtr0(){return CLDVector_CIBaseDataP_new0_();}
		public		unsafe LDVector_IBaseDataP() : base( __CreateNativePtr0() ){
		
		}
		/// <summary>
		/// A base(...) initializer accepts only an expression. The null check that turns a missing
		/// MemoryParam into IntPtr.Zero therefore lives in this static helper, which runs before
		/// LDObject's constructor.
		/// </summary>
		static System.IntPtr __CreateNativePtr1(MemoryParam memParam){
			System.IntPtr param0 = (!System.Object.ReferenceEquals(memParam, null))  ? (memParam.NativePtr)	 : System.IntPtr.Zero;
			return CLDVector_CIBaseDataP_new1_(param0);
		}

		public		unsafe LDVector_IBaseDataP(MemoryParam memParam) : base( __CreateNativePtr1(memParam) ){
		
		}
		/// <summary>
		/// Works like __CreateNativePtr1 but also forwards the sizing values unchanged. For
		/// example, (mp, 8, 0, true) reaches new2 as (mp.NativePtr, 8, 0, true).
		/// </summary>
		static System.IntPtr __CreateNativePtr2(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear){
			System.IntPtr param0 = (!System.Object.ReferenceEquals(memParam, null))  ? (memParam.NativePtr)	 : System.IntPtr.Zero;
			return CLDVector_CIBaseDataP_new2_(param0, initialCapacity, initialSize, zeroClear);
		}

		public		unsafe LDVector_IBaseDataP(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear) : base( __CreateNativePtr2(memParam, initialCapacity, initialSize, zeroClear) ){
		
		}


		/// <summary>
		/// The index goes to native code as given, with no range check on the managed side, and
		/// whatever pointer comes back is wrapped.
		/// </summary>
		public	unsafe	IBaseData At(	int index) 
		{
			return IBaseData.__CreateInstance(CLDVector_CIBaseDataP_at_((this.NativePtr), index	));
		}

		
		/// <summary>
		/// A null value is sent as IntPtr.Zero instead of raising an exception here, so the native
		/// side receives a zero element pointer.
		/// </summary>
		public	unsafe	void PushBack(	IBaseData value	,bool callPlacementNew) 
		{
			System.IntPtr param0_ = (!System.Object.ReferenceEquals(value, null))  ? (value.NativePtr)	 : System.IntPtr.Zero;
			CLDVector_CIBaseDataP_push_back_((this.NativePtr), param0_	, callPlacementNew	);
		}

		
		public	unsafe	void Clear() 
		{
			CLDVector_CIBaseDataP_clear_((this.NativePtr));
		}

		
		/// <summary>
		/// Returns the native count unchanged as an unsigned value.
		/// </summary>
		public	unsafe	uint Size() 
		{
			return CLDVector_CIBaseDataP_size_((this.NativePtr));
		}

		
		/// <summary>
		/// Unwraps value the same way as PushBack, with null becoming IntPtr.Zero. It differs from
		/// UpdateSize and Assign only in having no placement flag.
		/// </summary>
		public	unsafe	void Resize(	int size	,IBaseData value	) 
		{
			System.IntPtr param1_ = (!System.Object.ReferenceEquals(value, null))  ? (value.NativePtr)	 : System.IntPtr.Zero;
			CLDVector_CIBaseDataP_resize_((this.NativePtr), size, param1_	);
		}

		
		/// <summary>
		/// new_size and callPlacementNew are forwarded as given, and value is reduced to its native
		/// pointer first.
		/// </summary>
		public	unsafe	void UpdateSize(	int new_size	,IBaseData value	,bool callPlacementNew) 
		{
			System.IntPtr param1_ = (!System.Object.ReferenceEquals(value, null))  ? (value.NativePtr)	 : System.IntPtr.Zero;
			CLDVector_CIBaseDataP_updateSize_((this.NativePtr), new_size, param1_	, callPlacementNew	);
		}

		
		/// <summary>
		/// newsize is passed through as an int without any managed-side check.
		/// </summary>
		public	unsafe	void PrepareCapacity(	int newsize) 
		{
			CLDVector_CIBaseDataP_prepare_capacity_((this.NativePtr), newsize);
		}

		
		/// <summary>
		/// Same argument shape as UpdateSize: the count, the unwrapped element pointer or
		/// IntPtr.Zero, then the flag.
		/// </summary>
		public	unsafe	void Assign(	int new_size	,IBaseData value	,bool callPlacementNew) 
		{
			System.IntPtr param1_ = (!System.Object.ReferenceEquals(value, null))  ? (value.NativePtr)	 : System.IntPtr.Zero;
			CLDVector_CIBaseDataP_assign_((this.NativePtr), new_size, param1_	, callPlacementNew	);
		}

		
		/// <summary>
		/// Returns the native bool result directly, and the index is not validated before the call.
		/// </summary>
		public	unsafe	bool Remove(	int index) 
		{
			return CLDVector_CIBaseDataP_remove_((this.NativePtr), index);
		}

		
		/// <summary>
		/// Returns nothing to managed code; any effect happens on the native side.
		/// </summary>
		public	unsafe	void DumpAsInt() 
		{
			CLDVector_CIBaseDataP_dumpAsInt_((this.NativePtr));
		}
	}
}
