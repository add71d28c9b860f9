/*
 * Wraps a native timer record that holds a key string and a start time in milliseconds. Both
 * values are read or written through native calls on every access, and nothing is cached on the
 * managed side. NativePtr and disposal are inherited from LDObject, so the pointer this class
 * creates is released by LDObject's delete call when disposed or finalized. The constructors get
 * their pointers from CDebugTimerObj entry points and pass them to the LDObject base constructor.
 */
using System.Runtime.InteropServices;

namespace CyvaLor
{
public class DebugTimerObj : LDObject
{
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CDebugTimerObj__getKey", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CDebugTimerObj__getKey_(System.IntPtr self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CDebugTimerObj__getStartTimeMs", CallingConvention = CallingConvention.Cdecl)]
    private static extern long CDebugTimerObj__getStartTimeMs_(System.IntPtr self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CDebugTimerObj__setStartTimeMs", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CDebugTimerObj__setStartTimeMs_(System.IntPtr self, long value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CDebugTimerObj_delete", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CDebugTimerObj_delete_(System.IntPtr self);
    public static new DebugTimerObj __CreateInstance(System.IntPtr nativePtr)
    {
        return new DebugTimerObj(nativePtr);
    }
    public DebugTimerObj(System.IntPtr nativePtr) : base(nativePtr)
    {
    }
    
    public string Key
    {
        get
        {
            // Each read converts the returned native characters into a new managed string, using
            // ANSI conversion; the native buffer stays owned by native code.
            return Marshal.PtrToStringAnsi(CDebugTimerObj__getKey_(NativePtr));
        }
    }

    public long StartTimeMs
    {
        get
        {
            return CDebugTimerObj__getStartTimeMs_(NativePtr);
        }
        // The value goes straight to native code. Reading StartTimeMs later calls the native
        // getter again rather than returning a stored copy.
        set
        {
            CDebugTimerObj__setStartTimeMs_(NativePtr, value);
        }
    }

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CDebugTimerObj_new0", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CDebugTimerObj_new0_();
    private new static System.IntPtr __CreateNativePtr0()
    {
        return CDebugTimerObj_new0_();
    }
    public DebugTimerObj() : base(__CreateNativePtr0())
    {
    }

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CDebugTimerObj_new1", CallingConvention = CallingConvention.Cdecl)]
    private static extern System.IntPtr CDebugTimerObj_new1_(System.IntPtr arg0);
    private new static System.IntPtr __CreateNativePtr1(CyvaLor.DebugTimerObj arg0)
    {
        // A null source is sent as a zero pointer. The copied native object that comes back is
        // handed to the LDObject base, which owns it from then on.
        return CDebugTimerObj_new1_(arg0 != null ? arg0.NativePtr : System.IntPtr.Zero);
    }
    public DebugTimerObj(CyvaLor.DebugTimerObj arg0) : base(__CreateNativePtr1(arg0))
    {
    }
}
}
