/*
 * Drives one native model object. It is loaded from an LDString file path or a byte buffer, then
 * given textures and a view matrix, and then Update and Draw are called on it. The native handle
 * is kept by the ALive2DModel base and passed first on every instance call. The two LoadModel
 * overloads are static and return a new wrapper around whatever handle the native loader gives
 * back. GenerateModelTextureNo hands out texture slot numbers from the model, and
 * ReleaseModelTextureNo returns them.
 */
using System;
using System.Runtime.InteropServices;
namespace CyvaLor
{
    public class Live2DModelWinGL : ALive2DModel
    {
        public static Live2DModelWinGL __CreateInstance(IntPtr nativePtr)
        {
            return new Live2DModelWinGL(nativePtr);
        }

        public Live2DModelWinGL(IntPtr nativePtr) : base(nativePtr)
        {
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CLive2DModelWinGL_getDrawParam", CallingConvention=CallingConvention.Cdecl)]
        private static  extern IntPtr  CLive2DModelWinGL_getDrawParam_(IntPtr  self);
        /// <summary>
        /// Each read asks the native model for its draw parameters and wraps the returned pointer
        /// in a new DrawParam, so two reads give two distinct managed objects.
        /// </summary>
        public override DrawParam DrawParam
        {
            get
            {
                var __ret = CLive2DModelWinGL_getDrawParam_(NativePtr);
                return CyvaLor.DrawParam.__CreateInstance(__ret);
            }
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CLive2DModelWinGL_setMatrix", CallingConvention=CallingConvention.Cdecl)]
        private static  extern void CLive2DModelWinGL_setMatrix_(IntPtr  self, IntPtr  value);
        /// <summary>
        /// Write-only. The caller's float pointer is passed on as an address, and no values are
        /// copied on the managed side.
        /// </summary>
        public unsafe float *  Matrix_danger {
            set
            {
                var __value__ = (IntPtr) value;
                CLive2DModelWinGL_setMatrix_(NativePtr, __value__);
            }
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CLive2DModelWinGL_new", CallingConvention=CallingConvention.Cdecl)]
        private static  extern IntPtr  CLive2DModelWinGL_new_();
        private static System.IntPtr __CreateNativePtr()
        {
            var ret = CLive2DModelWinGL_new_();
            return ret;
        }

        /// <summary>
        /// Creates the native object through its parameterless native constructor and hands the
        /// pointer to the base constructor.
        /// </summary>
        public Live2DModelWinGL():this(__CreateNativePtr())
        {
        }

 
        [DllImport("live2d_opengl_c.dll", EntryPoint="CLive2DModelWinGL_delete", CallingConvention=CallingConvention.Cdecl)]
        private static  extern void CLive2DModelWinGL_delete_(IntPtr  self);

        [DllImport("live2d_opengl_c.dll", EntryPoint="CLive2DModelWinGL_update", CallingConvention=CallingConvention.Cdecl)]
        private static  extern void CLive2DModelWinGL_update_(IntPtr  self);
        public override void Update()
        {
            CLive2DModelWinGL_update_(NativePtr);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CLive2DModelWinGL_draw", CallingConvention=CallingConvention.Cdecl)]
        private static  extern void CLive2DModelWinGL_draw_(IntPtr  self);
        public override void Draw()
        {
            CLive2DModelWinGL_draw_(NativePtr);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CLive2DModelWinGL_setTexture", CallingConvention=CallingConvention.Cdecl)]
        private static  extern void CLive2DModelWinGL_setTexture_(IntPtr  self, int textureNo, uint openGLTextureNo);
        /// <summary>
        /// textureNo and openGLTextureNo are forwarded unchanged. openGLTextureNo is unsigned,
        /// matching OpenGL's texture name type.
        /// </summary>
        public void SetTexture(int  textureNo, uint  openGLTextureNo)
        {
            CLive2DModelWinGL_setTexture_(NativePtr, textureNo, openGLTextureNo);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CLive2DModelWinGL_loadModel0", CallingConvention=CallingConvention.Cdecl)]
        private static  extern IntPtr  CLive2DModelWinGL_loadModel0_(IntPtr  filepath);
        /// <summary>
        /// A null filepath is sent as IntPtr.Zero, and the returned handle is wrapped with
        /// __CreateInstance without being inspected.
        /// </summary>
        public static Live2DModelWinGL  LoadModel(LDString  filepath)
        {
            var __ret = CLive2DModelWinGL_loadModel0_(filepath != null ? filepath.NativePtr : System.IntPtr.Zero);
            return CyvaLor.Live2DModelWinGL.__CreateInstance(__ret);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CLive2DModelWinGL_loadModel1", CallingConvention=CallingConvention.Cdecl)]
        private static  extern IntPtr  CLive2DModelWinGL_loadModel1_(IntPtr buf, int bufSize);
        /// <summary>
        /// The buffer's address is only used inside the using block, and the wrapper is created
        /// before the AutoPinner is disposed. bufSize is passed as given and is independent of
        /// buf.Length.
        /// </summary>
        public static Live2DModelWinGL  LoadModel(byte[]  buf, int  bufSize)
        {
            using (var __buf__ = new AutoPinner(buf))
            {
                var __1__ = __buf__.Address;
                var __ret = CLive2DModelWinGL_loadModel1_(__1__, bufSize);
                return CyvaLor.Live2DModelWinGL.__CreateInstance(__ret);
            }
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CLive2DModelWinGL_generateModelTextureNo", CallingConvention=CallingConvention.Cdecl)]
        private static  extern int CLive2DModelWinGL_generateModelTextureNo_(IntPtr  self);
        public override int GenerateModelTextureNo()
        {
            var __ret = CLive2DModelWinGL_generateModelTextureNo_(NativePtr);
            return __ret;
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CLive2DModelWinGL_releaseModelTextureNo", CallingConvention=CallingConvention.Cdecl)]
        private static  extern void CLive2DModelWinGL_releaseModelTextureNo_(IntPtr  self, int no);
        public override void ReleaseModelTextureNo(int  no)
        {
            CLive2DModelWinGL_releaseModelTextureNo_(NativePtr, no);
        }
    }

}
