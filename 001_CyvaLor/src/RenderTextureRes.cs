/*
 * Wraps a native record that holds a texture handle as a uint and a frame number as an int,
 * reading and writing both fields through exported functions in live2d_opengl_c.dll. These values
 * cross the boundary as plain numbers, so pointer conversion and null handling appear only in the
 * constructor that takes another RenderTextureRes.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    public class RenderTextureRes : LDObject
    {
        #region Dll Import
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CRenderTextureRes__getTex", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint CRenderTextureRes__getTex_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CRenderTextureRes__setTex", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CRenderTextureRes__setTex_(IntPtr self, uint value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CRenderTextureRes__getFrameNo", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CRenderTextureRes__getFrameNo_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CRenderTextureRes__setFrameNo", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CRenderTextureRes__setFrameNo_(IntPtr self, int value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CRenderTextureRes_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CRenderTextureRes_new1_(int frameNo, uint tex);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CRenderTextureRes_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CRenderTextureRes_delete_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CRenderTextureRes_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CRenderTextureRes_new0_(IntPtr arg0);
        #endregion
        #region Create Instance Method
        public static RenderTextureRes __CreateInstance(IntPtr nativePtr)
        {
            return new RenderTextureRes(nativePtr);
        }
        #endregion

        public RenderTextureRes(IntPtr nativePtr)
            : base(nativePtr)
        {
        }

        /// <summary>
        /// Tex is an unsigned 32-bit value passed through unchanged; this class only stores and
        /// returns the number and does no texture work itself.
        /// </summary>
        public uint Tex
        {
            get
            {
                var ret = CRenderTextureRes__getTex_(NativePtr);
                return ret;
            }
            set
            {
                CRenderTextureRes__setTex_(NativePtr, value);
            }
        }
        /// <summary>
        /// Each get calls native code, so the value reflects the native field at that moment rather
        /// than a managed copy.
        /// </summary>
        public int FrameNo
        {
            get
            {
                var ret = CRenderTextureRes__getFrameNo_(NativePtr);
                return ret;
            }
            set
            {
                CRenderTextureRes__setFrameNo_(NativePtr, value);
            }
        }

        /// <summary>
        /// Arguments go to native new1 as frameNo first and tex second, the reverse of the property
        /// order above.
        /// </summary>
        private static IntPtr __CreateNativePtr1(int frameNo, uint tex)
        {
            var ret = CRenderTextureRes_new1_(frameNo, tex);
            return ret;
        }
        public RenderTextureRes(int frameNo, uint tex) :
            base(__CreateNativePtr1(frameNo, tex))
        {
        }

        /// <summary>
        /// A null arg0 is sent to new0 as IntPtr.Zero.
        /// </summary>
        private static IntPtr __CreateNativePtr0(RenderTextureRes arg0)
        {
            var ret = CRenderTextureRes_new0_(arg0 != null ? arg0.NativePtr : IntPtr.Zero);
            return ret;
        }
        public RenderTextureRes(RenderTextureRes arg0) :
            base(__CreateNativePtr0(arg0))
        {
        }
    }
}
