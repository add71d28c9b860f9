/*
 * Static helpers that pass float buffers across to the native library. FloatArray_danger obtains a
 * native float block through a MemoryParam, and DumpPoints hands a pinned managed float array,
 * with a width and height, to native code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    public static class UtArray
    {
        #region extern

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtArray_floatArray", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CUtArray_floatArray_(IntPtr memParam, Int32 num);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Auto generated.")]
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CUtArray_dumpPoints", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CUtArray_dumpPoints_(IntPtr array, Int32 w, Int32 h);

        #endregion

        /// <summary>
        /// memParam may be null and is then sent as IntPtr.Zero. The returned pointer is cast to
        /// float* with no length attached, and nothing here records num alongside it.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720")]
        public static unsafe float* FloatArray_danger(MemoryParam memParam, Int32 num)
        {
            var memParamnativePtr = memParam == null ? IntPtr.Zero : memParam.NativePtr;
            var _result = (float*)(void*)CUtArray_floatArray_(memParamnativePtr,num);

            return _result;
        }
        /// <summary>
        /// The using block disposes the pinner when the native call returns or throws, so the
        /// pinned address is used only inside it. w and h are passed unchanged, and nothing here
        /// relates them to array.Length.
        /// </summary>
        public static void DumpPoints(float[] array, Int32 w, Int32 h)
        {
using(var arrayPinned = new AutoPinner(array))
{
            var arraynativePtr = arrayPinned.Address;
            CUtArray_dumpPoints_(arraynativePtr,w,h);
}
        }
    }
}
