/*
 * Wraps a native temporary-memory holder from live2d_opengl_c.dll, deriving from LDUnmanagedObject
 * instead of LDObject. The three static properties call into the native library on every read and
 * cache nothing. An instance is created from an allocator type and a holder name, copied from
 * another holder, or adopted from an existing pointer. Instance methods pass NativePtr first:
 * MallocExe_danger returns a raw block as void*, FreeExe returns a block together with its page
 * header, and Clear is forwarded without arguments. Blocks handed out this way are plain native
 * memory, outside the garbage collector, so the caller must track their lifetime.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    /// <summary>
    /// 一時メモリ領域を管理するメモリホルダ
    /// </summary>
    public class MemoryHolderTmp : LDUnmanagedObject
    {
        #region C methods
        /// <summary>
        /// 大型アロケータの最大値
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderTmp__getLARGE_0", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint CMemoryHolderTmp__getLARGE_0_();
        /// <summary>
        /// 基準のページサイズ
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderTmp__getPAGE_ALIGN", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint CMemoryHolderTmp__getPAGE_ALIGN_();
        /// <summary>
        /// bin数
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderTmp__getBIN_COUNT", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 CMemoryHolderTmp__getBIN_COUNT_();

        /// <summary>
        /// LDAllocator.Type is marshalled as its underlying integer, and holderName uses the
        /// default DllImport string marshalling, which is ANSI.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderTmp_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMemoryHolderTmp_new1_(
        /* allocType */ LDAllocator.Type allocType,
        /* holderName */ string holderName);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderTmp_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMemoryHolderTmp_delete_(
            /* self */ IntPtr self);

        /// <summary>
        /// Look up detail SDK documentation.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderTmp_malloc_exe", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMemoryHolderTmp_malloc_exe_(
            /* self */ IntPtr self,
        /* size */ uint size,
        /* align */ Int32 align);
        /// <summary>
        /// Look up detail SDK documentation.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderTmp_free_exe", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMemoryHolderTmp_free_exe_(
            /* self */ IntPtr self,
        /* header */ IntPtr header,
        /* ptr */ IntPtr ptr);

        /// <summary>
        /// Look up detail SDK documentation.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderTmp_clear", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMemoryHolderTmp_clear_(
            /* self */ IntPtr self);

        // Copy Constructor
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMemoryHolderTmp_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMemoryHolderTmp_new0_(
         /* arg0 */ IntPtr arg0);
        #endregion
        #region Factory Methods
        /// <summary>
        /// Adopts an existing native pointer without creating or copying anything.
        /// </summary>
        public static MemoryHolderTmp __CreateInstance(IntPtr nativePtr)
        {
            return new MemoryHolderTmp(nativePtr);
        }
        #endregion

        #region Constructor and Destructor
        public MemoryHolderTmp(IntPtr nativePtr) : base(nativePtr)
        {
        }

        #endregion
        #region Properties

        /// <summary>
        /// 大型アロケータの最大値
        /// </summary>
        public static uint LARGE_0
        {
            // Each read crosses into the native library, so callers on hot paths may want to keep
            // the value in a local.
            get
            {
                var result = CMemoryHolderTmp__getLARGE_0_();
                return result;
            }
        }
        /// <summary>
        /// 基準のページサイズ
        /// </summary>
        public static uint PAGE_ALIGN
        {
            // Read from the native library each time rather than held in a managed constant.
            get
            {
                var result = CMemoryHolderTmp__getPAGE_ALIGN_();
                return result;
            }
        }
        /// <summary>
        /// bin数
        /// </summary>
        public static Int32 BIN_COUNT
        {
            // Returned as a signed Int32, unlike the other two constants, which are uint.
            get
            {
                var result = CMemoryHolderTmp__getBIN_COUNT_();
                return result;
            }
        }

        #endregion
        #region Methods

        private static IntPtr __CreateNativePtr1(
        LDAllocator.Type allocType,
        string holderName)
        {
            // The native object is created before the base constructor runs, since this helper is
            // evaluated inside the base-constructor argument list.
            var result = CMemoryHolderTmp_new1_(allocType, holderName);
            return result;
        }
        public MemoryHolderTmp(
        LDAllocator.Type allocType,
        string holderName) : base(__CreateNativePtr1(allocType, holderName))
        {
        }

        /// <summary>
        /// Look up detail SDK documentation.
        /// </summary>
        public virtual unsafe void* MallocExe_danger(
        uint size,
        int align)
        {
            // The native IntPtr is cast straight to void*, so callers must compile with unsafe
            // code enabled. Size is unsigned, while align is a signed Int32.
            var result = CMemoryHolderTmp_malloc_exe_(NativePtr, size, align);
            return (void*) result;
        }
        /// <summary>
        /// Look up detail SDK documentation.
        /// </summary>
        public virtual unsafe void FreeExe(
        CyvaLor.APageHeader header,
        void* ptr)
        {
            // A null header becomes IntPtr.Zero, and ptr is converted back to IntPtr for
            // marshalling; both are passed through unchecked.
            var result0 = (header == null) ? IntPtr.Zero : header.NativePtr;
            CMemoryHolderTmp_free_exe_(NativePtr, result0, (IntPtr)ptr);
        }

        /// <summary>
        /// Look up detail SDK documentation.
        /// </summary>
        public virtual void Clear()
        {
            // Forwards to the native clear with no arguments; any effect on blocks from
            // MallocExe_danger is decided by the native side.
            CMemoryHolderTmp_clear_(NativePtr);
        }
        private static IntPtr __CreateNativePtr0(MemoryHolderTmp arg0)
        {
            // A null source holder is sent to the native copy function as IntPtr.Zero.
            var result = CMemoryHolderTmp_new0_(arg0 != null ? arg0.NativePtr : IntPtr.Zero);
            return result;
        }

        /// <summary>
        /// The resulting wrapper owns the pointer returned by the native copy function, not arg0's
        /// pointer.
        /// </summary>
        public MemoryHolderTmp(MemoryHolderTmp arg0) : base(__CreateNativePtr0(arg0))
        {
        }

        #endregion
    }
}
