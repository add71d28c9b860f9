/*
 * Owns one native object through NativePtr and deletes it at most once, from either Dispose or the
 * finalizer. After deletion NativePtr is zero. An instance is made in one of three ways: it
 * allocates a new native object, it asks native code to copy another wrapper's object, or it
 * adopts a raw pointer through __CreateInstance or the IntPtr constructor. In all three cases this
 * wrapper later deletes the object.
 */
using System.Runtime.InteropServices;

namespace CyvaLor
{
public class LDUnmanagedObject : System.IDisposable
{
    public System.IntPtr NativePtr;
    
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDUnmanagedObject_new0", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CLDUnmanagedObject_new0_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDUnmanagedObject_delete", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLDUnmanagedObject_delete_(System.IntPtr self);
    public static LDUnmanagedObject __CreateInstance(System.IntPtr nativePtr)
    {
        return new LDUnmanagedObject(nativePtr);
    }
    public LDUnmanagedObject(System.IntPtr nativePtr)
    {
        NativePtr = nativePtr;
    }
    
    private static System.IntPtr __CreateNativePtr0()
    {
        return CLDUnmanagedObject_new0_();
    }
    public LDUnmanagedObject()
    {
        NativePtr = __CreateNativePtr0();
    }
    ~LDUnmanagedObject()
    { 
        Dispose(false);
    }
    
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
    
    /// <summary>
    /// The explicit path and the finalizer path both run this branch, because disposing is never
    /// read. Zeroing NativePtr afterwards turns a second Dispose into a no-op instead of a second
    /// native delete.
    /// </summary>
    private void Dispose(bool disposing)
    {
        if (NativePtr != System.IntPtr.Zero)
        {
            CLDUnmanagedObject_delete_(NativePtr);
            NativePtr = System.IntPtr.Zero;
        }
    }

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDUnmanagedObject_new1", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CLDUnmanagedObject_new1_(System.IntPtr arg0);
    private static System.IntPtr __CreateNativePtr1(CyvaLor.LDUnmanagedObject arg0)
    {
        // A null source goes to the native copy routine as a zero pointer.
        return CLDUnmanagedObject_new1_(arg0 != null ? arg0.NativePtr : System.IntPtr.Zero);
    }
    public LDUnmanagedObject(CyvaLor.LDUnmanagedObject arg0)
    {
        NativePtr = __CreateNativePtr1(arg0);
    }
}
}
