/*
 * Holds a native pointer in a public field without creating, freeing or checking it.
 */
using System;

namespace CyvaLor {
public class ClassDef {
    public IntPtr NativePtr;

    public static ClassDef __CreateInstance(IntPtr nativePtr) {
        return new ClassDef(nativePtr);
    }

    public ClassDef(IntPtr nativePtr) {
        NativePtr = nativePtr;
    }
}
}
