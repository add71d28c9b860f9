/*
 * Exposes a native memory utility library to managed code through P/Invoke: each public static
 * method forwards its arguments to one cdecl export of live2d_opengl_c.dll and converts the result
 * back. Raw pointers cross the boundary as IntPtr, so the wrappers cast void* to IntPtr on the way
 * in and back to void* or byte* on the way out. Managed wrappers such as MemoryParam and
 * LDAllocator are reduced to their NativePtr, and a null wrapper is sent as IntPtr.Zero. No state
 * is kept on the managed side; any allocator or debug-location state lives in the native library.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    /// <summary>
    /// It is static and has no fields, holding only the extern declarations and thin forwarding
    /// methods.
    /// </summary>
    public static class UtMemory
    {
        /// <summary>
        /// Each import names its native export explicitly through EntryPoint and uses Cdecl. The
        /// private extern names end in an underscore, which leaves the plain names free for the
        /// public wrappers.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtMemory_getStaticMemoryParam", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern IntPtr CUtMemory_getStaticMemoryParam_();
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtMemory_getTmpMemoryParam", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern IntPtr CUtMemory_getTmpMemoryParam_();
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtMemory_allocator_malloc", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern IntPtr CUtMemory_allocator_malloc_(uint size, global::CyvaLor.LDAllocator.Type allocType);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtMemory_allocator_free", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CUtMemory_allocator_free_(IntPtr ptr, global::CyvaLor.LDAllocator.Type allocType);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtMemory_malloc_exe", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern IntPtr CUtMemory_malloc_exe_(IntPtr memParam, uint size);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtMemory_malloc_debug", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern IntPtr CUtMemory_malloc_debug_(IntPtr memParam, uint size,
                                                             string filename, int lineno);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtMemory_free_exe", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CUtMemory_free_exe_(IntPtr ptr);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtMemory_free_debug", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CUtMemory_free_debug_(IntPtr ptr, string filename, int lineno);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtMemory_placementNew_debug", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern IntPtr CUtMemory_placementNew_debug_(IntPtr ptr,
                                                          string filename, int lineno);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtMemory_setDebugInfo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CUtMemory_setDebugInfo_(string filename, int lineno);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtMemory_getDebugInfo", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern IntPtr CUtMemory_getDebugInfo_(ref int retLineno);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtMemory_alignPtr", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern IntPtr CUtMemory_alignPtr_(IntPtr ptr, int align, int signatureSize);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtMemory_staticInit_notForClientCall", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CUtMemory_staticInit_notForClientCall_(IntPtr allocator);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtMemory_staticRelease_notForClientCall", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CUtMemory_staticRelease_notForClientCall_();

        public static MemoryParam StaticMemoryParam
        {
            // Each read calls the native getter again and wraps the returned pointer through
            // MemoryParam.__CreateInstance.
            get { return MemoryParam.__CreateInstance(UtMemory.CUtMemory_getStaticMemoryParam_()); }
        }

        public static MemoryParam TmpMemoryParam
        {
            get { return MemoryParam.__CreateInstance(UtMemory.CUtMemory_getTmpMemoryParam_()); }
        }

        public unsafe static void* AllocatorMalloc_danger(uint size, LDAllocator.Type allocType)
        {
            // Returns the native pointer cast to void* with no null check here, so a zero result
            // reaches the caller as a null pointer.
            return (void*)UtMemory.CUtMemory_allocator_malloc_(size, allocType);
        }

        public unsafe static void AllocatorFree(void* ptr, LDAllocator.Type allocType)
        {
            // The pointer is cast to IntPtr, and allocType is forwarded unchanged alongside it.
            UtMemory.CUtMemory_allocator_free_((IntPtr)ptr, allocType);
        }

        public unsafe static void* MallocExe_danger(MemoryParam memParam, uint size)
        {
            // A null memParam is sent as IntPtr.Zero, so how a missing parameter block is treated
            // is left to the native side.
            return (void*)UtMemory
                .CUtMemory_malloc_exe_(memParam != null ? memParam.NativePtr : IntPtr.Zero, size);
        }

        public unsafe static void* MallocDebug_danger(MemoryParam memParam, uint size, string filename, int lineno)
        {
            // Handles a null memParam the same way as MallocExe_danger, and also passes the
            // caller's filename and lineno with each call.
            return (void*)UtMemory.CUtMemory_malloc_debug_((memParam != null ? memParam.NativePtr : IntPtr.Zero), size, filename, lineno);
        }

        public unsafe static void FreeExe(void* ptr)
        {
            UtMemory.CUtMemory_free_exe_((IntPtr)ptr);
        }

        public unsafe static void FreeDebug(void* ptr, string filename, int lineno)
        {
            // Frees through the debug export, passing the source location along with the pointer.
            UtMemory.CUtMemory_free_debug_((IntPtr)ptr, filename, lineno);
        }

        public unsafe static void* PlacementNewDebug_danger(void* ptr, string filename, int lineno)
        {
            // Forwards the existing pointer together with the source location, and casts the
            // returned address back to void*.
            return (void*)UtMemory.CUtMemory_placementNew_debug_((IntPtr)ptr, filename, lineno);
        }

        public static void SetDebugInfo(string filename, int lineno)
        {
            // Nothing is stored managed-side; the pair is passed straight to the native setter.
            UtMemory.CUtMemory_setDebugInfo_(filename, lineno);
        }

        public static string GetDebugInfo(ref int retLineno)
        {
            // The native call writes the line number into retLineno and returns a pointer to a
            // narrow-character string. Marshal.PtrToStringAnsi copies that string into a managed
            // one, and a zero pointer yields null.
            return Marshal.PtrToStringAnsi(UtMemory.CUtMemory_getDebugInfo_(ref retLineno));
        }

        public unsafe static byte* AlignPtr_danger(void* ptr, int align, int signatureSize)
        {
            // The native result is cast through void* to byte*, so callers can do byte-wise
            // arithmetic on the aligned address.
            return (byte*)((void*)UtMemory.CUtMemory_alignPtr_((IntPtr)ptr, align, signatureSize));
        }

        public static void StaticInitNotForClientCall(LDAllocator allocator)
        {
            // A null allocator is sent as IntPtr.Zero, matching the null handling of the malloc
            // wrappers.
            UtMemory.CUtMemory_staticInit_notForClientCall_(allocator != null ? allocator.NativePtr : IntPtr.Zero);
        }

        public static void StaticReleaseNotForClientCall()
        {
            // Takes no arguments and only forwards to the native release export.
            UtMemory.CUtMemory_staticRelease_notForClientCall_();
        }
    }
}
