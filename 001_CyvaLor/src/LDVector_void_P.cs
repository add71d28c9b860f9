/*
 * Wraps a native vector of untyped pointers as an LDObject subclass and forwards each member to a
 * Cdecl export of live2d_opengl_c.dll. Reads return raw void* values through Ptr_danger and
 * At_danger, which need an unsafe context at the call site, and the file itself compiles only with
 * unsafe code allowed. Writes instead take a Byte[], wrapped in an AutoPinner for the span of one
 * native call. An instance either adopts a given pointer or comes from one of the native new0,
 * new1 or new2 functions.
 */
using System;
using System.Runtime.InteropServices;


namespace CyvaLor
{
public class LDVector_void_P : LDObject
{
  public static LDVector_void_P __CreateInstance(IntPtr nativePtr)
  {
    return new LDVector_void_P(nativePtr);
  }
  public LDVector_void_P (IntPtr nativePtr) : base(nativePtr)
  {
  }
  /// <summary>
  /// Each read calls getPtr and casts the returned IntPtr straight to void*, with no wrapper object
  /// in between.
  /// </summary>
  public unsafe void * Ptr_danger {
    get {
      return (void *)(CLDVector_void_P_getPtr_(NativePtr));
    }
  }
   
  /// <summary>
  /// Static so that it can produce the pointer inside the base(...) initializer, before any
  /// instance member exists.
  /// </summary>
  private static IntPtr __CreateNativePtr0() {
    return CLDVector_void_P_new0_();
  }
  public LDVector_void_P() : base(__CreateNativePtr0())
  {
  }
  
  /// <summary>
  /// A null MemoryParam is passed as IntPtr.Zero.
  /// </summary>
  private static IntPtr __CreateNativePtr1(CyvaLor.MemoryParam memParam) {
    return CLDVector_void_P_new1_((memParam != null) ? memParam.NativePtr : System.IntPtr.Zero);
  }
  public LDVector_void_P(CyvaLor.MemoryParam memParam) : base(__CreateNativePtr1(memParam))
  {
  }
  
  /// <summary>
  /// Capacity, size and zeroClear are copied unchanged; for example, (null, 8, 0, false) sends
  /// IntPtr.Zero, 8, 0 and false to new2.
  /// </summary>
  private static IntPtr __CreateNativePtr2(CyvaLor.MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear) {
    var native_memParam = (memParam != null) ? memParam.NativePtr : System.IntPtr.Zero;
    var native_initialCapacity = (initialCapacity);
    var native_initialSize = (initialSize);
    var native_zeroClear = (zeroClear);
    return CLDVector_void_P_new2_(native_memParam, native_initialCapacity, native_initialSize, native_zeroClear);
  }
  public LDVector_void_P(CyvaLor.MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear) : base(__CreateNativePtr2(memParam, initialCapacity, initialSize, zeroClear))
  {
  }
  /// <summary>
  /// The native at result is cast to void* with no managed range check on index; unlike the typed
  /// vectors, no wrapper is created.
  /// </summary>
  public unsafe void * At_danger(int index) {
    var native_index = (index);
    return (void *)(CLDVector_void_P_at_(NativePtr, native_index));
  }
  /// <summary>
  /// The AutoPinner is disposed when the using block closes, right after push_back returns, so it
  /// lives only for the duration of that call; only its Address is passed.
  /// </summary>
  public void PushBack( Byte [] value, bool callPlacementNew) {
    using(var native_value = new AutoPinner(value))
    {
    var native_callPlacementNew = (callPlacementNew);
    CLDVector_void_P_push_back_(NativePtr, native_value.Address, native_callPlacementNew);
  }
  }
  public void Clear() {
    CLDVector_void_P_clear_(NativePtr);
  }
  public UInt32 Size() {
    return CLDVector_void_P_size_(NativePtr);
  }
  /// <summary>
  /// The array length is not passed, only the AutoPinner's Address, alongside the int size.
  /// </summary>
  public void Resize(int size,  Byte [] value) {
    var native_size = (size);
    using(var native_value = new AutoPinner(value))
    {
    CLDVector_void_P_resize_(NativePtr, native_size, native_value.Address);
  }
  }
  /// <summary>
  /// UpdateSize and Assign have the same signature and marshaling and differ only in which native
  /// export they call.
  /// </summary>
  public void UpdateSize(int size,  Byte [] value, bool callPlacementNew) {
    var native_size = (size);
    using(var native_value = new AutoPinner(value))
    {
    var native_callPlacementNew = (callPlacementNew);
    CLDVector_void_P_updateSize_(NativePtr, native_size, native_value.Address, native_callPlacementNew);
  }
  }
  /// <summary>
  /// Forwards just the count; no byte array is involved, so no AutoPinner is created.
  /// </summary>
  public void PrepareCapacity(int newsize) {
    var native_newsize = (newsize);
    CLDVector_void_P_prepare_capacity_(NativePtr, native_newsize);
  }
  /// <summary>
  /// The value crosses as a single Address plus the callPlacementNew flag, and the AutoPinner is
  /// disposed as soon as assign returns.
  /// </summary>
  public void Assign(int size,  Byte [] value, bool callPlacementNew) {
    var native_size = (size);
    using(var native_value = new AutoPinner(value))
    {
    var native_callPlacementNew = (callPlacementNew);
    CLDVector_void_P_assign_(NativePtr, native_size, native_value.Address, native_callPlacementNew);
  }
  }
  /// <summary>
  /// The native bool comes back unchanged; no managed check is made on index.
  /// </summary>
  public bool Remove(int index) {
    var native_index = (index);
    return CLDVector_void_P_remove_(NativePtr, native_index);
  }
  /// <summary>
  /// Nothing is returned to C#; the native dumpAsInt handles the output.
  /// </summary>
  public void DumpAsInt() {
    CLDVector_void_P_dumpAsInt_(NativePtr);
  }
  /// <summary>
  /// Every export here is bound by its exact EntryPoint name with Cdecl, and each bool crosses
  /// under default four-byte P/Invoke marshaling.
  /// </summary>
  [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_void_P_getPtr", CallingConvention = CallingConvention.Cdecl)]
  private static extern System.IntPtr CLDVector_void_P_getPtr_(System.IntPtr self);
  [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_void_P_new0", CallingConvention = CallingConvention.Cdecl)]
  private static extern System.IntPtr CLDVector_void_P_new0_();
  [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_void_P_new1", CallingConvention = CallingConvention.Cdecl)]
  private static extern System.IntPtr CLDVector_void_P_new1_(System.IntPtr memParam);
  [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_void_P_new2", CallingConvention = CallingConvention.Cdecl)]
  private static extern System.IntPtr CLDVector_void_P_new2_(System.IntPtr memParam, int initialCapacity, int initialSize, bool zeroClear);
  [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_void_P_delete", CallingConvention = CallingConvention.Cdecl)]
  private static extern void CLDVector_void_P_delete_(System.IntPtr self);
  [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_void_P_at", CallingConvention = CallingConvention.Cdecl)]
  private static extern System.IntPtr CLDVector_void_P_at_(System.IntPtr self, int index);
  [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_void_P_push_back", CallingConvention = CallingConvention.Cdecl)]
  private static extern void CLDVector_void_P_push_back_(System.IntPtr self, System.IntPtr value, bool callPlacementNew);
  [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_void_P_clear", CallingConvention = CallingConvention.Cdecl)]
  private static extern void CLDVector_void_P_clear_(System.IntPtr self);
  [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_void_P_size", CallingConvention = CallingConvention.Cdecl)]
  private static extern UInt32 CLDVector_void_P_size_(System.IntPtr self);
  [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_void_P_resize", CallingConvention = CallingConvention.Cdecl)]
  private static extern void CLDVector_void_P_resize_(System.IntPtr self, int size, System.IntPtr value);
  [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_void_P_updateSize", CallingConvention = CallingConvention.Cdecl)]
  private static extern void CLDVector_void_P_updateSize_(System.IntPtr self, int size, System.IntPtr value, bool callPlacementNew);
  [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_void_P_prepare_capacity", CallingConvention = CallingConvention.Cdecl)]
  private static extern void CLDVector_void_P_prepare_capacity_(System.IntPtr self, int newsize);
  [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_void_P_assign", CallingConvention = CallingConvention.Cdecl)]
  private static extern void CLDVector_void_P_assign_(System.IntPtr self, int size, System.IntPtr value, bool callPlacementNew);
  [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_void_P_remove", CallingConvention = CallingConvention.Cdecl)]
  private static extern bool CLDVector_void_P_remove_(System.IntPtr self, int index);
  [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_void_P_dumpAsInt", CallingConvention = CallingConvention.Cdecl)]
  private static extern void CLDVector_void_P_dumpAsInt_(System.IntPtr self);
}
}
