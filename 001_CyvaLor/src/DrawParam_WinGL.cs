/*
 * Drives a native drawing-parameter object through Cdecl P/Invoke calls, with one private extern
 * per native entry point. Each instance keeps its native pointer in the DrawParam base. The
 * parameterless constructor allocates a fresh native object, while __CreateInstance and the IntPtr
 * constructor only wrap a pointer that already exists. Instance methods forward NativePtr plus
 * their arguments, and DrawTexture also turns its managed arrays into addresses for the call.
 * InitGLFunc, InitGLFuncSuccess and CheckError pass no instance pointer, so they act on native
 * state that is not tied to any one object.
 */
using System;
using System.Runtime.InteropServices;
namespace CyvaLor {
public class DrawParam_WinGL : CyvaLor.DrawParam {

    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CDrawParam_WinGL__getInitGLFuncSuccess", CallingConvention = CallingConvention.Cdecl)]
    private static extern bool CDrawParam_WinGL__getInitGLFuncSuccess_();
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CDrawParam_WinGL__setInitGLFuncSuccess", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CDrawParam_WinGL__setInitGLFuncSuccess_(bool value);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CDrawParam_WinGL_new", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CDrawParam_WinGL_new_();
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CDrawParam_WinGL_delete", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CDrawParam_WinGL_delete_(System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CDrawParam_WinGL_drawTexture", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CDrawParam_WinGL_drawTexture_(System.IntPtr self, int textureNo, int indexCount, int vertexCount, System.IntPtr indexArray, System.IntPtr vertexArray, System.IntPtr uvArray, float opacity, int colorCompositionType);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CDrawParam_WinGL_initGLFunc", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CDrawParam_WinGL_initGLFunc_();
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CDrawParam_WinGL_setupDraw", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CDrawParam_WinGL_setupDraw_(System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CDrawParam_WinGL_setTexture", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CDrawParam_WinGL_setTexture_(System.IntPtr self, int modelTextureNo, uint textureNo);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CDrawParam_WinGL_generateModelTextureNo", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CDrawParam_WinGL_generateModelTextureNo_(System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CDrawParam_WinGL_releaseModelTextureNo", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CDrawParam_WinGL_releaseModelTextureNo_(System.IntPtr self, int no);
    /// <summary>
    /// CharSet.Ansi makes the marshaller pass str to the native side as a narrow, null-terminated
    /// ANSI string.
    /// </summary>
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CDrawParam_WinGL____checkError___", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    private static extern int CDrawParam_WinGL____checkError____(string str);

    // Constructor for C#-sided instantation 
    public static CyvaLor.DrawParam_WinGL __CreateInstance(System.IntPtr nativePtr) {
        return new CyvaLor.DrawParam_WinGL( nativePtr );
    }
 
    /// <summary>
    /// Wraps nativePtr as given and creates no native object here, so the pointer must already be
    /// valid for the calls below.
    /// </summary>
    public DrawParam_WinGL( System.IntPtr nativePtr ) : base ( nativePtr ) {

    }
    
    /// <summary>
    /// The static getter and setter read and write a value on the native side through a pair of
    /// extern calls, and need no instance.
    /// </summary>
    public static bool InitGLFuncSuccess {
        get {
            return CDrawParam_WinGL__getInitGLFuncSuccess_();
        }
        set {
           bool value_ = (bool)( value );
           CDrawParam_WinGL__setInitGLFuncSuccess_( value_ );
        }
    }
    // Constructor. 
    private static System.IntPtr __CreateNativePtr() {
        return CDrawParam_WinGL_new_();
    }
    public DrawParam_WinGL() : base( __CreateNativePtr() ){

    
    }// override.
    public override void DrawTexture( int textureNo, int indexCount, int vertexCount, ushort[] indexArray, float[] vertexArray, float[] uvArray, float opacity, int colorCompositionType ) {
        // The three pinners are disposed in reverse order when this block ends, so the addresses
        // taken from them are used only inside it, for the single native call.
        using (AutoPinner indexArray_Pinner = new AutoPinner(indexArray)) 
        using (AutoPinner vertexArray_Pinner = new AutoPinner(vertexArray)) 
        using (AutoPinner uvArray_Pinner = new AutoPinner(uvArray)) 
            {
                System.IntPtr indexArray_ = indexArray_Pinner.Address;
                System.IntPtr vertexArray_ = vertexArray_Pinner.Address;
                System.IntPtr uvArray_ = uvArray_Pinner.Address;
                // Only addresses reach native code, not lengths, so indexCount and vertexCount
                // must match what indexArray, vertexArray and uvArray actually hold.
                CDrawParam_WinGL_drawTexture_( NativePtr , textureNo , indexCount , vertexCount , indexArray_ , vertexArray_ , uvArray_ , opacity , colorCompositionType );
            }
    
    }

    public static  void InitGLFunc() {
        CDrawParam_WinGL_initGLFunc_();
    }
    // override.
    public override void SetupDraw() {
        CDrawParam_WinGL_setupDraw_( NativePtr );
    }

    public void SetTexture( int modelTextureNo, uint textureNo ) {
        CDrawParam_WinGL_setTexture_( NativePtr , modelTextureNo , textureNo );
    }
    // override.
    public override int GenerateModelTextureNo() {
        return CDrawParam_WinGL_generateModelTextureNo_( NativePtr );
    }
    // override.
    public override void ReleaseModelTextureNo( int no ) {
        CDrawParam_WinGL_releaseModelTextureNo_( NativePtr , no );
    }

    /// <summary>
    /// Returns the native int result unchanged; what its values mean is defined on the native side.
    /// </summary>
    public static  int CheckError( string str ) {
        return CDrawParam_WinGL____checkError____( str );
    }
}
}
