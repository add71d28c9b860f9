// Wrapper of the native parts data (CPartsData), written like the other wrappers.
using System;
using System.Runtime.InteropServices;

namespace CyvaLor;

public unsafe class PartsData : ISerializableV2
{
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CPartsData_readV2", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CPartsData_readV2_(nint self, nint br, nint memParam);

    /// <summary>
    /// class CPartsData
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public static new PartsData __CreateInstance(nint nativePtr)
    {
        return new PartsData(nativePtr);
    }
    /// <summary>
    /// class CPartsData
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public PartsData (nint nativePtr) : base(nativePtr) { }
    public override void ReadV2(BReader br, MemoryParam memParam)
    {
        var arg0 = br != null ? br.NativePtr : IntPtr.Zero;
        var arg1 = memParam != null ? memParam.NativePtr : IntPtr.Zero;
        CPartsData_readV2_(NativePtr, arg0, arg1);
    }

} // class PartsData
