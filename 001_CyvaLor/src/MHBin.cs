/*
 * Lets managed code drive a native allocator bin: read and write its chunk size, page size,
 * per-page chunk count, bin number and two page-list heads, then initialise it, query a chunk size
 * and release it. Every member forwards NativePtr as self to a Cdecl export of live2d_opengl_c.dll
 * and returns the result. The page-list heads come back as MHPageHeaderTmp wrappers built over
 * whatever pointer the native side returns. An instance either wraps an existing pointer or gets
 * one from a native constructor, and Dispose or the finalizer deletes that native object and
 * zeroes NativePtr.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
public class MHBin: IDisposable
{
/// <summary>
/// Every call passes this handle as self. It becomes IntPtr.Zero after Dispose or finalization, and
/// the accessors still forward that zero handle if used afterwards.
/// </summary>
public IntPtr NativePtr;
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHBin__getChunkSize", CallingConvention = CallingConvention.Cdecl)]
private static extern uint CMHBin__getChunkSize_(IntPtr self);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHBin__setChunkSize", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHBin__setChunkSize_(IntPtr self, uint value);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHBin__getPageSize", CallingConvention = CallingConvention.Cdecl)]
private static extern uint CMHBin__getPageSize_(IntPtr self);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHBin__setPageSize", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHBin__setPageSize_(IntPtr self, uint value);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHBin__getPageChunkCount", CallingConvention = CallingConvention.Cdecl)]
private static extern ushort CMHBin__getPageChunkCount_(IntPtr self);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHBin__setPageChunkCount", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHBin__setPageChunkCount_(IntPtr self, ushort value);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHBin__getBinNo", CallingConvention = CallingConvention.Cdecl)]
private static extern ushort CMHBin__getBinNo_(IntPtr self);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHBin__setBinNo", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHBin__setBinNo_(IntPtr self, ushort value);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHBin__getFilledPages", CallingConvention = CallingConvention.Cdecl)]
private static extern IntPtr CMHBin__getFilledPages_(IntPtr self);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHBin__setFilledPages", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHBin__setFilledPages_(IntPtr self, IntPtr value);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHBin__getCurPages", CallingConvention = CallingConvention.Cdecl)]
private static extern IntPtr CMHBin__getCurPages_(IntPtr self);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHBin__setCurPages", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHBin__setCurPages_(IntPtr self, IntPtr value);
/// <summary>
/// Wraps the pointer without allocating. The returned object still deletes that pointer when
/// disposed or finalized, like any other MHBin.
/// </summary>
public static MHBin __CreateInstance(IntPtr nativePtr)
{
return new MHBin(nativePtr);
}
public MHBin(IntPtr nativePtr)
{
NativePtr = nativePtr;
}
public uint ChunkSize {
get {
uint __ret = CMHBin__getChunkSize_(NativePtr);
return __ret;
}
set {
CMHBin__setChunkSize_(NativePtr, value);
}
}
public uint PageSize {
get {
uint __ret = CMHBin__getPageSize_(NativePtr);
return __ret;
}
set {
CMHBin__setPageSize_(NativePtr, value);
}
}
/// <summary>
/// Stored as ushort, so the count ranges from 0 to 65535.
/// </summary>
public ushort PageChunkCount {
get {
ushort __ret = CMHBin__getPageChunkCount_(NativePtr);
return __ret;
}
set {
CMHBin__setPageChunkCount_(NativePtr, value);
}
}
/// <summary>
/// This is a ushort, while MHPageHeaderTmp.BinNo is a byte, so a page header reads back only 0–255.
/// </summary>
public ushort BinNo {
get {
ushort __ret = CMHBin__getBinNo_(NativePtr);
return __ret;
}
set {
CMHBin__setBinNo_(NativePtr, value);
}
}
/// <summary>
/// The getter always builds a new wrapper and never returns null: an empty head comes back as a
/// MHPageHeaderTmp over IntPtr.Zero. Assigning null stores a zero pointer.
/// </summary>
public MHPageHeaderTmp FilledPages {
get {
IntPtr __ret = CMHBin__getFilledPages_(NativePtr);
var __result0 = MHPageHeaderTmp.__CreateInstance(__ret);
return __result0;
}
set {
IntPtr arg = value is null ? IntPtr.Zero : value.NativePtr;
CMHBin__setFilledPages_(NativePtr, arg);
}
}
/// <summary>
/// Same rules as FilledPages. Each read creates a fresh wrapper, so two reads give different
/// objects around the same pointer.
/// </summary>
public MHPageHeaderTmp CurPages {
get {
IntPtr __ret = CMHBin__getCurPages_(NativePtr);
var __result0 = MHPageHeaderTmp.__CreateInstance(__ret);
return __result0;
}
set {
IntPtr arg = value is null ? IntPtr.Zero : value.NativePtr;
CMHBin__setCurPages_(NativePtr, arg);
}
}
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHBin_new0", CallingConvention = CallingConvention.Cdecl)]
private static extern IntPtr CMHBin_new0_();

/// <summary>
/// Runs before the constructor chain, so the parameterless constructor can hand the new native
/// pointer straight to MHBin(IntPtr).
/// </summary>
private static IntPtr __CreateNativePtr0()
{
    IntPtr __ret = CMHBin_new0_();
    return __ret;
    
}
public MHBin(): this(__CreateNativePtr0())
{
}
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHBin_init", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHBin_init_(IntPtr self, ushort binNo, uint _chunkSize, uint _pageSize);

/// <summary>
/// Arguments reach the native init in the order bin number, chunk size, page size. This wrapper
/// does not validate them.
/// </summary>
public void Init(ushort binNo, uint _chunkSize, uint _pageSize)
{
    CMHBin_init_(NativePtr, binNo, _chunkSize, _pageSize);
    
}
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHBin_getChunkSize", CallingConvention = CallingConvention.Cdecl)]
private static extern uint CMHBin_getChunkSize_(IntPtr self, uint malloc_size);

/// <summary>
/// Returns the native bin's chunk size for malloc_size unchanged. The mapping is computed entirely
/// on the native side.
/// </summary>
public uint GetChunkSize(uint malloc_size)
{
    uint __ret = CMHBin_getChunkSize_(NativePtr, malloc_size);
    return __ret;
    
}
~MHBin()
{
    Dispose(false);
}

public void Dispose()
{
    Dispose(true);
    // After an explicit Dispose the finalizer is suppressed, so the native delete runs at most
    // once per wrapper.
    GC.SuppressFinalize(this);
}

/// <summary>
/// Deletes whether or not disposing is true. The zero check makes a second Dispose find IntPtr.Zero
/// and do nothing.
/// </summary>
private void Dispose(bool disposing)
{
    if (NativePtr != IntPtr.Zero)
    {
        CMHBin_delete_(NativePtr);
        NativePtr = IntPtr.Zero;
    }
}
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHBin_delete", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHBin_delete_(IntPtr self);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHBin_new1", CallingConvention = CallingConvention.Cdecl)]
private static extern IntPtr CMHBin_new1_(IntPtr arg0);

/// <summary>
/// A null source is sent as IntPtr.Zero. The returned pointer becomes this wrapper's NativePtr and
/// is deleted with this wrapper, not with arg0.
/// </summary>
private static IntPtr __CreateNativePtr1(CyvaLor.MHBin arg0)
{
    IntPtr arg0_1 = arg0 is null ? IntPtr.Zero : arg0.NativePtr;
    IntPtr __ret = CMHBin_new1_(arg0_1);
    return __ret;
    
}
public MHBin(CyvaLor.MHBin arg0): this(__CreateNativePtr1(arg0))
{
}
}

}
