/*
 * Wraps a native string-keyed map so managed code can build it, query keys and reset it through
 * calls into live2d_opengl_c.dll. Each public member reduces its managed arguments to raw handles,
 * with a null wrapper becoming IntPtr.Zero. It then forwards them, together with the handle held
 * by the LDObject base, to a matching cdecl export. An instance either wraps an existing handle,
 * through __CreateInstance or the IntPtr constructor, or comes from one of three constructors that
 * create the native map first and hand its handle to the base.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor {
	public class LDMap_LDString__ValueP : LDObject {
		/// <summary>
		/// The native side receives pointers only, so every managed wrapper argument is reduced to
		/// its NativePtr before any of these externs is called.
		/// </summary>
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDMap_CLDString__CValueP_new0", CallingConvention=CallingConvention.Cdecl)] private static extern IntPtr CLDMap_CLDString__CValueP_new0_(IntPtr arg0);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDMap_CLDString__CValueP_new1", CallingConvention=CallingConvention.Cdecl)] private static extern IntPtr CLDMap_CLDString__CValueP_new1_(IntPtr memParam);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDMap_CLDString__CValueP_new2", CallingConvention=CallingConvention.Cdecl)] private static extern IntPtr CLDMap_CLDString__CValueP_new2_(int size, IntPtr memParam);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDMap_CLDString__CValueP_delete", CallingConvention=CallingConvention.Cdecl)] private static extern void CLDMap_CLDString__CValueP_delete_(IntPtr self);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDMap_CLDString__CValueP_appendKey", CallingConvention=CallingConvention.Cdecl)] private static extern void CLDMap_CLDString__CValueP_appendKey_(IntPtr self, IntPtr key);
		/// <summary>
		/// Without a MarshalAs attribute the bool result is marshalled as a four-byte Win32 BOOL,
		/// so the export's return value is read at that width.
		/// </summary>
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDMap_CLDString__CValueP_isExist", CallingConvention=CallingConvention.Cdecl)] private static extern bool CLDMap_CLDString__CValueP_isExist_(IntPtr self, IntPtr key);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDMap_CLDString__CValueP_clear", CallingConvention=CallingConvention.Cdecl)] private static extern void CLDMap_CLDString__CValueP_clear_(IntPtr self);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDMap_CLDString__CValueP_size", CallingConvention=CallingConvention.Cdecl)] private static extern int CLDMap_CLDString__CValueP_size_(IntPtr self);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDMap_CLDString__CValueP_prepare_capacity", CallingConvention=CallingConvention.Cdecl)] private static extern void CLDMap_CLDString__CValueP_prepare_capacity_(IntPtr self, int newsize, bool fitToSize);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDMap_CLDString__CValueP_dumpAsInt", CallingConvention=CallingConvention.Cdecl)] private static extern void CLDMap_CLDString__CValueP_dumpAsInt_(IntPtr self);

		/// <summary>
		/// Wraps an existing native handle without creating anything; two calls with the same
		/// pointer give two distinct managed objects around one native map.
		/// </summary>
		public static LDMap_LDString__ValueP __CreateInstance(IntPtr nativePtr) {
			return new LDMap_LDString__ValueP(nativePtr);
		}

		public LDMap_LDString__ValueP(IntPtr nativePtr) : base(nativePtr) {
		}

		/// <summary>
		/// A base-constructor initializer cannot use the instance, so this is a static helper: the
		/// native map has to exist before LDObject's constructor receives its handle. A null arg0
		/// is sent as IntPtr.Zero.
		/// </summary>
		static IntPtr __CreateNativePtr0(LDMap_LDString__ValueP arg0) {
			IntPtr native_arg0;
			native_arg0 = ((!object.ReferenceEquals(arg0, null)) ? arg0.NativePtr : System.IntPtr.Zero);
			IntPtr ret = CLDMap_CLDString__CValueP_new0_(native_arg0);
			return ret;
		}

		public LDMap_LDString__ValueP(LDMap_LDString__ValueP arg0) : base(__CreateNativePtr0(arg0)) {
		}

		static IntPtr __CreateNativePtr1(MemoryParam memParam) {
			IntPtr native_memParam;
			native_memParam = ((!object.ReferenceEquals(memParam, null)) ? memParam.NativePtr : System.IntPtr.Zero);
			IntPtr ret = CLDMap_CLDString__CValueP_new1_(native_memParam);
			return ret;
		}

		public LDMap_LDString__ValueP(MemoryParam memParam) : base(__CreateNativePtr1(memParam)) {
		}

		/// <summary>
		/// size and the memParam handle go to the export unchanged; no range check is made here, so
		/// a negative size reaches native code as given.
		/// </summary>
		static IntPtr __CreateNativePtr2(int size, MemoryParam memParam) {
			IntPtr native_memParam;
			native_memParam = ((!object.ReferenceEquals(memParam, null)) ? memParam.NativePtr : System.IntPtr.Zero);
			IntPtr ret = CLDMap_CLDString__CValueP_new2_(size, native_memParam);
			return ret;
		}

		public LDMap_LDString__ValueP(int size, MemoryParam memParam) : base(__CreateNativePtr2(size, memParam)) {
		}

		/// <summary>
		/// A null key is passed as IntPtr.Zero rather than rejected; IsExist below maps its key the
		/// same way.
		/// </summary>
		public void AppendKey(LDString key) {
			IntPtr native_key;
			native_key = ((!object.ReferenceEquals(key, null)) ? key.NativePtr : System.IntPtr.Zero);
			CLDMap_CLDString__CValueP_appendKey_(NativePtr, native_key);
		}

		public bool IsExist(LDString key) {
			IntPtr native_key;
			native_key = ((!object.ReferenceEquals(key, null)) ? key.NativePtr : System.IntPtr.Zero);
			bool ret = CLDMap_CLDString__CValueP_isExist_(NativePtr, native_key);
			return ret;
		}

		public void Clear() {
			CLDMap_CLDString__CValueP_clear_(NativePtr);
		}

		public int Size() {
			int ret = CLDMap_CLDString__CValueP_size_(NativePtr);
			return ret;
		}

		public void PrepareCapacity(int newsize, bool fitToSize) {
			CLDMap_CLDString__CValueP_prepare_capacity_(NativePtr, newsize, fitToSize);
		}

		public void DumpAsInt() {
			CLDMap_CLDString__CValueP_dumpAsInt_(NativePtr);
		}
	}
}
