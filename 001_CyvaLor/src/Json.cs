/*
 * Exposes a native JSON parser object to managed code. A Json can start empty, be built from a
 * string buffer, be copied from another Json's pointer, or come from the static ParseFromBytes and
 * ParseFromFile factories. ParseFile and ParseBytes parse into an existing object, and Root and
 * Error read the native root Value and error text back out. UTF8 and SJIS read integer codes from
 * the native library, and the constructors and parse methods each take an Int32 encoding. Every
 * member is a direct call on NativePtr, so all parse state lives on the native side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    public class Json : LDObject
    {
        #region extern

        /// <summary>
        /// Parameters declared as string, buf and filepath, are marshaled as null-terminated ANSI
        /// copies, the DllImport default. Any length argument travels beside buf unchanged, so the
        /// native side receives both the terminated copy and the caller's count.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CJson__getUTF8", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 CJson__getUTF8_();

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CJson__getSJIS", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 CJson__getSJIS_();

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CJson_getRoot", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CJson_getRoot_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CJson_getError", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CJson_getError_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CJson_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CJson_new0_();

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CJson_new2", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CJson_new2_(string buf, Int32 length, Int32 encoding);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CJson_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CJson_delete_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CJson_release", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CJson_release_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CJson_parseFile", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CJson_parseFile_(IntPtr self, string filepath, Int32 encoding);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CJson_parseBytes", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CJson_parseBytes_(IntPtr self, string buf, Int32 length, Int32 encoding);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CJson_checkEOF", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CJson_checkEOF_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CJson_parseFromBytes", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CJson_parseFromBytes_(string buf, Int32 length, Int32 encoding);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CJson_parseFromFile", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CJson_parseFromFile_(string filepath, Int32 encoding);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CJson_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CJson_new1_(IntPtr arg0);

        #endregion

        /// <summary>
        /// Plain wrapping factory: it calls the IntPtr constructor and no native constructor.
        /// ParseFromBytes and ParseFromFile use it to turn their native results into Json objects.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated."), 
        System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Auto generated."),
        System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Invalid prefix", Justification = "Auto generated....")]
        public static Json __CreateInstance(IntPtr nativePtr) => new Json(nativePtr);

        public Json(IntPtr nativePtr) : base(nativePtr)
        {
        }


        /// <summary>
        /// Static and fetched through the native getter on every access, with nothing cached here.
        /// No Json instance is needed to read it, so it can be obtained before any parser exists
        /// and passed as the encoding argument.
        /// </summary>
        public new static unsafe Int32 UTF8
        {
            get
            {
                var _result = CJson__getUTF8_();

                return _result;
            }
        }

        /// <summary>
        /// Same shape as UTF8, reading the value from a different native getter. Like UTF8, it does
        /// not depend on any instance.
        /// </summary>
        public new static unsafe Int32 SJIS
        {
            get
            {
                var _result = CJson__getSJIS_();

                return _result;
            }
        }
        /// <summary>
        /// Each read passes the native root pointer to Value.__CreateInstance, so the wrapper is
        /// always the base Value type. Value's virtual members, not a subclass override such as
        /// NullValue's, therefore answer calls made on it.
        /// </summary>
        public unsafe Value Root
        {
            get
            {
                var _result = Value.__CreateInstance(CJson_getRoot_(NativePtr));

                return _result;
            }
        }
        /// <summary>
        /// Marshal.PtrToStringAnsi copies the native characters into a new managed string, or
        /// returns null when the native getter yields IntPtr.Zero. The returned text does not
        /// change if the native object is parsed into again later.
        /// </summary>
        public unsafe string Error
        {
            get
            {
                var _result = Marshal.PtrToStringAnsi(CJson_getError_(NativePtr));

                return _result;
            }
        }
        /// <summary>
        /// Helpers like this are static because the base(...) initializer runs before the instance
        /// is built. The native constructor must be called from a static context to produce the
        /// pointer handed to the base.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        private static unsafe IntPtr __CreateNativePtr0()
        {
            return CJson_new0_();
        }

        public unsafe Json():base(__CreateNativePtr0())
        {
        }
        /// <summary>
        /// buf, length and encoding go straight to CJson_new2, and nothing here compares length
        /// with buf.Length. For the text {} a caller would pass length 2, matching the two ANSI
        /// bytes before the terminator the marshaler adds.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        private static unsafe IntPtr __CreateNativePtr2(string buf, Int32 length, Int32 encoding)
        {
            return CJson_new2_(buf,length,encoding);
        }

        public unsafe Json(string buf, Int32 length, Int32 encoding) : base(__CreateNativePtr2(buf, length, encoding))
        {
        }
        /// <summary>
        /// Forwards to the native release on the same pointer. Nothing in this method changes
        /// NativePtr, so later calls on this wrapper still send the same address.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public unsafe void Release()
        {
            CJson_release_(NativePtr);
        }
        /// <summary>
        /// Parses into this existing native object, unlike ParseFromFile, which returns a new Json.
        /// The bool is returned exactly as the native call reports it, and filepath is marshaled as
        /// an ANSI copy.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public unsafe bool ParseFile(string filepath, Int32 encoding)
        {
            var _result = CJson_parseFile_(NativePtr,filepath,encoding);

            return _result;
        }
        /// <summary>
        /// Takes the same inputs as the three-argument constructor but applies them to an object
        /// that already exists. It reports the outcome as a bool instead of producing a new
        /// pointer.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public unsafe bool ParseBytes(string buf, Int32 length, Int32 encoding)
        {
            var _result = CJson_parseBytes_(NativePtr,buf,length,encoding);

            return _result;
        }
        /// <summary>
        /// Pass-through of the native check on this object; the managed side keeps no read position
        /// of its own to compare against.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public unsafe bool CheckEOF()
        {
            var _result = CJson_checkEOF_(NativePtr);

            return _result;
        }
        /// <summary>
        /// Static counterpart of ParseBytes that returns a new wrapper instead of a bool. The
        /// pointer from CJson_parseFromBytes is wrapped without a zero check, so a caller that
        /// needs to detect a failed parse has to test the result's NativePtr.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public static unsafe Json ParseFromBytes(string buf, Int32 length, Int32 encoding)
        {
            var _result = __CreateInstance(CJson_parseFromBytes_(buf,length,encoding));

            return _result;
        }
        /// <summary>
        /// Same pattern as ParseFromBytes with a file path. The returned pointer reaches the Json
        /// constructor unchecked, so a zero pointer still yields a non-null Json object.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public static unsafe Json ParseFromFile(string filepath, Int32 encoding)
        {
            var _result = __CreateInstance(CJson_parseFromFile_(filepath,encoding));

            return _result;
        }
        /// <summary>
        /// A null arg0 becomes IntPtr.Zero through ?. and ??. new Json(null) binds to this
        /// overload, since null cannot convert to IntPtr, and reaches CJson_new1 with a zero
        /// pointer.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        private static unsafe IntPtr __CreateNativePtr1(Json arg0)
        {
            var arg0nativePtr = arg0?.NativePtr ?? IntPtr.Zero;
            return CJson_new1_(arg0nativePtr);
        }

        public unsafe Json(Json arg0):base(__CreateNativePtr1(arg0))
        {
        }

    }
}
