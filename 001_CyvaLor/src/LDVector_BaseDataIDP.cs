/*
 * Stores a raw native pointer in a public field; both __CreateInstance and the constructor only
 * record it and call nothing native.
 */
using System;
using System.Runtime.InteropServices.ComTypes;

namespace CyvaLor
{
    public class LDVector_BaseDataIDP
    {
        public IntPtr NativePtr;

        public static LDVector_BaseDataIDP __CreateInstance(IntPtr nativePtr) => new LDVector_BaseDataIDP(nativePtr);
        public LDVector_BaseDataIDP(IntPtr nativePtr) => NativePtr = nativePtr;
    }
}
