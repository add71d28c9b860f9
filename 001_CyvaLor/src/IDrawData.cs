/*
 * Base wrapper for native draw-data objects. It exposes their identifiers, clip list, draw order,
 * opacity and per-frame lifecycle calls as managed members that forward to CIDrawData exports in
 * live2d_opengl_c.dll. Init returns an IDrawContext, which the interpolation, transform, pre-draw,
 * draw and depth calls then take as cdata. Type, ReadV2, Init, the setup, draw and depth calls and
 * DeviceLost are virtual, so a subclass such as DDTexture can send them to its own exports.
 * GetOpacity, GetDrawOrder and NeedTransform are not virtual and always call the CIDrawData
 * exports. Null arguments are passed as IntPtr.Zero throughout.
 */
using System;

namespace CyvaLor
{
    /// <summary>
    /// Derives from ISerializableV2 and overrides its ReadV2; the native pointer lives in the base
    /// class and is read through NativePtr.
    /// </summary>
    public class IDrawData : ISerializableV2
    {
        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData__getBASE_INDEX_NOT_INIT", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int CIDrawData__getBASE_INDEX_NOT_INIT_();

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData__getDEFAULT_ORDER", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int CIDrawData__getDEFAULT_ORDER_();

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData__getTYPE_DD_TEXTURE", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int CIDrawData__getTYPE_DD_TEXTURE_();

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData_getTargetBaseDataID", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.IntPtr CIDrawData_getTargetBaseDataID_(System.IntPtr self);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData_setTargetBaseDataID", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CIDrawData_setTargetBaseDataID_(System.IntPtr self, System.IntPtr value);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData_getDrawDataID", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.IntPtr CIDrawData_getDrawDataID_(System.IntPtr self);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData_setDrawDataID", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CIDrawData_setDrawDataID_(System.IntPtr self, System.IntPtr value);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData_getClipIDList", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.IntPtr CIDrawData_getClipIDList_(System.IntPtr self);

        /// <summary>
        /// This export and the total-max-order export below take no object pointer, so their values
        /// are shared across the whole library and not tied to one draw-data object.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData_getTotalMinOrder", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.Int32 CIDrawData_getTotalMinOrder_();

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData_getTotalMaxOrder", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.Int32 CIDrawData_getTotalMaxOrder_();

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData_getType", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.Int32 CIDrawData_getType_(System.IntPtr self);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData_setDrawOrder", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CIDrawData_setDrawOrder_(System.IntPtr self, System.IntPtr value);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData_delete", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CIDrawData_delete_(System.IntPtr self);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData_readV2", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CIDrawData_readV2_(System.IntPtr self, System.IntPtr br, System.IntPtr memParam);

        /// <summary>
        /// The return uses default bool marshaling, which reads a 4-byte value and treats any
        /// nonzero value as true.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData_needTransform", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.Boolean CIDrawData_needTransform_(System.IntPtr self);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData_getOpacity", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.Single CIDrawData_getOpacity_(System.IntPtr self, System.IntPtr mdc, System.IntPtr cdata);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData_getDrawOrder", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.Int32 CIDrawData_getDrawOrder_(System.IntPtr self, System.IntPtr mdc, System.IntPtr cdata);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData_init", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.IntPtr CIDrawData_init_(System.IntPtr self, System.IntPtr mdc);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData_setupInterpolate", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CIDrawData_setupInterpolate_(System.IntPtr self, System.IntPtr mdc, System.IntPtr cdata);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData_setupTransform", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CIDrawData_setupTransform_(System.IntPtr self, System.IntPtr mdc, System.IntPtr cdata);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData_preDraw", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CIDrawData_preDraw_(System.IntPtr self, System.IntPtr dp, System.IntPtr mdc, System.IntPtr cdata);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData_draw", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CIDrawData_draw_(System.IntPtr self, System.IntPtr dp, System.IntPtr mdc, System.IntPtr cdata);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData_deviceLost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CIDrawData_deviceLost_(System.IntPtr self, System.IntPtr drawContext);

        [System.Runtime.InteropServices.DllImport("live2d_opengl_c.dll", EntryPoint = "CIDrawData_setZ_TestImpl", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void CIDrawData_setZ_TestImpl_(System.IntPtr self, System.IntPtr mdc, System.IntPtr _cdata, System.Single z);

        /// <summary>
        /// Always produces a plain IDrawData, whatever the native object really is. Overridden
        /// members on subclasses such as DDTexture are therefore not reached through a wrapper made
        /// here, and calls go to the CIDrawData exports.
        /// </summary>
        public static IDrawData __CreateInstance(System.IntPtr nativePtr) => new IDrawData(nativePtr);

        /// <summary>
        /// Adopts an existing native pointer; this class has no constructor that allocates a native
        /// object.
        /// </summary>
        public IDrawData(System.IntPtr nativePtr)
            : base(nativePtr)
        {
        }
        /// <summary>
        /// Static value read from native code on every access, like DEFAULT_ORDER and
        /// TYPE_DD_TEXTURE below.
        /// </summary>
        public static int BASE_INDEX_NOT_INIT
        {
            get
            {
                
                var result = CIDrawData__getBASE_INDEX_NOT_INIT_();
                return result;
            }
        }

        public static int DEFAULT_ORDER
        {
            get
            {
                
                var result = CIDrawData__getDEFAULT_ORDER_();
                return result;
            }
        }

        /// <summary>
        /// Holds the value a texture draw-data's Type is expected to match; the comparison is left
        /// to the caller.
        /// </summary>
        public static int TYPE_DD_TEXTURE
        {
            get
            {
                
                var result = CIDrawData__getTYPE_DD_TEXTURE_();
                return result;
            }
        }

        /// <summary>
        /// Each get wraps the current native pointer anew. The setter passes null as IntPtr.Zero
        /// and stores only the pointer, so the native object behind the assigned value must stay
        /// valid while it is referenced here.
        /// </summary>
        public BaseDataID TargetBaseDataID
        {
            get
            {
                
                var result = CIDrawData_getTargetBaseDataID_(NativePtr);
                return BaseDataID.__CreateInstance(result);
            }
            set
            {
                var __value0 = value != null ? value.NativePtr : System.IntPtr.Zero;
                CIDrawData_setTargetBaseDataID_(NativePtr, __value0);
            }
        }

        /// <summary>
        /// The getter names the type in full as CyvaLor.DrawDataID because the property has the
        /// same name. DrawDataID.__CreateInstance always builds a new wrapper, so two reads never
        /// give the same reference.
        /// </summary>
        public DrawDataID DrawDataID
        {
            get
            {
                
                var result = CIDrawData_getDrawDataID_(NativePtr);
                return CyvaLor.DrawDataID.__CreateInstance(result);
            }
            set
            {
                var __value0 = value != null ? value.NativePtr : System.IntPtr.Zero;
                // Stores only the native pointer of the assigned identifier; the managed wrapper
                // itself is not kept.
                CIDrawData_setDrawDataID_(NativePtr, __value0);
            }
        }

        /// <summary>
        /// Read-only: the list comes back as a wrapper around a native vector pointer, and to
        /// change the clip list a caller goes through that vector, not this property.
        /// </summary>
        public LDVector_DrawDataID_P ClipIDList
        {
            get
            {
                
                var result = CIDrawData_getClipIDList_(NativePtr);
                return LDVector_DrawDataID_P.__CreateInstance(result);
            }
        }

        /// <summary>
        /// Static and read per access, so the value reflects whatever the native library holds at
        /// that moment.
        /// </summary>
        public static int TotalMinOrder
        {
            get
            {
                
                var result = CIDrawData_getTotalMinOrder_();
                return result;
            }
        }

        public static int TotalMaxOrder
        {
            get
            {
                
                var result = CIDrawData_getTotalMaxOrder_();
                return result;
            }
        }

        /// <summary>
        /// Virtual so that a subclass can call its own type export; DDTexture overrides it. On a
        /// plain IDrawData wrapper it calls CIDrawData_getType.
        /// </summary>
        public virtual int Type
        {
            get
            {
                
                var result = CIDrawData_getType_(NativePtr);
                return result;
            }
        }

        /// <summary>
        /// Set-only: there is no getter, and the per-context order is read through GetDrawOrder
        /// instead. A null vector is passed as IntPtr.Zero.
        /// </summary>
        public LDVector_int DrawOrder
        {
            set
            {
                var __value0 = value != null ? value.NativePtr : System.IntPtr.Zero;
                CIDrawData_setDrawOrder_(NativePtr, __value0);
            }
        }

        /// <summary>
        /// Overrides the serialization entry point; a subclass override such as DDTexture's
        /// replaces this call entirely and does not chain to it.
        /// </summary>
        public override void ReadV2(BReader br, MemoryParam memParam)
        {
            var __br0 = br != null ? br.NativePtr : System.IntPtr.Zero;
            var __memParam1 = memParam != null ? memParam.NativePtr : System.IntPtr.Zero;
            CIDrawData_readV2_(NativePtr, __br0, __memParam1);
        }

        /// <summary>
        /// Not virtual, so even on a DDTexture it calls CIDrawData_needTransform with that object's
        /// pointer.
        /// </summary>
        public bool NeedTransform()
        {
            
            var result = CIDrawData_needTransform_(NativePtr);
            return result;
        }

        /// <summary>
        /// Needs both the model context and the draw context; both are passed as pointers, with
        /// null mapped to IntPtr.Zero, and the float comes back unchanged.
        /// </summary>
        public float GetOpacity(ModelContext mdc, IDrawContext cdata)
        {
            var __mdc0 = mdc != null ? mdc.NativePtr : System.IntPtr.Zero;
            var __cdata1 = cdata != null ? cdata.NativePtr : System.IntPtr.Zero;
            var result = CIDrawData_getOpacity_(NativePtr, __mdc0, __cdata1);
            return result;
        }

        /// <summary>
        /// Unlike the DrawOrder setter, this reads the order for one model context and draw context
        /// pair.
        /// </summary>
        public int GetDrawOrder(ModelContext mdc, IDrawContext cdata)
        {
            var __mdc0 = mdc != null ? mdc.NativePtr : System.IntPtr.Zero;
            var __cdata1 = cdata != null ? cdata.NativePtr : System.IntPtr.Zero;
            var result = CIDrawData_getDrawOrder_(NativePtr, __mdc0, __cdata1);
            return result;
        }

        /// <summary>
        /// The returned pointer is wrapped without a check, so a native IntPtr.Zero still gives a
        /// non-null IDrawContext.
        /// </summary>
        public virtual IDrawContext Init(ModelContext mdc)
        {
            var __mdc0 = mdc != null ? mdc.NativePtr : System.IntPtr.Zero;
            var result = CIDrawData_init_(NativePtr, __mdc0);
            return IDrawContext.__CreateInstance(result);
        }

        /// <summary>
        /// Virtual; DDTexture overrides it to call its texture-specific export instead.
        /// </summary>
        public virtual void SetupInterpolate(ModelContext mdc, IDrawContext cdata)
        {
            var __mdc0 = mdc != null ? mdc.NativePtr : System.IntPtr.Zero;
            var __cdata1 = cdata != null ? cdata.NativePtr : System.IntPtr.Zero;
            CIDrawData_setupInterpolate_(NativePtr, __mdc0, __cdata1);
        }

        /// <summary>
        /// Same argument mapping as SetupInterpolate, sent to the native transform step.
        /// </summary>
        public virtual void SetupTransform(ModelContext mdc, IDrawContext cdata)
        {
            var __mdc0 = mdc != null ? mdc.NativePtr : System.IntPtr.Zero;
            var __cdata1 = cdata != null ? cdata.NativePtr : System.IntPtr.Zero;
            CIDrawData_setupTransform_(NativePtr, __mdc0, __cdata1);
        }

        /// <summary>
        /// Takes a DrawParam in addition to the two contexts; each argument is converted
        /// separately.
        /// </summary>
        public virtual void PreDraw(DrawParam dp, ModelContext mdc, IDrawContext cdata)
        {
            var __dp0 = dp != null ? dp.NativePtr : System.IntPtr.Zero;
            var __mdc1 = mdc != null ? mdc.NativePtr : System.IntPtr.Zero;
            var __cdata2 = cdata != null ? cdata.NativePtr : System.IntPtr.Zero;
            CIDrawData_preDraw_(NativePtr, __dp0, __mdc1, __cdata2);
        }

        /// <summary>
        /// Same argument mapping as PreDraw, sent to the native draw export.
        /// </summary>
        public virtual void Draw(DrawParam dp, ModelContext mdc, IDrawContext cdata)
        {
            var __dp0 = dp != null ? dp.NativePtr : System.IntPtr.Zero;
            var __mdc1 = mdc != null ? mdc.NativePtr : System.IntPtr.Zero;
            var __cdata2 = cdata != null ? cdata.NativePtr : System.IntPtr.Zero;
            CIDrawData_draw_(NativePtr, __dp0, __mdc1, __cdata2);
        }

        /// <summary>
        /// Virtual but not overridden in DDTexture, so a DDTexture also reaches
        /// CIDrawData_deviceLost, with its own pointer.
        /// </summary>
        public virtual void DeviceLost(IDrawContext drawContext)
        {
            var __drawContext0 = drawContext != null ? drawContext.NativePtr : System.IntPtr.Zero;
            CIDrawData_deviceLost_(NativePtr, __drawContext0);
        }

        /// <summary>
        /// z is passed straight through as a float; only the two contexts are converted to
        /// pointers.
        /// </summary>
        public virtual void SetZTestImpl(ModelContext mdc, IDrawContext _cdata, float z)
        {
            var __mdc0 = mdc != null ? mdc.NativePtr : System.IntPtr.Zero;
            var __cdata1 = _cdata != null ? _cdata.NativePtr : System.IntPtr.Zero;
            CIDrawData_setZ_TestImpl_(NativePtr, __mdc0, __cdata1, z);
        }
    }
}
