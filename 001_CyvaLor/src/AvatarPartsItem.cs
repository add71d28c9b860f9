/*
 * Wraps a native avatar parts item so managed code can use it. Every member forwards to a cdecl
 * export of live2d_opengl_c.dll and passes this wrapper's NativePtr as the native self pointer. An
 * instance comes from one of two places: __CreateInstance wraps a pointer that already exists, and
 * the parameterless constructor first asks native code to allocate a new item. Once it exists,
 * ReadV2 fills the item from a BReader. The two list properties expose its base data and draw data
 * as vector wrappers built on demand, and ReplacePartsData hands it a PartsData object.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor;

public unsafe class AvatarPartsItem : ISerializableV2
{
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CAvatarPartsItem__getINSTANCE_COUNT", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CAvatarPartsItem__getINSTANCE_COUNT_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CAvatarPartsItem__setINSTANCE_COUNT", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CAvatarPartsItem__setINSTANCE_COUNT_(int value);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CAvatarPartsItem_getBaseDataList", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CAvatarPartsItem_getBaseDataList_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CAvatarPartsItem_getDrawDataList", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CAvatarPartsItem_getDrawDataList_(nint self);
    
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CAvatarPartsItem_new", CallingConvention = CallingConvention.Cdecl)]
    private static extern nint CAvatarPartsItem_new_();

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CAvatarPartsItem_delete", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CAvatarPartsItem_delete_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CAvatarPartsItem_readV2", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CAvatarPartsItem_readV2_(nint self, nint br, nint memParam);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CAvatarPartsItem_replacePartsData", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CAvatarPartsItem_replacePartsData_(nint self, nint parts);
    
    /// <summary>
    /// class CAvatarPartsItem
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public static new AvatarPartsItem __CreateInstance(nint nativePtr)
    {
        // Wraps the given pointer without any native allocation. The method is static and declared
        // with new, so the type name used at the call decides which wrapper is built: calling it
        // on AvatarPartsItem gives this type, and calling it on a base type gives that base
        // wrapper.
        return new AvatarPartsItem(nativePtr);
    }
    /// <summary>
    /// class CAvatarPartsItem
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public AvatarPartsItem (nint nativePtr) : base(nativePtr) { }
    /// <summary>
    /// Reads and writes one native static value without passing a self pointer. A set made here is
    /// therefore seen through every AvatarPartsItem wrapper alike.
    /// </summary>
    public static int INSTANCE_COUNT
    {
        get => CAvatarPartsItem__getINSTANCE_COUNT_();
        set => CAvatarPartsItem__setINSTANCE_COUNT_(value);
    }
    public LDVector_IBaseData_P BaseDataList
    {
        // Each read makes a fresh native call and passes the result to
        // LDVector_IBaseData_P.__CreateInstance. Reading the property inside a loop repeats that
        // call every time.
        get => LDVector_IBaseData_P.__CreateInstance(CAvatarPartsItem_getBaseDataList_(NativePtr));
    }
    public LDVector_IDrawData_P DrawDataList
    {
        // Follows the same pattern as BaseDataList, for the draw data vector.
        get => LDVector_IDrawData_P.__CreateInstance(CAvatarPartsItem_getDrawDataList_(NativePtr));
    }
    /// <summary>
    /// C++ コンストラクタ(new AvatarPartsItem())
    /// </summary>
    private static nint __CreateNativePtr()
    {
        // Only the parameterless constructor uses this, so the native item exists before the base
        // constructor receives its pointer.
        return CAvatarPartsItem_new_();
    }
    /// <summary>
    /// class CAvatarPartsItem
    /// </summary>
    public AvatarPartsItem() : base(__CreateNativePtr()) { }
    /// <summary>
    /// Overrides the base ReadV2, so a call made through an ISerializableV2 reference still reaches
    /// the avatar-specific native reader. A null reader or memory parameter is sent as IntPtr.Zero.
    /// </summary>
    public override void ReadV2(BReader? br, MemoryParam? memParam)
    {
        var arg0 = br != null ? br.NativePtr : IntPtr.Zero;
        var arg1 = memParam != null ? memParam.NativePtr : IntPtr.Zero;
        CAvatarPartsItem_readV2_(NativePtr, arg0, arg1);
    }
    public void ReplacePartsData(PartsData? parts)
    {
        // A null parts argument reaches native code as IntPtr.Zero instead of raising an exception
        // here.
        var arg0 = parts != null ? parts.NativePtr : IntPtr.Zero;
        CAvatarPartsItem_replacePartsData_(NativePtr, arg0);
    }

} // class AvatarPartsItem
