/*
 * Wraps a native error object as a subclass of String and overrides IsStatic and
 * SetErrorNotForClientCall. Through virtual dispatch, calls on an Error wrapper reach the CError_
 * entry points rather than whatever the base class calls. An Error either wraps an existing native
 * pointer or is built natively from another Error.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    public class Error : String
    {
        #region extern

        /// <summary>
        /// Each extern here is a Cdecl call that takes the wrapped object's native pointer as self
        /// where it has one. The string argument of the error setter is marshaled as a
        /// null-terminated ANSI copy, which is the DllImport default.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CError_isStatic", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CError_isStatic_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CError_setError_notForClientCall", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CError_setError_notForClientCall_(IntPtr self, string s);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CError_new", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CError_new_(IntPtr arg0);

        #endregion

        /// <summary>
        /// Hides the base factory with new, so callers get an Error-typed wrapper. It only runs the
        /// IntPtr constructor and calls no native constructor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated."), 
        System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Auto generated."),
        System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Invalid prefix", Justification = "Auto generated....")]
        public new static Error __CreateInstance(IntPtr nativePtr) => new Error(nativePtr);

        public Error(IntPtr nativePtr) : base(nativePtr)
        {
        }


        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public override unsafe bool IsStatic
        {
            get
            {
                var _result = CError_isStatic_(NativePtr);

                return _result;
            }
        }
        /// <summary>
        /// The pointer the native setter returns is wrapped by Value.__CreateInstance, so the
        /// result is a plain Value. Value's own members, not Error's overrides, handle later calls
        /// on that result.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public override unsafe Value SetErrorNotForClientCall(string s)
        {
            var _result = Value.__CreateInstance(CError_setError_notForClientCall_(NativePtr,s));

            return _result;
        }
        /// <summary>
        /// Static because it runs inside the base(...) initializer, before the instance exists. A
        /// null arg0 is sent to CError_new as IntPtr.Zero through ?. and ?? instead of throwing in
        /// managed code.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        private static unsafe IntPtr __CreateNativePtr(Error arg0)
        {
            var arg0nativePtr = arg0?.NativePtr ?? IntPtr.Zero;
            return CError_new_(arg0nativePtr);
        }

        public unsafe Error(Error arg0):base(__CreateNativePtr(arg0))
        {
        }

    }
}
