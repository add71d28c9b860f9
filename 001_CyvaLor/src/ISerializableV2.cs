/*
 * Root wrapper for natively readable objects. Its virtual ReadV2 forwards a BReader and a
 * MemoryParam to the native readV2 export. Subclasses such as AvatarPartsItem override ReadV2 to
 * call their own export instead.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor;

public unsafe class ISerializableV2 : LDObject
{
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CISerializableV2_delete", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CISerializableV2_delete_(nint self);

    [DllImport("live2d_opengl_c.dll", EntryPoint = "CISerializableV2_readV2", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CISerializableV2_readV2_(nint self, nint br, nint memParam);
    
    /// <summary>
    /// class CISerializableV2
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public static new ISerializableV2 __CreateInstance(nint nativePtr)
    {
        // Wraps an existing pointer without allocating anything native.
        return new ISerializableV2(nativePtr);
    }
    /// <summary>
    /// class CISerializableV2
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public ISerializableV2 (nint nativePtr) : base(nativePtr) { }
    /// <summary>
    /// Because the method is virtual, a call through this type runs the override of the runtime
    /// wrapper class. This native call runs only for wrappers that do not override ReadV2. Null
    /// arguments become IntPtr.Zero.
    /// </summary>
    public virtual void ReadV2(BReader? br, MemoryParam? memParam)
    {
        var arg0 = br != null ? br.NativePtr : IntPtr.Zero;
        var arg1 = memParam != null ? memParam.NativePtr : IntPtr.Zero;
        CISerializableV2_readV2_(NativePtr, arg0, arg1);
    }

} // class ISerializableV2
