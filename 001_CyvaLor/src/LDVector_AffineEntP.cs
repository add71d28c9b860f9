/*
 * Wraps a raw native pointer in its own public NativePtr field, with no base class and no native
 * calls.
 */
using System;
using System.Runtime.InteropServices.ComTypes;

namespace CyvaLor
{
    public class LDVector_AffineEntP
    {
        public IntPtr NativePtr;

        public static LDVector_AffineEntP __CreateInstance(IntPtr nativePtr) => new LDVector_AffineEntP(nativePtr);
        public LDVector_AffineEntP(IntPtr nativePtr) => NativePtr = nativePtr;
    }
}
