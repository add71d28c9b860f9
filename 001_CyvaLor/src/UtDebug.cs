/*
 * Gives static access to the native debug facilities. Named flag constants are read from the
 * native library, and two separate flag masks (memory and read-object) can be read, replaced or
 * added to. Text goes to native assert, error and print routines, and byte data to dump routines.
 * Every member is a thin pass-through, with no managed state and no checks of its own. Each call
 * reaches native code at once. String parameters are marshalled as ANSI because no CharSet is
 * given, and byte-array parameters are pinned for the length of their call.
 */
using System.Runtime.InteropServices;

namespace CyvaLor
{
public static class UtDebug
{
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug__getMEMORY_DEBUG_DUMP_ALLOCATOR", CallingConvention = CallingConvention.Cdecl)]
    private static extern uint CUtDebug__getMEMORY_DEBUG_DUMP_ALLOCATOR_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug__getMEMORY_DEBUG_DUMP_TMP", CallingConvention = CallingConvention.Cdecl)]
    private static extern uint CUtDebug__getMEMORY_DEBUG_DUMP_TMP_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug__getMEMORY_DEBUG_DUMP_FIXED", CallingConvention = CallingConvention.Cdecl)]
    private static extern uint CUtDebug__getMEMORY_DEBUG_DUMP_FIXED_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug__getMEMORY_DEBUG_DUMP_UNMANAGED", CallingConvention = CallingConvention.Cdecl)]
    private static extern uint CUtDebug__getMEMORY_DEBUG_DUMP_UNMANAGED_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug__getMEMORY_DEBUG_MEMORY_INFO_COUNT", CallingConvention = CallingConvention.Cdecl)]
    private static extern uint CUtDebug__getMEMORY_DEBUG_MEMORY_INFO_COUNT_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug__getMEMORY_DEBUG_MEMORY_INFO_DUMP", CallingConvention = CallingConvention.Cdecl)]
    private static extern uint CUtDebug__getMEMORY_DEBUG_MEMORY_INFO_DUMP_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug__getMEMORY_DEBUG_MEMORY_INFO_ALL", CallingConvention = CallingConvention.Cdecl)]
    private static extern uint CUtDebug__getMEMORY_DEBUG_MEMORY_INFO_ALL_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug__getMEMORY_DEBUG_MEMORY_INFO_KEEP_FREE", CallingConvention = CallingConvention.Cdecl)]
    private static extern uint CUtDebug__getMEMORY_DEBUG_MEMORY_INFO_KEEP_FREE_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug__getMEMORY_DEBUG_MEMORY_DUMP_PLACEMENT_NEW", CallingConvention = CallingConvention.Cdecl)]
    private static extern uint CUtDebug__getMEMORY_DEBUG_MEMORY_DUMP_PLACEMENT_NEW_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug__getMEMORY_DEBUG_DUMP_ALL", CallingConvention = CallingConvention.Cdecl)]
    private static extern uint CUtDebug__getMEMORY_DEBUG_DUMP_ALL_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug__getREAD_OBJECT_DEBUG_DUMP", CallingConvention = CallingConvention.Cdecl)]
    private static extern uint CUtDebug__getREAD_OBJECT_DEBUG_DUMP_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug_getMemoryDebugFlags", CallingConvention = CallingConvention.Cdecl)]
    private static extern uint CUtDebug_getMemoryDebugFlags_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug_setMemoryDebugFlags", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CUtDebug_setMemoryDebugFlags_(uint value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug_getReadObjectDebugFlags", CallingConvention = CallingConvention.Cdecl)]
    private static extern uint CUtDebug_getReadObjectDebugFlags_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug_setReadObjectDebugFlags", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CUtDebug_setReadObjectDebugFlags_(uint value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug_assertF", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CUtDebug_assertF_(string file, int lineno, string format);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug_error", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CUtDebug_error_(string msg);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug_dumpByte", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CUtDebug_dumpByte_(string data, int length);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug_printVectorUShort", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CUtDebug_printVectorUShort_(System.IntPtr msg, System.IntPtr v, System.IntPtr unit);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug_print", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CUtDebug_print_(string format);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug_println", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CUtDebug_println_(string format);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug_debugBreak", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CUtDebug_debugBreak_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug_addMemoryDebugFlags", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CUtDebug_addMemoryDebugFlags_(uint flag);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtDebug_addReadObjectDebugFlags", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CUtDebug_addReadObjectDebugFlags_(uint flag);
    
    /// <summary>
    /// The flag constants are fetched from native code on every read rather than held in managed
    /// fields, so they always match the loaded library. Callers combine them into a mask for
    /// MemoryDebugFlags or for AddMemoryDebugFlags.
    /// </summary>
    public static uint MEMORY_DEBUG_DUMP_ALLOCATOR
    {
        get
        {
            return CUtDebug__getMEMORY_DEBUG_DUMP_ALLOCATOR_();
        }
    }

    public static uint MEMORY_DEBUG_DUMP_TMP
    {
        get
        {
            return CUtDebug__getMEMORY_DEBUG_DUMP_TMP_();
        }
    }

    public static uint MEMORY_DEBUG_DUMP_FIXED
    {
        get
        {
            return CUtDebug__getMEMORY_DEBUG_DUMP_FIXED_();
        }
    }

    public static uint MEMORY_DEBUG_DUMP_UNMANAGED
    {
        get
        {
            return CUtDebug__getMEMORY_DEBUG_DUMP_UNMANAGED_();
        }
    }

    public static uint MEMORY_DEBUG_MEMORY_INFO_COUNT
    {
        get
        {
            return CUtDebug__getMEMORY_DEBUG_MEMORY_INFO_COUNT_();
        }
    }

    public static uint MEMORY_DEBUG_MEMORY_INFO_DUMP
    {
        get
        {
            return CUtDebug__getMEMORY_DEBUG_MEMORY_INFO_DUMP_();
        }
    }

    public static uint MEMORY_DEBUG_MEMORY_INFO_ALL
    {
        get
        {
            return CUtDebug__getMEMORY_DEBUG_MEMORY_INFO_ALL_();
        }
    }

    public static uint MEMORY_DEBUG_MEMORY_INFO_KEEP_FREE
    {
        get
        {
            return CUtDebug__getMEMORY_DEBUG_MEMORY_INFO_KEEP_FREE_();
        }
    }

    public static uint MEMORY_DEBUG_MEMORY_DUMP_PLACEMENT_NEW
    {
        get
        {
            return CUtDebug__getMEMORY_DEBUG_MEMORY_DUMP_PLACEMENT_NEW_();
        }
    }

    public static uint MEMORY_DEBUG_DUMP_ALL
    {
        get
        {
            return CUtDebug__getMEMORY_DEBUG_DUMP_ALL_();
        }
    }

    /// <summary>
    /// This getter only returns the native constant. Nothing in this class applies it to either
    /// mask by itself.
    /// </summary>
    public static uint READ_OBJECT_DEBUG_DUMP
    {
        get
        {
            return CUtDebug__getREAD_OBJECT_DEBUG_DUMP_();
        }
    }

    /// <summary>
    /// The setter passes the whole value to the native set routine, replacing the mask in one call.
    /// To keep existing bits, read the getter and OR in the new flag before setting.
    /// AddMemoryDebugFlags instead sends only the given flag to a separate native add routine.
    /// </summary>
    public static uint MemoryDebugFlags
    {
        get
        {
            return CUtDebug_getMemoryDebugFlags_();
        }
        set
        {
            CUtDebug_setMemoryDebugFlags_(value);
        }
    }

    /// <summary>
    /// This mask is separate from MemoryDebugFlags. Each property has its own native getter and
    /// setter, so changing one leaves the other's entry points untouched.
    /// </summary>
    public static uint ReadObjectDebugFlags
    {
        get
        {
            return CUtDebug_getReadObjectDebugFlags_();
        }
        set
        {
            CUtDebug_setReadObjectDebugFlags_(value);
        }
    }

    /// <summary>
    /// The file, line number and format text are forwarded unchanged. The managed signature has no
    /// argument list, so format is sent alone.
    /// </summary>
    public static void AssertF(string file, int lineno, string format)
    {
        CUtDebug_assertF_(file, lineno, format);
    }

    /// <summary>
    /// This only sends a message string to native code. It is not the Live2D.Error property, which
    /// reads and writes a numeric error value.
    /// </summary>
    public static void Error(string msg)
    {
        CUtDebug_error_(msg);
    }

    /// <summary>
    /// data is marshalled as an ANSI string, and length is sent independently of that string's own
    /// length. Nothing here checks one against the other.
    /// </summary>
    public static void DumpByte(string data, int length)
    {
        CUtDebug_dumpByte_(data, length);
    }

    /// <summary>
    /// msg and unit are passed by address as raw byte arrays, not as strings. Each is held by its
    /// own AutoPinner, and the nested blocks keep both alive until the native call returns. A null
    /// v becomes a zero pointer.
    /// </summary>
    public static void PrintVectorUShort(byte[] msg, CyvaLor.LDVector_unsigned_short v, byte[] unit)
    {
        using (var __3 = new AutoPinner(msg))
        {
            using (var __6 = new AutoPinner(unit))
            {
                var __ptr3 = __3.Address;
                var __ptr4 = v != null ? v.NativePtr : System.IntPtr.Zero;
                var __ptr5 = __6.Address;
                CUtDebug_printVectorUShort_(__ptr3, __ptr4, __ptr5);
            }
        }
    }

    /// <summary>
    /// The text goes out as the only argument, with no format arguments after it. Println uses a
    /// separate native routine.
    /// </summary>
    public static void Print(string format)
    {
        CUtDebug_print_(format);
    }

    public static void Println(string format)
    {
        CUtDebug_println_(format);
    }

    public static void DebugBreak()
    {
        CUtDebug_debugBreak_();
    }

    /// <summary>
    /// Only the single given value crosses to native code. Unlike the MemoryDebugFlags setter, no
    /// full mask is supplied from the managed side.
    /// </summary>
    public static void AddMemoryDebugFlags(uint flag)
    {
        CUtDebug_addMemoryDebugFlags_(flag);
    }

    /// <summary>
    /// This is the read-object counterpart of AddMemoryDebugFlags, with its own native entry point.
    /// </summary>
    public static void AddReadObjectDebugFlags(uint flag)
    {
        CUtDebug_addReadObjectDebugFlags_(flag);
    }
}
}
