/*
 * Wraps a native value node, the type that Json.Root and the error setters return. Almost every
 * member is virtual and forwards to a matching CValue_ entry point with NativePtr as self.
 * Subclasses such as NullValue change behaviour by overriding a member and pointing it at their
 * own entry points. The conversions take a defaultV argument that is handed to native code along
 * with self. Two static properties read and write native shared values, and the static init and
 * release calls touch native state only.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    public class Value : LDObject
    {
        #region extern

        /// <summary>
        /// These four externs take no self pointer: they read and replace values held by the native
        /// library itself rather than by any one object, which is why ERROR_VALUE and NULL_VALUE
        /// are static.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue__getERROR_VALUE", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CValue__getERROR_VALUE_();

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue__setERROR_VALUE", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CValue__setERROR_VALUE_(IntPtr value);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue__getNULL_VALUE", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CValue__getNULL_VALUE_();

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue__setNULL_VALUE", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CValue__setNULL_VALUE_(IntPtr value);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_getKeys", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CValue_getKeys_(IntPtr self);

        /// <summary>
        /// Every bool parameter and return in these externs uses default P/Invoke marshaling, a
        /// four-byte Win32 BOOL. Any nonzero native result therefore arrives as true.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_isError", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CValue_isError_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_isNull", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CValue_isNull_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_isBool", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CValue_isBool_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_isDouble", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CValue_isDouble_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_isString", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CValue_isString_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_isArray", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CValue_isArray_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_isMap", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CValue_isMap_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_isStatic", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CValue_isStatic_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CValue_delete_(IntPtr self);

        /// <summary>
        /// toString and c_str take the same three pointers. toString's result is kept as a native
        /// string object wrapped in an LDString, while c_str's result is treated as a character
        /// pointer and copied out.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_toString", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CValue_toString_(IntPtr self, IntPtr defaultV, IntPtr indent);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_c_str", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CValue_c_str_(IntPtr self, IntPtr defaultV, IntPtr indent);

        /// <summary>
        /// The conversion externs below receive the caller's fallback as an ordinary argument, so
        /// the managed side contributes no conversion logic of its own.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_toInt", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 CValue_toInt_(IntPtr self, Int32 defaultV);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_toDouble", CallingConvention = CallingConvention.Cdecl)]
        private static extern double CValue_toDouble_(IntPtr self, double defaultV);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_toBoolean", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CValue_toBoolean_(IntPtr self, bool defaultV);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_size", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 CValue_size_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_getVector", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CValue_getVector_(IntPtr self, IntPtr defaultV);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_getMap", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CValue_getMap_(IntPtr self, IntPtr defaultV);

        /// <summary>
        /// The five equals externs differ only in the second parameter: a native string object
        /// pointer, an ANSI copy of a managed string, an Int32, a double and a bool.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_equals0", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CValue_equals0_(IntPtr self, IntPtr v);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_equals1", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CValue_equals1_(IntPtr self, string v);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_equals2", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CValue_equals2_(IntPtr self, Int32 v);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_equals3", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CValue_equals3_(IntPtr self, double v);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_equals4", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CValue_equals4_(IntPtr self, bool v);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_setError_notForClientCall", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CValue_setError_notForClientCall_(IntPtr self, string errorStr);

        /// <summary>
        /// The static init and release externs take no arguments at all, so they act only on state
        /// inside the native library.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_staticInit_notForClientCall", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CValue_staticInit_notForClientCall_();

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CValue_staticRelease_notForClientCall", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CValue_staticRelease_notForClientCall_();

        #endregion

        /// <summary>
        /// Always yields a plain Value through new. Every member of this class that returns a Value
        /// goes through it, so results never carry a subclass's overrides.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated."), 
        System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Auto generated."),
        System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Invalid prefix", Justification = "Auto generated....")]
        public new static Value __CreateInstance(IntPtr nativePtr) => new Value(nativePtr);

        public Value(IntPtr nativePtr) : base(nativePtr)
        {
        }


        /// <summary>
        /// The getter wraps the native shared pointer on every read, and since __CreateInstance is
        /// a new expression, two reads return two different wrapper objects. The setter replaces
        /// the native value, and assigning null sends IntPtr.Zero.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public static unsafe Value ERROR_VALUE
        {
            get
            {
                var _result = __CreateInstance(CValue__getERROR_VALUE_());

                return _result;
            }
            set
            {
                CValue__setERROR_VALUE_(value == null ? IntPtr.Zero : value.NativePtr);
            }
        }

        /// <summary>
        /// Same get/set shape as ERROR_VALUE against the native null slot. Because the getter
        /// builds a Value, not a NullValue, NullValue's IsNull override is not what answers IsNull
        /// on the result.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public static unsafe Value NULL_VALUE
        {
            get
            {
                var _result = __CreateInstance(CValue__getNULL_VALUE_());

                return _result;
            }
            set
            {
                CValue__setNULL_VALUE_(value == null ? IntPtr.Zero : value.NativePtr);
            }
        }
        /// <summary>
        /// Virtual getter that returns the native key list wrapped by
        /// LDVector_LDString.__CreateInstance. The pointer is not checked for zero, so for a node
        /// without keys the result depends entirely on what the native side returns.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public virtual unsafe LDVector_LDString Keys
        {
            get
            {
                var _result = LDVector_LDString.__CreateInstance(CValue_getKeys_(NativePtr));

                return _result;
            }
        }
        /// <summary>
        /// Each of the type tests that follow is its own native call on NativePtr with no cached
        /// answer. Checking several of them in a row costs one interop transition apiece.
        /// </summary>
        public virtual unsafe bool IsError
        {
            get
            {
                var _result = CValue_isError_(NativePtr);

                return _result;
            }
        }
        /// <summary>
        /// Virtual so that NullValue can route it to CNullValue_isNull. On a wrapper whose managed
        /// type is exactly Value, it always reaches CValue_isNull, whatever kind the native object
        /// is.
        /// </summary>
        public virtual unsafe bool IsNull
        {
            get
            {
                var _result = CValue_isNull_(NativePtr);

                return _result;
            }
        }
        /// <summary>
        /// IsBool, IsDouble, IsString, IsArray and IsMap follow the same pattern. None of them is
        /// overridden in NullValue, so they go to the CValue_ entry points for every wrapper shown
        /// here.
        /// </summary>
        public virtual unsafe bool IsBool
        {
            get
            {
                var _result = CValue_isBool_(NativePtr);

                return _result;
            }
        }
        public virtual unsafe bool IsDouble
        {
            get
            {
                var _result = CValue_isDouble_(NativePtr);

                return _result;
            }
        }
        public virtual unsafe bool IsString
        {
            get
            {
                var _result = CValue_isString_(NativePtr);

                return _result;
            }
        }
        public virtual unsafe bool IsArray
        {
            get
            {
                var _result = CValue_isArray_(NativePtr);

                return _result;
            }
        }
        public virtual unsafe bool IsMap
        {
            get
            {
                var _result = CValue_isMap_(NativePtr);

                return _result;
            }
        }
        /// <summary>
        /// NullValue overrides this one to call CNullValue_isStatic, so the entry point reached
        /// depends on the managed wrapper type as well as the native object.
        /// </summary>
        public virtual unsafe bool IsStatic
        {
            get
            {
                var _result = CValue_isStatic_(NativePtr);

                return _result;
            }
        }
        /// <summary>
        /// An overload with two LDString arguments, not an override of object.ToString(). A null
        /// defaultV or indent becomes IntPtr.Zero, and the result stays a native string object
        /// wrapped as LDString rather than a managed string.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public virtual unsafe LDString ToString(LDString defaultV, LDString indent)
        {
            var defaultVnativePtr = defaultV == null ? IntPtr.Zero : defaultV.NativePtr;
            var indentnativePtr = indent == null ? IntPtr.Zero : indent.NativePtr;
            var _result = LDString.__CreateInstance(CValue_toString_(NativePtr,defaultVnativePtr,indentnativePtr));

            return _result;
        }
        /// <summary>
        /// Takes the same inputs as ToString, but Marshal.PtrToStringAnsi copies the returned
        /// characters into a managed string at once. It returns null if the native pointer is
        /// IntPtr.Zero, and the copy no longer depends on the native buffer.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public virtual unsafe string CStr(LDString defaultV, LDString indent)
        {
            var defaultVnativePtr = defaultV == null ? IntPtr.Zero : defaultV.NativePtr;
            var indentnativePtr = indent == null ? IntPtr.Zero : indent.NativePtr;
            var _result = Marshal.PtrToStringAnsi(CValue_c_str_(NativePtr,defaultVnativePtr,indentnativePtr));

            return _result;
        }
        /// <summary>
        /// No managed logic is added: the result is exactly what CValue_toInt returns for NativePtr
        /// and defaultV. Any choice between converting the node and returning the fallback is made
        /// in native code.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public virtual unsafe Int32 ToInt(Int32 defaultV)
        {
            var _result = CValue_toInt_(NativePtr,defaultV);

            return _result;
        }
        /// <summary>
        /// Same pass-through shape as ToInt, with a double fallback and a double result.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public virtual unsafe double ToDouble(double defaultV)
        {
            var _result = CValue_toDouble_(NativePtr,defaultV);

            return _result;
        }
        /// <summary>
        /// Same pass-through shape with a bool fallback. The returned bool arrives through the
        /// four-byte BOOL marshaling used across this class.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public virtual unsafe bool ToBoolean(bool defaultV)
        {
            var _result = CValue_toBoolean_(NativePtr,defaultV);

            return _result;
        }
        /// <summary>
        /// Returned as Int32 straight from native code. Nothing here limits the call to arrays or
        /// maps or checks the sign of the result.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public virtual unsafe Int32 Size()
        {
            var _result = CValue_size_(NativePtr);

            return _result;
        }
        /// <summary>
        /// A null defaultV is sent as IntPtr.Zero. Whatever pointer comes back is wrapped by
        /// LDVector_Value_P.__CreateInstance without a zero check.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public virtual unsafe LDVector_Value_P GetVector(LDVector_Value_P defaultV)
        {
            var defaultVnativePtr = defaultV == null ? IntPtr.Zero : defaultV.NativePtr;
            var _result = LDVector_Value_P.__CreateInstance(CValue_getVector_(NativePtr,defaultVnativePtr));

            return _result;
        }
        /// <summary>
        /// Same handling as GetVector: a null defaultV is sent as IntPtr.Zero, and the result goes
        /// to LDMap_LDString__Value_P.__CreateInstance unchecked.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public virtual unsafe LDMap_LDString__Value_P GetMap(LDMap_LDString__Value_P defaultV)
        {
            var defaultVnativePtr = defaultV == null ? IntPtr.Zero : defaultV.NativePtr;
            var _result = LDMap_LDString__Value_P.__CreateInstance(CValue_getMap_(NativePtr,defaultVnativePtr));

            return _result;
        }
        /// <summary>
        /// These five Equals overloads sit beside object.Equals(object) rather than overriding it,
        /// so the compiler picks one by argument type. Equals(3) reaches CValue_equals2,
        /// Equals(3.0) reaches equals3, and a long or float argument widens to double and also
        /// reaches equals3. An argument typed object falls back to object.Equals. Here a null
        /// LDString is sent as IntPtr.Zero.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public virtual unsafe bool Equals(LDString v)
        {
            var vnativePtr = v == null ? IntPtr.Zero : v.NativePtr;
            var _result = CValue_equals0_(NativePtr,vnativePtr);

            return _result;
        }
        /// <summary>
        /// The managed string is marshaled as an ANSI copy and no LDString is built. Comparing
        /// against a string and against an LDString with the same text therefore go through
        /// different native functions.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public virtual unsafe bool Equals(string v)
        {
            var _result = CValue_equals1_(NativePtr,v);

            return _result;
        }
        /// <summary>
        /// A char argument also binds here, because char converts implicitly to int but not to bool
        /// or string.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public virtual unsafe bool Equals(int v)
        {
            var _result = CValue_equals2_(NativePtr,v);

            return _result;
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public virtual unsafe bool Equals(double v)
        {
            var _result = CValue_equals3_(NativePtr,v);

            return _result;
        }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public virtual unsafe bool Equals(bool v)
        {
            var _result = CValue_equals4_(NativePtr,v);

            return _result;
        }
        /// <summary>
        /// Wraps the pointer that the native setter returns in a new Value; nothing compares it
        /// with this object's NativePtr. errorStr is marshaled as an ANSI copy.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public virtual unsafe Value SetErrorNotForClientCall(string errorStr)
        {
            var _result = Value.__CreateInstance(CValue_setError_notForClientCall_(NativePtr,errorStr));

            return _result;
        }
        /// <summary>
        /// Static pass-through with no managed state. Any need to call it before using ERROR_VALUE
        /// or NULL_VALUE, or to pair it with StaticReleaseNotForClientCall, can only be enforced by
        /// the native side.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public static unsafe void StaticInitNotForClientCall()
        {
            CValue_staticInit_notForClientCall_();
        }
        /// <summary>
        /// Nothing in this class resets or invalidates Value wrappers obtained earlier from
        /// ERROR_VALUE or NULL_VALUE when this runs.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public static unsafe void StaticReleaseNotForClientCall()
        {
            CValue_staticRelease_notForClientCall_();
        }
    }
}
