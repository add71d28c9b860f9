/*
 * Exposes file format version numbers, special class-number values and class-number type checks
 * that live in the native library, plus native constructors and a raw-pointer factory. Every
 * static property calls its C export on each read, so the values are kept only on the native side
 * and never cached here. The IsPrimitive family forwards a class number unchanged and returns the
 * native answer. Instances are created empty, from another FileFormat2's pointer, or around an
 * existing pointer. Every wrapper argument is reduced to its NativePtr, with null becoming
 * IntPtr.Zero.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor {
public class FileFormat2 : LDObject {
    //========= static =========
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CFileFormat2__getLIVE2D_FORMAT_VERSION_V2_6_INTIAL", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CFileFormat2__getLIVE2D_FORMAT_VERSION_V2_6_INTIAL_();
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CFileFormat2__getLIVE2D_FORMAT_VERSION_V2_7_OPACITY", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CFileFormat2__getLIVE2D_FORMAT_VERSION_V2_7_OPACITY_();
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CFileFormat2__getLIVE2D_FORMAT_VERSION_V2_8_TEX_OPTION", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CFileFormat2__getLIVE2D_FORMAT_VERSION_V2_8_TEX_OPTION_();
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CFileFormat2__getLIVE2D_FORMAT_VERSION_V2_9_AVATAR_PARTS", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CFileFormat2__getLIVE2D_FORMAT_VERSION_V2_9_AVATAR_PARTS_();
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CFileFormat2__getLIVE2D_FORMAT_VERSION_V2_10_SDK2", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CFileFormat2__getLIVE2D_FORMAT_VERSION_V2_10_SDK2_();
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CFileFormat2__getLIVE2D_FORMAT_VERSION_V2_11_SDK2_1", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CFileFormat2__getLIVE2D_FORMAT_VERSION_V2_11_SDK2_1_();
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CFileFormat2__getLIVE2D_FORMAT_VERSION_AVAILABLE", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CFileFormat2__getLIVE2D_FORMAT_VERSION_AVAILABLE_();
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CFileFormat2__getLIVE2D_FORMAT_EOF_VALUE", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CFileFormat2__getLIVE2D_FORMAT_EOF_VALUE_();
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CFileFormat2__getNULL_NO", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CFileFormat2__getNULL_NO_();
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CFileFormat2__getARRAY_NO", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CFileFormat2__getARRAY_NO_();
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CFileFormat2__getOBJECT_REF", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CFileFormat2__getOBJECT_REF_();

    //========= Constructor =========
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CFileFormat2_new0", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr CFileFormat2_new0_();

    //========= Destructor =========
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CFileFormat2_delete", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CFileFormat2_delete_(IntPtr self);

    //========= public メソッド =========
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CFileFormat2_newInstance", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr CFileFormat2_newInstance_(IntPtr memParam, int classNo);
    /// <summary>
    /// These bool returns use the default P/Invoke marshaling, a 4-byte Win32 BOOL, where any
    /// nonzero native value reads as true.
    /// </summary>
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CFileFormat2_isPrimitive", CallingConvention = CallingConvention.Cdecl)]
    private static extern bool CFileFormat2_isPrimitive_(int classNo);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CFileFormat2_isPrimitiveDouble", CallingConvention = CallingConvention.Cdecl)]
    private static extern bool CFileFormat2_isPrimitiveDouble_(int classNo);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CFileFormat2_isPrimitiveFloat", CallingConvention = CallingConvention.Cdecl)]
    private static extern bool CFileFormat2_isPrimitiveFloat_(int classNo);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CFileFormat2_isPrimitiveInt", CallingConvention = CallingConvention.Cdecl)]
    private static extern bool CFileFormat2_isPrimitiveInt_(int classNo);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CFileFormat2_new1", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr CFileFormat2_new1_(IntPtr arg0);

    /// <summary>
    /// Wraps a pointer that already exists, without calling the native constructor.
    /// </summary>
    public static FileFormat2 __CreateInstance(IntPtr nativePtr) {
        return new FileFormat2(nativePtr);
    }

    public FileFormat2(IntPtr nativePtr)
            : base(nativePtr) {
    }

    //========= static =========
    public static int LIVE2D_FORMAT_VERSION_V2_6_INTIAL {
        // Each constant is fetched from the native library on every read rather than stored in a
        // static field, so a comparison against it costs one native call each time.
        get {
            return CFileFormat2__getLIVE2D_FORMAT_VERSION_V2_6_INTIAL_();
        }
    }
    public static int LIVE2D_FORMAT_VERSION_V2_7_OPACITY {
        get {
            return CFileFormat2__getLIVE2D_FORMAT_VERSION_V2_7_OPACITY_();
        }
    }
    public static int LIVE2D_FORMAT_VERSION_V2_8_TEX_OPTION {
        get {
            return CFileFormat2__getLIVE2D_FORMAT_VERSION_V2_8_TEX_OPTION_();
        }
    }
    public static int LIVE2D_FORMAT_VERSION_V2_9_AVATAR_PARTS {
        get {
            return CFileFormat2__getLIVE2D_FORMAT_VERSION_V2_9_AVATAR_PARTS_();
        }
    }
    public static int LIVE2D_FORMAT_VERSION_V2_10_SDK2 {
        get {
            return CFileFormat2__getLIVE2D_FORMAT_VERSION_V2_10_SDK2_();
        }
    }
    public static int LIVE2D_FORMAT_VERSION_V2_11_SDK2_1 {
        get {
            return CFileFormat2__getLIVE2D_FORMAT_VERSION_V2_11_SDK2_1_();
        }
    }
    public static int LIVE2D_FORMAT_VERSION_AVAILABLE {
        get {
            return CFileFormat2__getLIVE2D_FORMAT_VERSION_AVAILABLE_();
        }
    }
    public static int LIVE2D_FORMAT_EOF_VALUE {
        // Like the version numbers, this value comes only from the native export; nothing in
        // managed code fixes or checks it.
        get {
            return CFileFormat2__getLIVE2D_FORMAT_EOF_VALUE_();
        }
    }
    public static int NULL_NO {
        get {
            // NULL_NO, ARRAY_NO and OBJECT_REF are plain ints read from native exports on each
            // access, in the same way as the version constants.
            return CFileFormat2__getNULL_NO_();
        }
    }
    public static int ARRAY_NO {
        get {
            return CFileFormat2__getARRAY_NO_();
        }
    }
    public static int OBJECT_REF {
        get {
            return CFileFormat2__getOBJECT_REF_();
        }
    }
    /// <summary>
    /// Static, so the native allocation can run inside the base constructor initializer before the
    /// base receives the pointer.
    /// </summary>
    private static IntPtr __CreateNativePtr_overload_1() {
        return CFileFormat2_new0_();
    }

    public FileFormat2()
            : base(__CreateNativePtr_overload_1()) {
    }

    //========= public メソッド =========
    public static unsafe void* NewInstance_danger(MemoryParam memParam, int classNo) {
        // A null memParam is sent to the native call as IntPtr.Zero.
        var __memParamNativePtr = memParam != null ? memParam.NativePtr : IntPtr.Zero;
        // classNo is forwarded unchanged and the untyped void* result is not wrapped, so the
        // caller must know from classNo what kind of object it got; using the result needs an
        // unsafe context.
        return (void*)CFileFormat2_newInstance_(__memParamNativePtr, classNo);
    }
    /// <summary>
    /// The class number passes straight through; no validation or caching happens in managed code,
    /// so the answer for any number, including out-of-range ones, comes only from the native side.
    /// </summary>
    public static bool IsPrimitive(int classNo) {
        return CFileFormat2_isPrimitive_(classNo);
    }
    /// <summary>
    /// Same pattern as IsPrimitive; the Float and Int checks below differ only in which native
    /// export they call.
    /// </summary>
    public static bool IsPrimitiveDouble(int classNo) {
        return CFileFormat2_isPrimitiveDouble_(classNo);
    }
    public static bool IsPrimitiveFloat(int classNo) {
        return CFileFormat2_isPrimitiveFloat_(classNo);
    }
    public static bool IsPrimitiveInt(int classNo) {
        return CFileFormat2_isPrimitiveInt_(classNo);
    }
    /// <summary>
    /// Gives arg0's native pointer, or IntPtr.Zero when arg0 is null, to CFileFormat2_new1_, whose
    /// result becomes the new object's pointer; the arg0 wrapper itself is not kept.
    /// </summary>
    private static IntPtr __CreateNativePtr_overload_2(FileFormat2 arg0) {
        return CFileFormat2_new1_(arg0 != null ? arg0.NativePtr : IntPtr.Zero);
    }

    public FileFormat2(FileFormat2 arg0)
            : base(__CreateNativePtr_overload_2(arg0)) {
    }
}
}
