/*
 * Wraps a native page-header pointer without owning it: there is no finalizer or Dispose, so the
 * native object is never freed from here. ENTRY_OFFSET is fetched from native code on every read,
 * and FreeExe hands this object's pointer and a native block's address to the native free routine.
 */
using System.Runtime.InteropServices;

namespace CyvaLor
{
public class APageHeader
{
    public System.IntPtr NativePtr;
    
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CAPageHeader__getENTRY_OFFSET", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CAPageHeader__getENTRY_OFFSET_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CAPageHeader_free_exe", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CAPageHeader_free_exe_(System.IntPtr self, System.IntPtr ptr);
    public static APageHeader __CreateInstance(System.IntPtr nativePtr)
    {
        return new APageHeader(nativePtr);
    }
    public APageHeader(System.IntPtr nativePtr)
    {
        NativePtr = nativePtr;
    }
    
    public static int ENTRY_OFFSET
    {
        get
        {
            return CAPageHeader__getENTRY_OFFSET_();
        }
    }

    /// <summary>
    /// NativePtr is passed as it stands, even when it is zero.
    /// </summary>
    public virtual unsafe void FreeExe(void* ptr)
    {
        CAPageHeader_free_exe_(NativePtr, (System.IntPtr)ptr);
    }
}
}
