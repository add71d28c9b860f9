/*
 * Holds a native pointer in a public field; unlike the other wrappers, it has no base class and
 * makes no native calls.
 */
using System;
namespace CyvaLor {
public class LDVector_DebugTimerObjP {

   	public System.IntPtr NativePtr;

    public static LDVector_DebugTimerObjP __CreateInstance(System.IntPtr nativePtr) {
        return new CyvaLor.LDVector_DebugTimerObjP(nativePtr);
    }

	public LDVector_DebugTimerObjP( System.IntPtr nativePtr ) {
    	NativePtr = nativePtr;
	}
}
}
