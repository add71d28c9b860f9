/*
 * Wraps a native OpenGL ES 2 drawing-parameter object so managed code can issue textured draws
 * through it. Each instance method passes the stored native pointer as the first argument to an
 * exported function. The static members act on native state that belongs to no instance. Texture
 * slots follow a cycle: generate a number, bind it with SetTexture, then release it. DrawTexture
 * pins its managed arrays only while the native call runs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    using csmVector = List<Object>;
    using csmMap = Dictionary<Object, Object>;

	public class DrawParam_OpenGLES2 : DrawParam
	{
		/// <summary>
		/// These entry points take no instance pointer, so the flag they read and write is one
		/// value shared by every instance in the process.
		/// </summary>
		[DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_OpenGLES2__getInitGLFuncSuccess", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool CDrawParam_OpenGLES2__getInitGLFuncSuccess_();

		[DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_OpenGLES2__setInitGLFuncSuccess", CallingConvention = CallingConvention.Cdecl)]
		private static extern void CDrawParam_OpenGLES2__setInitGLFuncSuccess_(bool value);

		[DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_OpenGLES2_new", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr CDrawParam_OpenGLES2_new_();

		[DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_OpenGLES2_delete", CallingConvention = CallingConvention.Cdecl)]
		private static extern void CDrawParam_OpenGLES2_delete_(IntPtr self);

		/// <summary>
		/// The three array arguments arrive as raw addresses, so the managed arrays must stay fixed
		/// in memory until this call returns.
		/// </summary>
		[DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_OpenGLES2_drawTexture", CallingConvention = CallingConvention.Cdecl)]
		private static extern void CDrawParam_OpenGLES2_drawTexture_(IntPtr self, int textureNo, int indexCount, int vertexCount, IntPtr indexArray, IntPtr vertexArray, IntPtr uvArray, float opacity, int colorCompositionType);

		[DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_OpenGLES2_setTexture", CallingConvention = CallingConvention.Cdecl)]
		private static extern void CDrawParam_OpenGLES2_setTexture_(IntPtr self, int modelTextureNo, uint textureNo);

		[DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_OpenGLES2_generateModelTextureNo", CallingConvention = CallingConvention.Cdecl)]
		private static extern int CDrawParam_OpenGLES2_generateModelTextureNo_(IntPtr self);

		[DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_OpenGLES2_releaseModelTextureNo", CallingConvention = CallingConvention.Cdecl)]
		private static extern void CDrawParam_OpenGLES2_releaseModelTextureNo_(IntPtr self, int no);

		[DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_OpenGLES2_setupDraw", CallingConvention = CallingConvention.Cdecl)]
		private static extern void CDrawParam_OpenGLES2_setupDraw_(IntPtr self);

		[DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_OpenGLES2_initGLFunc", CallingConvention = CallingConvention.Cdecl)]
		private static extern void CDrawParam_OpenGLES2_initGLFunc_();
		/// <summary>
		/// Wraps an existing pointer without allocating a new native object.
		/// </summary>
		public static DrawParam_OpenGLES2 __CreateInstance(IntPtr nativePtr)
		{
			return new DrawParam_OpenGLES2(nativePtr);
		}

		public DrawParam_OpenGLES2(IntPtr nativePtr) : base(nativePtr)
		{
		}

		public static bool InitGLFuncSuccess
		{
			get
			{
				return CDrawParam_OpenGLES2__getInitGLFuncSuccess_();
			}

			set
			{
				CDrawParam_OpenGLES2__setInitGLFuncSuccess_(value);
			}
		}

		private static IntPtr __CreateNativePtr()
		{
			return CDrawParam_OpenGLES2_new_();
		}

		/// <summary>
		/// Allocates the native object first, then hands its pointer to the base constructor
		/// through the pointer-taking overload.
		/// </summary>
		public DrawParam_OpenGLES2() : this(__CreateNativePtr())
		{
		}

		public override void DrawTexture(int textureNo, int indexCount, int vertexCount, ushort[] indexArray, float[] vertexArray, float[] uvArray, float opacity, int colorCompositionType)
		{
			// Each array goes into a disposable pinner, and its Address is what gets passed on.
			// The using blocks end after the native call returns, so native code must not keep
			// these addresses afterwards. Disposal runs in reverse order, uv first.
			using (var __pinner_indexArray = new AutoPinner(indexArray))
			using (var __pinner_vertexArray = new AutoPinner(vertexArray))
			using (var __pinner_uvArray = new AutoPinner(uvArray))
			{
				CDrawParam_OpenGLES2_drawTexture_(this.NativePtr, textureNo, indexCount, vertexCount, __pinner_indexArray.Address, __pinner_vertexArray.Address, __pinner_uvArray.Address, opacity, colorCompositionType);
			}
		}

		/// <summary>
		/// Links a model texture number, such as one from GenerateModelTextureNo, to a native
		/// texture id given as an unsigned value.
		/// </summary>
		public void SetTexture(int modelTextureNo, uint textureNo)
		{
			CDrawParam_OpenGLES2_setTexture_(this.NativePtr, modelTextureNo, textureNo);
		}

		public override int GenerateModelTextureNo()
		{
			var __result0 = CDrawParam_OpenGLES2_generateModelTextureNo_(this.NativePtr);
			return __result0;
		}

		/// <summary>
		/// Gives back a number from GenerateModelTextureNo so the native side can hand it out
		/// again.
		/// </summary>
		public override void ReleaseModelTextureNo(int no)
		{
			CDrawParam_OpenGLES2_releaseModelTextureNo_(this.NativePtr, no);
		}

		public override void SetupDraw()
		{
			CDrawParam_OpenGLES2_setupDraw_(this.NativePtr);
		}

		public static void InitGLFunc()
		{
			CDrawParam_OpenGLES2_initGLFunc_();
		}
	}
}
