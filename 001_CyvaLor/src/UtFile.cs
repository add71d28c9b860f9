/*
 * Loads a file through the native library and returns its contents as a raw byte pointer. The size
 * is passed back through an Int32 array whose address the native call receives. A separate native
 * call takes such a buffer back for release.
 */
using System;

namespace CyvaLor
{
	public static class UtFile
	{
		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CUtFile_loadFile0", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.IntPtr CUtFile_loadFile0_(System.IntPtr filepath, System.IntPtr ret_bufsize);

		/// <summary>
		/// This overload marshals a managed string with the default DllImport character set, since
		/// no CharSet is given, while the other overload passes an LDString's native pointer.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CUtFile_loadFile1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.IntPtr CUtFile_loadFile1_(System.String filepath, System.IntPtr ret_bufsize);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CUtFile_releaseLoadBuffer", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern void CUtFile_releaseLoadBuffer_(System.IntPtr buf);

		/** Danger! This object might be destructed by the framework.
		 * It's better to make a copy. (Danger!) */
		public static unsafe System.Byte* LoadFile_danger(LDString filepath, System.Int32[] ret_bufsize) {
			// ret_bufsize stays wrapped in AutoPinner only until the call returns, but the
			// returned byte pointer is not tied to that scope.
			using (var pinner_ret_bufsize = new AutoPinner(ret_bufsize)) {
				System.IntPtr filepath_ptr = filepath != null ? filepath.NativePtr : System.IntPtr.Zero;
				System.IntPtr ret_bufsize_ptr = pinner_ret_bufsize.Address;

				return (System.Byte*)CUtFile_loadFile0_(filepath_ptr, ret_bufsize_ptr);
			}
		}
		/** Danger! This object might be destructed by the framework.
		 * It's better to make a copy. (Danger!) */
		public static unsafe System.Byte* LoadFile_danger(System.String filepath, System.Int32[] ret_bufsize) {
			using (var pinner_ret_bufsize = new AutoPinner(ret_bufsize)) {
				System.IntPtr ret_bufsize_ptr = pinner_ret_bufsize.Address;

				return (System.Byte*)CUtFile_loadFile1_(filepath, ret_bufsize_ptr);
			}
		}
		/// <summary>
		/// The pointer is cast back to IntPtr and passed unchanged, and nothing on the managed side
		/// marks it as freed.
		/// </summary>
		public static unsafe void ReleaseLoadBuffer(System.Byte* buf) {
			CUtFile_releaseLoadBuffer_((System.IntPtr)buf);
		}
	}
}
