/*
 * Wraps a native vector whose elements are untyped. Each instance member passes NativePtr, from
 * the LDObject base, to a Cdecl export of live2d_opengl_c.dll. Unlike the typed vector wrappers,
 * reads return raw void* values through Ptr_danger and At_danger, which can be used only in an
 * unsafe context. Element values are written from managed byte arrays, and each array address
 * comes from an AutoPinner that stays alive for the duration of the native call. Construction
 * follows the same pattern as the typed vectors: new0, new1 or new2 creates the native vector, and
 * __CreateInstance adopts an existing one.
 */
using System.Numerics;
using System.Runtime.InteropServices;

namespace CyvaLor
{
	public class LDVector_voidP:LDObject
	{
		/// <summary>
		/// Each extern binds its EntryPoint with Cdecl. The underscore suffix keeps it distinct
		/// from the public method of the same stem.
		/// </summary>
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_voidP_getPtr", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern System.IntPtr CLDVector_voidP_getPtr_(System.IntPtr self) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_voidP_new0", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern System.IntPtr CLDVector_voidP_new0_() ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_voidP_new1", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern System.IntPtr CLDVector_voidP_new1_(System.IntPtr memParam) ;
		/// <summary>
		/// zeroClear and the later callPlacementNew flags are C# bools, which default marshaling
		/// sends as a 4-byte BOOL of 1 or 0.
		/// </summary>
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_voidP_new2", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern System.IntPtr CLDVector_voidP_new2_(System.IntPtr memParam, int initialCapacity, int initialSize, bool zeroClear) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_voidP_delete", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_voidP_delete_(System.IntPtr self);
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_voidP_at", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern System.IntPtr CLDVector_voidP_at_(System.IntPtr self, int index) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_voidP_push_back", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_voidP_push_back_(System.IntPtr self, System.IntPtr value, bool callPlacementNew) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_voidP_clear", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_voidP_clear_(System.IntPtr self) ;
		/// <summary>
		/// The count is uint, while at and remove take int, so loops over Size need a cast before
		/// indexing.
		/// </summary>
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_voidP_size", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern uint CLDVector_voidP_size_(System.IntPtr self) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_voidP_resize", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_voidP_resize_(System.IntPtr self, int size, System.IntPtr value) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_voidP_updateSize", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_voidP_updateSize_(System.IntPtr self, int new_size, System.IntPtr value, bool callPlacementNew) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_voidP_prepare_capacity", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_voidP_prepare_capacity_(System.IntPtr self, int newsize) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_voidP_assign", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_voidP_assign_(System.IntPtr self, int new_size, System.IntPtr value, bool callPlacementNew) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_voidP_remove", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern bool CLDVector_voidP_remove_(System.IntPtr self, int index) ;
		[DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_voidP_dumpAsInt", CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void CLDVector_voidP_dumpAsInt_(System.IntPtr self) ;
		
		/// <summary>
		/// Adopts an existing native pointer through the constructor below and performs no
		/// allocation.
		/// </summary>
		public	static LDVector_voidP __CreateInstance (System.IntPtr nativePtr)
		{
			return new LDVector_voidP(nativePtr);
		}
		public LDVector_voidP(System.IntPtr nativePtr) : base(nativePtr) { }

		/// <summary>
		/// Returns the getPtr result cast straight to void*, with no wrapper object. The caller
		/// must know the element layout, and it is re-read on every access.
		/// </summary>
		public			unsafe void* Ptr_danger
		{
			get { return (void*)(CLDVector_voidP_getPtr_((this.NativePtr)	)); }
		}
		static System.IntPtr __CreateNativePtr0(){return CLDVector_voidP_new0_();}
		public		unsafe LDVector_voidP() : base( __CreateNativePtr0() ){
		
		}
		/// <summary>
		/// base(...) allows only an expression, so the null-to-IntPtr.Zero mapping for memParam
		/// sits in this static helper, which runs before LDObject's constructor.
		/// </summary>
		static System.IntPtr __CreateNativePtr1(MemoryParam memParam){
			System.IntPtr param0 = (!System.Object.ReferenceEquals(memParam, null))  ? (memParam.NativePtr)	 : System.IntPtr.Zero;
			return CLDVector_voidP_new1_(param0);
		}

		public		unsafe LDVector_voidP(MemoryParam memParam) : base( __CreateNativePtr1(memParam) ){
		
		}
		/// <summary>
		/// Does the same memParam mapping and passes the sizing values unchanged. For example, (mp,
		/// 4, 2, true) reaches new2 as (mp.NativePtr, 4, 2, true).
		/// </summary>
		static System.IntPtr __CreateNativePtr2(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear){
			System.IntPtr param0 = (!System.Object.ReferenceEquals(memParam, null))  ? (memParam.NativePtr)	 : System.IntPtr.Zero;
			return CLDVector_voidP_new2_(param0, initialCapacity, initialSize, zeroClear);
		}

		public		unsafe LDVector_voidP(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear) : base( __CreateNativePtr2(memParam, initialCapacity, initialSize, zeroClear) ){
		
		}


		/// <summary>
		/// The index is sent unchecked, and the returned address is cast to void* without being
		/// wrapped.
		/// </summary>
		public	unsafe	void* At_danger(	int index) 
		{
			return (void*)(CLDVector_voidP_at_((this.NativePtr), index	));
		}

		
		/// <summary>
		/// The element comes in as a byte array rather than a wrapper, so there is no
		/// null-to-IntPtr.Zero mapping here. The address comes from AutoPinner, and the native call
		/// sits inside the using block so it finishes before the pinner is disposed.
		/// </summary>
		public	unsafe	void PushBack(	System.Byte[] value	,bool callPlacementNew) 
		{
			using (AutoPinner value_pinned = new AutoPinner(value))
		{
			System.IntPtr param0_ = value_pinned.Address;
			CLDVector_voidP_push_back_((this.NativePtr), param0_	, callPlacementNew	);
		}
		}

		
		public	unsafe	void Clear() 
		{
			CLDVector_voidP_clear_((this.NativePtr));
		}

		
		/// <summary>
		/// Passes the native count back unchanged.
		/// </summary>
		public	unsafe	uint Size() 
		{
			return CLDVector_voidP_size_((this.NativePtr));
		}

		
		/// <summary>
		/// Follows the same pinning pattern as PushBack, but takes no placement flag.
		/// </summary>
		public	unsafe	void Resize(	int size	,System.Byte[] value	) 
		{
			using (AutoPinner value_pinned = new AutoPinner(value))
		{
			System.IntPtr param1_ = value_pinned.Address;
			CLDVector_voidP_resize_((this.NativePtr), size, param1_	);
		}
		}

		
		/// <summary>
		/// value is held by AutoPinner only while updateSize runs. new_size and callPlacementNew
		/// pass through as given.
		/// </summary>
		public	unsafe	void UpdateSize(	int new_size	,System.Byte[] value	,bool callPlacementNew) 
		{
			using (AutoPinner value_pinned = new AutoPinner(value))
		{
			System.IntPtr param1_ = value_pinned.Address;
			CLDVector_voidP_updateSize_((this.NativePtr), new_size, param1_	, callPlacementNew	);
		}
		}

		
		/// <summary>
		/// newsize is forwarded as an int with no managed check.
		/// </summary>
		public	unsafe	void PrepareCapacity(	int newsize) 
		{
			CLDVector_voidP_prepare_capacity_((this.NativePtr), newsize);
		}

		
		/// <summary>
		/// Follows the same order as UpdateSize: size, pinned byte-array address, flag. The native
		/// call stays inside the using block.
		/// </summary>
		public	unsafe	void Assign(	int new_size	,System.Byte[] value	,bool callPlacementNew) 
		{
			using (AutoPinner value_pinned = new AutoPinner(value))
		{
			System.IntPtr param1_ = value_pinned.Address;
			CLDVector_voidP_assign_((this.NativePtr), new_size, param1_	, callPlacementNew	);
		}
		}

		
		/// <summary>
		/// Returns the native bool unchanged; index is not validated.
		/// </summary>
		public	unsafe	bool Remove(	int index) 
		{
			return CLDVector_voidP_remove_((this.NativePtr), index);
		}

		
		/// <summary>
		/// Returns nothing to managed code; any effect happens in native code.
		/// </summary>
		public	unsafe	void DumpAsInt() 
		{
			CLDVector_voidP_dumpAsInt_((this.NativePtr));
		}
	}
}
