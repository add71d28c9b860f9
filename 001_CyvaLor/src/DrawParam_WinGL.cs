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
    [DllImport ("live2d_opengl_c.dll", EntryPoint = "CDrawParam_WinGL____checkError___", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    private static extern int CDrawParam_WinGL____checkError____(string str);

    // Constructor for C#-sided instantation 
    public static CyvaLor.DrawParam_WinGL __CreateInstance(System.IntPtr nativePtr) {
        return new CyvaLor.DrawParam_WinGL( nativePtr );
    }
 
    public DrawParam_WinGL( System.IntPtr nativePtr ) : base ( nativePtr ) {

    }
    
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
        using (AutoPinner indexArray_Pinner = new AutoPinner(indexArray)) 
        using (AutoPinner vertexArray_Pinner = new AutoPinner(vertexArray)) 
        using (AutoPinner uvArray_Pinner = new AutoPinner(uvArray)) 
            {
                int textureNo_ = (int)( textureNo );
                int indexCount_ = (int)( indexCount );
                int vertexCount_ = (int)( vertexCount );
                System.IntPtr indexArray_ = (System.IntPtr)indexArray_Pinner.Address;
                System.IntPtr vertexArray_ = (System.IntPtr)vertexArray_Pinner.Address;
                System.IntPtr uvArray_ = (System.IntPtr)uvArray_Pinner.Address;
                float opacity_ = (float)( opacity );
                int colorCompositionType_ = (int)( colorCompositionType );
                CDrawParam_WinGL_drawTexture_( NativePtr , textureNo_ , indexCount_ , vertexCount_ , indexArray_ , vertexArray_ , uvArray_ , opacity_ , colorCompositionType_ );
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
        int modelTextureNo_ = (int)( modelTextureNo );
        uint textureNo_ = (uint)( textureNo );
        CDrawParam_WinGL_setTexture_( NativePtr , modelTextureNo_ , textureNo_ );
    }
    // override.
    public override int GenerateModelTextureNo() {
        return CDrawParam_WinGL_generateModelTextureNo_( NativePtr );
    }
    // override.
    public override void ReleaseModelTextureNo( int no ) {
        int no_ = (int)( no );
        CDrawParam_WinGL_releaseModelTextureNo_( NativePtr , no_ );
    }

    public static  int CheckError( string str ) {
        string str_ = (string)( str );
        return CDrawParam_WinGL____checkError____( str_ );
    }
}
}
