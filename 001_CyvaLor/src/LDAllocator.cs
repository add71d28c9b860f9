/*
 * Wraps a native allocator object held by raw pointer and forwards page allocation, page release
 * and initialisation to the native library, with a Type argument choosing MAIN or GPU. The
 * instance owns the native object: Dispose or the finalizer deletes it once and then zeroes
 * NativePtr.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor;

public class LDAllocator : IDisposable
{
    public IntPtr NativePtr;

    public enum Type
    {
        MAIN,
        GPU,
    }

    public static LDAllocator __CreateInstance(IntPtr nativePtr) =>
        new LDAllocator(nativePtr);

    public LDAllocator(IntPtr nativePtr)
    {
        NativePtr = nativePtr;
    }

    ~LDAllocator()
    {
        Dispose(false);
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    
    /// <summary>
    /// Runs from both Dispose and the finalizer. Zeroing NativePtr after the native delete turns
    /// any second call into a no-op, so the native object is deleted at most once.
    /// </summary>
    private void Dispose(bool disposing)
    {
        if(NativePtr != IntPtr.Zero)
        {
            CLDAllocator_delete_(NativePtr);
            NativePtr = IntPtr.Zero;
        }
    }

    /// <summary>
    /// Returns the native result as an untyped pointer. The size is unsigned, so a negative count
    /// cannot be passed through this call.
    /// </summary>
    public virtual unsafe void* PageAlloc_danger(uint size, Type allocType)
    {
        var __ret = CLDAllocator_pageAlloc_(NativePtr, (size), (allocType));
        return __ret.ToPointer();
    }

    /// <summary>
    /// Hands back to the native side a block that PageAlloc_danger returned.
    /// </summary>
    public virtual unsafe void PageFree(void* ptr, Type allocType)
    {
        CLDAllocator_pageFree_(NativePtr, (IntPtr)ptr, allocType);
    }

    public virtual void Init()
    {
        CLDAllocator_init_(NativePtr);
    }

    // GENERATED ONLY TO BE USED INTERNALLY BY THE PARENT CLASS
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CLDAllocator_delete")]

    private static extern void CLDAllocator_delete_(global::System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CLDAllocator_pageAlloc")]
    private static extern global::System.IntPtr CLDAllocator_pageAlloc_(global::System.IntPtr self, uint size, CyvaLor.LDAllocator.Type allocType);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CLDAllocator_pageFree")]
    private static extern void CLDAllocator_pageFree_(global::System.IntPtr self, global::System.IntPtr ptr, CyvaLor.LDAllocator.Type allocType);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CLDAllocator_init")]
    private static extern void CLDAllocator_init_(global::System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CLDAllocator_dispose")]
    private static extern void CLDAllocator_dispose_(global::System.IntPtr self);
}
