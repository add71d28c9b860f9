/*
 * Wraps a native memory holder whose pointer is kept by the LDObject base, and passes that pointer
 * first on every instance call. Three static properties and one instance property read integers
 * from the native side on every access, and nothing is cached in managed code. MallocExe_danger
 * hands out memory as a raw pointer, and FreeExe takes memory back together with an APageHeader.
 * Clear and HealthCheck act on the holder as a whole. References and arrays become native
 * addresses just before each call, and null references are sent as IntPtr.Zero.
 */
using System;
using System.Runtime.InteropServices;
namespace CyvaLor
{
    public class AMemoryHolder : LDObject
    {
        /// <summary>
        /// Wraps an existing native pointer and passes it to the LDObject base unchanged; no native
        /// object is created or copied.
        /// </summary>
        public static AMemoryHolder __CreateInstance(IntPtr nativePtr)
        {
            return new AMemoryHolder(nativePtr);
        }

        public AMemoryHolder(IntPtr nativePtr) : base(nativePtr)
        {
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CAMemoryHolder__getCHECK_VALUE", CallingConvention=CallingConvention.Cdecl)]
        private static  extern int CAMemoryHolder__getCHECK_VALUE_();
        /// <summary>
        /// Read through the native entry point on every access, as are MIN_CHUNK_REST and MIN_ALIGN
        /// below, so the values always come straight from the loaded library.
        /// </summary>
        public static int CHECK_VALUE {
            get
            {
                return CAMemoryHolder__getCHECK_VALUE_();
            }
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CAMemoryHolder__getMIN_CHUNK_REST", CallingConvention=CallingConvention.Cdecl)]
        private static  extern int CAMemoryHolder__getMIN_CHUNK_REST_();
        public static int MIN_CHUNK_REST {
            get
            {
                return CAMemoryHolder__getMIN_CHUNK_REST_();
            }
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CAMemoryHolder__getMIN_ALIGN", CallingConvention=CallingConvention.Cdecl)]
        private static  extern int CAMemoryHolder__getMIN_ALIGN_();
        public static int MIN_ALIGN {
            get
            {
                return CAMemoryHolder__getMIN_ALIGN_();
            }
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CAMemoryHolder_getCheckValue", CallingConvention=CallingConvention.Cdecl)]
        private static  extern int CAMemoryHolder_getCheckValue_(IntPtr  self);
        /// <summary>
        /// Per-instance counterpart of the static CHECK_VALUE, read from the holder that NativePtr
        /// points to.
        /// </summary>
        public int CheckValue
        {
            get
            {
                return CAMemoryHolder_getCheckValue_(NativePtr);
            }
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CAMemoryHolder_setMemoryParam", CallingConvention=CallingConvention.Cdecl)]
        private static  extern void CAMemoryHolder_setMemoryParam_(IntPtr  self, IntPtr  value);
        /// <summary>
        /// Write-only, so the managed side keeps no copy of the assigned MemoryParam; null is sent
        /// as IntPtr.Zero.
        /// </summary>
        public MemoryParam MemoryParam {
            set
            {
                var __value__ = value != null ? value.NativePtr : System.IntPtr.Zero;
                CAMemoryHolder_setMemoryParam_(NativePtr, __value__);
            }
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CAMemoryHolder_delete", CallingConvention=CallingConvention.Cdecl)]
        private static  extern void CAMemoryHolder_delete_(IntPtr  self);

        [DllImport("live2d_opengl_c.dll", EntryPoint="CAMemoryHolder_malloc_exe", CallingConvention=CallingConvention.Cdecl)]
        private static  extern IntPtr  CAMemoryHolder_malloc_exe_(IntPtr  self, uint size, int align);
        /// <summary>
        /// Returns the native result as an untyped pointer without checking it, so a zero result
        /// arrives as a null void*. size and align are passed through unchanged.
        /// </summary>
        public unsafe virtual void * MallocExe_danger(uint  size, int  align)
        {
            var __ret = CAMemoryHolder_malloc_exe_(NativePtr, size, align);
            return (void *)(__ret);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CAMemoryHolder_free_exe", CallingConvention=CallingConvention.Cdecl)]
        private static  extern void CAMemoryHolder_free_exe_(IntPtr  self, IntPtr  header, IntPtr  ptr);
        /// <summary>
        /// A null header goes out as IntPtr.Zero.
        /// </summary>
        public unsafe virtual void FreeExe(APageHeader  header, void*  ptr)
        {
            var __4__ = header != null ? header.NativePtr : System.IntPtr.Zero;
            CAMemoryHolder_free_exe_(NativePtr, __4__, (IntPtr)ptr);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CAMemoryHolder_clear", CallingConvention=CallingConvention.Cdecl)]
        private static  extern void CAMemoryHolder_clear_(IntPtr  self);
        public virtual void Clear()
        {
            CAMemoryHolder_clear_(NativePtr);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CAMemoryHolder_healthCheck", CallingConvention=CallingConvention.Cdecl)]
        private static  extern void CAMemoryHolder_healthCheck_(IntPtr  self);
        public virtual void HealthCheck()
        {
            CAMemoryHolder_healthCheck_(NativePtr);
        }
    }

}
