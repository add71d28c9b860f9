/*
 * Declares managed wrappers for native vectors exported by live2d_opengl_c.dll. LDVector_ValueP
 * and LDVector_PartsDataP are full wrappers built on LDObject. Each of their methods reduces
 * element wrappers to their NativePtr, with null becoming IntPtr.Zero, and calls a cdecl export
 * with the vector's own handle. Any returned element pointer is wrapped in a fresh managed object.
 * The other six classes only carry a public handle field set at construction and expose no
 * operations, so through them the pointer can be passed on but the vector cannot be read or
 * changed. The two full wrappers mirror each other member for member, differing only in element
 * type and export names.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor {
	/// <summary>
	/// Holds a raw handle only: it does not derive from LDObject and declares no native calls, so
	/// nothing here creates, inspects or releases the vector behind NativePtr.
	/// </summary>
	public class LDVector_floatP {

		/// <summary>
		/// Public and writable, so any caller can replace the handle after construction; the
		/// constructor stores whatever pointer it is given, including IntPtr.Zero.
		/// </summary>
		public IntPtr NativePtr;

		public static LDVector_floatP __CreateInstance(IntPtr nativePtr) {
			return new LDVector_floatP(nativePtr);
		}

		public LDVector_floatP(IntPtr nativePtr) {
			this.NativePtr = nativePtr;
		}

	}

	/// <summary>
	/// Vector of Value elements; each native operation takes the NativePtr inherited from LDObject
	/// as its first argument.
	/// </summary>
	public class LDVector_ValueP : LDObject {
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CValueP_getPtr", CallingConvention=CallingConvention.Cdecl)] private static extern IntPtr CLDVector_CValueP_getPtr_(IntPtr self);

		/// <summary>
		/// Calls the native getPtr on every read and wraps the result in a new Value, so
		/// ReferenceEquals on two reads is false even when both hold the same pointer.
		/// </summary>
		public Value Ptr { get {
			IntPtr ret = CLDVector_CValueP_getPtr_(NativePtr);
			return Value.__CreateInstance(ret);
		} }

		/// <summary>
		/// initialCapacity, initialSize and zeroClear are forwarded untouched from the
		/// four-argument constructor; nothing on this side relates initialSize to initialCapacity.
		/// </summary>
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CValueP_new0", CallingConvention=CallingConvention.Cdecl)] private static extern IntPtr CLDVector_CValueP_new0_();
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CValueP_new1", CallingConvention=CallingConvention.Cdecl)] private static extern IntPtr CLDVector_CValueP_new1_(IntPtr memParam);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CValueP_new2", CallingConvention=CallingConvention.Cdecl)] private static extern IntPtr CLDVector_CValueP_new2_(IntPtr memParam, int initialCapacity, int initialSize, bool zeroClear);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CValueP_delete", CallingConvention=CallingConvention.Cdecl)] private static extern void CLDVector_CValueP_delete_(IntPtr self);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CValueP_at", CallingConvention=CallingConvention.Cdecl)] private static extern IntPtr CLDVector_CValueP_at_(IntPtr self, int index);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CValueP_push_back", CallingConvention=CallingConvention.Cdecl)] private static extern void CLDVector_CValueP_push_back_(IntPtr self, IntPtr value, bool callPlacementNew);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CValueP_clear", CallingConvention=CallingConvention.Cdecl)] private static extern void CLDVector_CValueP_clear_(IntPtr self);
		/// <summary>
		/// The count comes back as uint here, unlike the map wrapper's int Size. Passing a value
		/// derived from it to At or Remove, which take int, needs an explicit cast.
		/// </summary>
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CValueP_size", CallingConvention=CallingConvention.Cdecl)] private static extern uint CLDVector_CValueP_size_(IntPtr self);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CValueP_resize", CallingConvention=CallingConvention.Cdecl)] private static extern void CLDVector_CValueP_resize_(IntPtr self, int size, IntPtr value);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CValueP_updateSize", CallingConvention=CallingConvention.Cdecl)] private static extern void CLDVector_CValueP_updateSize_(IntPtr self, int new_size, IntPtr value, bool callPlacementNew);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CValueP_prepare_capacity", CallingConvention=CallingConvention.Cdecl)] private static extern void CLDVector_CValueP_prepare_capacity_(IntPtr self, int newsize);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CValueP_assign", CallingConvention=CallingConvention.Cdecl)] private static extern void CLDVector_CValueP_assign_(IntPtr self, int new_size, IntPtr value, bool callPlacementNew);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CValueP_remove", CallingConvention=CallingConvention.Cdecl)] private static extern bool CLDVector_CValueP_remove_(IntPtr self, int index);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CValueP_dumpAsInt", CallingConvention=CallingConvention.Cdecl)] private static extern void CLDVector_CValueP_dumpAsInt_(IntPtr self);

		/// <summary>
		/// Wraps a handle obtained elsewhere without calling any native constructor; nothing stops
		/// IntPtr.Zero from being wrapped.
		/// </summary>
		public static LDVector_ValueP __CreateInstance(IntPtr nativePtr) {
			return new LDVector_ValueP(nativePtr);
		}

		public LDVector_ValueP(IntPtr nativePtr) : base(nativePtr) {
		}

		/// <summary>
		/// A constructor's base initializer may only evaluate expressions that do not touch the
		/// instance. So these three static helpers create the native vector here, and its handle
		/// flows straight into LDObject.
		/// </summary>
		static IntPtr __CreateNativePtr0() {
			IntPtr ret = CLDVector_CValueP_new0_();
			return ret;
		}

		public LDVector_ValueP() : base(__CreateNativePtr0()) {
		}

		static IntPtr __CreateNativePtr1(MemoryParam memParam) {
			IntPtr native_memParam;
			native_memParam = ((!object.ReferenceEquals(memParam, null)) ? memParam.NativePtr : System.IntPtr.Zero);
			IntPtr ret = CLDVector_CValueP_new1_(native_memParam);
			return ret;
		}

		public LDVector_ValueP(MemoryParam memParam) : base(__CreateNativePtr1(memParam)) {
		}

		/// <summary>
		/// A null memParam is sent as IntPtr.Zero while the integer and flag arguments pass through
		/// as given, e.g. (null, 8, 0, false) reaches the export as (IntPtr.Zero, 8, 0, false).
		/// </summary>
		static IntPtr __CreateNativePtr2(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear) {
			IntPtr native_memParam;
			native_memParam = ((!object.ReferenceEquals(memParam, null)) ? memParam.NativePtr : System.IntPtr.Zero);
			IntPtr ret = CLDVector_CValueP_new2_(native_memParam, initialCapacity, initialSize, zeroClear);
			return ret;
		}

		public LDVector_ValueP(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear) : base(__CreateNativePtr2(memParam, initialCapacity, initialSize, zeroClear)) {
		}

		/// <summary>
		/// The index is an int with no bounds check on this side, so a value at or past Size()
		/// reaches the export unchanged; the returned pointer is wrapped in a new Value on every
		/// call.
		/// </summary>
		public Value At(int index) {
			IntPtr ret = CLDVector_CValueP_at_(NativePtr, index);
			return Value.__CreateInstance(ret);
		}

		/// <summary>
		/// Only the element's handle is passed, so the vector receives the pointer held by the
		/// Value wrapper; a null value is sent as IntPtr.Zero and callPlacementNew is forwarded as
		/// is.
		/// </summary>
		public void PushBack(Value value, bool callPlacementNew) {
			IntPtr native_value;
			native_value = ((!object.ReferenceEquals(value, null)) ? value.NativePtr : System.IntPtr.Zero);
			CLDVector_CValueP_push_back_(NativePtr, native_value, callPlacementNew);
		}

		public void Clear() {
			CLDVector_CValueP_clear_(NativePtr);
		}

		public uint Size() {
			uint ret = CLDVector_CValueP_size_(NativePtr);
			return ret;
		}

		/// <summary>
		/// Resize and UpdateSize both take a fill value reduced to its handle; UpdateSize
		/// additionally forwards callPlacementNew, the same flag that PushBack and Assign carry.
		/// </summary>
		public void Resize(int size, Value value) {
			IntPtr native_value;
			native_value = ((!object.ReferenceEquals(value, null)) ? value.NativePtr : System.IntPtr.Zero);
			CLDVector_CValueP_resize_(NativePtr, size, native_value);
		}

		public void UpdateSize(int new_size, Value value, bool callPlacementNew) {
			IntPtr native_value;
			native_value = ((!object.ReferenceEquals(value, null)) ? value.NativePtr : System.IntPtr.Zero);
			CLDVector_CValueP_updateSize_(NativePtr, new_size, native_value, callPlacementNew);
		}

		public void PrepareCapacity(int newsize) {
			CLDVector_CValueP_prepare_capacity_(NativePtr, newsize);
		}

		/// <summary>
		/// Forwards new_size, the value's handle and the flag in that order with no conversion or
		/// validation, so Assign(3, null, false) arrives as (handle, 3, IntPtr.Zero, false).
		/// </summary>
		public void Assign(int new_size, Value value, bool callPlacementNew) {
			IntPtr native_value;
			native_value = ((!object.ReferenceEquals(value, null)) ? value.NativePtr : System.IntPtr.Zero);
			CLDVector_CValueP_assign_(NativePtr, new_size, native_value, callPlacementNew);
		}

		/// <summary>
		/// Returns the export's bool, marshalled by default as a four-byte BOOL, and does nothing
		/// further on this side when it is false.
		/// </summary>
		public bool Remove(int index) {
			bool ret = CLDVector_CValueP_remove_(NativePtr, index);
			return ret;
		}

		public void DumpAsInt() {
			CLDVector_CValueP_dumpAsInt_(NativePtr);
		}
	}

	/// <summary>
	/// Like LDVector_floatP, it only stores the pointer it is given in a public field; with no
	/// native calls declared, the handle can be passed around but the vector cannot be used through
	/// this class.
	/// </summary>
	public class LDVector_IPhysicsTargetP {

		public IntPtr NativePtr;

		public static LDVector_IPhysicsTargetP __CreateInstance(IntPtr nativePtr) {
			return new LDVector_IPhysicsTargetP(nativePtr);
		}

		public LDVector_IPhysicsTargetP(IntPtr nativePtr) {
			this.NativePtr = nativePtr;
		}

	}

	public class LDVector_IPhysicsSrcP {

		public IntPtr NativePtr;

		public static LDVector_IPhysicsSrcP __CreateInstance(IntPtr nativePtr) {
			return new LDVector_IPhysicsSrcP(nativePtr);
		}

		public LDVector_IPhysicsSrcP(IntPtr nativePtr) {
			this.NativePtr = nativePtr;
		}

	}

	/// <summary>
	/// Same handle-only shape as the classes above; __CreateInstance and the constructor are
	/// interchangeable, each storing nativePtr unchanged.
	/// </summary>
	public class LDVector_ParamDefFloatP {

		public IntPtr NativePtr;

		public static LDVector_ParamDefFloatP __CreateInstance(IntPtr nativePtr) {
			return new LDVector_ParamDefFloatP(nativePtr);
		}

		public LDVector_ParamDefFloatP(IntPtr nativePtr) {
			this.NativePtr = nativePtr;
		}

	}

	public class LDVector_MotionQueueEntP {

		public IntPtr NativePtr;

		public static LDVector_MotionQueueEntP __CreateInstance(IntPtr nativePtr) {
			return new LDVector_MotionQueueEntP(nativePtr);
		}

		public LDVector_MotionQueueEntP(IntPtr nativePtr) {
			this.NativePtr = nativePtr;
		}

	}

	/// <summary>
	/// Another handle-only carrier; its NativePtr is never read or checked within this class.
	/// </summary>
	public class LDVector_MotionP {

		public IntPtr NativePtr;

		public static LDVector_MotionP __CreateInstance(IntPtr nativePtr) {
			return new LDVector_MotionP(nativePtr);
		}

		public LDVector_MotionP(IntPtr nativePtr) {
			this.NativePtr = nativePtr;
		}

	}

	/// <summary>
	/// Counterpart of LDVector_ValueP for PartsData elements. It has the same member list, the same
	/// null-to-IntPtr.Zero mapping and the same argument order; only the element type and the
	/// CLDVector_CPartsDataP exports differ. A change to one class's signatures needs the matching
	/// change in the other to keep them aligned.
	/// </summary>
	public class LDVector_PartsDataP : LDObject {
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CPartsDataP_getPtr", CallingConvention=CallingConvention.Cdecl)] private static extern IntPtr CLDVector_CPartsDataP_getPtr_(IntPtr self);

		/// <summary>
		/// Each read is a fresh native call wrapped in a new PartsData, and that wrapper keeps the
		/// pointer value it was given at that moment.
		/// </summary>
		public PartsData Ptr { get {
			IntPtr ret = CLDVector_CPartsDataP_getPtr_(NativePtr);
			return PartsData.__CreateInstance(ret);
		} }

		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CPartsDataP_new0", CallingConvention=CallingConvention.Cdecl)] private static extern IntPtr CLDVector_CPartsDataP_new0_();
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CPartsDataP_new1", CallingConvention=CallingConvention.Cdecl)] private static extern IntPtr CLDVector_CPartsDataP_new1_(IntPtr memParam);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CPartsDataP_new2", CallingConvention=CallingConvention.Cdecl)] private static extern IntPtr CLDVector_CPartsDataP_new2_(IntPtr memParam, int initialCapacity, int initialSize, bool zeroClear);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CPartsDataP_delete", CallingConvention=CallingConvention.Cdecl)] private static extern void CLDVector_CPartsDataP_delete_(IntPtr self);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CPartsDataP_at", CallingConvention=CallingConvention.Cdecl)] private static extern IntPtr CLDVector_CPartsDataP_at_(IntPtr self, int index);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CPartsDataP_push_back", CallingConvention=CallingConvention.Cdecl)] private static extern void CLDVector_CPartsDataP_push_back_(IntPtr self, IntPtr value, bool callPlacementNew);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CPartsDataP_clear", CallingConvention=CallingConvention.Cdecl)] private static extern void CLDVector_CPartsDataP_clear_(IntPtr self);
		/// <summary>
		/// Size is uint here: an empty vector gives 0, and subtracting 1 from that in unsigned
		/// arithmetic wraps to 4294967295 rather than giving -1.
		/// </summary>
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CPartsDataP_size", CallingConvention=CallingConvention.Cdecl)] private static extern uint CLDVector_CPartsDataP_size_(IntPtr self);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CPartsDataP_resize", CallingConvention=CallingConvention.Cdecl)] private static extern void CLDVector_CPartsDataP_resize_(IntPtr self, int size, IntPtr value);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CPartsDataP_updateSize", CallingConvention=CallingConvention.Cdecl)] private static extern void CLDVector_CPartsDataP_updateSize_(IntPtr self, int new_size, IntPtr value, bool callPlacementNew);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CPartsDataP_prepare_capacity", CallingConvention=CallingConvention.Cdecl)] private static extern void CLDVector_CPartsDataP_prepare_capacity_(IntPtr self, int newsize);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CPartsDataP_assign", CallingConvention=CallingConvention.Cdecl)] private static extern void CLDVector_CPartsDataP_assign_(IntPtr self, int new_size, IntPtr value, bool callPlacementNew);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CPartsDataP_remove", CallingConvention=CallingConvention.Cdecl)] private static extern bool CLDVector_CPartsDataP_remove_(IntPtr self, int index);
		[DllImportAttribute("live2d_opengl_c.dll", EntryPoint="CLDVector_CPartsDataP_dumpAsInt", CallingConvention=CallingConvention.Cdecl)] private static extern void CLDVector_CPartsDataP_dumpAsInt_(IntPtr self);

		public static LDVector_PartsDataP __CreateInstance(IntPtr nativePtr) {
			return new LDVector_PartsDataP(nativePtr);
		}

		public LDVector_PartsDataP(IntPtr nativePtr) : base(nativePtr) {
		}

		static IntPtr __CreateNativePtr0() {
			IntPtr ret = CLDVector_CPartsDataP_new0_();
			return ret;
		}

		public LDVector_PartsDataP() : base(__CreateNativePtr0()) {
		}

		static IntPtr __CreateNativePtr1(MemoryParam memParam) {
			IntPtr native_memParam;
			native_memParam = ((!object.ReferenceEquals(memParam, null)) ? memParam.NativePtr : System.IntPtr.Zero);
			IntPtr ret = CLDVector_CPartsDataP_new1_(native_memParam);
			return ret;
		}

		public LDVector_PartsDataP(MemoryParam memParam) : base(__CreateNativePtr1(memParam)) {
		}

		static IntPtr __CreateNativePtr2(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear) {
			IntPtr native_memParam;
			native_memParam = ((!object.ReferenceEquals(memParam, null)) ? memParam.NativePtr : System.IntPtr.Zero);
			IntPtr ret = CLDVector_CPartsDataP_new2_(native_memParam, initialCapacity, initialSize, zeroClear);
			return ret;
		}

		public LDVector_PartsDataP(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear) : base(__CreateNativePtr2(memParam, initialCapacity, initialSize, zeroClear)) {
		}

		/// <summary>
		/// As in LDVector_ValueP.At, the index is not checked here and each call returns a new
		/// PartsData wrapper.
		/// </summary>
		public PartsData At(int index) {
			IntPtr ret = CLDVector_CPartsDataP_at_(NativePtr, index);
			return PartsData.__CreateInstance(ret);
		}

		public void PushBack(PartsData value, bool callPlacementNew) {
			IntPtr native_value;
			native_value = ((!object.ReferenceEquals(value, null)) ? value.NativePtr : System.IntPtr.Zero);
			CLDVector_CPartsDataP_push_back_(NativePtr, native_value, callPlacementNew);
		}

		public void Clear() {
			CLDVector_CPartsDataP_clear_(NativePtr);
		}

		public uint Size() {
			uint ret = CLDVector_CPartsDataP_size_(NativePtr);
			return ret;
		}

		/// <summary>
		/// Resize forwards only size and the fill element's handle, while UpdateSize and Assign
		/// also pass callPlacementNew; a null fill element becomes IntPtr.Zero.
		/// </summary>
		public void Resize(int size, PartsData value) {
			IntPtr native_value;
			native_value = ((!object.ReferenceEquals(value, null)) ? value.NativePtr : System.IntPtr.Zero);
			CLDVector_CPartsDataP_resize_(NativePtr, size, native_value);
		}

		public void UpdateSize(int new_size, PartsData value, bool callPlacementNew) {
			IntPtr native_value;
			native_value = ((!object.ReferenceEquals(value, null)) ? value.NativePtr : System.IntPtr.Zero);
			CLDVector_CPartsDataP_updateSize_(NativePtr, new_size, native_value, callPlacementNew);
		}

		public void PrepareCapacity(int newsize) {
			CLDVector_CPartsDataP_prepare_capacity_(NativePtr, newsize);
		}

		public void Assign(int new_size, PartsData value, bool callPlacementNew) {
			IntPtr native_value;
			native_value = ((!object.ReferenceEquals(value, null)) ? value.NativePtr : System.IntPtr.Zero);
			CLDVector_CPartsDataP_assign_(NativePtr, new_size, native_value, callPlacementNew);
		}

		/// <summary>
		/// The index gets the same unchecked int handling as At before reaching the export.
		/// </summary>
		public bool Remove(int index) {
			bool ret = CLDVector_CPartsDataP_remove_(NativePtr, index);
			return ret;
		}

		/// <summary>
		/// Takes nothing beyond the handle and returns nothing, so any output it produces happens
		/// entirely on the native side.
		/// </summary>
		public void DumpAsInt() {
			CLDVector_CPartsDataP_dumpAsInt_(NativePtr);
		}
	}
}
