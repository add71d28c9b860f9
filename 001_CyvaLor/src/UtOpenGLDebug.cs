/*
 * Manages a native debug object by pointer and frees it through CUtOpenGLDebug_delete_ when
 * Dispose is called or when the finalizer runs. Unlike the LDObject-based wrappers, it keeps the
 * pointer in its own public field and implements the dispose pattern itself.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor {
public class UtOpenGLDebug : IDisposable {
    public IntPtr NativePtr;
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtOpenGLDebug_new0", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr CUtOpenGLDebug_new0_();
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtOpenGLDebug_new1", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr CUtOpenGLDebug_new1_(IntPtr arg0);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtOpenGLDebug_delete", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CUtOpenGLDebug_delete_(IntPtr self);

    public static UtOpenGLDebug __CreateInstance(IntPtr nativePtr) {
        return new UtOpenGLDebug(nativePtr);
    }

    public UtOpenGLDebug(IntPtr nativePtr) {
        NativePtr = nativePtr;
    }
    private static IntPtr __CreateNativePtr_overload_1() {
        return CUtOpenGLDebug_new0_();
    }

    public UtOpenGLDebug() {
        NativePtr = __CreateNativePtr_overload_1();
    }
    private static IntPtr __CreateNativePtr_overload_2(UtOpenGLDebug arg0) {
        return CUtOpenGLDebug_new1_(arg0 != null ? arg0.NativePtr : IntPtr.Zero);
    }

    public UtOpenGLDebug(UtOpenGLDebug arg0) {
        NativePtr = __CreateNativePtr_overload_2(arg0);
    }

    ~UtOpenGLDebug() {
        Dispose(false);
    }

    public void Dispose() {
        Dispose(true);
        // After an explicit Dispose this stops the finalizer from running again for an object that
        // has already been released.
        GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing) {
        // Checking for zero and then resetting NativePtr to IntPtr.Zero means repeated Dispose
        // calls, or a finalizer run after Dispose, free this object's native pointer at most once.
        // The disposing flag is not consulted because only the native pointer needs releasing.
        if (NativePtr != IntPtr.Zero) {
            CUtOpenGLDebug_delete_(NativePtr);
            NativePtr = IntPtr.Zero;
        }
    }
}
}
