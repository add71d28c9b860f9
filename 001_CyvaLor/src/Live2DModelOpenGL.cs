/*
 * Wraps one native OpenGL model. The static LoadModel overloads read model data from an LDString
 * path or a byte buffer and wrap the native result. After loading, textures are bound by slot
 * number and can be tinted, the view matrix is set, and Update and Draw are called. The native
 * handle lives in the ALive2DModel base and is the first argument of every instance call.
 * GenerateModelTextureNo and ReleaseModelTextureNo allocate and release texture slots.
 */
using System;
using System.Runtime.InteropServices;
namespace CyvaLor
{
    public class Live2DModelOpenGL : ALive2DModel
    {
        public static Live2DModelOpenGL __CreateInstance(IntPtr nativePtr)
        {
            return new Live2DModelOpenGL(nativePtr);
        }

        /// <summary>
        /// Wraps an existing handle, such as the one returned by a native load, and passes it to
        /// the base without any checks.
        /// </summary>
        public Live2DModelOpenGL(IntPtr nativePtr) : base(nativePtr)
        {
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CLive2DModelOpenGL_getDrawParam", CallingConvention=CallingConvention.Cdecl)]
        private static  extern IntPtr  CLive2DModelOpenGL_getDrawParam_(IntPtr  self);
        /// <summary>
        /// Each read fetches the draw parameters from the native model and wraps the pointer in a
        /// new DrawParam, so repeated reads return different managed objects.
        /// </summary>
        public override DrawParam DrawParam
        {
            get
            {
                var __ret = CLive2DModelOpenGL_getDrawParam_(NativePtr);
                return CyvaLor.DrawParam.__CreateInstance(__ret);
            }
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CLive2DModelOpenGL_setMatrix", CallingConvention=CallingConvention.Cdecl)]
        private static  extern void CLive2DModelOpenGL_setMatrix_(IntPtr  self, IntPtr  value);
        /// <summary>
        /// Write-only. The float pointer is cast to an address and handed over, and the managed
        /// side copies nothing.
        /// </summary>
        public unsafe float *  Matrix_danger {
            set
            {
                var __value__ = (IntPtr) value;
                CLive2DModelOpenGL_setMatrix_(NativePtr, __value__);
            }
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CLive2DModelOpenGL_new", CallingConvention=CallingConvention.Cdecl)]
        private static  extern IntPtr  CLive2DModelOpenGL_new_();
        private static System.IntPtr __CreateNativePtr()
        {
            var ret = CLive2DModelOpenGL_new_();
            return ret;
        }

        /// <summary>
        /// Builds the native object with its parameterless native constructor and passes the
        /// pointer to the base.
        /// </summary>
        public Live2DModelOpenGL():this(__CreateNativePtr())
        {
        }

 
        [DllImport("live2d_opengl_c.dll", EntryPoint="CLive2DModelOpenGL_delete", CallingConvention=CallingConvention.Cdecl)]
        private static  extern void CLive2DModelOpenGL_delete_(IntPtr  self);

        [DllImport("live2d_opengl_c.dll", EntryPoint="CLive2DModelOpenGL_update", CallingConvention=CallingConvention.Cdecl)]
        private static  extern void CLive2DModelOpenGL_update_(IntPtr  self);
        public override void Update()
        {
            CLive2DModelOpenGL_update_(NativePtr);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CLive2DModelOpenGL_draw", CallingConvention=CallingConvention.Cdecl)]
        private static  extern void CLive2DModelOpenGL_draw_(IntPtr  self);
        public override void Draw()
        {
            CLive2DModelOpenGL_draw_(NativePtr);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CLive2DModelOpenGL_setTexture", CallingConvention=CallingConvention.Cdecl)]
        private static  extern void CLive2DModelOpenGL_setTexture_(IntPtr  self, int textureNo, uint openGLTextureNo);
        /// <summary>
        /// Both numbers are forwarded unchanged. The OpenGL texture number is unsigned, like an
        /// OpenGL texture name.
        /// </summary>
        public void SetTexture(int  textureNo, uint  openGLTextureNo)
        {
            CLive2DModelOpenGL_setTexture_(NativePtr, textureNo, openGLTextureNo);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CLive2DModelOpenGL_loadModel0", CallingConvention=CallingConvention.Cdecl)]
        private static  extern IntPtr  CLive2DModelOpenGL_loadModel0_(IntPtr  filepath);
        /// <summary>
        /// A null filepath becomes IntPtr.Zero, and the handle the native loader returns is wrapped
        /// without inspection.
        /// </summary>
        public static Live2DModelOpenGL  LoadModel(LDString  filepath)
        {
            var __ret = CLive2DModelOpenGL_loadModel0_(filepath != null ? filepath.NativePtr : System.IntPtr.Zero);
            return CyvaLor.Live2DModelOpenGL.__CreateInstance(__ret);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CLive2DModelOpenGL_loadModel1", CallingConvention=CallingConvention.Cdecl)]
        private static  extern IntPtr  CLive2DModelOpenGL_loadModel1_(IntPtr buf, int bufSize);
        /// <summary>
        /// The buffer address is used and the wrapper is created before the AutoPinner is disposed
        /// at the end of the block. bufSize is sent as given, apart from buf.Length.
        /// </summary>
        public static Live2DModelOpenGL  LoadModel(byte[]  buf, int  bufSize)
        {
            using (var __buf__ = new AutoPinner(buf))
            {
                var __1__ = __buf__.Address;
                var __ret = CLive2DModelOpenGL_loadModel1_(__1__, bufSize);
                return CyvaLor.Live2DModelOpenGL.__CreateInstance(__ret);
            }
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CLive2DModelOpenGL_generateModelTextureNo", CallingConvention=CallingConvention.Cdecl)]
        private static  extern int CLive2DModelOpenGL_generateModelTextureNo_(IntPtr  self);
        public override int GenerateModelTextureNo()
        {
            var __ret = CLive2DModelOpenGL_generateModelTextureNo_(NativePtr);
            return __ret;
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CLive2DModelOpenGL_releaseModelTextureNo", CallingConvention=CallingConvention.Cdecl)]
        private static  extern void CLive2DModelOpenGL_releaseModelTextureNo_(IntPtr  self, int no);
        public override void ReleaseModelTextureNo(int  no)
        {
            CLive2DModelOpenGL_releaseModelTextureNo_(NativePtr, no);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CLive2DModelOpenGL_setTextureColor", CallingConvention=CallingConvention.Cdecl)]
        private static  extern void CLive2DModelOpenGL_setTextureColor_(IntPtr  self, int textureNo, float r, float g, float b, float scale);
        /// <summary>
        /// All five floats go to the native side unchanged for the given slot, and this wrapper
        /// applies no range check or clamping to r, g, b or scale.
        /// </summary>
        public void SetTextureColor(int  textureNo, float  r, float  g, float  b, float  scale)
        {
            CLive2DModelOpenGL_setTextureColor_(NativePtr, textureNo, r, g, b, scale);
        }
    }

}
