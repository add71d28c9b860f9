/*
 * Wraps native vector objects so managed code can build, fill, query and shrink them through
 * P/Invoke calls into live2d_opengl_c.dll. The four classes that derive from LDObject (TextureInfo
 * pointers, int, float and char) each pair a block of Cdecl imports with thin instance methods.
 * Each method passes the stored NativePtr as the first argument and forwards the remaining
 * arguments unchanged. Construction allocates the native vector first and then hands its pointer
 * to LDObject, so every later call works on that one native object. The other four classes only
 * carry an IntPtr and make no native calls.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    /// <summary>
    /// Holds a raw native address and nothing else: it calls nothing in the DLL, so nothing here
    /// reads the pointed-to data or checks or frees the pointer.
    /// </summary>
    public class LDVector_DrawDataID_P
    {
        /// <summary>
        /// Public and writable, so any caller can replace the address after construction; nothing
        /// here validates it.
        /// </summary>
        public IntPtr NativePtr;
        /// <summary>
        /// Factory that matches the __CreateInstance shape of the LDObject-derived wrappers, so
        /// code handed an IntPtr can build either kind of wrapper the same way.
        /// </summary>
        public static LDVector_DrawDataID_P __CreateInstance(IntPtr nativePtr)
        {
            return new LDVector_DrawDataID_P(nativePtr);
        }
        public LDVector_DrawDataID_P(IntPtr nativePtr)
        {
            NativePtr = nativePtr;;
        }
    }
    /// <summary>
    /// Like LDVector_DrawDataID_P, this stores an address and does nothing more; two wrappers built
    /// from the same IntPtr are separate managed objects that share one native address.
    /// </summary>
    public class LDVector_RenderTextureRes_P
    {
        public IntPtr NativePtr;
        public static LDVector_RenderTextureRes_P __CreateInstance(IntPtr nativePtr)
        {
            return new LDVector_RenderTextureRes_P(nativePtr);
        }
        public LDVector_RenderTextureRes_P(IntPtr nativePtr)
        {
            NativePtr = nativePtr;;
        }
    }
    /// <summary>
    /// Vector of TextureInfo pointers. Elements cross the boundary as IntPtr, and At and Ptr wrap
    /// them through TextureInfo.__CreateInstance, so every read returns a new managed wrapper
    /// object.
    /// </summary>
    public class LDVector_TextureInfo_P : LDObject
    {
        /// <summary>
        /// Every import below takes the vector's native pointer as its first argument (self) and
        /// uses Cdecl, so the declared parameter types must match the exported C signatures exactly
        /// or the stack and arguments are misread.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfo_P_getPtr", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_CTextureInfo_P_getPtr_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfo_P_new0", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_CTextureInfo_P_new0_();
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfo_P_new1", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_CTextureInfo_P_new1_(IntPtr memParam);
        /// <summary>
        /// The bool arguments use the default P/Invoke bool marshaling, a 4-byte Win32 BOOL, so the
        /// C side must declare them with a matching width.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfo_P_new2", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_CTextureInfo_P_new2_(IntPtr memParam, Int32 initialCapacity, Int32 initialSize, bool zeroClear);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfo_P_delete", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CTextureInfo_P_delete_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfo_P_at", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_CTextureInfo_P_at_(IntPtr self, Int32 index);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfo_P_push_back", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CTextureInfo_P_push_back_(IntPtr self, IntPtr value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfo_P_clear", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CTextureInfo_P_clear_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfo_P_size", CallingConvention = CallingConvention.Cdecl)]private static extern UInt32 CLDVector_CTextureInfo_P_size_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfo_P_resize", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CTextureInfo_P_resize_(IntPtr self, Int32 size, IntPtr value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfo_P_updateSize", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CTextureInfo_P_updateSize_(IntPtr self, Int32 size, IntPtr value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfo_P_prepare_capacity", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CTextureInfo_P_prepare_capacity_(IntPtr self, Int32 newsize);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfo_P_assign", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CTextureInfo_P_assign_(IntPtr self, Int32 size, IntPtr value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfo_P_remove", CallingConvention = CallingConvention.Cdecl)]private static extern bool CLDVector_CTextureInfo_P_remove_(IntPtr self, Int32 index);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CTextureInfo_P_dumpAsInt", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_CTextureInfo_P_dumpAsInt_(IntPtr self);
        /// <summary>
        /// The static new modifier hides LDObject's member of the same name. A call made through
        /// the LDObject type therefore reaches the base version and does not build this subclass.
        /// </summary>
        public static new LDVector_TextureInfo_P __CreateInstance(IntPtr nativePtr)
        {
            return new LDVector_TextureInfo_P(nativePtr);
        }
        /// <summary>
        /// Adopts an existing native vector rather than allocating one. Whether this wrapper owns
        /// that vector depends on LDObject, which this class leaves unchanged.
        /// </summary>
        public LDVector_TextureInfo_P(IntPtr nativePtr): base(nativePtr)
        {
            ;
        }
        /// <summary>
        /// Reads the pointer returned by getPtr at the moment of the call and wraps it. A later
        /// PushBack, Resize or PrepareCapacity can move the native storage, so the wrapper should
        /// not be kept across such calls.
        /// </summary>
        public TextureInfo Ptr { get { return TextureInfo.__CreateInstance(CLDVector_CTextureInfo_P_getPtr_(NativePtr)); } }
        /// <summary>
        /// The constructor below needs the native pointer as its base-constructor argument, which
        /// is evaluated before the object exists. That is why the allocation sits in a static
        /// helper rather than in the constructor body.
        /// </summary>
        private static IntPtr __CreateNativePtr0()
        {
            return CLDVector_CTextureInfo_P_new0_();
        }
        /// <summary>
        /// Creates the native vector with new0, which takes no arguments, and passes the result
        /// straight to LDObject. If the native allocation fails, base() receives whatever pointer
        /// new0 returned.
        /// </summary>
        public LDVector_TextureInfo_P(): base(__CreateNativePtr0())
        {
            ;
        }
        /// <summary>
        /// A null memParam is sent as IntPtr.Zero and not dereferenced. The meaning of a zero
        /// memory parameter is left to the native side.
        /// </summary>
        private static IntPtr __CreateNativePtr1(MemoryParam memParam)
        {
            return CLDVector_CTextureInfo_P_new1_(memParam != null ? memParam.NativePtr : IntPtr.Zero);
        }
        public LDVector_TextureInfo_P(MemoryParam memParam): base(__CreateNativePtr1(memParam))
        {
            ;
        }
        /// <summary>
        /// All four arguments pass through unchanged. For example, (null, 16, 4, true) reaches new2
        /// as (IntPtr.Zero, 16, 4, true). No check here keeps initialSize within initialCapacity or
        /// rejects negative values.
        /// </summary>
        private static IntPtr __CreateNativePtr2(MemoryParam memParam, Int32 initialCapacity, Int32 initialSize, bool zeroClear)
        {
            var memParam_ = memParam != null ? memParam.NativePtr : IntPtr.Zero;
            return CLDVector_CTextureInfo_P_new2_(memParam_, initialCapacity, initialSize, zeroClear);
        }
        public LDVector_TextureInfo_P(MemoryParam memParam, Int32 initialCapacity, Int32 initialSize, bool zeroClear): base(__CreateNativePtr2(memParam, initialCapacity, initialSize, zeroClear))
        {
            ;
        }
        /// <summary>
        /// The index is sent as a signed Int32 with no range check against Size(). For a vector of
        /// size 3, only 0, 1 and 2 are covered by the stored count.
        /// </summary>
        public TextureInfo At(Int32 index)
        {
            return TextureInfo.__CreateInstance(CLDVector_CTextureInfo_P_at_(NativePtr, index));
        }
        /// <summary>
        /// Only the element's native address is passed. A null value becomes IntPtr.Zero and is
        /// handed on as the element itself.
        /// </summary>
        public void PushBack(TextureInfo value, bool callPlacementNew)
        {
            var value_ = value != null ? value.NativePtr : IntPtr.Zero;
            CLDVector_CTextureInfo_P_push_back_(NativePtr, value_, callPlacementNew);
            ;
        }
        public void Clear()
        {
            CLDVector_CTextureInfo_P_clear_(NativePtr);
            ;
        }
        /// <summary>
        /// Returns UInt32 while indexes are Int32, so a loop such as for (int i = 0; i &lt;
        /// v.Size(); i++) compares mixed types and widens both sides to long.
        /// </summary>
        public UInt32 Size()
        {
            return (CLDVector_CTextureInfo_P_size_(NativePtr));
        }
        /// <summary>
        /// Resize and UpdateSize both take a size and a fill value, but only UpdateSize forwards
        /// callPlacementNew. The flag's effect is decided inside the DLL.
        /// </summary>
        public void Resize(Int32 size, TextureInfo value)
        {
            var value_ = value != null ? value.NativePtr : IntPtr.Zero;
            CLDVector_CTextureInfo_P_resize_(NativePtr, size, value_);
            ;
        }
        public void UpdateSize(Int32 size, TextureInfo value, bool callPlacementNew)
        {
            var value_ = value != null ? value.NativePtr : IntPtr.Zero;
            CLDVector_CTextureInfo_P_updateSize_(NativePtr, size, value_, callPlacementNew);
            ;
        }
        public void PrepareCapacity(Int32 newsize)
        {
            CLDVector_CTextureInfo_P_prepare_capacity_(NativePtr, newsize);
            ;
        }
        public void Assign(Int32 size, TextureInfo value, bool callPlacementNew)
        {
            var value_ = value != null ? value.NativePtr : IntPtr.Zero;
            CLDVector_CTextureInfo_P_assign_(NativePtr, size, value_, callPlacementNew);
            ;
        }
        /// <summary>
        /// The bool result comes straight from the native remove call. Nothing here checks the
        /// index, so the caller must test the result instead of assuming the element was removed.
        /// </summary>
        public bool Remove(Int32 index)
        {
            return (CLDVector_CTextureInfo_P_remove_(NativePtr, index));
        }
        /// <summary>
        /// Invokes the native dump routine on this vector and returns nothing to managed code; any
        /// output is produced on the native side.
        /// </summary>
        public void DumpAsInt()
        {
            CLDVector_CTextureInfo_P_dumpAsInt_(NativePtr);
            ;
        }
    }
    /// <summary>
    /// Vector of 32-bit integers. Values are marshaled by value for reads and fills, while PushBack
    /// passes the caller's variable by reference.
    /// </summary>
    public class LDVector_int : LDObject
    {
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_int_getPtr", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_int_getPtr_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_int_new0", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_int_new0_();
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_int_new1", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_int_new1_(IntPtr memParam);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_int_new2", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_int_new2_(IntPtr memParam, Int32 initialCapacity, Int32 initialSize, bool zeroClear);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_int_delete", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_int_delete_(IntPtr self);
        /// <summary>
        /// The element comes back by value, so changing the returned Int32 leaves the native vector
        /// unchanged; writes go through Ptr_danger or the size-and-value methods.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_int_at", CallingConvention = CallingConvention.Cdecl)]private static extern Int32 CLDVector_int_at_(IntPtr self, Int32 index);
        /// <summary>
        /// ref Int32 passes the address of the caller's variable rather than its value, so the
        /// native function can read, and possibly write, that variable during the call.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_int_push_back", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_int_push_back_(IntPtr self, ref Int32 value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_int_clear", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_int_clear_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_int_size", CallingConvention = CallingConvention.Cdecl)]private static extern UInt32 CLDVector_int_size_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_int_resize", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_int_resize_(IntPtr self, Int32 size, Int32 value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_int_updateSize", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_int_updateSize_(IntPtr self, Int32 size, Int32 value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_int_prepare_capacity", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_int_prepare_capacity_(IntPtr self, Int32 newsize);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_int_assign", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_int_assign_(IntPtr self, Int32 size, Int32 value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_int_remove", CallingConvention = CallingConvention.Cdecl)]private static extern bool CLDVector_int_remove_(IntPtr self, Int32 index);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_int_dumpAsInt", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_int_dumpAsInt_(IntPtr self);
        public static new LDVector_int __CreateInstance(IntPtr nativePtr)
        {
            return new LDVector_int(nativePtr);
        }
        public LDVector_int(IntPtr nativePtr): base(nativePtr)
        {
            ;
        }
        /// <summary>
        /// Exposes the native buffer as int* without bounds or lifetime tracking. Reading past
        /// Size() elements, or after the vector grows or is freed, reaches memory that no longer
        /// belongs to it. Callers need an unsafe context to use it.
        /// </summary>
        public unsafe int* Ptr_danger { get { return (int*) (CLDVector_int_getPtr_(NativePtr)); } }
        private static IntPtr __CreateNativePtr0()
        {
            return CLDVector_int_new0_();
        }
        public LDVector_int(): base(__CreateNativePtr0())
        {
            ;
        }
        /// <summary>
        /// Same null-to-zero mapping as the TextureInfo vector, so all four vector types treat a
        /// missing MemoryParam identically.
        /// </summary>
        private static IntPtr __CreateNativePtr1(MemoryParam memParam)
        {
            return CLDVector_int_new1_(memParam != null ? memParam.NativePtr : IntPtr.Zero);
        }
        public LDVector_int(MemoryParam memParam): base(__CreateNativePtr1(memParam))
        {
            ;
        }
        private static IntPtr __CreateNativePtr2(MemoryParam memParam, Int32 initialCapacity, Int32 initialSize, bool zeroClear)
        {
            var memParam_ = memParam != null ? memParam.NativePtr : IntPtr.Zero;
            return CLDVector_int_new2_(memParam_, initialCapacity, initialSize, zeroClear);
        }
        public LDVector_int(MemoryParam memParam, Int32 initialCapacity, Int32 initialSize, bool zeroClear): base(__CreateNativePtr2(memParam, initialCapacity, initialSize, zeroClear))
        {
            ;
        }
        /// <summary>
        /// Returns a copy of the native element at index. For example, after pushing 7 then 9,
        /// At(1) is expected to return 9 if the native side appends in order.
        /// </summary>
        public Int32 At(Int32 index)
        {
            return (CLDVector_int_at_(NativePtr, index));
        }
        /// <summary>
        /// The argument must be a variable, not a literal: write int v = 5; vec.PushBack(ref v,
        /// false). Passing by ref also avoids a copy of the value on the managed side.
        /// </summary>
        public void PushBack(ref Int32 value, bool callPlacementNew)
        {
            CLDVector_int_push_back_(NativePtr, ref value, callPlacementNew);
            ;
        }
        public void Clear()
        {
            CLDVector_int_clear_(NativePtr);
            ;
        }
        /// <summary>
        /// A fresh native call on each invocation with no caching, so the value tracks every push,
        /// remove, clear or resize made through any wrapper that shares this pointer.
        /// </summary>
        public UInt32 Size()
        {
            return (CLDVector_int_size_(NativePtr));
        }
        /// <summary>
        /// Unlike PushBack, the fill value here goes by value. Resize(4, -1) sends size 4 and fill
        /// -1 to the native call, which applies them.
        /// </summary>
        public void Resize(Int32 size, Int32 value)
        {
            CLDVector_int_resize_(NativePtr, size, value);
            ;
        }
        public void UpdateSize(Int32 size, Int32 value, bool callPlacementNew)
        {
            CLDVector_int_updateSize_(NativePtr, size, value, callPlacementNew);
            ;
        }
        public void PrepareCapacity(Int32 newsize)
        {
            CLDVector_int_prepare_capacity_(NativePtr, newsize);
            ;
        }
        public void Assign(Int32 size, Int32 value, bool callPlacementNew)
        {
            CLDVector_int_assign_(NativePtr, size, value, callPlacementNew);
            ;
        }
        public bool Remove(Int32 index)
        {
            return (CLDVector_int_remove_(NativePtr, index));
        }
        public void DumpAsInt()
        {
            CLDVector_int_dumpAsInt_(NativePtr);
            ;
        }
    }
    /// <summary>
    /// Another address-only holder: it stores the IntPtr it is given and performs no native calls,
    /// so any reads must happen elsewhere.
    /// </summary>
    public class LDVector_ClippedDrawContext_P
    {
        public IntPtr NativePtr;
        public static LDVector_ClippedDrawContext_P __CreateInstance(IntPtr nativePtr)
        {
            return new LDVector_ClippedDrawContext_P(nativePtr);
        }
        public LDVector_ClippedDrawContext_P(IntPtr nativePtr)
        {
            NativePtr = nativePtr;;
        }
    }
    /// <summary>
    /// Address-only holder like the others above; equality between two instances is by reference,
    /// not by the native address they contain.
    /// </summary>
    public class LDVector_ParamID_P
    {
        public IntPtr NativePtr;
        public static LDVector_ParamID_P __CreateInstance(IntPtr nativePtr)
        {
            return new LDVector_ParamID_P(nativePtr);
        }
        public LDVector_ParamID_P(IntPtr nativePtr)
        {
            NativePtr = nativePtr;;
        }
    }
    /// <summary>
    /// Vector of 32-bit floats with the same call pattern as LDVector_int. Because float is
    /// blittable, values and the ref argument cross the boundary without conversion.
    /// </summary>
    public class LDVector_float : LDObject
    {
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_float_getPtr", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_float_getPtr_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_float_new0", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_float_new0_();
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_float_new1", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_float_new1_(IntPtr memParam);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_float_new2", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_float_new2_(IntPtr memParam, Int32 initialCapacity, Int32 initialSize, bool zeroClear);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_float_delete", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_float_delete_(IntPtr self);
        /// <summary>
        /// The native function returns a float by value under Cdecl, so the C export must return
        /// float, not double, or the result is read wrongly.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_float_at", CallingConvention = CallingConvention.Cdecl)]private static extern float CLDVector_float_at_(IntPtr self, Int32 index);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_float_push_back", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_float_push_back_(IntPtr self, ref float value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_float_clear", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_float_clear_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_float_size", CallingConvention = CallingConvention.Cdecl)]private static extern UInt32 CLDVector_float_size_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_float_resize", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_float_resize_(IntPtr self, Int32 size, float value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_float_updateSize", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_float_updateSize_(IntPtr self, Int32 size, float value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_float_prepare_capacity", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_float_prepare_capacity_(IntPtr self, Int32 newsize);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_float_assign", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_float_assign_(IntPtr self, Int32 size, float value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_float_remove", CallingConvention = CallingConvention.Cdecl)]private static extern bool CLDVector_float_remove_(IntPtr self, Int32 index);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_float_dumpAsInt", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_float_dumpAsInt_(IntPtr self);
        public static new LDVector_float __CreateInstance(IntPtr nativePtr)
        {
            return new LDVector_float(nativePtr);
        }
        public LDVector_float(IntPtr nativePtr): base(nativePtr)
        {
            ;
        }
        /// <summary>
        /// A raw float* into native storage. It is valid only while the vector keeps the same
        /// buffer, so fetch it again after any call that may reallocate, such as PushBack or
        /// PrepareCapacity.
        /// </summary>
        public unsafe float* Ptr_danger { get { return (float*) (CLDVector_float_getPtr_(NativePtr)); } }
        private static IntPtr __CreateNativePtr0()
        {
            return CLDVector_float_new0_();
        }
        public LDVector_float(): base(__CreateNativePtr0())
        {
            ;
        }
        private static IntPtr __CreateNativePtr1(MemoryParam memParam)
        {
            return CLDVector_float_new1_(memParam != null ? memParam.NativePtr : IntPtr.Zero);
        }
        public LDVector_float(MemoryParam memParam): base(__CreateNativePtr1(memParam))
        {
            ;
        }
        private static IntPtr __CreateNativePtr2(MemoryParam memParam, Int32 initialCapacity, Int32 initialSize, bool zeroClear)
        {
            var memParam_ = memParam != null ? memParam.NativePtr : IntPtr.Zero;
            return CLDVector_float_new2_(memParam_, initialCapacity, initialSize, zeroClear);
        }
        public LDVector_float(MemoryParam memParam, Int32 initialCapacity, Int32 initialSize, bool zeroClear): base(__CreateNativePtr2(memParam, initialCapacity, initialSize, zeroClear))
        {
            ;
        }
        public float At(Int32 index)
        {
            return (CLDVector_float_at_(NativePtr, index));
        }
        /// <summary>
        /// Passes the caller's float variable by reference, for example float f = 0.5f;
        /// vec.PushBack(ref f, true).
        /// </summary>
        public void PushBack(ref float value, bool callPlacementNew)
        {
            CLDVector_float_push_back_(NativePtr, ref value, callPlacementNew);
            ;
        }
        public void Clear()
        {
            CLDVector_float_clear_(NativePtr);
            ;
        }
        public UInt32 Size()
        {
            return (CLDVector_float_size_(NativePtr));
        }
        public void Resize(Int32 size, float value)
        {
            CLDVector_float_resize_(NativePtr, size, value);
            ;
        }
        public void UpdateSize(Int32 size, float value, bool callPlacementNew)
        {
            CLDVector_float_updateSize_(NativePtr, size, value, callPlacementNew);
            ;
        }
        public void PrepareCapacity(Int32 newsize)
        {
            CLDVector_float_prepare_capacity_(NativePtr, newsize);
            ;
        }
        /// <summary>
        /// Forwards size, fill value and flag unchanged. Assign(3, 1.0f, false) asks the native
        /// side to apply the count 3 and the value 1.0f to this vector.
        /// </summary>
        public void Assign(Int32 size, float value, bool callPlacementNew)
        {
            CLDVector_float_assign_(NativePtr, size, value, callPlacementNew);
            ;
        }
        public bool Remove(Int32 index)
        {
            return (CLDVector_float_remove_(NativePtr, index));
        }
        public void DumpAsInt()
        {
            CLDVector_float_dumpAsInt_(NativePtr);
            ;
        }
    }
    /// <summary>
    /// Vector of char elements. Ptr_danger views the buffer as bytes, while At, PushBack, Resize,
    /// UpdateSize and Assign pass C# char values through the marshaler.
    /// </summary>
    public class LDVector_char : LDObject
    {
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_char_getPtr", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_char_getPtr_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_char_new0", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_char_new0_();
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_char_new1", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_char_new1_(IntPtr memParam);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_char_new2", CallingConvention = CallingConvention.Cdecl)]private static extern IntPtr CLDVector_char_new2_(IntPtr memParam, Int32 initialCapacity, Int32 initialSize, bool zeroClear);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_char_delete", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_char_delete_(IntPtr self);
        /// <summary>
        /// The DllImport attributes set no CharSet, so char uses the default Ansi marshaling and is
        /// converted between a 16-bit C# char and a one-byte native char. Characters outside that
        /// code page do not round-trip.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_char_at", CallingConvention = CallingConvention.Cdecl)]private static extern char CLDVector_char_at_(IntPtr self, Int32 index);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_char_push_back", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_char_push_back_(IntPtr self, ref char value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_char_clear", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_char_clear_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_char_size", CallingConvention = CallingConvention.Cdecl)]private static extern UInt32 CLDVector_char_size_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_char_resize", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_char_resize_(IntPtr self, Int32 size, char value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_char_updateSize", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_char_updateSize_(IntPtr self, Int32 size, char value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_char_prepare_capacity", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_char_prepare_capacity_(IntPtr self, Int32 newsize);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_char_assign", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_char_assign_(IntPtr self, Int32 size, char value, bool callPlacementNew);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_char_remove", CallingConvention = CallingConvention.Cdecl)]private static extern bool CLDVector_char_remove_(IntPtr self, Int32 index);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_char_dumpAsInt", CallingConvention = CallingConvention.Cdecl)]private static extern void CLDVector_char_dumpAsInt_(IntPtr self);
        public static new LDVector_char __CreateInstance(IntPtr nativePtr)
        {
            return new LDVector_char(nativePtr);
        }
        public LDVector_char(IntPtr nativePtr): base(nativePtr)
        {
            ;
        }
        /// <summary>
        /// Typed as byte*, not char*, so each element seen through this pointer is one byte. This
        /// matches one-byte native storage and differs from the 2-byte C# char used by At.
        /// </summary>
        public unsafe byte* Ptr_danger { get { return (byte*) (CLDVector_char_getPtr_(NativePtr)); } }
        private static IntPtr __CreateNativePtr0()
        {
            return CLDVector_char_new0_();
        }
        public LDVector_char(): base(__CreateNativePtr0())
        {
            ;
        }
        private static IntPtr __CreateNativePtr1(MemoryParam memParam)
        {
            return CLDVector_char_new1_(memParam != null ? memParam.NativePtr : IntPtr.Zero);
        }
        public LDVector_char(MemoryParam memParam): base(__CreateNativePtr1(memParam))
        {
            ;
        }
        private static IntPtr __CreateNativePtr2(MemoryParam memParam, Int32 initialCapacity, Int32 initialSize, bool zeroClear)
        {
            var memParam_ = memParam != null ? memParam.NativePtr : IntPtr.Zero;
            return CLDVector_char_new2_(memParam_, initialCapacity, initialSize, zeroClear);
        }
        public LDVector_char(MemoryParam memParam, Int32 initialCapacity, Int32 initialSize, bool zeroClear): base(__CreateNativePtr2(memParam, initialCapacity, initialSize, zeroClear))
        {
            ;
        }
        public char At(Int32 index)
        {
            return (CLDVector_char_at_(NativePtr, index));
        }
        /// <summary>
        /// ref char under Ansi marshaling is converted to a one-byte value for the call, and any
        /// change is copied back afterwards. The native side does not see the caller's 16-bit
        /// storage directly.
        /// </summary>
        public void PushBack(ref char value, bool callPlacementNew)
        {
            CLDVector_char_push_back_(NativePtr, ref value, callPlacementNew);
            ;
        }
        public void Clear()
        {
            CLDVector_char_clear_(NativePtr);
            ;
        }
        public UInt32 Size()
        {
            return (CLDVector_char_size_(NativePtr));
        }
        /// <summary>
        /// The fill char is narrowed by the same Ansi conversion before the call, so Resize(8, 'A')
        /// sends the one-byte form of 'A' as the fill value.
        /// </summary>
        public void Resize(Int32 size, char value)
        {
            CLDVector_char_resize_(NativePtr, size, value);
            ;
        }
        public void UpdateSize(Int32 size, char value, bool callPlacementNew)
        {
            CLDVector_char_updateSize_(NativePtr, size, value, callPlacementNew);
            ;
        }
        public void PrepareCapacity(Int32 newsize)
        {
            CLDVector_char_prepare_capacity_(NativePtr, newsize);
            ;
        }
        public void Assign(Int32 size, char value, bool callPlacementNew)
        {
            CLDVector_char_assign_(NativePtr, size, value, callPlacementNew);
            ;
        }
        /// <summary>
        /// Same contract as the other Remove methods: the index is not checked here, and the bool
        /// reports the native outcome.
        /// </summary>
        public bool Remove(Int32 index)
        {
            return (CLDVector_char_remove_(NativePtr, index));
        }
        /// <summary>
        /// Calls the same kind of dump routine as the numeric vectors and, like them, returns
        /// nothing to managed code.
        /// </summary>
        public void DumpAsInt()
        {
            CLDVector_char_dumpAsInt_(NativePtr);
            ;
        }
    }
}
