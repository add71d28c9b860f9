/*
 * Defines five concrete Value kinds (Double, Boolean, String, Array and Map) as thin wrappers over
 * objects in live2d_opengl_c.dll. None of the classes holds data of its own. Their type tests,
 * conversions, ToString and Equals overloads send the NativePtr from the Value base to a matching
 * Cdecl export. Returned pointers are wrapped in new LDString, LDVector or LDMap objects through
 * their __CreateInstance. Constructors build the native object in a static helper before base(...)
 * runs; String, Array and Map forward a MemoryParam to the native factory, and null wrapper
 * arguments are sent as IntPtr.Zero.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    public class Double : Value
    {
        /// <summary>
        /// No MarshalAs is given, so this bool return uses default P/Invoke marshaling as a
        /// four-byte BOOL. The same holds for every bool parameter and return value in this file.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDouble_isDouble", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CDouble_isDouble_(IntPtr self);
        /// <summary>
        /// Allocates nothing. It only wraps a pointer that the native side already produced.
        /// </summary>
        public static Double __CreateInstance(IntPtr nativePtr)
        {
            return new Double(nativePtr);
        }
        public Double(IntPtr nativePtr):
            base(nativePtr)
        {
        }
        /// <summary>
        /// The answer comes from the native object, not from the managed type. A Double wrapper
        /// around some other kind of pointer therefore reports whatever the native export returns.
        /// </summary>
        public override bool IsDouble
        {
            get
            {
                var ret = CDouble_isDouble_(NativePtr);
                return ret;
            }
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDouble_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CDouble_new0_(double v);
        /// <summary>
        /// Creates the native number from v before the base constructor runs, because a constructor
        /// initializer cannot contain statements.
        /// </summary>
        private static IntPtr __CreateNativePtr0(double v)
        {
            var ret = CDouble_new0_(v);
            return ret;
        }
        public Double(double v):
            base(__CreateNativePtr0(v))
        {
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDouble_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDouble_delete_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDouble_toString", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CDouble_toString_(IntPtr self, IntPtr defaultV, IntPtr indent);
        /// <summary>
        /// Either LDString may be null; it is then sent as IntPtr.Zero. Each call wraps the
        /// returned pointer in a new LDString. This takes two arguments, so it does not replace the
        /// parameterless object.ToString().
        /// </summary>
        public override LDString ToString(LDString defaultV, LDString indent)
        {
            var m = defaultV != null ? defaultV.NativePtr : IntPtr.Zero;
var m1 = indent != null ? indent.NativePtr : IntPtr.Zero;
var ret = CDouble_toString_(NativePtr, m, m1);
            return LDString.__CreateInstance(ret);
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDouble_toInt", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CDouble_toInt_(IntPtr self, int defaultV);
        /// <summary>
        /// defaultV goes to the native export unchanged, and the int that comes back is returned as
        /// is. The native side decides when defaultV is used.
        /// </summary>
        public override int ToInt(int defaultV)
        {
var ret = CDouble_toInt_(NativePtr, defaultV);
            return ret;
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDouble_toDouble", CallingConvention = CallingConvention.Cdecl)]
        private static extern double CDouble_toDouble_(IntPtr self, double defaultV);
        /// <summary>
        /// Same pass-through pattern as ToInt, but with a double default.
        /// </summary>
        public override double ToDouble(double defaultV)
        {
var ret = CDouble_toDouble_(NativePtr, defaultV);
            return ret;
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDouble_equals0", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CDouble_equals0_(IntPtr self, double v);
        /// <summary>
        /// The five Equals overloads each compare with one argument kind through a separate export:
        /// equals0 double, equals1 LDString, equals2 string, equals3 int, equals4 bool. C# picks
        /// the overload from the argument's static type, so Equals(1) reaches the int export and
        /// Equals(1.0) the double one.
        /// </summary>
        public override bool Equals(double v)
        {
var ret = CDouble_equals0_(NativePtr, v);
            return ret;
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDouble_equals1", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CDouble_equals1_(IntPtr self, IntPtr v);
        public override bool Equals(LDString v)
        {
            var m = v != null ? v.NativePtr : IntPtr.Zero;
var ret = CDouble_equals1_(NativePtr, m);
            return ret;
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDouble_equals2", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CDouble_equals2_(IntPtr self, string v);
        /// <summary>
        /// The C# string is marshaled under the default CharSet, which is ANSI. On Windows,
        /// characters outside the active code page can be lost, and a null string is sent as a null
        /// pointer.
        /// </summary>
        public override bool Equals(string v)
        {
var ret = CDouble_equals2_(NativePtr, v);
            return ret;
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDouble_equals3", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CDouble_equals3_(IntPtr self, int v);
        public override bool Equals(int v)
        {
var ret = CDouble_equals3_(NativePtr, v);
            return ret;
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDouble_equals4", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CDouble_equals4_(IntPtr self, bool v);
        public override bool Equals(bool v)
        {
var ret = CDouble_equals4_(NativePtr, v);
            return ret;
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDouble_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CDouble_new1_(IntPtr arg0);
        /// <summary>
        /// Builds a new native Double from another wrapper's pointer. A null argument becomes
        /// IntPtr.Zero, and its handling is left to CDouble_new1.
        /// </summary>
        private static IntPtr __CreateNativePtr1(Double arg0)
        {
            var m = arg0 != null ? arg0.NativePtr : IntPtr.Zero;
var ret = CDouble_new1_(m);
            return ret;
        }
        public Double(Double arg0):
            base(__CreateNativePtr1(arg0))
        {
        }
    }
    public class Boolean : Value
    {
        /// <summary>
        /// Native getter and setter pairs behind the two static properties TRUE_VALUE and
        /// FALSE_VALUE below.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CBoolean__getTRUE_VALUE", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CBoolean__getTRUE_VALUE_();
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CBoolean__setTRUE_VALUE", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CBoolean__setTRUE_VALUE_(IntPtr value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CBoolean__getFALSE_VALUE", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CBoolean__getFALSE_VALUE_();
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CBoolean__setFALSE_VALUE", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CBoolean__setFALSE_VALUE_(IntPtr value);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CBoolean_isBool", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CBoolean_isBool_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CBoolean_isStatic", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CBoolean_isStatic_(IntPtr self);
        /// <summary>
        /// Wraps an existing pointer without allocating. The static getters below use it for every
        /// read.
        /// </summary>
        public static Boolean __CreateInstance(IntPtr nativePtr)
        {
            return new Boolean(nativePtr);
        }
        public Boolean(IntPtr nativePtr):
            base(nativePtr)
        {
        }
        /// <summary>
        /// Each read builds a fresh wrapper through __CreateInstance. Two reads therefore give two
        /// distinct C# objects, and ReferenceEquals on them is false even when the native pointer
        /// is the same.
        /// </summary>
        public static Boolean TRUE_VALUE
        {
            get
            {
                var ret = __CreateInstance(CBoolean__getTRUE_VALUE_());
                return ret;
            }
            // Hands value's pointer, or IntPtr.Zero for null, to the native setter. Later reads
            // get whatever pointer the native getter then returns, for every caller in the
            // process.
            set
            {
                var m = value != null ? value.NativePtr : IntPtr.Zero;
CBoolean__setTRUE_VALUE_(m);
            }
        }
        public static Boolean FALSE_VALUE
        {
            get
            {
                var ret = __CreateInstance(CBoolean__getFALSE_VALUE_());
                return ret;
            }
            // Same pattern as TRUE_VALUE. Each get builds a new wrapper, and set forwards the
            // pointer or IntPtr.Zero.
            set
            {
                var m = value != null ? value.NativePtr : IntPtr.Zero;
CBoolean__setFALSE_VALUE_(m);
            }
        }
        /// <summary>
        /// Asked of the native object on each read, with no managed cache.
        /// </summary>
        public override bool IsBool
        {
            get
            {
                var ret = CBoolean_isBool_(NativePtr);
                return ret;
            }
        }
        /// <summary>
        /// Like IsBool, this is read from the native object each time and nothing is stored in the
        /// wrapper.
        /// </summary>
        public override bool IsStatic
        {
            get
            {
                var ret = CBoolean_isStatic_(NativePtr);
                return ret;
            }
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CBoolean_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CBoolean_delete_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CBoolean_toBoolean", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CBoolean_toBoolean_(IntPtr self, bool defaultV);
        /// <summary>
        /// defaultV is forwarded with the call, and the native export decides when it is returned
        /// instead of the stored value.
        /// </summary>
        public override bool ToBoolean(bool defaultV)
        {
var ret = CBoolean_toBoolean_(NativePtr, defaultV);
            return ret;
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CBoolean_toString", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CBoolean_toString_(IntPtr self, IntPtr defaultV, IntPtr indent);
        /// <summary>
        /// Same null handling as Double.ToString: null arguments become IntPtr.Zero, and each call
        /// yields a new LDString wrapper.
        /// </summary>
        public override LDString ToString(LDString defaultV, LDString indent)
        {
            var m = defaultV != null ? defaultV.NativePtr : IntPtr.Zero;
var m1 = indent != null ? indent.NativePtr : IntPtr.Zero;
var ret = CBoolean_toString_(NativePtr, m, m1);
            return LDString.__CreateInstance(ret);
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CBoolean_equals0", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CBoolean_equals0_(IntPtr self, bool v);
        /// <summary>
        /// The export numbering differs from Double's: here equals0 takes bool, equals1 LDString,
        /// equals2 string, equals3 int and equals4 double. When adding an overload, match on the
        /// parameter type, not on the numeric suffix.
        /// </summary>
        public override bool Equals(bool v)
        {
var ret = CBoolean_equals0_(NativePtr, v);
            return ret;
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CBoolean_equals1", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CBoolean_equals1_(IntPtr self, IntPtr v);
        public override bool Equals(LDString v)
        {
            var m = v != null ? v.NativePtr : IntPtr.Zero;
var ret = CBoolean_equals1_(NativePtr, m);
            return ret;
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CBoolean_equals2", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CBoolean_equals2_(IntPtr self, string v);
        /// <summary>
        /// The string argument uses the same default ANSI marshaling as in Double. A null string
        /// arrives as a null pointer.
        /// </summary>
        public override bool Equals(string v)
        {
var ret = CBoolean_equals2_(NativePtr, v);
            return ret;
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CBoolean_equals3", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CBoolean_equals3_(IntPtr self, int v);
        public override bool Equals(int v)
        {
var ret = CBoolean_equals3_(NativePtr, v);
            return ret;
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CBoolean_equals4", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CBoolean_equals4_(IntPtr self, double v);
        public override bool Equals(double v)
        {
var ret = CBoolean_equals4_(NativePtr, v);
            return ret;
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CBoolean_new", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CBoolean_new_(IntPtr arg0);
        /// <summary>
        /// Among the shown constructors, this is the only one that allocates a native Boolean, and
        /// it takes another Boolean. A null argument is passed to CBoolean_new as IntPtr.Zero.
        /// </summary>
        private static IntPtr __CreateNativePtr(Boolean arg0)
        {
            var m = arg0 != null ? arg0.NativePtr : IntPtr.Zero;
var ret = CBoolean_new_(m);
            return ret;
        }
        public Boolean(Boolean arg0):
            base(__CreateNativePtr(arg0))
        {
        }
    }
    /// <summary>
    /// Inside the CyvaLor namespace, the bare name String means this class, not System.String. The
    /// lowercase keyword string still means System.String, which is why the string overloads below
    /// keep their meaning.
    /// </summary>
    public class String : Value
    {
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CString_isString", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CString_isString_(IntPtr self);
        public static String __CreateInstance(IntPtr nativePtr)
        {
            return new String(nativePtr);
        }
        public String(IntPtr nativePtr):
            base(nativePtr)
        {
        }
        /// <summary>
        /// Read from the native object on each access; the wrapper keeps no type flag.
        /// </summary>
        public override bool IsString
        {
            get
            {
                var ret = CString_isString_(NativePtr);
                return ret;
            }
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CString_new2", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CString_new2_(IntPtr memParam, IntPtr s);
        /// <summary>
        /// There are two factories that take text. This one passes an existing LDString's pointer,
        /// while the next marshals a C# string. Both forward memParam, and null wrappers become
        /// IntPtr.Zero.
        /// </summary>
        private static IntPtr __CreateNativePtr2(MemoryParam memParam, LDString s)
        {
            var m = memParam != null ? memParam.NativePtr : IntPtr.Zero;
var m1 = s != null ? s.NativePtr : IntPtr.Zero;
var ret = CString_new2_(m, m1);
            return ret;
        }
        public String(MemoryParam memParam, LDString s):
            base(__CreateNativePtr2(memParam, s))
        {
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CString_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CString_new1_(IntPtr memParam, string s);
        /// <summary>
        /// The C# string is marshaled with the default ANSI CharSet; a null s arrives as a null
        /// pointer. memParam follows the usual null-to-IntPtr.Zero rule.
        /// </summary>
        private static IntPtr __CreateNativePtr1(MemoryParam memParam, string s)
        {
            var m = memParam != null ? memParam.NativePtr : IntPtr.Zero;
var ret = CString_new1_(m, s);
            return ret;
        }
        public String(MemoryParam memParam, string s):
            base(__CreateNativePtr1(memParam, s))
        {
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CString_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CString_delete_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CString_toString", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CString_toString_(IntPtr self, IntPtr defaultV, IntPtr indent);
        /// <summary>
        /// Each call returns a new LDString wrapper around the native result. Null defaultV or
        /// indent are sent as IntPtr.Zero.
        /// </summary>
        public override LDString ToString(LDString defaultV, LDString indent)
        {
            var m = defaultV != null ? defaultV.NativePtr : IntPtr.Zero;
var m1 = indent != null ? indent.NativePtr : IntPtr.Zero;
var ret = CString_toString_(NativePtr, m, m1);
            return LDString.__CreateInstance(ret);
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CString_equals0", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CString_equals0_(IntPtr self, IntPtr v);
        /// <summary>
        /// Numbering for this class: equals0 LDString, equals1 string, equals2 int, equals3 double,
        /// equals4 bool. For example, Equals(2.5) binds to the double overload and calls
        /// CString_equals3.
        /// </summary>
        public override bool Equals(LDString v)
        {
            var m = v != null ? v.NativePtr : IntPtr.Zero;
var ret = CString_equals0_(NativePtr, m);
            return ret;
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CString_equals1", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CString_equals1_(IntPtr self, string v);
        public override bool Equals(string v)
        {
var ret = CString_equals1_(NativePtr, v);
            return ret;
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CString_equals2", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CString_equals2_(IntPtr self, int v);
        public override bool Equals(int v)
        {
var ret = CString_equals2_(NativePtr, v);
            return ret;
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CString_equals3", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CString_equals3_(IntPtr self, double v);
        public override bool Equals(double v)
        {
var ret = CString_equals3_(NativePtr, v);
            return ret;
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CString_equals4", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CString_equals4_(IntPtr self, bool v);
        public override bool Equals(bool v)
        {
var ret = CString_equals4_(NativePtr, v);
            return ret;
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CString_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CString_new0_(IntPtr arg0);
        /// <summary>
        /// Builds a new native String from another wrapper's pointer. A null argument is passed as
        /// IntPtr.Zero to CString_new0.
        /// </summary>
        private static IntPtr __CreateNativePtr0(String arg0)
        {
            var m = arg0 != null ? arg0.NativePtr : IntPtr.Zero;
var ret = CString_new0_(m);
            return ret;
        }
        public String(String arg0):
            base(__CreateNativePtr0(arg0))
        {
        }
    }
    public class Array : Value
    {
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CArray_isArray", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CArray_isArray_(IntPtr self);
        public static Array __CreateInstance(IntPtr nativePtr)
        {
            return new Array(nativePtr);
        }
        public Array(IntPtr nativePtr):
            base(nativePtr)
        {
        }
        /// <summary>
        /// Answered by the native object on each read.
        /// </summary>
        public override bool IsArray
        {
            get
            {
                var ret = CArray_isArray_(NativePtr);
                return ret;
            }
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CArray_new", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CArray_new_(IntPtr memParam);
        /// <summary>
        /// The memParam pointer is handed to CArray_new, and a null memParam becomes IntPtr.Zero.
        /// The array's MemoryParam is chosen only here, at construction.
        /// </summary>
        private static IntPtr __CreateNativePtr(MemoryParam memParam)
        {
            var m = memParam != null ? memParam.NativePtr : IntPtr.Zero;
var ret = CArray_new_(m);
            return ret;
        }
        public Array(MemoryParam memParam):
            base(__CreateNativePtr(memParam))
        {
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CArray_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CArray_delete_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CArray_toString", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CArray_toString_(IntPtr self, IntPtr defaultV, IntPtr indent);
        /// <summary>
        /// Null defaultV or indent become IntPtr.Zero, and the returned pointer is wrapped in a new
        /// LDString.
        /// </summary>
        public override LDString ToString(LDString defaultV, LDString indent)
        {
            var m = defaultV != null ? defaultV.NativePtr : IntPtr.Zero;
var m1 = indent != null ? indent.NativePtr : IntPtr.Zero;
var ret = CArray_toString_(NativePtr, m, m1);
            return LDString.__CreateInstance(ret);
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CArray_add", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CArray_add_(IntPtr self, IntPtr v);
        /// <summary>
        /// No managed reference to v is kept; only its pointer is passed to CArray_add. A null v is
        /// sent as IntPtr.Zero.
        /// </summary>
        public void Add(Value v)
        {
            var m = v != null ? v.NativePtr : IntPtr.Zero;
CArray_add_(NativePtr, m);
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CArray_getVector", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CArray_getVector_(IntPtr self, IntPtr defaultV);
        /// <summary>
        /// defaultV may be null and is then sent as IntPtr.Zero. Each call wraps the returned
        /// pointer in a new LDVector_Value_P.
        /// </summary>
        public override LDVector_Value_P GetVector(LDVector_Value_P defaultV)
        {
            var m = defaultV != null ? defaultV.NativePtr : IntPtr.Zero;
var ret = CArray_getVector_(NativePtr, m);
            return LDVector_Value_P.__CreateInstance(ret);
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CArray_size", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CArray_size_(IntPtr self);
        /// <summary>
        /// Read from the native array on every call. Nothing is counted on the managed side, so Add
        /// does not update any cached number.
        /// </summary>
        public override int Size()
        {
            var ret = CArray_size_(NativePtr);
            return ret;
        }
    }
    public class Map : Value
    {
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMap_isMap", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CMap_isMap_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMap_getKeys", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMap_getKeys_(IntPtr self);
        public static Map __CreateInstance(IntPtr nativePtr)
        {
            return new Map(nativePtr);
        }
        public Map(IntPtr nativePtr):
            base(nativePtr)
        {
        }
        /// <summary>
        /// Answered by the native object on each read.
        /// </summary>
        public override bool IsMap
        {
            get
            {
                var ret = CMap_isMap_(NativePtr);
                return ret;
            }
        }
        /// <summary>
        /// Each read calls CMap_getKeys again and wraps the result in a new LDVector_LDString.
        /// Store the result if the same instance is needed for several uses.
        /// </summary>
        public override LDVector_LDString Keys
        {
            get
            {
                var ret = CMap_getKeys_(NativePtr);
                return LDVector_LDString.__CreateInstance(ret);
            }
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMap_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMap_new0_(IntPtr memParam);
        /// <summary>
        /// memParam is forwarded to CMap_new0, with null sent as IntPtr.Zero. It is fixed for the
        /// map at construction.
        /// </summary>
        private static IntPtr __CreateNativePtr0(MemoryParam memParam)
        {
            var m = memParam != null ? memParam.NativePtr : IntPtr.Zero;
var ret = CMap_new0_(m);
            return ret;
        }
        public Map(MemoryParam memParam):
            base(__CreateNativePtr0(memParam))
        {
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMap_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMap_delete_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMap_toString", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMap_toString_(IntPtr self, IntPtr defaultV, IntPtr indent);
        /// <summary>
        /// Same pattern as the other ToString overrides: nulls become IntPtr.Zero, and the result
        /// comes back as a new LDString wrapper.
        /// </summary>
        public override LDString ToString(LDString defaultV, LDString indent)
        {
            var m = defaultV != null ? defaultV.NativePtr : IntPtr.Zero;
var m1 = indent != null ? indent.NativePtr : IntPtr.Zero;
var ret = CMap_toString_(NativePtr, m, m1);
            return LDString.__CreateInstance(ret);
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMap_getMap", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMap_getMap_(IntPtr self, IntPtr defaultV);
        /// <summary>
        /// defaultV may be null and is then sent as IntPtr.Zero. Each call wraps the returned
        /// pointer in a new LDMap_LDString__Value_P.
        /// </summary>
        public override LDMap_LDString__Value_P GetMap(LDMap_LDString__Value_P defaultV)
        {
            var m = defaultV != null ? defaultV.NativePtr : IntPtr.Zero;
var ret = CMap_getMap_(NativePtr, m);
            return LDMap_LDString__Value_P.__CreateInstance(ret);
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMap_put", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CMap_put_(IntPtr self, IntPtr key, IntPtr v);
        /// <summary>
        /// Key and value travel as pointers only, and neither is held by this wrapper. A null key
        /// or null value is sent to CMap_put as IntPtr.Zero.
        /// </summary>
        public void Put(LDString key, Value v)
        {
            var m = key != null ? key.NativePtr : IntPtr.Zero;
var m1 = v != null ? v.NativePtr : IntPtr.Zero;
CMap_put_(NativePtr, m, m1);
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMap_size", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CMap_size_(IntPtr self);
        /// <summary>
        /// Fetched from the native map on every call; Put does not change any managed count.
        /// </summary>
        public override int Size()
        {
            var ret = CMap_size_(NativePtr);
            return ret;
        }
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CMap_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CMap_new1_(IntPtr arg0);
        /// <summary>
        /// Builds a new native Map from another wrapper's pointer. A null argument reaches
        /// CMap_new1 as IntPtr.Zero.
        /// </summary>
        private static IntPtr __CreateNativePtr1(Map arg0)
        {
            var m = arg0 != null ? arg0.NativePtr : IntPtr.Zero;
var ret = CMap_new1_(m);
            return ret;
        }
        public Map(Map arg0):
            base(__CreateNativePtr1(arg0))
        {
        }
    }
}
