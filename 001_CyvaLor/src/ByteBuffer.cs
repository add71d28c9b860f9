/*
 * Wraps a native byte-reading object behind a managed class that holds only its native pointer and
 * forwards every call to the native library through P/Invoke. An instance either wraps an existing
 * pointer or creates a new native object over a managed byte array. The read methods, Skip and
 * Rollback all act on that same native object through NativePtr. Array reads return either raw
 * pointers or vector wrappers, with an optional MemoryParam passed along as the native owner
 * argument. Dispose or the finalizer deletes the native object once and then zeroes NativePtr.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor {
    /// <summary>
    /// Owns at most one native object, whose address is NativePtr; the managed side keeps no other
    /// state.
    /// </summary>
    public class ByteBuffer : IDisposable {

        /// <summary>
        /// This is IntPtr.Zero after disposal, and any later call passes zero to the native side
        /// unchanged. It is public and writable, so code that replaces it also changes which native
        /// object gets deleted.
        /// </summary>
        public IntPtr NativePtr;

#pragma warning disable 0169
        /// <summary>
        /// All imports use Cdecl and take the native object as their first argument, except the
        /// constructor, which creates it, and the static init entry.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_getCurPtr", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr CByteBuffer_getCurPtr_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_getErrors", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr CByteBuffer_getErrors_(IntPtr self);
        /// <summary>
        /// These two setters have no matching getters, so the values are write-only from managed
        /// code.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_setEndian", CallingConvention = CallingConvention.Cdecl)] private static extern void    CByteBuffer_setEndian_(IntPtr self, bool value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_setChangeEndian", CallingConvention = CallingConvention.Cdecl)] private static extern void    CByteBuffer_setChangeEndian_(IntPtr self, bool value);

#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Receives the array's address and an explicit length; the length is not checked against
        /// the array here.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_new", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr CByteBuffer_new_            (IntPtr array, System.Int32 length);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_delete", CallingConvention = CallingConvention.Cdecl)] private static extern void   CByteBuffer_delete_         (IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_rollback", CallingConvention = CallingConvention.Cdecl)] private static extern void   CByteBuffer_rollback_       (IntPtr self, System.Int32 byteLen);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_readFloat", CallingConvention = CallingConvention.Cdecl)] private static extern float  CByteBuffer_readFloat_       (IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_readDouble", CallingConvention = CallingConvention.Cdecl)] private static extern double CByteBuffer_readDouble_      (IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_readLong", CallingConvention = CallingConvention.Cdecl)] private static extern long   CByteBuffer_readLong_        (IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_readNum", CallingConvention = CallingConvention.Cdecl)] private static extern int    CByteBuffer_readNum_         (IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_readInt", CallingConvention = CallingConvention.Cdecl)] private static extern int    CByteBuffer_readInt_         (IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_readBoolean", CallingConvention = CallingConvention.Cdecl)] private static extern bool   CByteBuffer_readBoolean_     (IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_readByte", CallingConvention = CallingConvention.Cdecl)] private static extern char   CByteBuffer_readByte_        (IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_readShort", CallingConvention = CallingConvention.Cdecl)] private static extern short  CByteBuffer_readShort_       (IntPtr self);
        /// <summary>
        /// The ret_length argument is an address that the native side can write through, and owner
        /// may be zero when no MemoryParam is given.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_readArrayDouble", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr CByteBuffer_readArrayDouble_  (IntPtr self, IntPtr owner, IntPtr ret_length);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_readArrayFloat", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr CByteBuffer_readArrayFloat_   (IntPtr self, IntPtr owner, IntPtr ret_length);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_readArrayInt", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr CByteBuffer_readArrayInt_     (IntPtr self, IntPtr owner, IntPtr ret_length);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_readArrayIntAsUShort", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr CByteBuffer_readArrayIntAsUShort_ (IntPtr self, IntPtr owner, IntPtr ret_length);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_readArrayDoubleAsVector", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr CByteBuffer_readArrayDoubleAsVector_(IntPtr self, IntPtr owner);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_readArrayFloatAsVector", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr CByteBuffer_readArrayFloatAsVector_ (IntPtr self, IntPtr owner);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_readArrayIntAsVector", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr CByteBuffer_readArrayIntAsVector_ (IntPtr self, IntPtr owner);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_readString", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr CByteBuffer_readString_        (IntPtr self, IntPtr owner);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_readStringAsRef", CallingConvention = CallingConvention.Cdecl)] private static extern IntPtr CByteBuffer_readStringAsRef_   (IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_skip", CallingConvention = CallingConvention.Cdecl)] private static extern void   CByteBuffer_skip_            (IntPtr self, System.Int32 bytes);

#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// This static entry point takes no instance and is reached only through
        /// StaticInitNotForClientCall.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CByteBuffer_staticInit_notForClientCall", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CByteBuffer_staticInit_notForClientCall_();

#pragma warning restore 0169


        /// <summary>
        /// Factory used by other wrappers to turn a returned native pointer into a ByteBuffer.
        /// </summary>
        public static ByteBuffer __CreateInstance(IntPtr nativePtr) {
            return new ByteBuffer(nativePtr);
        }

        /// <summary>
        /// Takes the pointer as is. The new wrapper then deletes that native object when disposed
        /// or finalized, so two wrappers over one pointer would each delete it.
        /// </summary>
        public ByteBuffer(IntPtr nativePtr) {
            NativePtr = nativePtr;
        }

        /// <summary>
        /// Returns the native object's current raw address. It is only meaningful while the native
        /// object is alive, because Dispose does not invalidate pointers already handed out.
        /// </summary>
        public /*normal*/ unsafe byte* CurPtr_danger {
            get {
                IntPtr __ret = CByteBuffer_getCurPtr_(NativePtr);
                unsafe {return (byte*) __ret;}
            }
        }

        /// <summary>
        /// Each get builds a new LDVector_LDString wrapper around whatever pointer the native
        /// getter returns.
        /// </summary>
        public /*normal*/ LDVector_LDString Errors {
            get {
                IntPtr __ret = CByteBuffer_getErrors_(NativePtr);
                return LDVector_LDString.__CreateInstance(__ret);
            }
        }

        /// <summary>
        /// Passed straight through as a managed bool, using the default bool marshalling for the
        /// native call.
        /// </summary>
        public /*normal*/ bool Endian {
            set {
                CByteBuffer_setEndian_(NativePtr, value);
            }
        }

        public /*normal*/ bool ChangeEndian {
            set {
                CByteBuffer_setChangeEndian_(NativePtr, value);
            }
        }
        /// <summary>
        /// Gets the array's address from the AutoPinner inside the using block and makes the native
        /// call before the block ends. The pinner is disposed once the pointer is returned.
        /// </summary>
        private static IntPtr __CreateNativePtr(byte[] array, int length) {
            using (var __array__autoPinner = new AutoPinner(array)) {
                var __array__pointer = __array__autoPinner.Address;
                var __ret = CByteBuffer_new_(__array__pointer, length);
                return __ret;
            }
        }

        /// <summary>
        /// Creates a new native object, so this instance is responsible for deleting it through
        /// Dispose or the finalizer.
        /// </summary>
        public /*ctor*/ ByteBuffer (byte[] array, int length)
        {
            NativePtr = __CreateNativePtr(array, length);
        }

        /// <summary>
        /// This runs only if Dispose was never called, since Dispose suppresses finalization. It
        /// uses the same deletion path as Dispose.
        /// </summary>
        ~ByteBuffer() {
            Dispose(false);
        }

        /// <summary>
        /// Deletes first and then suppresses finalization, so the finalizer cannot delete the
        /// native object a second time.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    /// <summary>
    /// The disposing flag is not used, and both the explicit and the finalizer path do the same
    /// native delete.
    /// </summary>
    void Dispose(bool disposing) {
            {
                // The zero check combined with the reset below makes repeated Dispose calls
                // harmless. For example, a first call deletes the object and sets the pointer to
                // zero, and a second call finds zero and does nothing.
                if (NativePtr != IntPtr.Zero) {
                    CByteBuffer_delete_(NativePtr);
                    NativePtr = IntPtr.Zero;
                }
            }
        }
        /// <summary>
        /// The count goes to the native side unchanged, with no range or sign check in managed
        /// code.
        /// </summary>
        public /*normal*/ void Rollback(int byteLen) {
            CByteBuffer_rollback_(NativePtr, byteLen);
        }

        /// <summary>
        /// Like the other scalar reads, it returns the native result directly with no error check,
        /// so any failure has to be looked for on the native side, for example through Errors.
        /// </summary>
        public /*normal*/ float ReadFloat() {
            float __ret = CByteBuffer_readFloat_(NativePtr);
            return __ret;
        }

        public /*normal*/ double ReadDouble() {
            double __ret = CByteBuffer_readDouble_(NativePtr);
            return __ret;
        }

        public /*normal*/ long ReadLong() {
            long __ret = CByteBuffer_readLong_(NativePtr);
            return __ret;
        }

        /// <summary>
        /// ReadNum and ReadInt both return int but call separate native entry points, so they are
        /// not interchangeable.
        /// </summary>
        public /*normal*/ int ReadNum() {
            int __ret = CByteBuffer_readNum_(NativePtr);
            return __ret;
        }

        public /*normal*/ int ReadInt() {
            int __ret = CByteBuffer_readInt_(NativePtr);
            return __ret;
        }

        public /*normal*/ bool ReadBoolean() {
            bool __ret = CByteBuffer_readBoolean_(NativePtr);
            return __ret;
        }

        /// <summary>
        /// The native result is declared as char rather than byte, so callers receive a C# char.
        /// </summary>
        public /*normal*/ char ReadByte() {
            char __ret = CByteBuffer_readByte_(NativePtr);
            return __ret;
        }

        public /*normal*/ short ReadShort() {
            short __ret = CByteBuffer_readShort_(NativePtr);
            return __ret;
        }
        /// <summary>
        /// The returned pointer points to native memory and is not tracked by this wrapper. The
        /// ret_length array is used only for the duration of the call.
        /// </summary>
        public /*normal*/ unsafe double* ReadArrayDouble_danger(MemoryParam owner, Int32[] ret_length) {
            using (var __ret_length__autoPinner = new AutoPinner(ret_length)) {
                // A null owner is sent as IntPtr.Zero, and a non-null one sends its own NativePtr.
                // The same mapping is repeated in every method that takes an owner.
                var __owner = !ReferenceEquals(owner, null) ? owner.NativePtr : IntPtr.Zero;
                // The pinner's address is taken inside the using block, so the native call writes
                // into ret_length while the block is still open.
                var __ret_length = __ret_length__autoPinner.Address;
                IntPtr __ret = CByteBuffer_readArrayDouble_(NativePtr, __owner, __ret_length);
                // The cast only reinterprets the address. No data is copied into managed memory.
                unsafe {return (double*) __ret;}
            }
        }

        public /*normal*/ unsafe float* ReadArrayFloat_danger(MemoryParam owner, Int32[] ret_length) {
            using (var __ret_length__autoPinner = new AutoPinner(ret_length)) {
                var __owner = !ReferenceEquals(owner, null) ? owner.NativePtr : IntPtr.Zero;
                var __ret_length = __ret_length__autoPinner.Address;
                IntPtr __ret = CByteBuffer_readArrayFloat_(NativePtr, __owner, __ret_length);
                unsafe {return (float*) __ret;}
            }
        }

        /// <summary>
        /// This follows the same pattern as ReadArrayDouble_danger, with only the element type of
        /// the returned pointer changed.
        /// </summary>
        public /*normal*/ unsafe int* ReadArrayInt_danger(MemoryParam owner, Int32[] ret_length) {
            using (var __ret_length__autoPinner = new AutoPinner(ret_length)) {
                var __owner = !ReferenceEquals(owner, null) ? owner.NativePtr : IntPtr.Zero;
                var __ret_length = __ret_length__autoPinner.Address;
                IntPtr __ret = CByteBuffer_readArrayInt_(NativePtr, __owner, __ret_length);
                unsafe {return (int*) __ret;}
            }
        }

        /// <summary>
        /// Returns a ushort pointer from a separate native entry point, distinct from the plain int
        /// array read.
        /// </summary>
        public /*normal*/ unsafe ushort* ReadArrayIntAsUShort_danger(MemoryParam owner, Int32[] ret_length) {
            using (var __ret_length__autoPinner = new AutoPinner(ret_length)) {
                var __owner = !ReferenceEquals(owner, null) ? owner.NativePtr : IntPtr.Zero;
                var __ret_length = __ret_length__autoPinner.Address;
                IntPtr __ret = CByteBuffer_readArrayIntAsUShort_(NativePtr, __owner, __ret_length);
                unsafe {return (ushort*) __ret;}
            }
        }

        /// <summary>
        /// Instead of a raw pointer plus a length slot, this wraps the returned pointer in an
        /// LDVector_double and takes no length argument.
        /// </summary>
        public /*normal*/ LDVector_double ReadArrayDoubleAsVector(MemoryParam owner) {
            var __owner = !ReferenceEquals(owner, null) ? owner.NativePtr : IntPtr.Zero;
            IntPtr __ret = CByteBuffer_readArrayDoubleAsVector_(NativePtr, __owner);
            return LDVector_double.__CreateInstance(__ret);
        }

        public /*normal*/ LDVector_float ReadArrayFloatAsVector(MemoryParam owner) {
            var __owner = !ReferenceEquals(owner, null) ? owner.NativePtr : IntPtr.Zero;
            IntPtr __ret = CByteBuffer_readArrayFloatAsVector_(NativePtr, __owner);
            return LDVector_float.__CreateInstance(__ret);
        }

        public /*normal*/ LDVector_int ReadArrayIntAsVector(MemoryParam owner) {
            var __owner = !ReferenceEquals(owner, null) ? owner.NativePtr : IntPtr.Zero;
            IntPtr __ret = CByteBuffer_readArrayIntAsVector_(NativePtr, __owner);
            return LDVector_int.__CreateInstance(__ret);
        }

        /// <summary>
        /// Wraps the native result in an LDString, and the owner follows the same null-to-zero
        /// mapping as the array reads.
        /// </summary>
        public /*normal*/ LDString ReadString(MemoryParam owner) {
            var __owner = !ReferenceEquals(owner, null) ? owner.NativePtr : IntPtr.Zero;
            IntPtr __ret = CByteBuffer_readString_(NativePtr, __owner);
            return LDString.__CreateInstance(__ret);
        }

        /// <summary>
        /// Takes no owner argument and wraps the returned pointer in a RefString.
        /// </summary>
        public /*normal*/ RefString ReadStringAsRef() {
            IntPtr __ret = CByteBuffer_readStringAsRef_(NativePtr);
            return RefString.__CreateInstance(__ret);
        }

        /// <summary>
        /// As with Rollback, the byte count is forwarded unchecked.
        /// </summary>
        public /*normal*/ void Skip(int bytes) {
            CByteBuffer_skip_(NativePtr, bytes);
        }

        /// <summary>
        /// Calls the native static initializer, which needs no instance and so works before any
        /// ByteBuffer exists.
        /// </summary>
        public static /*static method of normal class*/ void StaticInitNotForClientCall() {
            CByteBuffer_staticInit_notForClientCall_();
        }
    }
}
