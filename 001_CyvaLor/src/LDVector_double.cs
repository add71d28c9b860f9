/*
 * Bare holder of a native pointer in a public NativePtr field; it declares no native calls.
 */
namespace CyvaLor {
  public class LDVector_double {
    public global::System.IntPtr NativePtr;
    public static LDVector_double __CreateInstance(global::System.IntPtr nativePtr) {
      return new LDVector_double(nativePtr);
    }
    public LDVector_double(global::System.IntPtr nativePtr) {
      this.NativePtr = nativePtr;
    }
  }
}
