/*
 * Wraps a native memory-parameter object that is given two AMemoryHolder pointers, main and GPU,
 * and carries an LDAllocator.Type and an alignment. Holders are supplied at construction or
 * through the write-only MemoryHolderMain and MemoryHolderGPU setters. The type and alignment are
 * read through AllocType and AllocAlign and changed through SetAllocType and SetAllocAlign.
 * CurMemoryHolder and GetMemoryHolder hand holders back through AMemoryHolder.__CreateInstance,
 * and MallocExe_danger returns raw native memory. Every member forwards to the native object
 * behind NativePtr, and no allocator state is kept in managed fields.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    public class MemoryParam : LDObject
    {
        #region extern

        /// <summary>
        /// LDAllocator.Type crosses the boundary directly as an enum, which marshals as its
        /// underlying integer type. The numeric values of its members must therefore line up with
        /// what the native side expects.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryParam_getAllocType", CallingConvention = CallingConvention.Cdecl)]
        private static extern LDAllocator.Type CMemoryParam_getAllocType_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryParam_getAllocAlign", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 CMemoryParam_getAllocAlign_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryParam_getCurMemoryHolder", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMemoryParam_getCurMemoryHolder_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryParam_setMemoryHolderMain", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMemoryParam_setMemoryHolderMain_(IntPtr self, IntPtr value);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryParam_setMemoryHolderGPU", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMemoryParam_setMemoryHolderGPU_(IntPtr self, IntPtr value);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryParam_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMemoryParam_new1_(IntPtr main, IntPtr gpu);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryParam_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMemoryParam_delete_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryParam_setAllocType", CallingConvention = CallingConvention.Cdecl)]
        private static extern LDAllocator.Type CMemoryParam_setAllocType_(IntPtr self, LDAllocator.Type allocType);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryParam_setAllocAlign", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 CMemoryParam_setAllocAlign_(IntPtr self, Int32 align);

        /// <summary>
        /// Declared unsafe although its signature only uses IntPtr. size is a UInt32, so negative
        /// sizes cannot be expressed and the largest request is 4294967295 bytes.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryParam_malloc_exe", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe IntPtr CMemoryParam_malloc_exe_(IntPtr self, UInt32 size);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryParam_getMemoryHolder", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMemoryParam_getMemoryHolder_(IntPtr self, LDAllocator.Type allocType);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryParam_clear", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMemoryParam_clear_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryParam_checkMemory", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMemoryParam_checkMemory_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryParam_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMemoryParam_new0_(IntPtr arg0);

        #endregion

        /// <summary>
        /// Hides the base factory so callers get a MemoryParam. It wraps an existing pointer only
        /// and calls neither CMemoryParam_new0 nor CMemoryParam_new1.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated."), 
        System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Auto generated."),
        System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Invalid prefix", Justification = "Auto generated....")]
        public new static MemoryParam __CreateInstance(IntPtr nativePtr) => new MemoryParam(nativePtr);

        public MemoryParam(IntPtr nativePtr) : base(nativePtr)
        {
        }


        /// <summary>
        /// Read-only: the type is changed through SetAllocType, which is a method rather than a
        /// setter because it hands back the native return value.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public unsafe LDAllocator.Type AllocType
        {
            get
            {
                var _result = CMemoryParam_getAllocType_(NativePtr);

                return _result;
            }
        }
        /// <summary>
        /// Alignment as the native getter reports it. The matching SetAllocAlign also returns an
        /// Int32 from native code, and that value is not checked on the managed side.
        /// </summary>
        public unsafe Int32 AllocAlign
        {
            get
            {
                var _result = CMemoryParam_getAllocAlign_(NativePtr);

                return _result;
            }
        }
        /// <summary>
        /// Whatever holder pointer the native getter returns, including IntPtr.Zero, is passed to
        /// AMemoryHolder.__CreateInstance without a check.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public unsafe AMemoryHolder CurMemoryHolder
        {
            get
            {
                var _result = AMemoryHolder.__CreateInstance(CMemoryParam_getCurMemoryHolder_(NativePtr));

                return _result;
            }
        }
        /// <summary>
        /// Write-only, with no getter. A null value is sent to the native setter as IntPtr.Zero
        /// rather than raising an exception here.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public unsafe AMemoryHolder MemoryHolderMain
        {
            set
            {
                var valuenativePtr = value == null ? IntPtr.Zero : value.NativePtr;
                CMemoryParam_setMemoryHolderMain_(NativePtr, valuenativePtr);
            }
        }
        /// <summary>
        /// Same null handling as MemoryHolderMain, aimed at the GPU holder's native setter.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public unsafe AMemoryHolder MemoryHolderGPU
        {
            set
            {
                var valuenativePtr = value == null ? IntPtr.Zero : value.NativePtr;
                CMemoryParam_setMemoryHolderGPU_(NativePtr, valuenativePtr);
            }
        }
        /// <summary>
        /// Static because it runs inside the base(...) initializer. Either holder may be null and
        /// then reaches CMemoryParam_new1 as IntPtr.Zero. For example, new MemoryParam(holder,
        /// null) sends holder.NativePtr as main and zero as gpu.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        private static unsafe IntPtr __CreateNativePtr1(AMemoryHolder main, AMemoryHolder gpu)
        {
            var mainnativePtr = main == null ? IntPtr.Zero : main.NativePtr;
            var gpunativePtr = gpu == null ? IntPtr.Zero : gpu.NativePtr;
            return CMemoryParam_new1_(mainnativePtr,gpunativePtr);
        }

        public unsafe MemoryParam(AMemoryHolder main, AMemoryHolder gpu) : base(__CreateNativePtr1(main, gpu))
        {
        }
        /// <summary>
        /// Returns the LDAllocator.Type that the native setter reports. Nothing here compares it
        /// with allocType, so a caller that cares about the outcome has to inspect the returned
        /// value.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public unsafe LDAllocator.Type SetAllocType(LDAllocator.Type allocType)
        {
            var _result = CMemoryParam_setAllocType_(NativePtr,allocType);

            return _result;
        }
        /// <summary>
        /// align goes to native code unchecked: zero, negative and non-power-of-two values are not
        /// rejected here. The Int32 result is whatever the native setter returns.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public unsafe Int32 SetAllocAlign(Int32 align)
        {
            var _result = CMemoryParam_setAllocAlign_(NativePtr,align);

            return _result;
        }
        /// <summary>
        /// Returns the native allocation as a raw void*, so callers need an unsafe context to use
        /// it. The wrapper keeps no record of the block and nothing in this class frees it. A size
        /// of zero is passed through like any other.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public unsafe void* MallocExe_danger(UInt32 size)
        {
            var _result = (void*)CMemoryParam_malloc_exe_(NativePtr,size);

            return _result;
        }
        /// <summary>
        /// Passes allocType to the native lookup and wraps the returned pointer with
        /// AMemoryHolder.__CreateInstance, without checking for zero.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public unsafe AMemoryHolder GetMemoryHolder(LDAllocator.Type allocType)
        {
            var _result = AMemoryHolder.__CreateInstance(CMemoryParam_getMemoryHolder_(NativePtr,allocType));

            return _result;
        }
        /// <summary>
        /// Clear and CheckMemory are plain forwards with no managed bookkeeping. Any required order
        /// between them and the allocation calls can only be enforced by the native side.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public unsafe void Clear()
        {
            CMemoryParam_clear_(NativePtr);
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public unsafe void CheckMemory()
        {
            CMemoryParam_checkMemory_(NativePtr);
        }
        /// <summary>
        /// Builds a native object from arg0's pointer through CMemoryParam_new0. A null arg0 sends
        /// IntPtr.Zero, and new MemoryParam(null) binds to this overload because IntPtr cannot take
        /// null and the other constructor needs two arguments.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        private static unsafe IntPtr __CreateNativePtr0(MemoryParam arg0)
        {
            var arg0nativePtr = arg0?.NativePtr ?? IntPtr.Zero;
            return CMemoryParam_new0_(arg0nativePtr);
        }

        public unsafe MemoryParam(MemoryParam arg0):base(__CreateNativePtr0(arg0))
        {
        }

    }
}
