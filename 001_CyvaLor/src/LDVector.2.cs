/*
 * Exposes three native pointer vectors from live2d_opengl_c.dll to C#, holding IBaseData,
 * PartsData or IBaseContext elements, as thin wrappers over native handles. Each class follows the
 * same shape: private Cdecl externs, constructors that allocate the native vector before LDObject
 * receives its handle, and public methods that pass NativePtr as the first argument to the
 * matching native export. Managed element wrappers go in as their NativePtr, with null sent as
 * IntPtr.Zero. Element pointers that come back are rewrapped through the element type's
 * __CreateInstance. No element data is copied or cached on the managed side; all state lives
 * behind NativePtr.
 */
using System.Runtime.InteropServices;

namespace CyvaLor
{
    /// <summary>
    /// Managed handle for a native vector of IBaseData pointers; every operation runs in native
    /// code against the handle that LDObject stores.
    /// </summary>
    public class LDVector_IBaseData_P : LDObject
    {
        #region externs

        /// <summary>
        /// Every extern uses the Cdecl convention, which must match how the native library exports
        /// these functions, or the stack is unbalanced on 32-bit x86 after each call. Each entry
        /// point takes the vector handle as its first argument, except the constructors.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseData_P_getPtr", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr CLDVector_CIBaseData_P_getPtr_(System.IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseData_P_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr CLDVector_CIBaseData_P_new0_();
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseData_P_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr CLDVector_CIBaseData_P_new1_(System.IntPtr memParam);
        /// <summary>
        /// Without a MarshalAs attribute, the default P/Invoke rules marshal each bool parameter or
        /// return here as a 4-byte Win32 BOOL, so the native signatures must agree on that width.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseData_P_new2", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr CLDVector_CIBaseData_P_new2_(System.IntPtr memParam, int initialCapacity, int initialSize, bool zeroClear);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseData_P_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIBaseData_P_delete_(System.IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseData_P_at", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr CLDVector_CIBaseData_P_at_(System.IntPtr self, int index);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseData_P_push_back", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIBaseData_P_push_back_(System.IntPtr self, System.IntPtr value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseData_P_clear", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIBaseData_P_clear_(System.IntPtr self);
        /// <summary>
        /// Size comes back as uint while every index and size parameter is int, so callers must
        /// convert between the two.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseData_P_size", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint CLDVector_CIBaseData_P_size_(System.IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseData_P_resize", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIBaseData_P_resize_(System.IntPtr self, int size, System.IntPtr value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseData_P_updateSize", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIBaseData_P_updateSize_(System.IntPtr self, int size, System.IntPtr value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseData_P_prepare_capacity", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIBaseData_P_prepare_capacity_(System.IntPtr self, int newsize);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseData_P_assign", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIBaseData_P_assign_(System.IntPtr self, int size, System.IntPtr value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseData_P_remove", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CLDVector_CIBaseData_P_remove_(System.IntPtr self, int index);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseData_P_dumpAsInt", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIBaseData_P_dumpAsInt_(System.IntPtr self);
        #endregion

        #region useful functions

        /// <summary>
        /// The new modifier hides LDObject's __CreateInstance, so a call made through an
        /// LDObject-typed expression binds to the base version and not to this one. This one wraps
        /// an existing native vector and allocates nothing.
        /// </summary>
        public static new LDVector_IBaseData_P __CreateInstance(System.IntPtr nativePtr)
        {
            return new LDVector_IBaseData_P(nativePtr);
        }

        /// <summary>
        /// Adopts a native vector that already exists, passing the pointer straight to LDObject.
        /// </summary>
        public LDVector_IBaseData_P(System.IntPtr nativePtr) : base(nativePtr)
        {
        }

        /// <summary>
        /// Wraps whatever address the native getPtr returns as one IBaseData, and wraps it again on
        /// each read.
        /// </summary>
        public IBaseData Ptr
        {
            get { return global::CyvaLor.IBaseData.__CreateInstance(CLDVector_CIBaseData_P_getPtr_(NativePtr)); }
        }

        #endregion

        /// <summary>
        /// C# cannot run statements before a base(...) call, so the native allocation is made in
        /// this static helper and its result is the base constructor's argument.
        /// </summary>
        private static System.IntPtr __CreateNativePtr0()
        {
            var ret = CLDVector_CIBaseData_P_new0_();
            return ret;
        }

        /// <summary>
        /// Creates an empty native vector with the native default settings, as returned by new0.
        /// </summary>
        public LDVector_IBaseData_P() : base(__CreateNativePtr0())
        {
        }

        private static System.IntPtr __CreateNativePtr1(MemoryParam memParam)
        {
            // A null MemoryParam is sent as IntPtr.Zero, and native new1 decides how to allocate
            // from that.
            var ret = CLDVector_CIBaseData_P_new1_(memParam == null ? System.IntPtr.Zero : memParam.NativePtr);
            return ret;
        }

        /// <summary>
        /// Creates a native vector tied to the given MemoryParam, which may be null.
        /// </summary>
        public LDVector_IBaseData_P(MemoryParam memParam) : base(__CreateNativePtr1(memParam))
        {
        }

        private static System.IntPtr __CreateNativePtr2(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear)
        {
            // Same null-to-zero conversion as the one-argument helper; the three numeric and flag
            // arguments go through unchanged.
            var arg0 = memParam == null ? System.IntPtr.Zero : memParam.NativePtr;
            var ret = CLDVector_CIBaseData_P_new2_(arg0, initialCapacity, initialSize, zeroClear);
            return ret;
        }

        /// <summary>
        /// Creates a native vector with a starting capacity and size; zeroClear is forwarded to
        /// native new2 together with them.
        /// </summary>
        public LDVector_IBaseData_P(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear) : base(__CreateNativePtr2(memParam, initialCapacity, initialSize, zeroClear))
        {
        }

        /// <summary>
        /// Index is forwarded as an int, with no managed range check. For a vector of Size() 3, the
        /// indices that line up with stored elements are 0, 1 and 2. The returned address is
        /// rewrapped on each call.
        /// </summary>
        public IBaseData At(int index)
        {
            var ret = CLDVector_CIBaseData_P_at_(NativePtr, index);
            return global::CyvaLor.IBaseData.__CreateInstance(ret);
        }

        /// <summary>
        /// Appends the element's native pointer, or IntPtr.Zero for null, so a null element is
        /// stored as a zero pointer. callPlacementNew is passed through to native code.
        /// </summary>
        public void PushBack(IBaseData value, bool callPlacementNew)
        {
            // Only the address is passed; the managed IBaseData is not retained, so the vector
            // holds its native pointer and not the wrapper.
            var arg0 = value == null ? System.IntPtr.Zero : value.NativePtr;
            CLDVector_CIBaseData_P_push_back_(NativePtr, arg0, callPlacementNew);
        }

        /// <summary>
        /// Empties the native vector; earlier At results remain managed objects that wrap their old
        /// addresses.
        /// </summary>
        public void Clear()
        {
            CLDVector_CIBaseData_P_clear_(NativePtr);
        }

        /// <summary>
        /// In a loop such as i &lt; v.Size() with an int i, C# widens both operands to long, so the
        /// comparison compiles without a cast; passing Size() back into an int parameter needs an
        /// explicit cast.
        /// </summary>
        public uint Size()
        {
            var ret = CLDVector_CIBaseData_P_size_(NativePtr);
            return ret;
        }

        /// <summary>
        /// The fill value is sent as its native pointer or IntPtr.Zero; unlike UpdateSize and
        /// Assign, this native entry point has no callPlacementNew flag.
        /// </summary>
        public void Resize(int size, IBaseData value)
        {
            var arg1 = value == null ? System.IntPtr.Zero : value.NativePtr;
            CLDVector_CIBaseData_P_resize_(NativePtr, size, arg1);
        }

        /// <summary>
        /// Same argument order as Resize, plus callPlacementNew, which is forwarded unchanged.
        /// </summary>
        public void UpdateSize(int size, IBaseData value, bool callPlacementNew)
        {
            var arg1 = value == null ? System.IntPtr.Zero : value.NativePtr;
            CLDVector_CIBaseData_P_updateSize_(NativePtr, size, arg1, callPlacementNew);
        }

        /// <summary>
        /// Sends the requested capacity to native prepare_capacity; the element count is not part
        /// of this call.
        /// </summary>
        public void PrepareCapacity(int newsize)
        {
            CLDVector_CIBaseData_P_prepare_capacity_(NativePtr, newsize);
        }

        /// <summary>
        /// Sends a count and one element pointer, or IntPtr.Zero, to native assign along with
        /// callPlacementNew.
        /// </summary>
        public void Assign(int size, IBaseData value, bool callPlacementNew)
        {
            var arg1 = value == null ? System.IntPtr.Zero : value.NativePtr;
            CLDVector_CIBaseData_P_assign_(NativePtr, size, arg1, callPlacementNew);
        }

        /// <summary>
        /// Returns the native remove result as a bool; a false result is the only signal the
        /// managed side receives.
        /// </summary>
        public bool Remove(int index)
        {
            var ret = CLDVector_CIBaseData_P_remove_(NativePtr, index);
            return ret;
        }

        /// <summary>
        /// Output goes wherever the native dumpAsInt writes it; nothing is returned to the caller.
        /// </summary>
        public void DumpAsInt()
        {
            CLDVector_CIBaseData_P_dumpAsInt_(NativePtr);
        }
    }
    /// <summary>
    /// Same wrapper shape as LDVector_IBaseData_P, with PartsData as the element type and the
    /// CLDVector_CPartsData_P export family.
    /// </summary>
    public class LDVector_PartsData_P : LDObject
    {
        #region externs

        /// <summary>
        /// All entry points carry the CPartsData_P prefix; sending this class's handle to another
        /// family's export would hand native code a vector of a different element type.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsData_P_getPtr", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr CLDVector_CPartsData_P_getPtr_(System.IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsData_P_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr CLDVector_CPartsData_P_new0_();
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsData_P_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr CLDVector_CPartsData_P_new1_(System.IntPtr memParam);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsData_P_new2", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr CLDVector_CPartsData_P_new2_(System.IntPtr memParam, int initialCapacity, int initialSize, bool zeroClear);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsData_P_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CPartsData_P_delete_(System.IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsData_P_at", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr CLDVector_CPartsData_P_at_(System.IntPtr self, int index);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsData_P_push_back", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CPartsData_P_push_back_(System.IntPtr self, System.IntPtr value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsData_P_clear", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CPartsData_P_clear_(System.IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsData_P_size", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint CLDVector_CPartsData_P_size_(System.IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsData_P_resize", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CPartsData_P_resize_(System.IntPtr self, int size, System.IntPtr value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsData_P_updateSize", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CPartsData_P_updateSize_(System.IntPtr self, int size, System.IntPtr value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsData_P_prepare_capacity", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CPartsData_P_prepare_capacity_(System.IntPtr self, int newsize);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsData_P_assign", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CPartsData_P_assign_(System.IntPtr self, int size, System.IntPtr value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsData_P_remove", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CLDVector_CPartsData_P_remove_(System.IntPtr self, int index);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CPartsData_P_dumpAsInt", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CPartsData_P_dumpAsInt_(System.IntPtr self);
        #endregion

        #region useful functions

        /// <summary>
        /// Hides LDObject's __CreateInstance in the same way as the first class, and adopts the
        /// pointer without allocating.
        /// </summary>
        public static new LDVector_PartsData_P __CreateInstance(System.IntPtr nativePtr)
        {
            return new LDVector_PartsData_P(nativePtr);
        }

        public LDVector_PartsData_P(System.IntPtr nativePtr) : base(nativePtr)
        {
        }

        /// <summary>
        /// Rewraps the address from native getPtr as a PartsData on every get.
        /// </summary>
        public PartsData Ptr
        {
            get { return global::CyvaLor.PartsData.__CreateInstance(CLDVector_CPartsData_P_getPtr_(NativePtr)); }
        }

        #endregion

        /// <summary>
        /// The allocation runs in a static helper so its result can feed base(...) in the
        /// parameterless constructor below.
        /// </summary>
        private static System.IntPtr __CreateNativePtr0()
        {
            var ret = CLDVector_CPartsData_P_new0_();
            return ret;
        }

        public LDVector_PartsData_P() : base(__CreateNativePtr0())
        {
        }

        private static System.IntPtr __CreateNativePtr1(MemoryParam memParam)
        {
            // A null MemoryParam becomes IntPtr.Zero before native new1 runs.
            var ret = CLDVector_CPartsData_P_new1_(memParam == null ? System.IntPtr.Zero : memParam.NativePtr);
            return ret;
        }

        public LDVector_PartsData_P(MemoryParam memParam) : base(__CreateNativePtr1(memParam))
        {
        }

        private static System.IntPtr __CreateNativePtr2(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear)
        {
            // Converts memParam as above; capacity, size and zeroClear go to native new2
            // unchanged.
            var arg0 = memParam == null ? System.IntPtr.Zero : memParam.NativePtr;
            var ret = CLDVector_CPartsData_P_new2_(arg0, initialCapacity, initialSize, zeroClear);
            return ret;
        }

        public LDVector_PartsData_P(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear) : base(__CreateNativePtr2(memParam, initialCapacity, initialSize, zeroClear))
        {
        }

        /// <summary>
        /// No managed bounds check; the int index goes straight to native at, and the returned
        /// address is wrapped as a PartsData.
        /// </summary>
        public PartsData At(int index)
        {
            var ret = CLDVector_CPartsData_P_at_(NativePtr, index);
            return global::CyvaLor.PartsData.__CreateInstance(ret);
        }

        public void PushBack(PartsData value, bool callPlacementNew)
        {
            // A null PartsData is appended as a zero pointer and not rejected.
            var arg0 = value == null ? System.IntPtr.Zero : value.NativePtr;
            CLDVector_CPartsData_P_push_back_(NativePtr, arg0, callPlacementNew);
        }

        public void Clear()
        {
            CLDVector_CPartsData_P_clear_(NativePtr);
        }

        /// <summary>
        /// Unsigned count; cast it before using it as an int index or size argument.
        /// </summary>
        public uint Size()
        {
            var ret = CLDVector_CPartsData_P_size_(NativePtr);
            return ret;
        }

        public void Resize(int size, PartsData value)
        {
            // The fill value becomes IntPtr.Zero when null, which Resize, UpdateSize and Assign
            // all share.
            var arg1 = value == null ? System.IntPtr.Zero : value.NativePtr;
            CLDVector_CPartsData_P_resize_(NativePtr, size, arg1);
        }

        public void UpdateSize(int size, PartsData value, bool callPlacementNew)
        {
            var arg1 = value == null ? System.IntPtr.Zero : value.NativePtr;
            CLDVector_CPartsData_P_updateSize_(NativePtr, size, arg1, callPlacementNew);
        }

        /// <summary>
        /// Forwards only the requested capacity, with no element value.
        /// </summary>
        public void PrepareCapacity(int newsize)
        {
            CLDVector_CPartsData_P_prepare_capacity_(NativePtr, newsize);
        }

        public void Assign(int size, PartsData value, bool callPlacementNew)
        {
            var arg1 = value == null ? System.IntPtr.Zero : value.NativePtr;
            CLDVector_CPartsData_P_assign_(NativePtr, size, arg1, callPlacementNew);
        }

        /// <summary>
        /// The bool result comes straight from native remove with no managed side effects.
        /// </summary>
        public bool Remove(int index)
        {
            var ret = CLDVector_CPartsData_P_remove_(NativePtr, index);
            return ret;
        }

        public void DumpAsInt()
        {
            CLDVector_CPartsData_P_dumpAsInt_(NativePtr);
        }
    }
    /// <summary>
    /// Third copy of the wrapper shape, for IBaseContext elements through the
    /// CLDVector_CIBaseContext_P exports.
    /// </summary>
    public class LDVector_IBaseContext_P : LDObject
    {
        #region externs

        /// <summary>
        /// Each extern binds to a CIBaseContext_P export by its exact EntryPoint string, so a
        /// renamed native export fails only when it is first called, with an
        /// EntryPointNotFoundException.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContext_P_getPtr", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr CLDVector_CIBaseContext_P_getPtr_(System.IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContext_P_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr CLDVector_CIBaseContext_P_new0_();
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContext_P_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr CLDVector_CIBaseContext_P_new1_(System.IntPtr memParam);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContext_P_new2", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr CLDVector_CIBaseContext_P_new2_(System.IntPtr memParam, int initialCapacity, int initialSize, bool zeroClear);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContext_P_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIBaseContext_P_delete_(System.IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContext_P_at", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr CLDVector_CIBaseContext_P_at_(System.IntPtr self, int index);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContext_P_push_back", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIBaseContext_P_push_back_(System.IntPtr self, System.IntPtr value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContext_P_clear", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIBaseContext_P_clear_(System.IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContext_P_size", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint CLDVector_CIBaseContext_P_size_(System.IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContext_P_resize", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIBaseContext_P_resize_(System.IntPtr self, int size, System.IntPtr value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContext_P_updateSize", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIBaseContext_P_updateSize_(System.IntPtr self, int size, System.IntPtr value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContext_P_prepare_capacity", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIBaseContext_P_prepare_capacity_(System.IntPtr self, int newsize);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContext_P_assign", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIBaseContext_P_assign_(System.IntPtr self, int size, System.IntPtr value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContext_P_remove", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CLDVector_CIBaseContext_P_remove_(System.IntPtr self, int index);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIBaseContext_P_dumpAsInt", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIBaseContext_P_dumpAsInt_(System.IntPtr self);
        #endregion

        #region useful functions

        /// <summary>
        /// Hiding factory that adopts an existing native vector handle.
        /// </summary>
        public static new LDVector_IBaseContext_P __CreateInstance(System.IntPtr nativePtr)
        {
            return new LDVector_IBaseContext_P(nativePtr);
        }

        public LDVector_IBaseContext_P(System.IntPtr nativePtr) : base(nativePtr)
        {
        }

        /// <summary>
        /// Each read returns a fresh rewrap of the address from native getPtr.
        /// </summary>
        public IBaseContext Ptr
        {
            get { return global::CyvaLor.IBaseContext.__CreateInstance(CLDVector_CIBaseContext_P_getPtr_(NativePtr)); }
        }

        #endregion

        /// <summary>
        /// Allocates the native vector before LDObject's constructor runs, as C# requires for base
        /// arguments.
        /// </summary>
        private static System.IntPtr __CreateNativePtr0()
        {
            var ret = CLDVector_CIBaseContext_P_new0_();
            return ret;
        }

        public LDVector_IBaseContext_P() : base(__CreateNativePtr0())
        {
        }

        private static System.IntPtr __CreateNativePtr1(MemoryParam memParam)
        {
            // A null MemoryParam is sent as IntPtr.Zero.
            var ret = CLDVector_CIBaseContext_P_new1_(memParam == null ? System.IntPtr.Zero : memParam.NativePtr);
            return ret;
        }

        public LDVector_IBaseContext_P(MemoryParam memParam) : base(__CreateNativePtr1(memParam))
        {
        }

        private static System.IntPtr __CreateNativePtr2(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear)
        {
            // Converts memParam to a pointer; the other three arguments go to native new2 as
            // given.
            var arg0 = memParam == null ? System.IntPtr.Zero : memParam.NativePtr;
            var ret = CLDVector_CIBaseContext_P_new2_(arg0, initialCapacity, initialSize, zeroClear);
            return ret;
        }

        public LDVector_IBaseContext_P(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear) : base(__CreateNativePtr2(memParam, initialCapacity, initialSize, zeroClear))
        {
        }

        /// <summary>
        /// Forwards the index unchecked and wraps the native result as an IBaseContext.
        /// </summary>
        public IBaseContext At(int index)
        {
            var ret = CLDVector_CIBaseContext_P_at_(NativePtr, index);
            return global::CyvaLor.IBaseContext.__CreateInstance(ret);
        }

        public void PushBack(IBaseContext value, bool callPlacementNew)
        {
            // Stores the context's native address or a zero pointer; the managed wrapper is not
            // kept.
            var arg0 = value == null ? System.IntPtr.Zero : value.NativePtr;
            CLDVector_CIBaseContext_P_push_back_(NativePtr, arg0, callPlacementNew);
        }

        public void Clear()
        {
            CLDVector_CIBaseContext_P_clear_(NativePtr);
        }

        /// <summary>
        /// Unsigned size; an int loop counter compares to it through widening to long.
        /// </summary>
        public uint Size()
        {
            var ret = CLDVector_CIBaseContext_P_size_(NativePtr);
            return ret;
        }

        public void Resize(int size, IBaseContext value)
        {
            // IntPtr.Zero stands for a null fill value here, as in the other two classes.
            var arg1 = value == null ? System.IntPtr.Zero : value.NativePtr;
            CLDVector_CIBaseContext_P_resize_(NativePtr, size, arg1);
        }

        public void UpdateSize(int size, IBaseContext value, bool callPlacementNew)
        {
            var arg1 = value == null ? System.IntPtr.Zero : value.NativePtr;
            CLDVector_CIBaseContext_P_updateSize_(NativePtr, size, arg1, callPlacementNew);
        }

        /// <summary>
        /// Only the capacity argument is sent to native code.
        /// </summary>
        public void PrepareCapacity(int newsize)
        {
            CLDVector_CIBaseContext_P_prepare_capacity_(NativePtr, newsize);
        }

        public void Assign(int size, IBaseContext value, bool callPlacementNew)
        {
            // Passes the count, the element address and callPlacementNew to native assign.
            var arg1 = value == null ? System.IntPtr.Zero : value.NativePtr;
            CLDVector_CIBaseContext_P_assign_(NativePtr, size, arg1, callPlacementNew);
        }

        public bool Remove(int index)
        {
            // The native result is returned unchanged; the managed side does no index validation
            // first.
            var ret = CLDVector_CIBaseContext_P_remove_(NativePtr, index);
            return ret;
        }

        /// <summary>
        /// Output, if any, is produced by native code; nothing comes back to the caller.
        /// </summary>
        public void DumpAsInt()
        {
            CLDVector_CIBaseContext_P_dumpAsInt_(NativePtr);
        }
    }
}
