/*
 * Specialises Value for a native null value by overriding IsNull, IsStatic and the two-argument
 * ToString. Calls on a NullValue wrapper reach the CNullValue_ entry points, while every other
 * Value member still uses the CValue_ ones. The overrides only take effect when the managed object
 * really is a NullValue, created by its constructors or by NullValue.__CreateInstance. A pointer
 * wrapped through Value.__CreateInstance keeps the base behaviour.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    public class NullValue : Value
    {
        #region extern

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CNullValue_isNull", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CNullValue_isNull_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CNullValue_isStatic", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CNullValue_isStatic_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CNullValue_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CNullValue_delete_(IntPtr self);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CNullValue_toString", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CNullValue_toString_(IntPtr self, IntPtr defaultV, IntPtr indent);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CNullValue_new", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CNullValue_new_(IntPtr arg0);

        #endregion

        /// <summary>
        /// Hides Value.__CreateInstance with new, so which factory runs is decided by the static
        /// type named at the call site. Value.__CreateInstance applied to the same pointer yields a
        /// plain Value instead.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated."), 
        System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Auto generated."),
        System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Invalid prefix", Justification = "Auto generated....")]
        public new static NullValue __CreateInstance(IntPtr nativePtr) => new NullValue(nativePtr);

        public NullValue(IntPtr nativePtr) : base(nativePtr)
        {
        }


        /// <summary>
        /// Asks CNullValue_isNull rather than returning a constant, so the answer still comes from
        /// the native object behind NativePtr.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public override unsafe bool IsNull
        {
            get
            {
                var _result = CNullValue_isNull_(NativePtr);

                return _result;
            }
        }
        /// <summary>
        /// Like IsNull, this override sends NativePtr to the null-specific native entry point
        /// instead of CValue_isStatic.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public override unsafe bool IsStatic
        {
            get
            {
                var _result = CNullValue_isStatic_(NativePtr);

                return _result;
            }
        }
        /// <summary>
        /// Overrides Value's virtual two-argument overload, not object.ToString(). A null defaultV
        /// or indent is sent as IntPtr.Zero, and the native result is wrapped by
        /// LDString.__CreateInstance without a zero check.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        public override unsafe LDString ToString(LDString defaultV, LDString indent)
        {
            var defaultVnativePtr = defaultV == null ? IntPtr.Zero : defaultV.NativePtr;
            var indentnativePtr = indent == null ? IntPtr.Zero : indent.NativePtr;
            var _result = LDString.__CreateInstance(CNullValue_toString_(NativePtr,defaultVnativePtr,indentnativePtr));

            return _result;
        }
        /// <summary>
        /// Static because it runs in the base(...) initializer, and the pointer it returns then
        /// goes through Value's IntPtr constructor. new NullValue(null) binds here and passes
        /// IntPtr.Zero to CNullValue_new.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720: Identifiers should not contain type names")]
        private static unsafe IntPtr __CreateNativePtr(NullValue arg0)
        {
            var arg0nativePtr = arg0?.NativePtr ?? IntPtr.Zero;
            return CNullValue_new_(arg0nativePtr);
        }

        public unsafe NullValue(NullValue arg0):base(__CreateNativePtr(arg0))
        {
        }

    }
}
