/*
 * Presents a native pair, whose first member is an LDString and whose second is a Value, as a C#
 * object built on LDObject. The First and Second properties read a member by wrapping the pointer
 * the native getter returns. They write a member by passing the argument's NativePtr, or
 * IntPtr.Zero for null. Four constructors allocate a new native pair: empty, copied from another
 * pair, from a key alone, or from a key and value. Each uses a static helper that runs before the
 * base constructor, whereas __CreateInstance wraps an existing pointer.
 */
using System;
using System.Runtime.InteropServices;
namespace CyvaLor {
public class LDPair_LDString__ValueP : LDObject {

    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDPair_CLDString__CValueP__getFirst", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CLDPair_CLDString__CValueP__getFirst_(System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDPair_CLDString__CValueP__setFirst", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLDPair_CLDString__CValueP__setFirst_(System.IntPtr self, System.IntPtr value);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDPair_CLDString__CValueP__getSecond", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CLDPair_CLDString__CValueP__getSecond_(System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDPair_CLDString__CValueP__setSecond", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLDPair_CLDString__CValueP__setSecond_(System.IntPtr self, System.IntPtr value);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDPair_CLDString__CValueP_new1", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CLDPair_CLDString__CValueP_new1_(System.IntPtr arg0);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDPair_CLDString__CValueP_new0", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CLDPair_CLDString__CValueP_new0_();
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDPair_CLDString__CValueP_new2", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CLDPair_CLDString__CValueP_new2_(System.IntPtr key);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDPair_CLDString__CValueP_new3", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CLDPair_CLDString__CValueP_new3_(System.IntPtr key, System.IntPtr value);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CLDPair_CLDString__CValueP_delete", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLDPair_CLDString__CValueP_delete_(System.IntPtr self);

    // Constructor for C#-sided instantation 
    public static CyvaLor.LDPair_LDString__ValueP __CreateInstance(System.IntPtr nativePtr) {
        return new CyvaLor.LDPair_LDString__ValueP( nativePtr );
    }


    /// <summary>
    /// Adopts an existing native pointer without allocating; __CreateInstance routes here.
    /// </summary>
    public LDPair_LDString__ValueP( System.IntPtr nativePtr ) : base (nativePtr) {

    }
    
    public CyvaLor.LDString First {
        get {
            // Each read calls native code again and builds its wrapper from the returned pointer
            // through LDString.__CreateInstance.
            return CyvaLor.LDString.__CreateInstance( CLDPair_CLDString__CValueP__getFirst_(NativePtr) );
        }
        set {
            // A null value is sent as IntPtr.Zero; otherwise only the wrapper's NativePtr crosses
            // to native code.
            System.IntPtr value_ = ( ! System.Object.ReferenceEquals( value, null ) ) ? (value.NativePtr) : System.IntPtr.Zero;
            CLDPair_CLDString__CValueP__setFirst_( NativePtr , value_ );
        }
    }
    
    public CyvaLor.Value Second {
        get {
            // Same pattern as First, with the pointer wrapped through Value.__CreateInstance.
            return CyvaLor.Value.__CreateInstance( CLDPair_CLDString__CValueP__getSecond_(NativePtr) );
        }
        set {
            System.IntPtr value_ = ( ! System.Object.ReferenceEquals( value, null ) ) ? (value.NativePtr) : System.IntPtr.Zero;
            CLDPair_CLDString__CValueP__setSecond_( NativePtr , value_ );
        }
    }
    // Constructor. 
    private static System.IntPtr __CreateNativePtr1( CyvaLor.LDPair_LDString__ValueP arg0 ){
        System.IntPtr arg0_ = ( ! System.Object.ReferenceEquals( arg0, null ) ) ? (arg0.NativePtr) : System.IntPtr.Zero;
        return CLDPair_CLDString__CValueP_new1_( arg0_ );
    }
    public LDPair_LDString__ValueP( CyvaLor.LDPair_LDString__ValueP arg0 ) : base( __CreateNativePtr1( arg0 ) ){


    }// Constructor. 
    /// <summary>
    /// Takes no arguments and returns the pointer of a freshly allocated native pair.
    /// </summary>
    private static System.IntPtr __CreateNativePtr0(){
        return CLDPair_CLDString__CValueP_new0_();
    }
    public LDPair_LDString__ValueP() : base( __CreateNativePtr0() ){


    }// Constructor. 
    /// <summary>
    /// Converts key to its native pointer before the allocation; a null key is forwarded as
    /// IntPtr.Zero.
    /// </summary>
    private static System.IntPtr __CreateNativePtr2( CyvaLor.LDString key ){
        System.IntPtr key_ = ( ! System.Object.ReferenceEquals( key, null ) ) ? (key.NativePtr) : System.IntPtr.Zero;
        return CLDPair_CLDString__CValueP_new2_( key_ );
    }
    public LDPair_LDString__ValueP( CyvaLor.LDString key ) : base( __CreateNativePtr2( key ) ){


    }// Constructor. 
    /// <summary>
    /// Both arguments are converted independently, so either may be null and is then passed as
    /// IntPtr.Zero in its position.
    /// </summary>
    private static System.IntPtr __CreateNativePtr3( CyvaLor.LDString key, CyvaLor.Value value ){
        System.IntPtr key_ = ( ! System.Object.ReferenceEquals( key, null ) ) ? (key.NativePtr) : System.IntPtr.Zero;
        System.IntPtr value_ = ( ! System.Object.ReferenceEquals( value, null ) ) ? (value.NativePtr) : System.IntPtr.Zero;
        return CLDPair_CLDString__CValueP_new3_( key_ , value_  );
    }
    /// <summary>
    /// Example: new LDPair_LDString__ValueP(k, null) reaches the native side as (k.NativePtr,
    /// IntPtr.Zero).
    /// </summary>
    public LDPair_LDString__ValueP( CyvaLor.LDString key, CyvaLor.Value value ) : base( __CreateNativePtr3( key, value ) ){


    }
}
}
