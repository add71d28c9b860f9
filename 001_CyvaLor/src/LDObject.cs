/*
 * Base wrapper that owns one native object through NativePtr and deletes it at most once, from
 * Dispose or the finalizer. DebugTimerObj derives from it and relies on this same delete path. An
 * instance can allocate a new native object, copy another wrapper's object through native code, or
 * adopt a raw pointer. All three kinds are freed here.
 */
using System.Runtime.InteropServices;

namespace CyvaLor
{
public class LDObject : System.IDisposable
{
    public System.IntPtr NativePtr;
    
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDObject_new0", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CLDObject_new0_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDObject_delete", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CLDObject_delete_(System.IntPtr self);
    public static LDObject __CreateInstance(System.IntPtr nativePtr)
    {
        return new LDObject(nativePtr);
    }
    public LDObject(System.IntPtr nativePtr)
    {
        NativePtr = nativePtr;
    }
    
    private static System.IntPtr __CreateNativePtr0()
    {
        return CLDObject_new0_();
    }
    public LDObject()
    {
        NativePtr = __CreateNativePtr0();
    }
    ~LDObject()
    { 
        Dispose(false);
    }
    
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
    
    /// <summary>
    /// disposing is not consulted, so Dispose and the finalizer run the same native delete.
    /// Clearing NativePtr afterwards keeps a repeat call from deleting twice.
    /// </summary>
    private void Dispose(bool disposing)
    {
        if (NativePtr != System.IntPtr.Zero)
        {
            CLDObject_delete_(NativePtr);
            NativePtr = System.IntPtr.Zero;
        }
    }

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDObject_new1", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CLDObject_new1_(System.IntPtr arg0);
    private static System.IntPtr __CreateNativePtr1(CyvaLor.LDObject arg0)
    {
        // A null source reaches the native copy routine as a zero pointer.
        return CLDObject_new1_(arg0 != null ? arg0.NativePtr : System.IntPtr.Zero);
    }
    public LDObject(CyvaLor.LDObject arg0)
    {
        NativePtr = __CreateNativePtr1(arg0);
    }
}
}
