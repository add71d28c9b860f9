// Wrapper of the native binary reader (CBReader) that ReadV2 takes, written like the other wrappers.
using System;
using System.Runtime.InteropServices;

namespace CyvaLor;

public unsafe class BReader : LDObject
{
    /// <summary>
    /// class CBReader
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public static new BReader __CreateInstance(nint nativePtr)
    {
        return new BReader(nativePtr);
    }
    /// <summary>
    /// class CBReader
    /// </summary>
    /// <param name="NativePtr">C++ 実体へのポインタ</param>
    public BReader (nint nativePtr) : base(nativePtr) { }

} // class BReader
