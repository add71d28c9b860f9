/*
 * Owns a named native set of memory records, created from a name or copied from another set, and
 * releases it once through Dispose or the finalizer. Callers register allocations with
 * AddMemoryInfo and remove them with RemoveMemoryInfo, passing the address of a managed byte
 * array's data each time. Five integer properties read the running totals. Every property read and
 * every call passes NativePtr first, so all of them act on the same native set until it is
 * disposed.
 */
using System;
using System.Runtime.InteropServices;
namespace CyvaLor
{
    public class MemoryInfoSet : System.IDisposable
    {
        public IntPtr NativePtr;
        private readonly System.Collections.Generic.Dictionary<byte[], GCHandle> __pins__ = new System.Collections.Generic.Dictionary<byte[], GCHandle>();
        public static MemoryInfoSet __CreateInstance(IntPtr nativePtr)
        {
            return new MemoryInfoSet(nativePtr);
        }

        /// <summary>
        /// Takes ownership of nativePtr, so the native object behind it is deleted when this
        /// instance is disposed or finalized.
        /// </summary>
        public MemoryInfoSet(IntPtr nativePtr)
        {
            NativePtr = nativePtr;
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CMemoryInfoSet_getMallocTotal", CallingConvention=CallingConvention.Cdecl)]
        private static  extern int CMemoryInfoSet_getMallocTotal_(IntPtr  self);
        /// <summary>
        /// This counter and the four below it are fetched from the native set on every read and
        /// returned as signed ints; nothing is cached here.
        /// </summary>
        public int MallocTotal
        {
            get
            {
                return CMemoryInfoSet_getMallocTotal_(NativePtr);
            }
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CMemoryInfoSet_getRestCount", CallingConvention=CallingConvention.Cdecl)]
        private static  extern int CMemoryInfoSet_getRestCount_(IntPtr  self);
        public int RestCount
        {
            get
            {
                return CMemoryInfoSet_getRestCount_(NativePtr);
            }
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CMemoryInfoSet_getTotalMemory", CallingConvention=CallingConvention.Cdecl)]
        private static  extern int CMemoryInfoSet_getTotalMemory_(IntPtr  self);
        public int TotalMemory
        {
            get
            {
                return CMemoryInfoSet_getTotalMemory_(NativePtr);
            }
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CMemoryInfoSet_getCurMemory", CallingConvention=CallingConvention.Cdecl)]
        private static  extern int CMemoryInfoSet_getCurMemory_(IntPtr  self);
        public int CurMemory
        {
            get
            {
                return CMemoryInfoSet_getCurMemory_(NativePtr);
            }
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CMemoryInfoSet_getPeakMemory", CallingConvention=CallingConvention.Cdecl)]
        private static  extern int CMemoryInfoSet_getPeakMemory_(IntPtr  self);
        public int PeakMemory
        {
            get
            {
                return CMemoryInfoSet_getPeakMemory_(NativePtr);
            }
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CMemoryInfoSet_new0", CallingConvention=CallingConvention.Cdecl)]
        private static  extern IntPtr  CMemoryInfoSet_new0_(string setName);
        /// <summary>
        /// setName goes out under the default DllImport string marshalling, which is ANSI on .NET
        /// Framework.
        /// </summary>
        private static System.IntPtr __CreateNativePtr0(string setName)
        {
            var ret = CMemoryInfoSet_new0_(setName);
            return ret;
        }

        public MemoryInfoSet(string setName):this(__CreateNativePtr0(setName))
        {
        }

 
        [DllImport("live2d_opengl_c.dll", EntryPoint="CMemoryInfoSet_delete", CallingConvention=CallingConvention.Cdecl)]
        private static  extern void CMemoryInfoSet_delete_(IntPtr  self);
        ~MemoryInfoSet()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// NativePtr is set to zero after the native delete, so a second Dispose, or the finalizer
        /// after an explicit Dispose, does nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (NativePtr != System.IntPtr.Zero)
            {
                CMemoryInfoSet_delete_(NativePtr);
                NativePtr = System.IntPtr.Zero;
                foreach (var __pin__ in __pins__.Values) __pin__.Free();
                __pins__.Clear();
            }
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CMemoryInfoSet_addMemoryInfo", CallingConvention=CallingConvention.Cdecl)]
        private static  extern void CMemoryInfoSet_addMemoryInfo_(IntPtr  self, IntPtr ptr, IntPtr  owner, uint size, string filename, int lineno);
        /// <summary>
        /// The address of ptr comes from an AutoPinner that lives only for the duration of the
        /// using block. A null owner is sent as IntPtr.Zero. size, filename and lineno are passed
        /// through unchanged, and size is never compared with ptr.Length.
        /// </summary>
        public void AddMemoryInfo(byte[] ptr, MemoryParam  owner, uint  size, string filename, int  lineno)
        {
            if (ptr != null && !__pins__.ContainsKey(ptr)) __pins__[ptr] = GCHandle.Alloc(ptr, GCHandleType.Pinned);
            using (var __ptr__ = new AutoPinner(ptr))
            {
                var __1__ = __ptr__.Address;
                var __2__ = owner != null ? owner.NativePtr : System.IntPtr.Zero;
                CMemoryInfoSet_addMemoryInfo_(NativePtr, __1__, __2__, size, filename, lineno);
            }
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CMemoryInfoSet_removeMemoryInfo", CallingConvention=CallingConvention.Cdecl)]
        private static  extern void CMemoryInfoSet_removeMemoryInfo_(IntPtr  self, IntPtr ptr);
        /// <summary>
        /// The address passed comes from an AutoPinner created for this call only and disposed once
        /// the native call returns.
        /// </summary>
        public void RemoveMemoryInfo(byte[] ptr)
        {
            using (var __ptr__ = new AutoPinner(ptr))
            {
                var __1__ = __ptr__.Address;
                CMemoryInfoSet_removeMemoryInfo_(NativePtr, __1__);
            }
            GCHandle __pin__;
            if (ptr != null && __pins__.TryGetValue(ptr, out __pin__)) { __pin__.Free(); __pins__.Remove(ptr); }
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint="CMemoryInfoSet_new1", CallingConvention=CallingConvention.Cdecl)]
        private static  extern IntPtr  CMemoryInfoSet_new1_(IntPtr  arg0);
        private static IntPtr  __CreateNativePtr1(MemoryInfoSet arg0)
        {
            var __ret = CMemoryInfoSet_new1_(arg0 != null ? arg0.NativePtr : System.IntPtr.Zero);
            return __ret;
        }

        /// <summary>
        /// Copies another set through the native copy constructor; a null arg0 becomes IntPtr.Zero.
        /// </summary>
        public MemoryInfoSet(MemoryInfoSet arg0):this(__CreateNativePtr1(arg0))
        {
        }
    }

}
