/*
 * Wraps a native two-dimensional array object. The object is created from a managed byte buffer
 * and two sizes, from another Arrays2D's native pointer, or around an existing pointer, and each
 * route hands the base class a single native pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor {
public class Arrays2D : LDObject {
    //========= Constructor =========
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CArrays2D_new0", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr CArrays2D_new0_(IntPtr arg0);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CArrays2D_new1", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr CArrays2D_new1_(IntPtr ptr, int size1, int size2);

    //========= Destructor =========
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CArrays2D_delete", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CArrays2D_delete_(IntPtr self);

    public static Arrays2D __CreateInstance(IntPtr nativePtr) {
        return new Arrays2D(nativePtr);
    }

    public Arrays2D(IntPtr nativePtr)
            : base(nativePtr) {
    }

    private static IntPtr __CreateNativePtr_overload_1(byte[] ptr, int size1, int size2) {
        // The AutoPinner is disposed when this using block ends, so its Address is read and passed
        // to the native constructor entirely inside the block. size1 and size2 are not compared
        // with ptr.Length here; for example, a 6-byte buffer with sizes 4 and 4 still reaches the
        // native call.
        using (var __ptr__ = new AutoPinner(ptr)) {
            var dll_i0 = __ptr__.Address;
            return CArrays2D_new1_(dll_i0, size1, size2);
        }
    }

    public Arrays2D(byte[] ptr, int size1, int size2)
            : base(__CreateNativePtr_overload_1(ptr, size1, size2)) {
    }
    private static IntPtr __CreateNativePtr_overload_2(Arrays2D arg0) {
        // A null arg0 becomes IntPtr.Zero; otherwise only arg0's native pointer is passed and the
        // wrapper is not kept.
        return CArrays2D_new0_(arg0 != null ? arg0.NativePtr : IntPtr.Zero);
    }

    public Arrays2D(Arrays2D arg0)
            : base(__CreateNativePtr_overload_2(arg0)) {
    }
}
}
