/*
 * Stores a native pointer in a public, writable NativePtr field; it makes no native calls and has
 * no LDObject base.
 */
namespace CyvaLor {
  public class LDVector_PartsDataID_P {
    public global::System.IntPtr NativePtr;
    public static LDVector_PartsDataID_P __CreateInstance(global::System.IntPtr nativePtr) {
      return new LDVector_PartsDataID_P(nativePtr);
    }
    public LDVector_PartsDataID_P(global::System.IntPtr nativePtr) {
      this.NativePtr = nativePtr;
    }
  }
}
