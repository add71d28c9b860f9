/*
 * Lets managed code drive a native page header for fixed memory, holding a next-page link, current
 * and end pointers, a size, a remainder and a page number. It also exposes a page amount that is
 * read and written without any self pointer. Properties forward NativePtr to Cdecl exports, and
 * the raw pointer fields surface as unsafe byte* and void* so callers can step through a page
 * directly. FreeExe hands an allocation back to the native free routine. Headers come from a
 * native constructor, a copy constructor or an existing pointer, and NextPage chains them.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
/// <summary>
/// Inherits NativePtr and FreeExe from APageHeader and declares no finalizer or Dispose itself.
/// </summary>
public class MHPageHeaderFixed: APageHeader
{
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderFixed__getNextPage", CallingConvention = CallingConvention.Cdecl)]
private static extern IntPtr CMHPageHeaderFixed__getNextPage_(IntPtr self);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderFixed__setNextPage", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHPageHeaderFixed__setNextPage_(IntPtr self, IntPtr value);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderFixed__getEndPtr", CallingConvention = CallingConvention.Cdecl)]
private static extern IntPtr CMHPageHeaderFixed__getEndPtr_(IntPtr self);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderFixed__setEndPtr", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHPageHeaderFixed__setEndPtr_(IntPtr self, IntPtr value);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderFixed__getSize", CallingConvention = CallingConvention.Cdecl)]
private static extern uint CMHPageHeaderFixed__getSize_(IntPtr self);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderFixed__setSize", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHPageHeaderFixed__setSize_(IntPtr self, uint value);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderFixed__getCurPtr", CallingConvention = CallingConvention.Cdecl)]
private static extern IntPtr CMHPageHeaderFixed__getCurPtr_(IntPtr self);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderFixed__setCurPtr", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHPageHeaderFixed__setCurPtr_(IntPtr self, IntPtr value);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderFixed__getRest", CallingConvention = CallingConvention.Cdecl)]
private static extern uint CMHPageHeaderFixed__getRest_(IntPtr self);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderFixed__setRest", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHPageHeaderFixed__setRest_(IntPtr self, uint value);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderFixed__getPageNo", CallingConvention = CallingConvention.Cdecl)]
private static extern uint CMHPageHeaderFixed__getPageNo_(IntPtr self);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderFixed__setPageNo", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHPageHeaderFixed__setPageNo_(IntPtr self, uint value);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderFixed__getPageAmount", CallingConvention = CallingConvention.Cdecl)]
private static extern int CMHPageHeaderFixed__getPageAmount_();
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderFixed__setPageAmount", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHPageHeaderFixed__setPageAmount_(int value);
/// <summary>
/// Always wraps, even a zero pointer, so NextPage yields a wrapper rather than null at the end of a
/// chain.
/// </summary>
public static MHPageHeaderFixed __CreateInstance(IntPtr nativePtr)
{
return new MHPageHeaderFixed(nativePtr);
}
public MHPageHeaderFixed(IntPtr nativePtr): base(nativePtr)
{
}
public MHPageHeaderFixed NextPage {
get {
IntPtr __ret = CMHPageHeaderFixed__getNextPage_(NativePtr);
var __result0 = __CreateInstance(__ret);
return __result0;
}
set {
IntPtr arg = value is null ? IntPtr.Zero : value.NativePtr;
CMHPageHeaderFixed__setNextPage_(NativePtr, arg);
}
}
/// <summary>
/// Assigning stores the address exactly as given.
/// </summary>
public unsafe byte* EndPtr_danger {
get {
IntPtr __ret = CMHPageHeaderFixed__getEndPtr_(NativePtr);
return (byte*) __ret;
}
set {
IntPtr arg = (IntPtr) value;
CMHPageHeaderFixed__setEndPtr_(NativePtr, arg);
}
}
/// <summary>
/// Each setter here calls exactly one native setter. This wrapper does not keep Size, Rest and the
/// pointer fields consistent with each other.
/// </summary>
public uint Size {
get {
uint __ret = CMHPageHeaderFixed__getSize_(NativePtr);
return __ret;
}
set {
CMHPageHeaderFixed__setSize_(NativePtr, value);
}
}
/// <summary>
/// Typed byte* like EndPtr_danger, so subtracting gives bytes.
/// </summary>
public unsafe byte* CurPtr_danger {
get {
IntPtr __ret = CMHPageHeaderFixed__getCurPtr_(NativePtr);
return (byte*) __ret;
}
set {
IntPtr arg = (IntPtr) value;
CMHPageHeaderFixed__setCurPtr_(NativePtr, arg);
}
}
public uint Rest {
get {
uint __ret = CMHPageHeaderFixed__getRest_(NativePtr);
return __ret;
}
set {
CMHPageHeaderFixed__setRest_(NativePtr, value);
}
}
/// <summary>
/// This field getter returns a uint. GetPageNo below calls a different native export and returns an
/// int.
/// </summary>
public uint PageNo {
get {
uint __ret = CMHPageHeaderFixed__getPageNo_(NativePtr);
return __ret;
}
set {
CMHPageHeaderFixed__setPageNo_(NativePtr, value);
}
}
/// <summary>
/// Static, with no self argument, so there is one value for every MHPageHeaderFixed, and setting it
/// affects all of them.
/// </summary>
public static int PageAmount {
get {
int __ret = CMHPageHeaderFixed__getPageAmount_();
return __ret;
}
set {
CMHPageHeaderFixed__setPageAmount_(value);
}
}
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderFixed_getStartPtr", CallingConvention = CallingConvention.Cdecl)]
private static extern IntPtr CMHPageHeaderFixed_getStartPtr_(IntPtr self);

/// <summary>
/// Read-only and produced by the native getStartPtr call rather than a field accessor. A void* must
/// be cast before pointer arithmetic.
/// </summary>
public unsafe void* StartPtr_danger {
get {
    IntPtr __ret = CMHPageHeaderFixed_getStartPtr_(NativePtr);
    return (void*) __ret;
    
}
}
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderFixed_new0", CallingConvention = CallingConvention.Cdecl)]
private static extern IntPtr CMHPageHeaderFixed_new0_();

/// <summary>
/// Supplies the native pointer before APageHeader's constructor runs.
/// </summary>
private static IntPtr __CreateNativePtr0()
{
    IntPtr __ret = CMHPageHeaderFixed_new0_();
    return __ret;
    
}
public MHPageHeaderFixed(): base(__CreateNativePtr0())
{
}
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderFixed_getPageNo", CallingConvention = CallingConvention.Cdecl)]
private static extern int CMHPageHeaderFixed_getPageNo_(IntPtr self);

/// <summary>
/// Calls its own native export, separate from the PageNo field accessor, and returns its int
/// unchanged.
/// </summary>
public int GetPageNo()
{
    int __ret = CMHPageHeaderFixed_getPageNo_(NativePtr);
    return __ret;
    
}
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderFixed_getPageAmount", CallingConvention = CallingConvention.Cdecl)]
private static extern int CMHPageHeaderFixed_getPageAmount_(IntPtr self);

/// <summary>
/// This instance form passes self, whereas the static PageAmount property calls a different export
/// with no self.
/// </summary>
public int GetPageAmount()
{
    int __ret = CMHPageHeaderFixed_getPageAmount_(NativePtr);
    return __ret;
    
}
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderFixed_free_exe", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHPageHeaderFixed_free_exe_(IntPtr self, IntPtr ptr);

/// <summary>
/// Marshalling is the same as MHPageHeaderTmp.FreeExe.
/// </summary>
public override unsafe void FreeExe(void* ptr)
{
    CMHPageHeaderFixed_free_exe_(NativePtr, (IntPtr)ptr);
    
}
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderFixed_new1", CallingConvention = CallingConvention.Cdecl)]
private static extern IntPtr CMHPageHeaderFixed_new1_(IntPtr arg0);

/// <summary>
/// For copy construction, null becomes IntPtr.Zero, and the pointer returned by
/// CMHPageHeaderFixed_new1 goes to APageHeader.
/// </summary>
private static IntPtr __CreateNativePtr1(CyvaLor.MHPageHeaderFixed arg0)
{
    IntPtr arg0_1 = arg0 is null ? IntPtr.Zero : arg0.NativePtr;
    IntPtr __ret = CMHPageHeaderFixed_new1_(arg0_1);
    return __ret;
    
}
public MHPageHeaderFixed(CyvaLor.MHPageHeaderFixed arg0): base(__CreateNativePtr1(arg0))
{
}
}

}
