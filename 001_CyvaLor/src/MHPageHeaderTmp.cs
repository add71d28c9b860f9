/*
 * Lets managed code drive a native page header for temporary memory: its holder, chunk counts and
 * sizes, page size, page offset, bin number and per-index flags. The next-page link chains headers
 * into a list, and MHBin's FilledPages and CurPages point into it. Field properties forward
 * NativePtr to Cdecl exports and rewrap pointer fields on every read. GetFirstEmptyIndexAndSetFlag
 * produces an index that GetPtr_danger or GetAllocHeaderPtr turn into an address. GetIndexOfPtr,
 * SetFlag and GetFlag work per index, and FreeExe hands memory back to the native free routine.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
/// <summary>
/// Inherits NativePtr and the FreeExe contract from APageHeader, and declares no finalizer or
/// Dispose of its own.
/// </summary>
public class MHPageHeaderTmp: APageHeader
{
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp__getHolder", CallingConvention = CallingConvention.Cdecl)]
private static extern IntPtr CMHPageHeaderTmp__getHolder_(IntPtr self);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp__setHolder", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHPageHeaderTmp__setHolder_(IntPtr self, IntPtr value);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp__getEmptyCount", CallingConvention = CallingConvention.Cdecl)]
private static extern ushort CMHPageHeaderTmp__getEmptyCount_(IntPtr self);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp__setEmptyCount", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHPageHeaderTmp__setEmptyCount_(IntPtr self, ushort value);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp__getChunkCount", CallingConvention = CallingConvention.Cdecl)]
private static extern ushort CMHPageHeaderTmp__getChunkCount_(IntPtr self);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp__setChunkCount", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHPageHeaderTmp__setChunkCount_(IntPtr self, ushort value);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp__getChunkSize", CallingConvention = CallingConvention.Cdecl)]
private static extern uint CMHPageHeaderTmp__getChunkSize_(IntPtr self);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp__setChunkSize", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHPageHeaderTmp__setChunkSize_(IntPtr self, uint value);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp__getPageSize", CallingConvention = CallingConvention.Cdecl)]
private static extern uint CMHPageHeaderTmp__getPageSize_(IntPtr self);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp__setPageSize", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHPageHeaderTmp__setPageSize_(IntPtr self, uint value);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp__getNextPage", CallingConvention = CallingConvention.Cdecl)]
private static extern IntPtr CMHPageHeaderTmp__getNextPage_(IntPtr self);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp__setNextPage", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHPageHeaderTmp__setNextPage_(IntPtr self, IntPtr value);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp__getPageOffset", CallingConvention = CallingConvention.Cdecl)]
private static extern byte CMHPageHeaderTmp__getPageOffset_(IntPtr self);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp__setPageOffset", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHPageHeaderTmp__setPageOffset_(IntPtr self, byte value);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp__getBinNo", CallingConvention = CallingConvention.Cdecl)]
private static extern byte CMHPageHeaderTmp__getBinNo_(IntPtr self);
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp__setBinNo", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHPageHeaderTmp__setBinNo_(IntPtr self, byte value);
/// <summary>
/// Always returns a new wrapper, even for IntPtr.Zero. The end of a chain therefore shows up as a
/// wrapper over a zero pointer, not as null.
/// </summary>
public static MHPageHeaderTmp __CreateInstance(IntPtr nativePtr)
{
return new MHPageHeaderTmp(nativePtr);
}
public MHPageHeaderTmp(IntPtr nativePtr): base(nativePtr)
{
}
/// <summary>
/// The holder pointer is wrapped through MemoryHolderTmp.__CreateInstance. Assigning null writes a
/// zero pointer.
/// </summary>
public MemoryHolderTmp Holder {
get {
IntPtr __ret = CMHPageHeaderTmp__getHolder_(NativePtr);
var __result0 = MemoryHolderTmp.__CreateInstance(__ret);
return __result0;
}
set {
IntPtr arg = value is null ? IntPtr.Zero : value.NativePtr;
CMHPageHeaderTmp__setHolder_(NativePtr, arg);
}
}
/// <summary>
/// EmptyCount and ChunkCount are both ushort, so a header can record at most 65535 of either.
/// </summary>
public ushort EmptyCount {
get {
ushort __ret = CMHPageHeaderTmp__getEmptyCount_(NativePtr);
return __ret;
}
set {
CMHPageHeaderTmp__setEmptyCount_(NativePtr, value);
}
}
public ushort ChunkCount {
get {
ushort __ret = CMHPageHeaderTmp__getChunkCount_(NativePtr);
return __ret;
}
set {
CMHPageHeaderTmp__setChunkCount_(NativePtr, value);
}
}
public uint ChunkSize {
get {
uint __ret = CMHPageHeaderTmp__getChunkSize_(NativePtr);
return __ret;
}
set {
CMHPageHeaderTmp__setChunkSize_(NativePtr, value);
}
}
public uint PageSize {
get {
uint __ret = CMHPageHeaderTmp__getPageSize_(NativePtr);
return __ret;
}
set {
CMHPageHeaderTmp__setPageSize_(NativePtr, value);
}
}
/// <summary>
/// Each read builds a fresh wrapper via __CreateInstance. Walking the list therefore allocates one
/// managed object per step, and the walk ends at a wrapper over a zero pointer.
/// </summary>
public MHPageHeaderTmp NextPage {
get {
IntPtr __ret = CMHPageHeaderTmp__getNextPage_(NativePtr);
var __result0 = __CreateInstance(__ret);
return __result0;
}
set {
IntPtr arg = value is null ? IntPtr.Zero : value.NativePtr;
CMHPageHeaderTmp__setNextPage_(NativePtr, arg);
}
}
/// <summary>
/// Reads back as a byte (0–255), while the constructor sends pageOffset to native code as a uint.
/// </summary>
public byte PageOffset {
get {
byte __ret = CMHPageHeaderTmp__getPageOffset_(NativePtr);
return __ret;
}
set {
CMHPageHeaderTmp__setPageOffset_(NativePtr, value);
}
}
/// <summary>
/// Byte-sized, 0–255, narrower than MHBin.BinNo.
/// </summary>
public byte BinNo {
get {
byte __ret = CMHPageHeaderTmp__getBinNo_(NativePtr);
return __ret;
}
set {
CMHPageHeaderTmp__setBinNo_(NativePtr, value);
}
}
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp_new1", CallingConvention = CallingConvention.Cdecl)]
private static extern IntPtr CMHPageHeaderTmp_new1_(IntPtr holder, IntPtr bin, uint pageSize, uint chunkSize, uint pageOffset);

/// <summary>
/// A null holder or bin becomes IntPtr.Zero. The order here is holder, bin, pageSize, chunkSize,
/// pageOffset, which puts page size before chunk size, unlike MHBin.Init, so keep the arguments
/// straight.
/// </summary>
private static IntPtr __CreateNativePtr1(CyvaLor.MemoryHolderTmp holder, CyvaLor.MHBin bin, uint pageSize, uint chunkSize, uint pageOffset)
{
    IntPtr arg0 = holder is null ? IntPtr.Zero : holder.NativePtr;
    IntPtr arg1 = bin is null ? IntPtr.Zero : bin.NativePtr;
    IntPtr __ret = CMHPageHeaderTmp_new1_(arg0, arg1, pageSize, chunkSize, pageOffset);
    return __ret;
    
}
/// <summary>
/// Only the NativePtr values of holder and bin are passed. Nothing here keeps those managed
/// wrappers alive or ties their disposal to this header.
/// </summary>
public MHPageHeaderTmp(CyvaLor.MemoryHolderTmp holder, CyvaLor.MHBin bin, uint pageSize, uint chunkSize, uint pageOffset): base(__CreateNativePtr1(holder, bin, pageSize, chunkSize, pageOffset))
{
}
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp_calcChunkCount", CallingConvention = CallingConvention.Cdecl)]
private static extern uint CMHPageHeaderTmp_calcChunkCount_(uint pageSize, uint chunkSize);

/// <summary>
/// Static, with no self pointer: the native routine takes only pageSize and chunkSize, so it can be
/// called before any header exists.
/// </summary>
public static uint CalcChunkCount(uint pageSize, uint chunkSize)
{
    uint __ret = CMHPageHeaderTmp_calcChunkCount_(pageSize, chunkSize);
    return __ret;
    
}
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp_getFirstEmptyIndexAndSetFlag", CallingConvention = CallingConvention.Cdecl)]
private static extern int CMHPageHeaderTmp_getFirstEmptyIndexAndSetFlag_(IntPtr self, IntPtr bin);

/// <summary>
/// A null bin is sent as IntPtr.Zero, and the native int is returned unchanged. This wrapper does
/// no range check, so validate the index before passing it to GetPtr_danger or GetAllocHeaderPtr.
/// </summary>
public int GetFirstEmptyIndexAndSetFlag(CyvaLor.MHBin bin)
{
    IntPtr arg0 = bin is null ? IntPtr.Zero : bin.NativePtr;
    int __ret = CMHPageHeaderTmp_getFirstEmptyIndexAndSetFlag_(NativePtr, arg0);
    return __ret;
    
}
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp_getPtr", CallingConvention = CallingConvention.Cdecl)]
private static extern IntPtr CMHPageHeaderTmp_getPtr_(IntPtr self, int index);

/// <summary>
/// Returns the native address for index as a raw void*, usable only from unsafe code. No bounds
/// check is made here.
/// </summary>
public unsafe void* GetPtr_danger(int index)
{
    var __ret = CMHPageHeaderTmp_getPtr_(NativePtr, index);
    return (void*) __ret;
    
}
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp_getAllocHeaderPtr", CallingConvention = CallingConvention.Cdecl)]
private static extern IntPtr CMHPageHeaderTmp_getAllocHeaderPtr_(IntPtr self, int index);

/// <summary>
/// The returned address is wrapped in a new AllocHeader on every call, even for the same index.
/// </summary>
public AllocHeader GetAllocHeaderPtr(int index)
{
    IntPtr __ret = CMHPageHeaderTmp_getAllocHeaderPtr_(NativePtr, index);
    var __result0 = AllocHeader.__CreateInstance(__ret);
    return __result0;
    
}
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp_getIndexOfPtr", CallingConvention = CallingConvention.Cdecl)]
private static extern int CMHPageHeaderTmp_getIndexOfPtr_(IntPtr self, IntPtr ptr);

/// <summary>
/// Takes a managed byte[] rather than a native pointer and passes the Address of an AutoPinner
/// built over it. The using declaration disposes the pinner when the method returns, so that
/// address is used only during this call.
/// </summary>
public int GetIndexOfPtr(byte[] ptr)
{
    using var __arg0_auto = new AutoPinner(ptr);
    IntPtr arg0 = __arg0_auto.Address;
    int __ret = CMHPageHeaderTmp_getIndexOfPtr_(NativePtr, arg0);
    return __ret;
    
}
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp_setFlag", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHPageHeaderTmp_setFlag_(IntPtr self, int index, bool flag);

/// <summary>
/// Under P/Invoke a bool marshals by default as a four-byte Win32 BOOL, with no MarshalAs override
/// here.
/// </summary>
public void SetFlag(int index, bool flag)
{
    CMHPageHeaderTmp_setFlag_(NativePtr, index, flag);
    
}
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp_getFlag", CallingConvention = CallingConvention.Cdecl)]
private static extern bool CMHPageHeaderTmp_getFlag_(IntPtr self, int index);

/// <summary>
/// Returns the native flag for index, using the same default bool marshalling as SetFlag.
/// </summary>
public bool GetFlag(int index)
{
    bool __ret = CMHPageHeaderTmp_getFlag_(NativePtr, index);
    return __ret;
    
}
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp_free_exe", CallingConvention = CallingConvention.Cdecl)]
private static extern void CMHPageHeaderTmp_free_exe_(IntPtr self, IntPtr ptr);

/// <summary>
/// Overrides APageHeader.FreeExe. CMHPageHeaderTmp_free_exe receives the block with this header as
/// self.
/// </summary>
public override unsafe void FreeExe(void* ptr)
{
    CMHPageHeaderTmp_free_exe_(NativePtr, (IntPtr)ptr);
    
}
[DllImport("live2d_opengl_c.dll", EntryPoint = "CMHPageHeaderTmp_new0", CallingConvention = CallingConvention.Cdecl)]
private static extern IntPtr CMHPageHeaderTmp_new0_(IntPtr arg0);

/// <summary>
/// For copy construction, a null source sends IntPtr.Zero to CMHPageHeaderTmp_new0, and the
/// returned pointer is passed to APageHeader for the new wrapper.
/// </summary>
private static IntPtr __CreateNativePtr0(CyvaLor.MHPageHeaderTmp arg0)
{
    IntPtr arg0_1 = arg0 is null ? IntPtr.Zero : arg0.NativePtr;
    IntPtr __ret = CMHPageHeaderTmp_new0_(arg0_1);
    return __ret;
    
}
public MHPageHeaderTmp(CyvaLor.MHPageHeaderTmp arg0): base(__CreateNativePtr0(arg0))
{
}
}

}
