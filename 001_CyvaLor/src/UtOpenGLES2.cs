/*
 * Wraps a native OpenGL ES 2 helper object and exposes its shader utilities. An instance owns its
 * native pointer from construction until Dispose or the finalizer deletes it, after which
 * NativePtr is zero. The framebuffer texture values and the compile, link, validate and load calls
 * are static. They act on native state without any instance, so they work before or without
 * constructing one.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    using csmVector = List<Object>;
    using csmMap = Dictionary<Object, Object>;

	public class UtOpenGLES2 : IDisposable
	{
		/// <summary>
		/// This field is public and mutable. Whatever pointer it holds when disposal runs is the
		/// one deleted, and storing zero here skips deletion.
		/// </summary>
		public IntPtr NativePtr;
		[DllImport("live2d_opengl_c.dll", EntryPoint = "CUtOpenGLES2__getFboTextureNo", CallingConvention = CallingConvention.Cdecl)]
		private static extern uint CUtOpenGLES2__getFboTextureNo_();

		[DllImport("live2d_opengl_c.dll", EntryPoint = "CUtOpenGLES2__setFboTextureNo", CallingConvention = CallingConvention.Cdecl)]
		private static extern void CUtOpenGLES2__setFboTextureNo_(uint value);

		[DllImport("live2d_opengl_c.dll", EntryPoint = "CUtOpenGLES2_getFramebufferTexture", CallingConvention = CallingConvention.Cdecl)]
		private static extern uint CUtOpenGLES2_getFramebufferTexture_();

		[DllImport("live2d_opengl_c.dll", EntryPoint = "CUtOpenGLES2_setFramebufferTexture", CallingConvention = CallingConvention.Cdecl)]
		private static extern void CUtOpenGLES2_setFramebufferTexture_(uint value);

		[DllImport("live2d_opengl_c.dll", EntryPoint = "CUtOpenGLES2_delete", CallingConvention = CallingConvention.Cdecl)]
		private static extern void CUtOpenGLES2_delete_(IntPtr self);

		[DllImport("live2d_opengl_c.dll", EntryPoint = "CUtOpenGLES2_new1", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr CUtOpenGLES2_new1_(IntPtr arg0);

		[DllImport("live2d_opengl_c.dll", EntryPoint = "CUtOpenGLES2_new0", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr CUtOpenGLES2_new0_();

		/// <summary>
		/// Strings in these imports use the default ANSI marshalling, and bool results marshal by
		/// default as four-byte values.
		/// </summary>
		[DllImport("live2d_opengl_c.dll", EntryPoint = "CUtOpenGLES2_compileShader", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool CUtOpenGLES2_compileShader_(IntPtr shader, uint type, string shaderSource);

		[DllImport("live2d_opengl_c.dll", EntryPoint = "CUtOpenGLES2_linkProgram", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool CUtOpenGLES2_linkProgram_(uint prog);

		[DllImport("live2d_opengl_c.dll", EntryPoint = "CUtOpenGLES2_validateProgram", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool CUtOpenGLES2_validateProgram_(uint prog);

		[DllImport("live2d_opengl_c.dll", EntryPoint = "CUtOpenGLES2_loadShaders", CallingConvention = CallingConvention.Cdecl)]
		private static extern uint CUtOpenGLES2_loadShaders_(string vertShaderSrc, string fragShaderSrc);
		/// <summary>
		/// The wrapper takes ownership of the given pointer, because Dispose or the finalizer will
		/// delete it. Wrapping a pointer that other code also deletes would free it twice.
		/// </summary>
		public static UtOpenGLES2 __CreateInstance(IntPtr nativePtr)
		{
			return new UtOpenGLES2(nativePtr);
		}

		public UtOpenGLES2(IntPtr nativePtr)
		{
			this.NativePtr = nativePtr;
		}

		/// <summary>
		/// This is one value held on the native side and seen by every instance, not per-object
		/// state.
		/// </summary>
		public static uint FboTextureNo
		{
			get
			{
				return CUtOpenGLES2__getFboTextureNo_();
			}

			set
			{
				CUtOpenGLES2__setFboTextureNo_(value);
			}
		}

		public static uint FramebufferTexture
		{
			get
			{
				return CUtOpenGLES2_getFramebufferTexture_();
			}

			set
			{
				CUtOpenGLES2_setFramebufferTexture_(value);
			}
		}

		~UtOpenGLES2()
		{
			this.Dispose(false);
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Once the native object is freed the finalizer has nothing left to do, so it is
			// skipped.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Zeroing the pointer after delete makes repeated Dispose calls harmless. The disposing
		/// flag is never read, so the explicit path and the finalizer path free the object the same
		/// way.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (this.NativePtr != IntPtr.Zero)
			{
				CUtOpenGLES2_delete_(this.NativePtr);
				this.NativePtr = IntPtr.Zero;
			}
		}

		private static IntPtr __CreateNativePtr1(CyvaLor.UtOpenGLES2 arg0)
		{
			// A null argument becomes a zero pointer instead of throwing, and the native
			// constructor receives that zero.
			return CUtOpenGLES2_new1_(arg0 == null ? IntPtr.Zero : arg0.NativePtr);
		}

		public UtOpenGLES2(CyvaLor.UtOpenGLES2 arg0) : this(__CreateNativePtr1(arg0))
		{
		}

		private static IntPtr __CreateNativePtr0()
		{
			return CUtOpenGLES2_new0_();
		}

		public UtOpenGLES2() : this(__CreateNativePtr0())
		{
		}

		/// <summary>
		/// The array's address is passed, so anything native code stores through it shows up in the
		/// array after the call. The pin lasts only until the using block ends.
		/// </summary>
		public static bool CompileShader(uint[] shader, uint type, string shaderSource)
		{
			using (var __pinner_shader = new AutoPinner(shader))
			{
				var __result0 = CUtOpenGLES2_compileShader_(__pinner_shader.Address, type, shaderSource);
				return __result0;
			}
		}

		public static bool LinkProgram(uint prog)
		{
			var __result0 = CUtOpenGLES2_linkProgram_(prog);
			return __result0;
		}

		public static bool ValidateProgram(uint prog)
		{
			var __result0 = CUtOpenGLES2_validateProgram_(prog);
			return __result0;
		}

		public static uint LoadShaders(string vertShaderSrc, string fragShaderSrc)
		{
			var __result0 = CUtOpenGLES2_loadShaders_(vertShaderSrc, fragShaderSrc);
			return __result0;
		}
	}
}
