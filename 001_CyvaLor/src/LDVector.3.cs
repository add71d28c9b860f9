/*
 * Managed wrappers over native vector containers exported by live2d_opengl_c.dll, one class per
 * element type. Three of the classes (ParamPivots pointers, unsigned ints and Value pointers)
 * derive from LDObject and forward each operation to a matching Cdecl export, passing the
 * inherited NativePtr as the self argument: element access, push, clear, size, resize, capacity,
 * assign, remove and dump. The remaining classes only hold a raw native address in a public field
 * and make no native calls. Object elements cross the boundary as addresses: a null managed
 * wrapper is sent as IntPtr.Zero, and returned addresses are wrapped through the element type's
 * __CreateInstance. None of these wrappers check indexes, sizes or capacities, so any such checks
 * happen only on the native side.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    /// <summary>
    /// Wraps a native vector whose elements are ParamPivots objects. Each constructor hands a
    /// native address to LDObject through its base call, and every method below reads that address
    /// back through the inherited NativePtr.
    /// </summary>
    public class LDVector_ParamPivots_P : LDObject
    {
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CParamPivots_P_getPtr", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDVector_CParamPivots_P_getPtr_(IntPtr self);

        /// <summary>
        /// Wraps a native vector that already exists instead of allocating a new one. It gives the
        /// same result as the public IntPtr constructor, but matches the __CreateInstance pattern
        /// that other wrappers call.
        /// </summary>
        public static LDVector_ParamPivots_P __CreateInstance(IntPtr nativePtr)
        {
            return new LDVector_ParamPivots_P(nativePtr);
        }

        public LDVector_ParamPivots_P(IntPtr nativePtr) : base(nativePtr)
        {
        }

        /// <summary>
        /// Each get makes a fresh native call and passes the result to
        /// ParamPivots.__CreateInstance. Reading it inside a loop therefore crosses the boundary on
        /// every pass.
        /// </summary>
        public ParamPivots Ptr
        {
            get {
                return ParamPivots.__CreateInstance(CLDVector_CParamPivots_P_getPtr_(NativePtr));
            }
        }

        /// <summary>
        /// With no MarshalAs attribute, the entry point has to be a parameterless Cdecl export that
        /// returns a pointer-sized value.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CParamPivots_P_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDVector_CParamPivots_P_new0_();

        /// <summary>
        /// The helper is static because the base(...) initializer runs before the instance exists
        /// and cannot call instance members. The native allocation therefore happens here, before
        /// LDObject receives the address.
        /// </summary>
        private static IntPtr __CreateNativePtr0()
        {
            return CLDVector_CParamPivots_P_new0_();
        }

        /// <summary>
        /// This is the plain creation path: no MemoryParam and no initial sizing, unlike the two
        /// overloads below.
        /// </summary>
        public LDVector_ParamPivots_P() : base(__CreateNativePtr0())
        {
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CParamPivots_P_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDVector_CParamPivots_P_new1_(IntPtr memParam);

        /// <summary>
        /// A null memParam is sent as IntPtr.Zero. The managed call then does not fail with a
        /// NullReferenceException, and the native side receives a zero address.
        /// </summary>
        private static IntPtr __CreateNativePtr1(MemoryParam memParam)
        {
            return CLDVector_CParamPivots_P_new1_(memParam != null ? memParam.NativePtr : IntPtr.Zero);
        }

        public LDVector_ParamPivots_P(MemoryParam memParam) : base(__CreateNativePtr1(memParam))
        {
        }

        /// <summary>
        /// The bool parameter has no MarshalAs attribute, so it is marshaled as a 4-byte Win32
        /// BOOL, and the native export has to expect that width.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CParamPivots_P_new2", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDVector_CParamPivots_P_new2_(IntPtr memParam, int initialCapacity, int initialSize, bool zeroClear);

        /// <summary>
        /// The arguments pass through unchanged. For example, (null, 16, 4, true) reaches the
        /// native side as a zero address, 16, 4 and a nonzero BOOL. Nothing here rejects negative
        /// values or an initialSize larger than initialCapacity.
        /// </summary>
        private static IntPtr __CreateNativePtr2(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear)
        {
            var _ptr_memParam = memParam != null ? memParam.NativePtr : IntPtr.Zero;
            return CLDVector_CParamPivots_P_new2_(_ptr_memParam, initialCapacity, initialSize, zeroClear);
        }

        public LDVector_ParamPivots_P(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear) : base(__CreateNativePtr2(memParam, initialCapacity, initialSize, zeroClear))
        {
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CParamPivots_P_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CParamPivots_P_delete_(IntPtr self);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CParamPivots_P_at", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDVector_CParamPivots_P_at_(IntPtr self, int index);

        /// <summary>
        /// The index is forwarded without a range check, so values such as -1 or Size() reach the
        /// native call as given. The returned address is wrapped with ParamPivots.__CreateInstance.
        /// </summary>
        public ParamPivots At(int index)
        {
            return ParamPivots.__CreateInstance(CLDVector_CParamPivots_P_at_(NativePtr, index));
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CParamPivots_P_push_back", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CParamPivots_P_push_back_(IntPtr self, IntPtr value, bool callPlacementNew);

        /// <summary>
        /// A null value appends a zero address rather than throwing. callPlacementNew is forwarded
        /// exactly as given.
        /// </summary>
        public void PushBack(ParamPivots value, bool callPlacementNew)
        {
            var _ptr_value = value != null ? value.NativePtr : IntPtr.Zero;
            CLDVector_CParamPivots_P_push_back_(NativePtr, _ptr_value, callPlacementNew);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CParamPivots_P_clear", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CParamPivots_P_clear_(IntPtr self);

        /// <summary>
        /// This is a single native call with no managed state to reset, because the class keeps
        /// nothing besides the inherited address.
        /// </summary>
        public void Clear()
        {
            CLDVector_CParamPivots_P_clear_(NativePtr);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CParamPivots_P_size", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint CLDVector_CParamPivots_P_size_(IntPtr self);

        /// <summary>
        /// Returns a uint, while the index parameters are int. A loop such as for (int i = 0; i
        /// &lt; (int)v.Size(); i++) needs the cast. In the default unchecked context, a size above
        /// int.MaxValue would cast to a negative number and the loop would not run.
        /// </summary>
        public uint Size()
        {
            return CLDVector_CParamPivots_P_size_(NativePtr);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CParamPivots_P_resize", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CParamPivots_P_resize_(IntPtr self, int size, IntPtr value);

        /// <summary>
        /// Unlike PrepareCapacity, this takes a fill element. For example, Resize(5, null) sends 5
        /// and a zero address.
        /// </summary>
        public void Resize(int size, ParamPivots value)
        {
            var _ptr_value = value != null ? value.NativePtr : IntPtr.Zero;
            CLDVector_CParamPivots_P_resize_(NativePtr, size, _ptr_value);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CParamPivots_P_updateSize", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CParamPivots_P_updateSize_(IntPtr self, int size, IntPtr value, bool callPlacementNew);

        /// <summary>
        /// Takes the same arguments as Assign. The wrapper treats the two identically, and only the
        /// native entry point differs.
        /// </summary>
        public void UpdateSize(int size, ParamPivots value, bool callPlacementNew)
        {
            var _ptr_value = value != null ? value.NativePtr : IntPtr.Zero;
            CLDVector_CParamPivots_P_updateSize_(NativePtr, size, _ptr_value, callPlacementNew);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CParamPivots_P_prepare_capacity", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CParamPivots_P_prepare_capacity_(IntPtr self, int newsize);

        /// <summary>
        /// newsize is an int, and negative values are not rejected before the call.
        /// </summary>
        public void PrepareCapacity(int newsize)
        {
            CLDVector_CParamPivots_P_prepare_capacity_(NativePtr, newsize);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CParamPivots_P_assign", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CParamPivots_P_assign_(IntPtr self, int size, IntPtr value, bool callPlacementNew);

        public void Assign(int size, ParamPivots value, bool callPlacementNew)
        {
            var _ptr_value = value != null ? value.NativePtr : IntPtr.Zero;
            CLDVector_CParamPivots_P_assign_(NativePtr, size, _ptr_value, callPlacementNew);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CParamPivots_P_remove", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CLDVector_CParamPivots_P_remove_(IntPtr self, int index);

        /// <summary>
        /// Returns the native result as a bool. Under default marshaling, any nonzero 4-byte value
        /// becomes true and zero becomes false.
        /// </summary>
        public bool Remove(int index)
        {
            return CLDVector_CParamPivots_P_remove_(NativePtr, index);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CParamPivots_P_dumpAsInt", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CParamPivots_P_dumpAsInt_(IntPtr self);

        /// <summary>
        /// Has no return value or output parameter, so nothing it produces comes back to managed
        /// code.
        /// </summary>
        public void DumpAsInt()
        {
            CLDVector_CParamPivots_P_dumpAsInt_(NativePtr);
        }
    }

    /// <summary>
    /// Holds only an address. It has no LDObject base and makes no native calls, so nothing in this
    /// class creates, frees or reads the vector; its contents can only be reached by passing
    /// NativePtr to other code.
    /// </summary>
    public class LDVector_BaseDataID_P
    {
        /// <summary>
        /// This field is public and writable, so any caller can replace the address after
        /// construction.
        /// </summary>
        public IntPtr NativePtr;

        public static LDVector_BaseDataID_P __CreateInstance(IntPtr nativePtr)
        {
            return new LDVector_BaseDataID_P(nativePtr);
        }

        public LDVector_BaseDataID_P(IntPtr nativePtr)
        {
            NativePtr = nativePtr;
        }
    }

    /// <summary>
    /// Same address-only shape as LDVector_BaseDataID_P. No member here uses the element type named
    /// by the class.
    /// </summary>
    public class LDVector_AffineEnt_P
    {
        public IntPtr NativePtr;

        public static LDVector_AffineEnt_P __CreateInstance(IntPtr nativePtr)
        {
            return new LDVector_AffineEnt_P(nativePtr);
        }

        public LDVector_AffineEnt_P(IntPtr nativePtr)
        {
            NativePtr = nativePtr;
        }
    }

    /// <summary>
    /// Also address-only: it offers no element access, so float values are never read or written
    /// through this class.
    /// </summary>
    public class LDVector_float_P
    {
        public IntPtr NativePtr;

        public static LDVector_float_P __CreateInstance(IntPtr nativePtr)
        {
            return new LDVector_float_P(nativePtr);
        }

        public LDVector_float_P(IntPtr nativePtr)
        {
            NativePtr = nativePtr;
        }
    }

    /// <summary>
    /// The elements are plain uint values, so At, Resize, UpdateSize and Assign exchange numbers
    /// directly instead of wrapper addresses.
    /// </summary>
    public class LDVector_unsigned_int : LDObject
    {
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_unsigned_int_getPtr", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDVector_unsigned_int_getPtr_(IntPtr self);

        public static LDVector_unsigned_int __CreateInstance(IntPtr nativePtr)
        {
            return new LDVector_unsigned_int(nativePtr);
        }

        public LDVector_unsigned_int(IntPtr nativePtr) : base(nativePtr)
        {
        }

        /// <summary>
        /// Casts the returned address to uint*, which needs an unsafe context at the call site. The
        /// pointer carries no length, nothing here ties it to Size(), and each get makes a new
        /// native call.
        /// </summary>
        public unsafe uint* Ptr_danger
        {
            get {
                return (uint*)CLDVector_unsigned_int_getPtr_(NativePtr);
            }
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_unsigned_int_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDVector_unsigned_int_new0_();

        private static IntPtr __CreateNativePtr0()
        {
            return CLDVector_unsigned_int_new0_();
        }

        /// <summary>
        /// The three constructors mirror those of the ParamPivots vector: plain creation, with a
        /// MemoryParam, or with a MemoryParam plus capacity, size and zeroClear.
        /// </summary>
        public LDVector_unsigned_int() : base(__CreateNativePtr0())
        {
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_unsigned_int_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDVector_unsigned_int_new1_(IntPtr memParam);

        private static IntPtr __CreateNativePtr1(MemoryParam memParam)
        {
            // A null memParam becomes IntPtr.Zero here as well, rather than throwing.
            return CLDVector_unsigned_int_new1_(memParam != null ? memParam.NativePtr : IntPtr.Zero);
        }

        public LDVector_unsigned_int(MemoryParam memParam) : base(__CreateNativePtr1(memParam))
        {
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_unsigned_int_new2", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDVector_unsigned_int_new2_(IntPtr memParam, int initialCapacity, int initialSize, bool zeroClear);

        private static IntPtr __CreateNativePtr2(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear)
        {
            var _ptr_memParam = memParam != null ? memParam.NativePtr : IntPtr.Zero;
            // initialCapacity, initialSize and zeroClear are forwarded unchanged. For example,
            // (null, 8, 8, false) sends a zero address, 8, 8 and a zero BOOL.
            return CLDVector_unsigned_int_new2_(_ptr_memParam, initialCapacity, initialSize, zeroClear);
        }

        public LDVector_unsigned_int(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear) : base(__CreateNativePtr2(memParam, initialCapacity, initialSize, zeroClear))
        {
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_unsigned_int_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_unsigned_int_delete_(IntPtr self);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_unsigned_int_at", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint CLDVector_unsigned_int_at_(IntPtr self, int index);

        /// <summary>
        /// The uint result is returned by value, so later changes to the native vector do not alter
        /// a number the caller already holds. The index is not checked.
        /// </summary>
        public uint At(int index)
        {
            return CLDVector_unsigned_int_at_(NativePtr, index);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_unsigned_int_push_back", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_unsigned_int_push_back_(IntPtr self, ref uint value, bool callPlacementNew);

        /// <summary>
        /// ref uint is marshaled as a pointer to the caller's variable, so the caller must pass a
        /// variable, not a literal. For example, uint x = 7; v.PushBack(ref x, true); compiles,
        /// while v.PushBack(ref 7, true) does not.
        /// </summary>
        public void PushBack(ref uint value, bool callPlacementNew)
        {
            CLDVector_unsigned_int_push_back_(NativePtr, ref value, callPlacementNew);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_unsigned_int_clear", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_unsigned_int_clear_(IntPtr self);

        public void Clear()
        {
            CLDVector_unsigned_int_clear_(NativePtr);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_unsigned_int_size", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint CLDVector_unsigned_int_size_(IntPtr self);

        public uint Size()
        {
            return CLDVector_unsigned_int_size_(NativePtr);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_unsigned_int_resize", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_unsigned_int_resize_(IntPtr self, int size, uint value);

        /// <summary>
        /// Here the fill value is passed by value, unlike PushBack, which passes it by reference.
        /// </summary>
        public void Resize(int size, uint value)
        {
            CLDVector_unsigned_int_resize_(NativePtr, size, value);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_unsigned_int_updateSize", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_unsigned_int_updateSize_(IntPtr self, int size, uint value, bool callPlacementNew);

        /// <summary>
        /// Takes the same argument list as Assign. Both forward size, value and callPlacementNew
        /// without interpreting them.
        /// </summary>
        public void UpdateSize(int size, uint value, bool callPlacementNew)
        {
            CLDVector_unsigned_int_updateSize_(NativePtr, size, value, callPlacementNew);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_unsigned_int_prepare_capacity", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_unsigned_int_prepare_capacity_(IntPtr self, int newsize);

        /// <summary>
        /// newsize goes straight to the native call, with no lower bound checked here.
        /// </summary>
        public void PrepareCapacity(int newsize)
        {
            CLDVector_unsigned_int_prepare_capacity_(NativePtr, newsize);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_unsigned_int_assign", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_unsigned_int_assign_(IntPtr self, int size, uint value, bool callPlacementNew);

        public void Assign(int size, uint value, bool callPlacementNew)
        {
            CLDVector_unsigned_int_assign_(NativePtr, size, value, callPlacementNew);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_unsigned_int_remove", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CLDVector_unsigned_int_remove_(IntPtr self, int index);

        /// <summary>
        /// The index is not checked on the managed side. The bool result comes from a 4-byte BOOL
        /// under default marshaling.
        /// </summary>
        public bool Remove(int index)
        {
            return CLDVector_unsigned_int_remove_(NativePtr, index);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_unsigned_int_dumpAsInt", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_unsigned_int_dumpAsInt_(IntPtr self);

        /// <summary>
        /// Returns nothing to managed code, so any output stays on the native side.
        /// </summary>
        public void DumpAsInt()
        {
            CLDVector_unsigned_int_dumpAsInt_(NativePtr);
        }
    }

    /// <summary>
    /// Address-only holder with the same shape as the other such classes: a public NativePtr, a
    /// constructor and __CreateInstance.
    /// </summary>
    public class LDVector_ShaderSet_P
    {
        public IntPtr NativePtr;

        public static LDVector_ShaderSet_P __CreateInstance(IntPtr nativePtr)
        {
            return new LDVector_ShaderSet_P(nativePtr);
        }

        public LDVector_ShaderSet_P(IntPtr nativePtr)
        {
            NativePtr = nativePtr;
        }
    }

    /// <summary>
    /// Address-only holder. It has no methods, so this class can neither read nor change the
    /// vector's size or contents.
    /// </summary>
    public class LDVector_Motion_P
    {
        public IntPtr NativePtr;

        public static LDVector_Motion_P __CreateInstance(IntPtr nativePtr)
        {
            return new LDVector_Motion_P(nativePtr);
        }

        public LDVector_Motion_P(IntPtr nativePtr)
        {
            NativePtr = nativePtr;
        }
    }

    /// <summary>
    /// Address-only holder. The public field can be overwritten at any time.
    /// </summary>
    public class LDVector_MotionQueueEnt_P
    {
        public IntPtr NativePtr;

        public static LDVector_MotionQueueEnt_P __CreateInstance(IntPtr nativePtr)
        {
            return new LDVector_MotionQueueEnt_P(nativePtr);
        }

        public LDVector_MotionQueueEnt_P(IntPtr nativePtr)
        {
            NativePtr = nativePtr;
        }
    }

    /// <summary>
    /// Address-only holder. Nothing in it calls into live2d_opengl_c.dll.
    /// </summary>
    public class LDVector_ParamDefFloat_P
    {
        public IntPtr NativePtr;

        public static LDVector_ParamDefFloat_P __CreateInstance(IntPtr nativePtr)
        {
            return new LDVector_ParamDefFloat_P(nativePtr);
        }

        public LDVector_ParamDefFloat_P(IntPtr nativePtr)
        {
            NativePtr = nativePtr;
        }
    }

    /// <summary>
    /// Address-only holder with the same shape as the others.
    /// </summary>
    public class LDVector_IPhysicsSrc_P
    {
        public IntPtr NativePtr;

        public static LDVector_IPhysicsSrc_P __CreateInstance(IntPtr nativePtr)
        {
            return new LDVector_IPhysicsSrc_P(nativePtr);
        }

        public LDVector_IPhysicsSrc_P(IntPtr nativePtr)
        {
            NativePtr = nativePtr;
        }
    }

    /// <summary>
    /// Address-only holder. It can only be constructed from an IntPtr, so it always wraps an
    /// address obtained elsewhere.
    /// </summary>
    public class LDVector_IPhysicsTarget_P
    {
        public IntPtr NativePtr;

        public static LDVector_IPhysicsTarget_P __CreateInstance(IntPtr nativePtr)
        {
            return new LDVector_IPhysicsTarget_P(nativePtr);
        }

        public LDVector_IPhysicsTarget_P(IntPtr nativePtr)
        {
            NativePtr = nativePtr;
        }
    }

    /// <summary>
    /// Offers the same operations as the ParamPivots vector, but with Value elements. Addresses go
    /// in through NativePtr and come back out through Value.__CreateInstance.
    /// </summary>
    public class LDVector_Value_P : LDObject
    {
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CValue_P_getPtr", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDVector_CValue_P_getPtr_(IntPtr self);

        public static LDVector_Value_P __CreateInstance(IntPtr nativePtr)
        {
            return new LDVector_Value_P(nativePtr);
        }

        public LDVector_Value_P(IntPtr nativePtr) : base(nativePtr)
        {
        }

        /// <summary>
        /// Each read calls native code again and wraps the result with Value.__CreateInstance.
        /// </summary>
        public Value Ptr
        {
            get {
                return Value.__CreateInstance(CLDVector_CValue_P_getPtr_(NativePtr));
            }
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CValue_P_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDVector_CValue_P_new0_();

        private static IntPtr __CreateNativePtr0()
        {
            return CLDVector_CValue_P_new0_();
        }

        /// <summary>
        /// Calls the new0 export through the static helper, since the base initializer cannot run
        /// instance code.
        /// </summary>
        public LDVector_Value_P() : base(__CreateNativePtr0())
        {
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CValue_P_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDVector_CValue_P_new1_(IntPtr memParam);

        private static IntPtr __CreateNativePtr1(MemoryParam memParam)
        {
            // A null memParam is sent as IntPtr.Zero.
            return CLDVector_CValue_P_new1_(memParam != null ? memParam.NativePtr : IntPtr.Zero);
        }

        public LDVector_Value_P(MemoryParam memParam) : base(__CreateNativePtr1(memParam))
        {
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CValue_P_new2", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDVector_CValue_P_new2_(IntPtr memParam, int initialCapacity, int initialSize, bool zeroClear);

        private static IntPtr __CreateNativePtr2(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear)
        {
            var _ptr_memParam = memParam != null ? memParam.NativePtr : IntPtr.Zero;
            // The sizing arguments pass through without any range check.
            return CLDVector_CValue_P_new2_(_ptr_memParam, initialCapacity, initialSize, zeroClear);
        }

        public LDVector_Value_P(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear) : base(__CreateNativePtr2(memParam, initialCapacity, initialSize, zeroClear))
        {
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CValue_P_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CValue_P_delete_(IntPtr self);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CValue_P_at", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDVector_CValue_P_at_(IntPtr self, int index);

        /// <summary>
        /// The index is forwarded as given, and the returned address is wrapped with
        /// Value.__CreateInstance.
        /// </summary>
        public Value At(int index)
        {
            return Value.__CreateInstance(CLDVector_CValue_P_at_(NativePtr, index));
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CValue_P_push_back", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CValue_P_push_back_(IntPtr self, IntPtr value, bool callPlacementNew);

        /// <summary>
        /// A null value becomes IntPtr.Zero before the push. callPlacementNew is passed through as
        /// a 4-byte BOOL.
        /// </summary>
        public void PushBack(Value value, bool callPlacementNew)
        {
            var _ptr_value = value != null ? value.NativePtr : IntPtr.Zero;
            CLDVector_CValue_P_push_back_(NativePtr, _ptr_value, callPlacementNew);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CValue_P_clear", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CValue_P_clear_(IntPtr self);

        public void Clear()
        {
            // Makes one native call and keeps no managed state.
            CLDVector_CValue_P_clear_(NativePtr);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CValue_P_size", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint CLDVector_CValue_P_size_(IntPtr self);

        /// <summary>
        /// Returns a uint. Cast it to int before comparing it with the int indexes used by At and
        /// Remove.
        /// </summary>
        public uint Size()
        {
            return CLDVector_CValue_P_size_(NativePtr);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CValue_P_resize", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CValue_P_resize_(IntPtr self, int size, IntPtr value);

        /// <summary>
        /// A null fill value is sent as IntPtr.Zero together with the requested size.
        /// </summary>
        public void Resize(int size, Value value)
        {
            var _ptr_value = value != null ? value.NativePtr : IntPtr.Zero;
            CLDVector_CValue_P_resize_(NativePtr, size, _ptr_value);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CValue_P_updateSize", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CValue_P_updateSize_(IntPtr self, int size, IntPtr value, bool callPlacementNew);

        public void UpdateSize(int size, Value value, bool callPlacementNew)
        {
            var _ptr_value = value != null ? value.NativePtr : IntPtr.Zero;
            // Forwards size, the element address and callPlacementNew unchanged.
            CLDVector_CValue_P_updateSize_(NativePtr, size, _ptr_value, callPlacementNew);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CValue_P_prepare_capacity", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CValue_P_prepare_capacity_(IntPtr self, int newsize);

        public void PrepareCapacity(int newsize)
        {
            // Negative newsize values are not rejected here.
            CLDVector_CValue_P_prepare_capacity_(NativePtr, newsize);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CValue_P_assign", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CValue_P_assign_(IntPtr self, int size, IntPtr value, bool callPlacementNew);

        public void Assign(int size, Value value, bool callPlacementNew)
        {
            var _ptr_value = value != null ? value.NativePtr : IntPtr.Zero;
            // Same argument handling as UpdateSize: null becomes IntPtr.Zero, and the flags and
            // size are passed as given.
            CLDVector_CValue_P_assign_(NativePtr, size, _ptr_value, callPlacementNew);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CValue_P_remove", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CLDVector_CValue_P_remove_(IntPtr self, int index);

        public bool Remove(int index)
        {
            // The index is not checked here. The result is true for any nonzero native return.
            return CLDVector_CValue_P_remove_(NativePtr, index);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CValue_P_dumpAsInt", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CValue_P_dumpAsInt_(IntPtr self);

        public void DumpAsInt()
        {
            // Produces no managed result.
            CLDVector_CValue_P_dumpAsInt_(NativePtr);
        }
    }
}
