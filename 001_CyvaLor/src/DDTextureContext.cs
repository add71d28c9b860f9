/*
 * Wraps a native texture draw context held by live2d_opengl_c.dll, with every property read or
 * write crossing into native code through NativePtr, which the IDrawContext base keeps, so no
 * state is cached on the managed side. Instances come from three places: an existing native
 * pointer through __CreateInstance or the IntPtr constructor, a new native object built from an
 * IDrawData, or one built from another DDTextureContext. The three point-buffer properties hand
 * out raw float pointers into native memory, so their lifetime and length are governed by the
 * native object, not by this wrapper.
 */
using System;
using System.Runtime.InteropServices;
namespace CyvaLor
{
    public class DDTextureContext : IDrawContext
    {
        #region Bindings

        /// <summary>
        /// Each extern binds the C export named in EntryPoint with the Cdecl convention, and its
        /// first IntPtr argument is the native object the call acts on.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTextureContext__getTmpBaseDataIndex", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CDDTextureContext__getTmpBaseDataIndex_(IntPtr self);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTextureContext__setTmpBaseDataIndex", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDDTextureContext__setTmpBaseDataIndex_(IntPtr self, int value);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTextureContext__getInterpolatedPoints", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CDDTextureContext__getInterpolatedPoints_(IntPtr self);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTextureContext__setInterpolatedPoints", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDDTextureContext__setInterpolatedPoints_(IntPtr self, IntPtr value);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTextureContext__getTransformedPoints", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CDDTextureContext__getTransformedPoints_(IntPtr self);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTextureContext__setTransformedPoints", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDDTextureContext__setTransformedPoints_(IntPtr self, IntPtr value);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTextureContext__getDrawPoints", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CDDTextureContext__getDrawPoints_(IntPtr self);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTextureContext__setDrawPoints", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDDTextureContext__setDrawPoints_(IntPtr self, IntPtr value);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTextureContext__getNot_updated_count", CallingConvention = CallingConvention.Cdecl)]
        private static extern byte CDDTextureContext__getNot_updated_count_(IntPtr self);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTextureContext__setNot_updated_count", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDDTextureContext__setNot_updated_count_(IntPtr self, byte value);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTextureContext_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CDDTextureContext_new0_(IntPtr src);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTextureContext_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDDTextureContext_delete_(IntPtr self);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTextureContext_getTransformedPoints", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CDDTextureContext_getTransformedPoints_(IntPtr self, IntPtr pointCount);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTextureContext_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CDDTextureContext_new1_(IntPtr arg0);

        #endregion

        /// <summary>
        /// Wraps a native pointer the caller already holds, without creating a native object.
        /// </summary>
        public static DDTextureContext __CreateInstance(IntPtr nativePtr)
        {
            return new DDTextureContext(nativePtr);
        }

        public DDTextureContext(IntPtr nativePtr) : base(nativePtr)
        {
        }

        public int TmpBaseDataIndex
        {
            // Read straight from the native object on every access, so a change made by native
            // code is seen at once.
            get { return CDDTextureContext__getTmpBaseDataIndex_(NativePtr); }
            set
            {
                var native_v = (value);

                CDDTextureContext__setTmpBaseDataIndex_(NativePtr, native_v);
            }
        }

        public unsafe float* InterpolatedPoints_danger
        {
            // The pointer carries no length, so the caller must learn how many floats are valid
            // from elsewhere before indexing it.
            get { return (float*)CDDTextureContext__getInterpolatedPoints_(NativePtr); }
            set
            {
                // Only the address is handed over, not the floats behind it, so the memory must
                // stay valid for as long as the native object may read it.
                var native_v = (IntPtr)value;

                CDDTextureContext__setInterpolatedPoints_(NativePtr, native_v);
            }
        }

        public unsafe float* TransformedPoints_danger
        {
            get { return (float*)CDDTextureContext__getTransformedPoints_(NativePtr); }
            set
            {
                var native_v = (IntPtr)value;

                CDDTextureContext__setTransformedPoints_(NativePtr, native_v);
            }
        }

        public unsafe float* DrawPoints_danger
        {
            get { return (float*)CDDTextureContext__getDrawPoints_(NativePtr); }
            set
            {
                var native_v = (IntPtr)value;

                CDDTextureContext__setDrawPoints_(NativePtr, native_v);
            }
        }

        public byte NotUpdatedCount
        {
            // Held as a byte, so the value is limited to 0 through 255.
            get { return CDDTextureContext__getNot_updated_count_(NativePtr); }
            set
            {
                var native_v = (value);

                CDDTextureContext__setNot_updated_count_(NativePtr, native_v);
            }
        }

        /// <summary>
        /// A static helper is needed because the native object must exist before the base
        /// constructor runs, and base(...) accepts only an expression.
        /// </summary>
        static IntPtr __CreateNativePtr0(IDrawData src)
        {
            // A null src is passed on as IntPtr.Zero instead of throwing here.
            return CDDTextureContext_new0_(src != null ? src.NativePtr : IntPtr.Zero);
        }

        public DDTextureContext(IDrawData src)
            : base(__CreateNativePtr0(src))
        {
        }

        public unsafe float* GetTransformedPoints_danger(int[] pointCount)
        {
            // pointCount is passed by address, not by value, and that address is used only inside
            // the using block; the returned float pointer points into native memory, so it stays
            // usable after the block ends.
            using (var autoPin_pointCount = new AutoPinner(pointCount))
            {
                var native_pointCount = autoPin_pointCount.Address;
                return (float*)CDDTextureContext_getTransformedPoints_(NativePtr, native_pointCount);
            }
        }

        static IntPtr __CreateNativePtr1(DDTextureContext arg0)
        {
            // As in the IDrawData overload, a null argument reaches native code as IntPtr.Zero.
            return CDDTextureContext_new1_(arg0 != null ? arg0.NativePtr : IntPtr.Zero);
        }

        public DDTextureContext(DDTextureContext arg0)
            : base(__CreateNativePtr1(arg0))
        {
        }
    }
}
