/*
 * Gives C# access to a native vector of IDrawContext pointers, with each member a thin Cdecl
 * P/Invoke call that passes the object's NativePtr first. Wrapper arguments shrink to their
 * NativePtr, with null sent as IntPtr.Zero, and element pointers returned from native code are
 * wrapped through IDrawContext.__CreateInstance. New native vectors come from three constructors:
 * no arguments, a MemoryParam, or a MemoryParam with capacity, size and zeroClear. Their static
 * helpers allocate before the LDObject base constructor receives the pointer. __CreateInstance and
 * the IntPtr constructor wrap an existing pointer instead. No fields are declared here, so the
 * elements exist only on the native side.
 */
using System;
using System.Runtime.InteropServices;
namespace CyvaLor {
public class LDVector_IDrawContextP : LDObject {

    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawContextP_getPtr", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CLDVector_CIDrawContextP_getPtr_(System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawContextP_new0", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CLDVector_CIDrawContextP_new0_();
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawContextP_new1", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CLDVector_CIDrawContextP_new1_(System.IntPtr memParam);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawContextP_new2", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CLDVector_CIDrawContextP_new2_(System.IntPtr memParam, int initialCapacity, int initialSize, bool zeroClear);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawContextP_delete", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLDVector_CIDrawContextP_delete_(System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawContextP_at", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CLDVector_CIDrawContextP_at_(System.IntPtr self, int index);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawContextP_push_back", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLDVector_CIDrawContextP_push_back_(System.IntPtr self, System.IntPtr value, bool callPlacementNew);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawContextP_clear", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLDVector_CIDrawContextP_clear_(System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawContextP_size", CallingConvention = CallingConvention.Cdecl)]
    private static extern uint CLDVector_CIDrawContextP_size_(System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawContextP_resize", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLDVector_CIDrawContextP_resize_(System.IntPtr self, int size, System.IntPtr value);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawContextP_updateSize", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLDVector_CIDrawContextP_updateSize_(System.IntPtr self, int new_size, System.IntPtr value, bool callPlacementNew);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawContextP_prepare_capacity", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLDVector_CIDrawContextP_prepare_capacity_(System.IntPtr self, int newsize);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawContextP_assign", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLDVector_CIDrawContextP_assign_(System.IntPtr self, int new_size, System.IntPtr value, bool callPlacementNew);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawContextP_remove", CallingConvention = CallingConvention.Cdecl)]
    private static extern bool CLDVector_CIDrawContextP_remove_(System.IntPtr self, int index);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawContextP_dumpAsInt", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLDVector_CIDrawContextP_dumpAsInt_(System.IntPtr self);

    // Constructor for C#-sided instantation 
    public static CyvaLor.LDVector_IDrawContextP __CreateInstance(System.IntPtr nativePtr) {
        return new CyvaLor.LDVector_IDrawContextP( nativePtr );
    }


    /// <summary>
    /// Takes the given pointer as is with no allocation; __CreateInstance forwards to this
    /// constructor.
    /// </summary>
    public LDVector_IDrawContextP( System.IntPtr nativePtr ) : base (nativePtr) {

    }

    /// <summary>
    /// Has no setter; every read calls the native getter and wraps the returned pointer afresh
    /// instead of caching it.
    /// </summary>
    public CyvaLor.IDrawContext Ptr {
       	get {
    		return CyvaLor.IDrawContext.__CreateInstance( CLDVector_CIDrawContextP_getPtr_(NativePtr) );
    	}    
    }// Constructor. 
    /// <summary>
    /// Must be static because it supplies the argument of the base constructor call, which runs
    /// before the instance exists.
    /// </summary>
    private static System.IntPtr __CreateNativePtr0(){
        return CLDVector_CIDrawContextP_new0_();
    }
    public LDVector_IDrawContextP() : base( __CreateNativePtr0() ){


    }// Constructor. 
    /// <summary>
    /// Passing null for memParam sends IntPtr.Zero to the native constructor instead of failing
    /// here.
    /// </summary>
    private static System.IntPtr __CreateNativePtr1( CyvaLor.MemoryParam memParam ){
        System.IntPtr memParam_ = ( ! System.Object.ReferenceEquals( memParam, null ) ) ? (memParam.NativePtr) : System.IntPtr.Zero;
        return CLDVector_CIDrawContextP_new1_( memParam_ );
    }
    public LDVector_IDrawContextP( CyvaLor.MemoryParam memParam ) : base( __CreateNativePtr1( memParam ) ){


    }// Constructor. 
    /// <summary>
    /// Only memParam is converted, and the three other arguments go through untouched, so (p, 16,
    /// 4, true) arrives as (p.NativePtr, 16, 4, true).
    /// </summary>
    private static System.IntPtr __CreateNativePtr2( CyvaLor.MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear ){
        System.IntPtr memParam_ = ( ! System.Object.ReferenceEquals( memParam, null ) ) ? (memParam.NativePtr) : System.IntPtr.Zero;
        return CLDVector_CIDrawContextP_new2_( memParam_ , initialCapacity , initialSize , zeroClear  );
    }
    /// <summary>
    /// The arguments go straight into __CreateNativePtr2, and the pointer it returns is handed to
    /// the base constructor.
    /// </summary>
    public LDVector_IDrawContextP( CyvaLor.MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear ) : base( __CreateNativePtr2( memParam, initialCapacity, initialSize, zeroClear ) ){


    }

    /// <summary>
    /// This side tests no bounds; index reaches the native call unchanged, and each call wraps the
    /// returned pointer in a new lookup.
    /// </summary>
    public CyvaLor.IDrawContext At( int index ) {
        return CyvaLor.IDrawContext.__CreateInstance( CLDVector_CIDrawContextP_at_( NativePtr , index ) );
    }
    /// <summary>
    /// Just the element's NativePtr crosses to native code, with IntPtr.Zero for null;
    /// callPlacementNew is passed along as given.
    /// </summary>
    public void PushBack( CyvaLor.IDrawContext value, bool callPlacementNew ) {
        System.IntPtr value_ = ( ! System.Object.ReferenceEquals( value, null ) ) ? (value.NativePtr) : System.IntPtr.Zero;
        CLDVector_CIDrawContextP_push_back_( NativePtr , value_ , callPlacementNew );
    }

    public void Clear() {
        CLDVector_CIDrawContextP_clear_( NativePtr );
    }

    /// <summary>
    /// The result is uint, but At, Remove and the size parameters use int, so iterating needs a
    /// cast such as (int)Size().
    /// </summary>
    public uint Size() {
        return CLDVector_CIDrawContextP_size_( NativePtr );
    }

    /// <summary>
    /// Carries no callPlacementNew flag, unlike UpdateSize and Assign; a null value is sent as
    /// IntPtr.Zero.
    /// </summary>
    public void Resize( int size, CyvaLor.IDrawContext value ) {
        System.IntPtr value_ = ( ! System.Object.ReferenceEquals( value, null ) ) ? (value.NativePtr) : System.IntPtr.Zero;
        CLDVector_CIDrawContextP_resize_( NativePtr , size , value_ );
    }
    /// <summary>
    /// Handles value the same way as Resize, and passes new_size and callPlacementNew through
    /// unchanged.
    /// </summary>
    public void UpdateSize( int new_size, CyvaLor.IDrawContext value, bool callPlacementNew ) {
        System.IntPtr value_ = ( ! System.Object.ReferenceEquals( value, null ) ) ? (value.NativePtr) : System.IntPtr.Zero;
        CLDVector_CIDrawContextP_updateSize_( NativePtr , new_size , value_ , callPlacementNew );
    }

    /// <summary>
    /// Sends only newsize; no element value takes part.
    /// </summary>
    public void PrepareCapacity( int newsize ) {
        CLDVector_CIDrawContextP_prepare_capacity_( NativePtr , newsize );
    }
    /// <summary>
    /// Converts its arguments as UpdateSize does; how new_size and value are applied is left to the
    /// native call.
    /// </summary>
    public void Assign( int new_size, CyvaLor.IDrawContext value, bool callPlacementNew ) {
        System.IntPtr value_ = ( ! System.Object.ReferenceEquals( value, null ) ) ? (value.NativePtr) : System.IntPtr.Zero;
        CLDVector_CIDrawContextP_assign_( NativePtr , new_size , value_ , callPlacementNew );
    }

    /// <summary>
    /// Hands back the native bool unchanged; no check on index is made in this wrapper.
    /// </summary>
    public bool Remove( int index ) {
        return CLDVector_CIDrawContextP_remove_( NativePtr , index );
    }

    /// <summary>
    /// Calls the native dump routine and returns nothing to C#.
    /// </summary>
    public void DumpAsInt() {
        CLDVector_CIDrawContextP_dumpAsInt_( NativePtr );
    }
}
}
