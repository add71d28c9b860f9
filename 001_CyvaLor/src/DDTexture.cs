/*
 * Wraps a native texture draw-data object so managed code can read its settings and drive it
 * through loading, setup and drawing. Each member turns its managed arguments into native
 * pointers, passing IntPtr.Zero for null, and calls one Cdecl export of live2d_opengl_c.dll. The
 * class derives from IDrawData and overrides its virtual members, so a DDTexture held as an
 * IDrawData reaches the CDDTexture exports, not the CIDrawData ones. Init returns an IDrawContext,
 * which is the type that SetupInterpolate, SetupTransform, PreDraw, Draw and SetZTestImpl take as
 * cdata. Static properties read library-wide values, and instance members act on the object behind
 * NativePtr.
 */
using System;

namespace CyvaLor
{
    /// <summary>
    /// Managed handle over one native texture draw-data object; it holds no state of its own beyond
    /// the pointer kept by the base class, so every property read goes to native code.
    /// </summary>
    public class DDTexture : IDrawData
    {
        /// <summary>
        /// The static-value exports take no object pointer and read values shared by the whole
        /// native library; the exports from CDDTexture_getTextureNo onward take the native object
        /// as their first argument.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture__getOPTION_FLAG_BARCODE_KANOJO_COLOR_CONVERT", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int CDDTexture__getOPTION_FLAG_BARCODE_KANOJO_COLOR_CONVERT_();

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture__getMASK_COLOR_COMPOSITION", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int CDDTexture__getMASK_COLOR_COMPOSITION_();

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture__getCOLOR_COMPOSITION_NORMAL", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int CDDTexture__getCOLOR_COMPOSITION_NORMAL_();

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture__getCOLOR_COMPOSITION_SCREEN", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int CDDTexture__getCOLOR_COMPOSITION_SCREEN_();

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture__getCOLOR_COMPOSITION_MULTIPLY", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int CDDTexture__getCOLOR_COMPOSITION_MULTIPLY_();

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture__getINSTANCE_COUNT", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int CDDTexture__getINSTANCE_COUNT_();

        /// <summary>
        /// Only this export and CDDTexture_setTextureNo write native state directly; the other
        /// property exports only read.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture__setINSTANCE_COUNT", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CDDTexture__setINSTANCE_COUNT_(System.Int32 value);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture_getTextureNo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.Int32 CDDTexture_getTextureNo_(System.IntPtr self);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture_setTextureNo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CDDTexture_setTextureNo_(System.IntPtr self, System.Int32 value);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture_getUvMap", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.IntPtr CDDTexture_getUvMap_(System.IntPtr self);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture_getNumPoints", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.Int32 CDDTexture_getNumPoints_(System.IntPtr self);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture_getNumPolygons", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.Int32 CDDTexture_getNumPolygons_(System.IntPtr self);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture_getType", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.Int32 CDDTexture_getType_(System.IntPtr self);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture_getOptionFlag", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.Int32 CDDTexture_getOptionFlag_(System.IntPtr self);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture_getOption_KanojoColor", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.Int32 CDDTexture_getOption_KanojoColor_(System.IntPtr self);

        /// <summary>
        /// Allocates a fresh native object; the parameterless constructor calls it through
        /// __CreateNativePtr.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture_new", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.IntPtr CDDTexture_new_();

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture_delete", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CDDTexture_delete_(System.IntPtr self);

        /// <summary>
        /// ReadV2 calls this export, passing the reader and the memory parameter as raw pointers.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture_readV2", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CDDTexture_readV2_(System.IntPtr self, System.IntPtr br, System.IntPtr memParam);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture_initDirect", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CDDTexture_initDirect_(System.IntPtr self, System.IntPtr memParam);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture_init", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.IntPtr CDDTexture_init_(System.IntPtr self, System.IntPtr mdc);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture_setupInterpolate", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CDDTexture_setupInterpolate_(System.IntPtr self, System.IntPtr mdc, System.IntPtr cdata);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture_setupTransform", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CDDTexture_setupTransform_(System.IntPtr self, System.IntPtr mdc, System.IntPtr cdata);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture_preDraw", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CDDTexture_preDraw_(System.IntPtr self, System.IntPtr dp, System.IntPtr mdc, System.IntPtr cdata);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture_draw", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CDDTexture_draw_(System.IntPtr self, System.IntPtr dp, System.IntPtr mdc, System.IntPtr cdata);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture_setZ_TestImpl", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CDDTexture_setZ_TestImpl_(System.IntPtr self, System.IntPtr mdc, System.IntPtr _cdata, System.Single z);

        /// <summary>
        /// The second argument is the address of a managed int array, obtained by
        /// GetIndexArray_danger while the array is inside its AutoPinner block.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CDDTexture_getIndexArray", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.IntPtr CDDTexture_getIndexArray_(System.IntPtr self, System.IntPtr polygonCount);

        /// <summary>
        /// Always builds a new wrapper around the given pointer without checking it, so IntPtr.Zero
        /// still yields a non-null DDTexture, and two calls with the same pointer give two distinct
        /// objects.
        /// </summary>
        public static DDTexture __CreateInstance(System.IntPtr nativePtr) => new DDTexture(nativePtr);

        /// <summary>
        /// Adopts an existing native object; no native allocation happens here.
        /// </summary>
        public DDTexture(System.IntPtr nativePtr)
            : base(nativePtr)
        {
        }
        /// <summary>
        /// Like the other static values below, this one is read from native code on every access
        /// and is not cached on the managed side.
        /// </summary>
        public static int OPTION_FLAG_BARCODE_KANOJO_COLOR_CONVERT
        {
            get
            {
                
                var result = CDDTexture__getOPTION_FLAG_BARCODE_KANOJO_COLOR_CONVERT_();
                return result;
            }
        }

        public static int MASK_COLOR_COMPOSITION
        {
            get
            {
                
                var result = CDDTexture__getMASK_COLOR_COMPOSITION_();
                return result;
            }
        }

        public static int COLOR_COMPOSITION_NORMAL
        {
            get
            {
                
                var result = CDDTexture__getCOLOR_COMPOSITION_NORMAL_();
                return result;
            }
        }

        public static int COLOR_COMPOSITION_SCREEN
        {
            get
            {
                
                var result = CDDTexture__getCOLOR_COMPOSITION_SCREEN_();
                return result;
            }
        }

        public static int COLOR_COMPOSITION_MULTIPLY
        {
            get
            {
                
                var result = CDDTexture__getCOLOR_COMPOSITION_MULTIPLY_();
                return result;
            }
        }

        /// <summary>
        /// The only writable static here: the setter overwrites the library-wide native counter, so
        /// the change is seen by every caller in the process, not just one instance.
        /// </summary>
        public static int INSTANCE_COUNT
        {
            get
            {
                
                var result = CDDTexture__getINSTANCE_COUNT_();
                return result;
            }
            set
            {
                
                CDDTexture__setINSTANCE_COUNT_(value);
            }
        }

        /// <summary>
        /// Reads and writes the native field on every access; the setter passes the value through
        /// without any range check.
        /// </summary>
        public int TextureNo
        {
            get
            {
                
                var result = CDDTexture_getTextureNo_(NativePtr);
                return result;
            }
            set
            {
                CDDTexture_setTextureNo_(NativePtr, value);
            }
        }

        /// <summary>
        /// Returns the native UV buffer address as a float*, usable only from an unsafe context.
        /// The pointer carries no length, so nothing checks how far a caller reads from it.
        /// </summary>
        public unsafe float* UvMap_danger
        {
            get
            {
                
                var result = CDDTexture_getUvMap_(NativePtr);
                return (float*)result;
            }
        }

        /// <summary>
        /// Read from the native object on each access; nothing is cached.
        /// </summary>
        public int NumPoints
        {
            get
            {
                
                var result = CDDTexture_getNumPoints_(NativePtr);
                return result;
            }
        }

        public int NumPolygons
        {
            get
            {
                
                var result = CDDTexture_getNumPolygons_(NativePtr);
                return result;
            }
        }

        /// <summary>
        /// Overrides IDrawData.Type, so a DDTexture read through an IDrawData reference still calls
        /// CDDTexture_getType.
        /// </summary>
        public override int Type
        {
            get
            {
                
                var result = CDDTexture_getType_(NativePtr);
                return result;
            }
        }

        /// <summary>
        /// Returns the raw native flag word; testing it against the static
        /// OPTION_FLAG_BARCODE_KANOJO_COLOR_CONVERT value is left to the caller.
        /// </summary>
        public int OptionFlag
        {
            get
            {
                
                var result = CDDTexture_getOptionFlag_(NativePtr);
                return result;
            }
        }

        public int OptionKanojoColor
        {
            get
            {
                
                var result = CDDTexture_getOption_KanojoColor_(NativePtr);
                return result;
            }
        }

        /// <summary>
        /// Static so it can run inside the constructor initializer, before the base constructor
        /// stores the pointer.
        /// </summary>
        private static System.IntPtr __CreateNativePtr()
        {
            
            var result = CDDTexture_new_();
            return result;
        }

        /// <summary>
        /// Creates a new native object and wraps it. For example, new DDTexture() calls
        /// CDDTexture_new and hands the returned address to DDTexture(IntPtr).
        /// </summary>
        public DDTexture()
            : this(DDTexture.__CreateNativePtr())
        {
        }

        /// <summary>
        /// A null br or memParam reaches native code as IntPtr.Zero; no managed null check throws
        /// first.
        /// </summary>
        public override void ReadV2(BReader br, MemoryParam memParam)
        {
            var __br0 = br != null ? br.NativePtr : System.IntPtr.Zero;
            var __memParam1 = memParam != null ? memParam.NativePtr : System.IntPtr.Zero;
            CDDTexture_readV2_(NativePtr, __br0, __memParam1);
        }

        /// <summary>
        /// Not virtual and not part of IDrawData, so only a reference typed as DDTexture can reach
        /// it.
        /// </summary>
        public void InitDirect(MemoryParam memParam)
        {
            var __memParam0 = memParam != null ? memParam.NativePtr : System.IntPtr.Zero;
            CDDTexture_initDirect_(NativePtr, __memParam0);
        }

        /// <summary>
        /// The returned pointer is wrapped by IDrawContext.__CreateInstance; that context is what
        /// the setup and draw overloads below expect as cdata.
        /// </summary>
        public override IDrawContext Init(ModelContext mdc)
        {
            var __mdc0 = mdc != null ? mdc.NativePtr : System.IntPtr.Zero;
            var result = CDDTexture_init_(NativePtr, __mdc0);
            return IDrawContext.__CreateInstance(result);
        }

        /// <summary>
        /// Forwards mdc and cdata to the texture-specific native interpolation step, with null
        /// mapped to IntPtr.Zero.
        /// </summary>
        public override void SetupInterpolate(ModelContext mdc, IDrawContext cdata)
        {
            var __mdc0 = mdc != null ? mdc.NativePtr : System.IntPtr.Zero;
            var __cdata1 = cdata != null ? cdata.NativePtr : System.IntPtr.Zero;
            CDDTexture_setupInterpolate_(NativePtr, __mdc0, __cdata1);
        }

        /// <summary>
        /// Same pattern as SetupInterpolate, but calls the native transform step.
        /// </summary>
        public override void SetupTransform(ModelContext mdc, IDrawContext cdata)
        {
            var __mdc0 = mdc != null ? mdc.NativePtr : System.IntPtr.Zero;
            var __cdata1 = cdata != null ? cdata.NativePtr : System.IntPtr.Zero;
            CDDTexture_setupTransform_(NativePtr, __mdc0, __cdata1);
        }

        /// <summary>
        /// Unlike the setup calls, this one also takes a DrawParam; all three arguments are
        /// converted independently, so any of them may arrive as IntPtr.Zero.
        /// </summary>
        public override void PreDraw(DrawParam dp, ModelContext mdc, IDrawContext cdata)
        {
            var __dp0 = dp != null ? dp.NativePtr : System.IntPtr.Zero;
            var __mdc1 = mdc != null ? mdc.NativePtr : System.IntPtr.Zero;
            var __cdata2 = cdata != null ? cdata.NativePtr : System.IntPtr.Zero;
            CDDTexture_preDraw_(NativePtr, __dp0, __mdc1, __cdata2);
        }

        /// <summary>
        /// Same argument mapping as PreDraw, sent to the native draw export.
        /// </summary>
        public override void Draw(DrawParam dp, ModelContext mdc, IDrawContext cdata)
        {
            var __dp0 = dp != null ? dp.NativePtr : System.IntPtr.Zero;
            var __mdc1 = mdc != null ? mdc.NativePtr : System.IntPtr.Zero;
            var __cdata2 = cdata != null ? cdata.NativePtr : System.IntPtr.Zero;
            CDDTexture_draw_(NativePtr, __dp0, __mdc1, __cdata2);
        }

        /// <summary>
        /// z goes through as a float; only the two object arguments are converted to pointers.
        /// </summary>
        public override void SetZTestImpl(ModelContext mdc, IDrawContext _cdata, float z)
        {
            var __mdc0 = mdc != null ? mdc.NativePtr : System.IntPtr.Zero;
            var __cdata1 = _cdata != null ? _cdata.NativePtr : System.IntPtr.Zero;
            CDDTexture_setZ_TestImpl_(NativePtr, __mdc0, __cdata1, z);
        }

        /// <summary>
        /// Returns a raw ushort* from native code and gives no element count through the return
        /// value. polygonCount must be an int array, because its address is what native code
        /// receives.
        /// </summary>
        public unsafe ushort* GetIndexArray_danger(int[] polygonCount)
        {
            // The AutoPinner is disposed when the using block ends, right after the native call
            // returns, so the array address is meant to be used only during that call.
            using (var p_polygonCount = new AutoPinner(polygonCount))
            {
                var __polygonCount0 = p_polygonCount.Address;
                var result = CDDTexture_getIndexArray_(NativePtr, __polygonCount0);
                // The cast happens inside the block, but the returned pointer comes from native
                // code, not from the pinned array, so leaving the block does not change it.
                return (ushort*)result;
            }
        }
    }
}
