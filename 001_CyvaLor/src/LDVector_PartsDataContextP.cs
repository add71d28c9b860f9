/*
 * Exposes a native vector of PartsDataContext pointers to managed code. Every instance member
 * forwards NativePtr, taken from the LDObject base, to a Cdecl export of live2d_opengl_c.dll with
 * the same stem and returns what that export gives back. PartsDataContext arguments are reduced to
 * their NativePtr, with null sent as IntPtr.Zero. Element pointers returned by native code are
 * wrapped by PartsDataContext.__CreateInstance. The three constructors allocate a new native
 * vector through new0, new1 or new2 before LDObject receives the pointer, whereas __CreateInstance
 * adopts an existing pointer.
 */
using System.Numerics;
using System.Runtime.InteropServices;

namespace CyvaLor
{
	public class LDVector_PartsDataContextP:LDObject
	{
		/// <summary>
		/// Every import names its export explicitly and uses Cdecl. The underscore suffix separates
		/// these externs from the public methods of the same stem.
		/// </summary>
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsDataContextP_getPtr", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern System.IntPtr CLDVector_CPartsDataContextP_getPtr_(System.IntPtr self) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsDataContextP_new0", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern System.IntPtr CLDVector_CPartsDataContextP_new0_() ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsDataContextP_new1", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern System.IntPtr CLDVector_CPartsDataContextP_new1_(System.IntPtr memParam) ;
		/// <summary>
		/// The bool zeroClear, like the callPlacementNew parameters below, is marshaled by default
		/// as a 4-byte BOOL: 1 for true, 0 for false.
		/// </summary>
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsDataContextP_new2", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern System.IntPtr CLDVector_CPartsDataContextP_new2_(System.IntPtr memParam, int initialCapacity, int initialSize, bool zeroClear) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsDataContextP_delete", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_CPartsDataContextP_delete_(System.IntPtr self);
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsDataContextP_at", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern System.IntPtr CLDVector_CPartsDataContextP_at_(System.IntPtr self, int index) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsDataContextP_push_back", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_CPartsDataContextP_push_back_(System.IntPtr self, System.IntPtr value, bool callPlacementNew) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsDataContextP_clear", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_CPartsDataContextP_clear_(System.IntPtr self) ;
		/// <summary>
		/// The size comes back as uint, but at and remove index with int, so a count has to be cast
		/// before it is used as an index.
		/// </summary>
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsDataContextP_size", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern uint CLDVector_CPartsDataContextP_size_(System.IntPtr self) ;
		/// <summary>
		/// resize is the only size-changing import here that has no callPlacementNew parameter.
		/// </summary>
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsDataContextP_resize", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_CPartsDataContextP_resize_(System.IntPtr self, int size, System.IntPtr value) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsDataContextP_updateSize", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_CPartsDataContextP_updateSize_(System.IntPtr self, int new_size, System.IntPtr value, bool callPlacementNew) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsDataContextP_prepare_capacity", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_CPartsDataContextP_prepare_capacity_(System.IntPtr self, int newsize) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsDataContextP_assign", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_CPartsDataContextP_assign_(System.IntPtr self, int new_size, System.IntPtr value, bool callPlacementNew) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsDataContextP_remove", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern bool CLDVector_CPartsDataContextP_remove_(System.IntPtr self, int index) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsDataContextP_dumpAsInt", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_CPartsDataContextP_dumpAsInt_(System.IntPtr self) ;
		
		/// <summary>
		/// Does no native allocation. It only wraps the given pointer through the constructor
		/// below, which forwards it to LDObject.
		/// </summary>
		public	static LDVector_PartsDataContextP __CreateInstance (System.IntPtr nativePtr)
		{
			return new LDVector_PartsDataContextP(nativePtr);
		}
		public LDVector_PartsDataContextP(System.IntPtr nativePtr) : base(nativePtr) { }

		/// <summary>
		/// Queries getPtr again on each access, with nothing cached, and returns the result wrapped
		/// as a PartsDataContext.
		/// </summary>
		public			unsafe PartsDataContext Ptr
		{
			get { return PartsDataContext.__CreateInstance(CLDVector_CPartsDataContextP_getPtr_((this.NativePtr)	)); }
		}
		/// <summary>
		/// Calls new0 with no arguments, so no MemoryParam is involved in this construction path.
		/// </summary>
		static System.IntPtr __CreateNativePtr0(){return CLDVector_CPartsDataContextP_new0_();}
		public		unsafe LDVector_PartsDataContextP() : base( __CreateNativePtr0() ){
		
		}
		/// <summary>
		/// Because base(...) can only take an expression, this static helper does the
		/// null-to-IntPtr.Zero mapping for memParam. It runs before the LDObject constructor sees
		/// the pointer.
		/// </summary>
		static System.IntPtr __CreateNativePtr1(MemoryParam memParam){
			System.IntPtr param0 = (!System.Object.ReferenceEquals(memParam, null))  ? (memParam.NativePtr)	 : System.IntPtr.Zero;
			return CLDVector_CPartsDataContextP_new1_(param0);
		}

		public		unsafe LDVector_PartsDataContextP(MemoryParam memParam) : base( __CreateNativePtr1(memParam) ){
		
		}
		/// <summary>
		/// Maps memParam like __CreateNativePtr1 and passes the sizing values through untouched.
		/// For instance, (mp, 16, 4, false) becomes new2(mp.NativePtr, 16, 4, false).
		/// </summary>
		static System.IntPtr __CreateNativePtr2(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear){
			System.IntPtr param0 = (!System.Object.ReferenceEquals(memParam, null))  ? (memParam.NativePtr)	 : System.IntPtr.Zero;
			return CLDVector_CPartsDataContextP_new2_(param0, initialCapacity, initialSize, zeroClear);
		}

		public		unsafe LDVector_PartsDataContextP(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear) : base( __CreateNativePtr2(memParam, initialCapacity, initialSize, zeroClear) ){
		
		}


		/// <summary>
		/// Sends index to native code without a managed bounds check and wraps whatever pointer is
		/// returned as a PartsDataContext.
		/// </summary>
		public	unsafe	PartsDataContext At(	int index) 
		{
			return PartsDataContext.__CreateInstance(CLDVector_CPartsDataContextP_at_((this.NativePtr), index	));
		}

		
		/// <summary>
		/// No exception is raised here for a null value; it is pushed as IntPtr.Zero.
		/// </summary>
		public	unsafe	void PushBack(	PartsDataContext value	,bool callPlacementNew) 
		{
			System.IntPtr param0_ = (!System.Object.ReferenceEquals(value, null))  ? (value.NativePtr)	 : System.IntPtr.Zero;
			CLDVector_CPartsDataContextP_push_back_((this.NativePtr), param0_	, callPlacementNew	);
		}

		
		public	unsafe	void Clear() 
		{
			CLDVector_CPartsDataContextP_clear_((this.NativePtr));
		}

		
		/// <summary>
		/// Hands back the native element count without conversion.
		/// </summary>
		public	unsafe	uint Size() 
		{
			return CLDVector_CPartsDataContextP_size_((this.NativePtr));
		}

		
		/// <summary>
		/// value is unwrapped exactly as in PushBack, but no callPlacementNew flag exists for this
		/// call.
		/// </summary>
		public	unsafe	void Resize(	int size	,PartsDataContext value	) 
		{
			System.IntPtr param1_ = (!System.Object.ReferenceEquals(value, null))  ? (value.NativePtr)	 : System.IntPtr.Zero;
			CLDVector_CPartsDataContextP_resize_((this.NativePtr), size, param1_	);
		}

		
		/// <summary>
		/// Forwards new_size and the flag unchanged after reducing value to its native pointer, or
		/// to IntPtr.Zero when it is null.
		/// </summary>
		public	unsafe	void UpdateSize(	int new_size	,PartsDataContext value	,bool callPlacementNew) 
		{
			System.IntPtr param1_ = (!System.Object.ReferenceEquals(value, null))  ? (value.NativePtr)	 : System.IntPtr.Zero;
			CLDVector_CPartsDataContextP_updateSize_((this.NativePtr), new_size, param1_	, callPlacementNew	);
		}

		
		/// <summary>
		/// newsize is forwarded as an int, and no managed-side check is done.
		/// </summary>
		public	unsafe	void PrepareCapacity(	int newsize) 
		{
			CLDVector_CPartsDataContextP_prepare_capacity_((this.NativePtr), newsize);
		}

		
		/// <summary>
		/// Takes the same arguments as UpdateSize, in the same order, but calls the assign export.
		/// </summary>
		public	unsafe	void Assign(	int new_size	,PartsDataContext value	,bool callPlacementNew) 
		{
			System.IntPtr param1_ = (!System.Object.ReferenceEquals(value, null))  ? (value.NativePtr)	 : System.IntPtr.Zero;
			CLDVector_CPartsDataContextP_assign_((this.NativePtr), new_size, param1_	, callPlacementNew	);
		}

		
		/// <summary>
		/// The native bool is returned directly, and the index is not checked first.
		/// </summary>
		public	unsafe	bool Remove(	int index) 
		{
			return CLDVector_CPartsDataContextP_remove_((this.NativePtr), index);
		}

		
		/// <summary>
		/// Returns nothing; whatever this does happens entirely in native code.
		/// </summary>
		public	unsafe	void DumpAsInt() 
		{
			CLDVector_CPartsDataContextP_dumpAsInt_((this.NativePtr));
		}
	}
}
