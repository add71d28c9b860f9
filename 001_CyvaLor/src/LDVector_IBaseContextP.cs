/*
 * Exposes a native vector of IBaseContext pointers to C# by forwarding each call through Cdecl
 * P/Invoke with the object's NativePtr. Wrapper arguments are reduced to their NativePtr, or to
 * IntPtr.Zero when null, and each element pointer coming back is wrapped with
 * IBaseContext.__CreateInstance. Three constructors allocate a new native vector: with no
 * arguments, with a MemoryParam, or with a MemoryParam plus capacity, size and zeroClear. Each
 * goes through a static helper that runs before the LDObject base constructor, while
 * __CreateInstance and the IntPtr constructor only wrap an existing pointer. The class declares no
 * fields, so all contents live on the native side.
 */
using System;
using System.Runtime.InteropServices;
namespace CyvaLor {
public class LDVector_IBaseContextP : LDObject {

    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContextP_getPtr", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CLDVector_CIBaseContextP_getPtr_(System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContextP_new0", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CLDVector_CIBaseContextP_new0_();
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContextP_new1", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CLDVector_CIBaseContextP_new1_(System.IntPtr memParam);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContextP_new2", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CLDVector_CIBaseContextP_new2_(System.IntPtr memParam, int initialCapacity, int initialSize, bool zeroClear);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContextP_delete", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLDVector_CIBaseContextP_delete_(System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContextP_at", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CLDVector_CIBaseContextP_at_(System.IntPtr self, int index);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContextP_push_back", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLDVector_CIBaseContextP_push_back_(System.IntPtr self, System.IntPtr value, bool callPlacementNew);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContextP_clear", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLDVector_CIBaseContextP_clear_(System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContextP_size", CallingConvention = CallingConvention.Cdecl)]
    private static extern uint CLDVector_CIBaseContextP_size_(System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContextP_resize", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLDVector_CIBaseContextP_resize_(System.IntPtr self, int size, System.IntPtr value);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContextP_updateSize", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLDVector_CIBaseContextP_updateSize_(System.IntPtr self, int new_size, System.IntPtr value, bool callPlacementNew);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContextP_prepare_capacity", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLDVector_CIBaseContextP_prepare_capacity_(System.IntPtr self, int newsize);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContextP_assign", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLDVector_CIBaseContextP_assign_(System.IntPtr self, int new_size, System.IntPtr value, bool callPlacementNew);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContextP_remove", CallingConvention = CallingConvention.Cdecl)]
    private static extern bool CLDVector_CIBaseContextP_remove_(System.IntPtr self, int index);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContextP_dumpAsInt", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLDVector_CIBaseContextP_dumpAsInt_(System.IntPtr self);

    // Constructor for C#-sided instantation 
    public static CyvaLor.LDVector_IBaseContextP __CreateInstance(System.IntPtr nativePtr) {
        return new CyvaLor.LDVector_IBaseContextP( nativePtr );
    }


    /// <summary>
    /// Adopts nativePtr without allocating; __CreateInstance routes here.
    /// </summary>
    public LDVector_IBaseContextP( System.IntPtr nativePtr ) : base (nativePtr) {

    }

    /// <summary>
    /// Read-only; each read asks the native side for its pointer and wraps the result, which is not
    /// cached in C#.
    /// </summary>
    public CyvaLor.IBaseContext Ptr {
       	get {
    		return CyvaLor.IBaseContext.__CreateInstance( CLDVector_CIBaseContextP_getPtr_(NativePtr) );
    	}    
    }// Constructor. 
    /// <summary>
    /// Static because it is called from the constructor initializer, before this instance exists.
    /// </summary>
    private static System.IntPtr __CreateNativePtr0(){
        return CLDVector_CIBaseContextP_new0_();
    }
    public LDVector_IBaseContextP() : base( __CreateNativePtr0() ){


    }// Constructor. 
    /// <summary>
    /// A null memParam is forwarded as IntPtr.Zero rather than rejected here.
    /// </summary>
    private static System.IntPtr __CreateNativePtr1( CyvaLor.MemoryParam memParam ){
        System.IntPtr memParam_ = ( ! System.Object.ReferenceEquals( memParam, null ) ) ? (memParam.NativePtr) : System.IntPtr.Zero;
        return CLDVector_CIBaseContextP_new1_( memParam_ );
    }
    public LDVector_IBaseContextP( CyvaLor.MemoryParam memParam ) : base( __CreateNativePtr1( memParam ) ){


    }// Constructor. 
    /// <summary>
    /// initialCapacity, initialSize and zeroClear pass through unchanged and only memParam is
    /// converted, so (null, 8, 0, false) reaches native code as (IntPtr.Zero, 8, 0, false).
    /// </summary>
    private static System.IntPtr __CreateNativePtr2( CyvaLor.MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear ){
        System.IntPtr memParam_ = ( ! System.Object.ReferenceEquals( memParam, null ) ) ? (memParam.NativePtr) : System.IntPtr.Zero;
        return CLDVector_CIBaseContextP_new2_( memParam_ , initialCapacity , initialSize , zeroClear  );
    }
    /// <summary>
    /// The four arguments flow straight into __CreateNativePtr2, and the resulting pointer goes
    /// into the base constructor.
    /// </summary>
    public LDVector_IBaseContextP( CyvaLor.MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear ) : base( __CreateNativePtr2( memParam, initialCapacity, initialSize, zeroClear ) ){


    }

    /// <summary>
    /// No range test happens on this side; the native call receives index as given, and the
    /// returned pointer is wrapped anew on each call.
    /// </summary>
    public CyvaLor.IBaseContext At( int index ) {
        return CyvaLor.IBaseContext.__CreateInstance( CLDVector_CIBaseContextP_at_( NativePtr , index ) );
    }
    /// <summary>
    /// Only the element's NativePtr is passed, so a null value is sent as IntPtr.Zero;
    /// callPlacementNew is forwarded unchanged.
    /// </summary>
    public void PushBack( CyvaLor.IBaseContext value, bool callPlacementNew ) {
        System.IntPtr value_ = ( ! System.Object.ReferenceEquals( value, null ) ) ? (value.NativePtr) : System.IntPtr.Zero;
        CLDVector_CIBaseContextP_push_back_( NativePtr , value_ , callPlacementNew );
    }

    public void Clear() {
        CLDVector_CIBaseContextP_clear_( NativePtr );
    }

    /// <summary>
    /// Returns uint while At, Remove and the size arguments take int, so a loop over the elements
    /// needs a cast such as (int)Size().
    /// </summary>
    public uint Size() {
        return CLDVector_CIBaseContextP_size_( NativePtr );
    }

    /// <summary>
    /// Unlike UpdateSize and Assign, this call carries no callPlacementNew flag; value becomes
    /// IntPtr.Zero when null.
    /// </summary>
    public void Resize( int size, CyvaLor.IBaseContext value ) {
        System.IntPtr value_ = ( ! System.Object.ReferenceEquals( value, null ) ) ? (value.NativePtr) : System.IntPtr.Zero;
        CLDVector_CIBaseContextP_resize_( NativePtr , size , value_ );
    }
    /// <summary>
    /// Converts value the same way as Resize and forwards new_size and callPlacementNew as given.
    /// </summary>
    public void UpdateSize( int new_size, CyvaLor.IBaseContext value, bool callPlacementNew ) {
        System.IntPtr value_ = ( ! System.Object.ReferenceEquals( value, null ) ) ? (value.NativePtr) : System.IntPtr.Zero;
        CLDVector_CIBaseContextP_updateSize_( NativePtr , new_size , value_ , callPlacementNew );
    }

    /// <summary>
    /// Forwards newsize alone; no element value is involved.
    /// </summary>
    public void PrepareCapacity( int newsize ) {
        CLDVector_CIBaseContextP_prepare_capacity_( NativePtr , newsize );
    }
    /// <summary>
    /// Uses the same argument conversion as UpdateSize; the native call decides how new_size and
    /// value are applied.
    /// </summary>
    public void Assign( int new_size, CyvaLor.IBaseContext value, bool callPlacementNew ) {
        System.IntPtr value_ = ( ! System.Object.ReferenceEquals( value, null ) ) ? (value.NativePtr) : System.IntPtr.Zero;
        CLDVector_CIBaseContextP_assign_( NativePtr , new_size , value_ , callPlacementNew );
    }

    /// <summary>
    /// Returns the native call's bool as is; this wrapper adds no check on index.
    /// </summary>
    public bool Remove( int index ) {
        return CLDVector_CIBaseContextP_remove_( NativePtr , index );
    }

    /// <summary>
    /// Forwards to the native dump routine; nothing is returned to C#.
    /// </summary>
    public void DumpAsInt() {
        CLDVector_CIBaseContextP_dumpAsInt_( NativePtr );
    }
}
}
