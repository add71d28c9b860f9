/*
 * Exposes native renderer objects to .NET as thin wrappers that each hold a pointer and forward
 * every call to a Cdecl export of live2d_opengl_c.dll. Property getters and setters keep no copy
 * of the value: each access crosses into native code with the wrapper's NativePtr, so a value
 * changed on the native side shows up on the next read. A wrapper either takes a pointer it is
 * given (the pointer constructor or __CreateInstance) or gets a fresh one from a native new0/new1
 * export. Where one wrapper is passed to another, its NativePtr is sent, and a null reference
 * becomes IntPtr.Zero. ShaderSet, ClippingManagerOpenGL and TextureInfo pass their pointer to
 * LDObject, while DrawProfileCocos2D keeps and frees its own pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    
    /// <summary>
    /// Holds a shader program handle and the locations of its vertex attributes and uniforms, each
    /// stored in the native object and reached through a get/set export pair. Attribute locations
    /// are uint, and uniform and sampler locations are int.
    /// </summary>
    public  class ShaderSet :  LDObject
    {
        /// <summary>
        /// Every instance export takes the native object pointer as its first argument. EntryPoint
        /// gives the exact C symbol, so renaming the managed method (the one with the trailing
        /// underscore) is harmless, but changing EntryPoint or the parameter types breaks the call
        /// at run time.
        /// </summary>
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CShaderSet__getShaderProgram", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint CShaderSet__getShaderProgram_(global::System.IntPtr self);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CShaderSet__setShaderProgram", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CShaderSet__setShaderProgram_(global::System.IntPtr self, uint value);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CShaderSet__getA_position_Loc", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint CShaderSet__getA_position_Loc_(global::System.IntPtr self);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CShaderSet__setA_position_Loc", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CShaderSet__setA_position_Loc_(global::System.IntPtr self, uint value);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CShaderSet__getA_texCoord_Loc", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint CShaderSet__getA_texCoord_Loc_(global::System.IntPtr self);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CShaderSet__setA_texCoord_Loc", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CShaderSet__setA_texCoord_Loc_(global::System.IntPtr self, uint value);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CShaderSet__getU_matrix_Loc", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CShaderSet__getU_matrix_Loc_(global::System.IntPtr self);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CShaderSet__setU_matrix_Loc", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CShaderSet__setU_matrix_Loc_(global::System.IntPtr self, int value);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CShaderSet__getU_clipMatrix_Loc", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CShaderSet__getU_clipMatrix_Loc_(global::System.IntPtr self);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CShaderSet__setU_clipMatrix_Loc", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CShaderSet__setU_clipMatrix_Loc_(global::System.IntPtr self, int value);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CShaderSet__getS_texture0_Loc", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CShaderSet__getS_texture0_Loc_(global::System.IntPtr self);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CShaderSet__setS_texture0_Loc", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CShaderSet__setS_texture0_Loc_(global::System.IntPtr self, int value);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CShaderSet__getS_texture1_Loc", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CShaderSet__getS_texture1_Loc_(global::System.IntPtr self);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CShaderSet__setS_texture1_Loc", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CShaderSet__setS_texture1_Loc_(global::System.IntPtr self, int value);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CShaderSet__getU_baseColor_Loc", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CShaderSet__getU_baseColor_Loc_(global::System.IntPtr self);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CShaderSet__setU_baseColor_Loc", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CShaderSet__setU_baseColor_Loc_(global::System.IntPtr self, int value);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CShaderSet__getU_channelFlag_Loc", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CShaderSet__getU_channelFlag_Loc_(global::System.IntPtr self);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CShaderSet__setU_channelFlag_Loc", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CShaderSet__setU_channelFlag_Loc_(global::System.IntPtr self, int value);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CShaderSet_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CShaderSet_delete_(global::System.IntPtr self);

        /// <summary>
        /// Wraps an existing native pointer without allocating anything. It hides the base factory
        /// through new, so callers get a ShaderSet rather than the base type.
        /// </summary>
        public static new ShaderSet __CreateInstance(global::System.IntPtr nativePtr)
        {
            return new ShaderSet(nativePtr);
        }

        /// <summary>
        /// The wrapper refers to the pointer it is given, so two wrappers built from one pointer
        /// read and write the same native fields.
        /// </summary>
        public ShaderSet(global::System.IntPtr nativePtr) : base(nativePtr)
        {
        }

        /// <summary>
        /// Each get and set is one native call with no managed cache. Reading right after a set
        /// returns whatever the native field now holds.
        /// </summary>
        public uint ShaderProgram
        {
            get
            {
                var __ret = CShaderSet__getShaderProgram_(NativePtr);
                return __ret;
            }
            set
            {
                CShaderSet__setShaderProgram_(NativePtr, value);
            }
        }

        /// <summary>
        /// Attribute locations are unsigned here, so a value written from a signed source is
        /// reinterpreted bit for bit, for example -1 becomes 4294967295.
        /// </summary>
        public uint APositionLoc
        {
            get
            {
                var __ret = CShaderSet__getA_position_Loc_(NativePtr);
                return __ret;
            }
            set
            {
                CShaderSet__setA_position_Loc_(NativePtr, value);
            }
        }

        public uint ATexCoordLoc
        {
            get
            {
                var __ret = CShaderSet__getA_texCoord_Loc_(NativePtr);
                return __ret;
            }
            set
            {
                CShaderSet__setA_texCoord_Loc_(NativePtr, value);
            }
        }

        /// <summary>
        /// Uniform locations are signed int, unlike the attribute locations above. Negative values
        /// such as -1 pass through unchanged.
        /// </summary>
        public int UMatrixLoc
        {
            get
            {
                var __ret = CShaderSet__getU_matrix_Loc_(NativePtr);
                return __ret;
            }
            set
            {
                CShaderSet__setU_matrix_Loc_(NativePtr, value);
            }
        }

        /// <summary>
        /// Kept apart from UMatrixLoc so that the clip matrix and the main matrix can be bound to
        /// different uniform locations.
        /// </summary>
        public int UClipMatrixLoc
        {
            get
            {
                var __ret = CShaderSet__getU_clipMatrix_Loc_(NativePtr);
                return __ret;
            }
            set
            {
                CShaderSet__setU_clipMatrix_Loc_(NativePtr, value);
            }
        }

        /// <summary>
        /// STexture0Loc and STexture1Loc are separate sampler locations, so two textures can be
        /// bound in one draw.
        /// </summary>
        public int STexture0Loc
        {
            get
            {
                var __ret = CShaderSet__getS_texture0_Loc_(NativePtr);
                return __ret;
            }
            set
            {
                CShaderSet__setS_texture0_Loc_(NativePtr, value);
            }
        }

        public int STexture1Loc
        {
            get
            {
                var __ret = CShaderSet__getS_texture1_Loc_(NativePtr);
                return __ret;
            }
            set
            {
                CShaderSet__setS_texture1_Loc_(NativePtr, value);
            }
        }

        public int UBaseColorLoc
        {
            get
            {
                var __ret = CShaderSet__getU_baseColor_Loc_(NativePtr);
                return __ret;
            }
            set
            {
                CShaderSet__setU_baseColor_Loc_(NativePtr, value);
            }
        }

        /// <summary>
        /// Stored and returned as an int with no interpretation on the managed side.
        /// </summary>
        public int UChannelFlagLoc
        {
            get
            {
                var __ret = CShaderSet__getU_channelFlag_Loc_(NativePtr);
                return __ret;
            }
            set
            {
                CShaderSet__setU_channelFlag_Loc_(NativePtr, value);
            }
        }

        /// <summary>
        /// The new0 export builds a native ShaderSet with its native default field values. The
        /// pointer it returns goes straight to the base constructor.
        /// </summary>
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CShaderSet_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern global::System.IntPtr CShaderSet_new0_();
        private static  IntPtr __CreateNativePtr0()
        {
            var __ret = CShaderSet_new0_();
            return __ret;
        }

        public ShaderSet() : base(__CreateNativePtr0())
        {
        }

        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CShaderSet_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern global::System.IntPtr CShaderSet_new1_(global::System.IntPtr arg0);
        /// <summary>
        /// A null source is sent as IntPtr.Zero rather than throwing here. Any handling of that
        /// case is left to the native new1 export.
        /// </summary>
        private static  IntPtr __CreateNativePtr1(CyvaLor.ShaderSet arg0)
        {
            var __arg0 = arg0 is null ? global::System.IntPtr.Zero : arg0.NativePtr;
            var __ret = CShaderSet_new1_(__arg0);
            return __ret;
        }

        /// <summary>
        /// The new wrapper holds whatever pointer new1 returns, not arg0's pointer. Later writes
        /// through this wrapper go to that returned object.
        /// </summary>
        public ShaderSet(CyvaLor.ShaderSet arg0) : base(__CreateNativePtr1(arg0))
        {
        }
    }
}
namespace CyvaLor
{
    /// <summary>
    /// Unlike the LDObject-based wrappers, keeps its own pointer and owns it: Dispose or the
    /// finalizer hands it to the native delete export once and then clears it.
    /// </summary>
    public  class DrawProfileCocos2D: IDisposable
    {
        /// <summary>
        /// Public and writable, so whatever value is stored here is what Dispose will delete.
        /// Setting it to IntPtr.Zero makes Dispose do nothing.
        /// </summary>
        public global::System.IntPtr NativePtr;

        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CDrawProfileCocos2D_preDraw", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDrawProfileCocos2D_preDraw_();
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CDrawProfileCocos2D_postDraw", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDrawProfileCocos2D_postDraw_();
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CDrawProfileCocos2D_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern global::System.IntPtr CDrawProfileCocos2D_new0_();
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CDrawProfileCocos2D_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern global::System.IntPtr CDrawProfileCocos2D_new1_(global::System.IntPtr arg0);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CDrawProfileCocos2D_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDrawProfileCocos2D_delete_(global::System.IntPtr self);

        /// <summary>
        /// The returned wrapper takes ownership of nativePtr, because its Dispose and finalizer
        /// pass that pointer to the delete export. Wrap only a pointer that nothing else will free.
        /// </summary>
        public static DrawProfileCocos2D __CreateInstance(global::System.IntPtr nativePtr)
        {
            return new DrawProfileCocos2D(nativePtr);
        }

        public DrawProfileCocos2D(global::System.IntPtr nativePtr)
        {
            this.NativePtr = nativePtr;
        }

        /// <summary>
        /// Static, with no object pointer, so it acts on native state shared by every instance.
        /// Callers pair it with PostDraw around their draw calls.
        /// </summary>
        public static void PreDraw()
        {
            CDrawProfileCocos2D_preDraw_();
        }

        /// <summary>
        /// Also static and argument-free. It is the counterpart of PreDraw and should follow the
        /// draw calls that PreDraw opened.
        /// </summary>
        public static void PostDraw()
        {
            CDrawProfileCocos2D_postDraw_();
        }

        private static  IntPtr __CreateNativePtr0()
        {
            var __ret = CDrawProfileCocos2D_new0_();
            return __ret;
        }

        /// <summary>
        /// Allocates a new native object, which this wrapper then owns and must dispose.
        /// </summary>
        public DrawProfileCocos2D()
        {
            this.NativePtr = __CreateNativePtr0();
        }

        private static  IntPtr __CreateNativePtr1(CyvaLor.DrawProfileCocos2D arg0)
        {
            var __arg0 = arg0 is null ? global::System.IntPtr.Zero : arg0.NativePtr;
            var __ret = CDrawProfileCocos2D_new1_(__arg0);
            return __ret;
        }

        /// <summary>
        /// A null source is sent as IntPtr.Zero. The new wrapper owns the pointer new1 returns, and
        /// arg0 keeps its own pointer.
        /// </summary>
        public DrawProfileCocos2D(CyvaLor.DrawProfileCocos2D arg0)
        {
            this.NativePtr = __CreateNativePtr1(arg0);
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization. It frees
        /// the native object when the wrapper is collected.
        /// </summary>
        ~DrawProfileCocos2D()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Deletes the native object now and removes the finalizer, so deletion does not happen a
        /// second time during collection.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clearing NativePtr after delete turns a repeat call into a no-op. For example, Dispose
        /// followed by another Dispose finds IntPtr.Zero and skips the export.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (this.NativePtr != global::System.IntPtr.Zero)
            {
                CDrawProfileCocos2D_delete_(this.NativePtr);
                this.NativePtr = global::System.IntPtr.Zero;
            }

        }
    }
}
namespace CyvaLor
{
    /// <summary>
    /// Manages the clipping masks for a model: a mask render texture handle, a list of clip
    /// contexts, and a colour buffer. Static members call exports with no object pointer and
    /// therefore reach native class-level state instead of this instance.
    /// </summary>
    public  class ClippingManagerOpenGL :  LDObject
    {
        /// <summary>
        /// The static getters take no self argument, so they return the same value whichever
        /// wrapper is used.
        /// </summary>
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CClippingManagerOpenGL__getCHANNEL_COUNT", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CClippingManagerOpenGL__getCHANNEL_COUNT_();
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CClippingManagerOpenGL__getRENDER_TEXTURE_USE_MIPMAP", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CClippingManagerOpenGL__getRENDER_TEXTURE_USE_MIPMAP_();
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CClippingManagerOpenGL__getMaskRenderTexture", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint CClippingManagerOpenGL__getMaskRenderTexture_(global::System.IntPtr self);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CClippingManagerOpenGL__setMaskRenderTexture", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CClippingManagerOpenGL__setMaskRenderTexture_(global::System.IntPtr self, uint value);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CClippingManagerOpenGL__getClipContextList", CallingConvention = CallingConvention.Cdecl)]
        private static extern global::System.IntPtr CClippingManagerOpenGL__getClipContextList_(global::System.IntPtr self);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CClippingManagerOpenGL__setClipContextList", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CClippingManagerOpenGL__setClipContextList_(global::System.IntPtr self, global::System.IntPtr value);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CClippingManagerOpenGL_getColorBuffer", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint CClippingManagerOpenGL_getColorBuffer_(global::System.IntPtr self);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CClippingManagerOpenGL_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern global::System.IntPtr CClippingManagerOpenGL_new0_(global::System.IntPtr memParam);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CClippingManagerOpenGL_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CClippingManagerOpenGL_delete_(global::System.IntPtr self);

        /// <summary>
        /// Wraps an existing pointer without allocating anything. It hides the base factory so the
        /// static type is ClippingManagerOpenGL.
        /// </summary>
        public static new ClippingManagerOpenGL __CreateInstance(global::System.IntPtr nativePtr)
        {
            return new ClippingManagerOpenGL(nativePtr);
        }

        public ClippingManagerOpenGL(global::System.IntPtr nativePtr) : base(nativePtr)
        {
        }

        /// <summary>
        /// Read from native code on every access, with no managed constant. This is the count that
        /// the channelNo argument of GetChannelFlagAsColor relates to.
        /// </summary>
        public static int CHANNEL_COUNT
        {
            get
            {
                var __ret = CClippingManagerOpenGL__getCHANNEL_COUNT_();
                return __ret;
            }
        }

        /// <summary>
        /// A class-level flag read from native code on each access. It is not tied to any
        /// particular instance's texture.
        /// </summary>
        public static bool RENDER_TEXTURE_USE_MIPMAP
        {
            get
            {
                var __ret = CClippingManagerOpenGL__getRENDER_TEXTURE_USE_MIPMAP_();
                return __ret;
            }
        }

        /// <summary>
        /// Per-instance texture handle held in the native object. It is a different export from the
        /// static GetMaskRenderTexture below, which takes no object pointer.
        /// </summary>
        public uint MaskRenderTexture
        {
            get
            {
                var __ret = CClippingManagerOpenGL__getMaskRenderTexture_(NativePtr);
                return __ret;
            }
            set
            {
                CClippingManagerOpenGL__setMaskRenderTexture_(NativePtr, value);
            }
        }

        /// <summary>
        /// Each get wraps the returned pointer in a new LDVector_ClipContext_P, so two reads give
        /// two distinct wrapper objects over the same pointer and reference comparison between them
        /// is false. Setting null sends IntPtr.Zero.
        /// </summary>
        public LDVector_ClipContext_P ClipContextList
        {
            get
            {
                var __ret = CClippingManagerOpenGL__getClipContextList_(NativePtr);
                var __result0 = LDVector_ClipContext_P.__CreateInstance(__ret);
                return __result0;
            }
            set
            {
                var __arg0 = value is null ? global::System.IntPtr.Zero : value.NativePtr;
                CClippingManagerOpenGL__setClipContextList_(NativePtr, __arg0);
            }
        }

        /// <summary>
        /// Read-only on the managed side because only a getter export is bound. Each read asks the
        /// native object again.
        /// </summary>
        public uint ColorBuffer
        {
            get
            {
                var __ret = CClippingManagerOpenGL_getColorBuffer_(NativePtr);
                return __ret;
            }
        }

        /// <summary>
        /// Turns the memory parameter into its pointer, with null sent as IntPtr.Zero, before
        /// calling the native new0 export.
        /// </summary>
        private static  IntPtr __CreateNativePtr0(CyvaLor.MemoryParam memParam)
        {
            var __arg0 = memParam is null ? global::System.IntPtr.Zero : memParam.NativePtr;
            var __ret = CClippingManagerOpenGL_new0_(__arg0);
            return __ret;
        }

        /// <summary>
        /// Allocates the native manager with the given memory parameter and hands the returned
        /// pointer to the base constructor.
        /// </summary>
        public ClippingManagerOpenGL(CyvaLor.MemoryParam memParam) : base(__CreateNativePtr0(memParam))
        {
        }

        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CClippingManagerOpenGL_getChannelFlagAsColor", CallingConvention = CallingConvention.Cdecl)]
        private static extern global::System.IntPtr CClippingManagerOpenGL_getChannelFlagAsColor_(int channelNo);
        /// <summary>
        /// Static: asks native code for the colour of channel channelNo and wraps the returned
        /// pointer as a TextureInfo, whose R, G, B and A are then read live from native memory.
        /// channelNo is passed through with no range check on the managed side.
        /// </summary>
        public static CyvaLor.TextureInfo GetChannelFlagAsColor(int channelNo)
        {
            var __ret = CClippingManagerOpenGL_getChannelFlagAsColor_(channelNo);
            var __result0 = CyvaLor.TextureInfo.__CreateInstance(__ret);
            return __result0;
        }

        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CClippingManagerOpenGL_init", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CClippingManagerOpenGL_init_(global::System.IntPtr self, global::System.IntPtr memParam, global::System.IntPtr mc, global::System.IntPtr drawDataList, global::System.IntPtr drawContextList);
        /// <summary>
        /// Each of the four wrappers is reduced to its pointer, with null sent as IntPtr.Zero. They
        /// are passed after this object's own pointer, in the same order as the extern parameters,
        /// so reordering either list sends the wrong object to each slot.
        /// </summary>
        public void Init(CyvaLor.MemoryParam memParam, ModelContext mc, LDVector_IDrawData_P drawDataList, LDVector_IDrawContext_P drawContextList)
        {
            var __arg0 = memParam is null ? global::System.IntPtr.Zero : memParam.NativePtr;
            var __arg1 = mc is null ? global::System.IntPtr.Zero : mc.NativePtr;
            var __arg2 = drawDataList is null ? global::System.IntPtr.Zero : drawDataList.NativePtr;
            var __arg3 = drawContextList is null ? global::System.IntPtr.Zero : drawContextList.NativePtr;
            CClippingManagerOpenGL_init_(NativePtr, __arg0, __arg1, __arg2, __arg3);
        }

        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CClippingManagerOpenGL_getMaskRenderTexture", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint CClippingManagerOpenGL_getMaskRenderTexture_();
        /// <summary>
        /// Static and argument-free, unlike the instance MaskRenderTexture property. It returns the
        /// value the native class-level export reports.
        /// </summary>
        public static uint GetMaskRenderTexture()
        {
            var __ret = CClippingManagerOpenGL_getMaskRenderTexture_();
            return __ret;
        }

        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CClippingManagerOpenGL_releaseStored_notForClientCall", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CClippingManagerOpenGL_releaseStored_notForClientCall_();
        /// <summary>
        /// Static, with no object pointer and no arguments. It forwards directly to the native
        /// export of the same name.
        /// </summary>
        public static void ReleaseStoredNotForClientCall()
        {
            CClippingManagerOpenGL_releaseStored_notForClientCall_();
        }

        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CClippingManagerOpenGL_releaseShader", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CClippingManagerOpenGL_releaseShader_();
        /// <summary>
        /// Static, so it acts on native state shared across managers rather than on this instance.
        /// </summary>
        public static void ReleaseShader()
        {
            CClippingManagerOpenGL_releaseShader_();
        }

        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CClippingManagerOpenGL_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern global::System.IntPtr CClippingManagerOpenGL_new1_(global::System.IntPtr arg0);
        /// <summary>
        /// A null source is sent as IntPtr.Zero. The resulting wrapper holds the pointer new1
        /// returns, not arg0's pointer.
        /// </summary>
        private static  IntPtr __CreateNativePtr1(CyvaLor.ClippingManagerOpenGL arg0)
        {
            var __arg0 = arg0 is null ? global::System.IntPtr.Zero : arg0.NativePtr;
            var __ret = CClippingManagerOpenGL_new1_(__arg0);
            return __ret;
        }

        public ClippingManagerOpenGL(CyvaLor.ClippingManagerOpenGL arg0) : base(__CreateNativePtr1(arg0))
        {
        }
    }
}
namespace CyvaLor
{
    /// <summary>
    /// Holds per-texture drawing settings: colour channels A, R, G and B, a scale, an interpolate
    /// factor and an integer blend mode. All of them live in the native object.
    /// </summary>
    public  class TextureInfo :  LDObject
    {
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CTextureInfo__getA", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CTextureInfo__getA_(global::System.IntPtr self);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CTextureInfo__setA", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CTextureInfo__setA_(global::System.IntPtr self, float value);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CTextureInfo__getR", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CTextureInfo__getR_(global::System.IntPtr self);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CTextureInfo__setR", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CTextureInfo__setR_(global::System.IntPtr self, float value);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CTextureInfo__getG", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CTextureInfo__getG_(global::System.IntPtr self);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CTextureInfo__setG", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CTextureInfo__setG_(global::System.IntPtr self, float value);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CTextureInfo__getB", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CTextureInfo__getB_(global::System.IntPtr self);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CTextureInfo__setB", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CTextureInfo__setB_(global::System.IntPtr self, float value);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CTextureInfo__getScale", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CTextureInfo__getScale_(global::System.IntPtr self);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CTextureInfo__setScale", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CTextureInfo__setScale_(global::System.IntPtr self, float value);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CTextureInfo__getInterpolate", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CTextureInfo__getInterpolate_(global::System.IntPtr self);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CTextureInfo__setInterpolate", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CTextureInfo__setInterpolate_(global::System.IntPtr self, float value);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CTextureInfo__getBlendMode", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CTextureInfo__getBlendMode_(global::System.IntPtr self);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CTextureInfo__setBlendMode", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CTextureInfo__setBlendMode_(global::System.IntPtr self, int value);
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CTextureInfo_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern global::System.IntPtr CTextureInfo_new0_();
        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CTextureInfo_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CTextureInfo_delete_(global::System.IntPtr self);

        /// <summary>
        /// Used by GetChannelFlagAsColor to wrap the pointer it gets back. It hides the base
        /// factory so the type is TextureInfo.
        /// </summary>
        public static new TextureInfo __CreateInstance(global::System.IntPtr nativePtr)
        {
            return new TextureInfo(nativePtr);
        }

        public TextureInfo(global::System.IntPtr nativePtr) : base(nativePtr)
        {
        }

        /// <summary>
        /// A float passed straight through. Setting a colour takes four separate native calls, one
        /// for each channel, so there is no single call that updates all channels together.
        /// </summary>
        public float A
        {
            get
            {
                var __ret = CTextureInfo__getA_(NativePtr);
                return __ret;
            }
            set
            {
                CTextureInfo__setA_(NativePtr, value);
            }
        }

        public float R
        {
            get
            {
                var __ret = CTextureInfo__getR_(NativePtr);
                return __ret;
            }
            set
            {
                CTextureInfo__setR_(NativePtr, value);
            }
        }

        public float G
        {
            get
            {
                var __ret = CTextureInfo__getG_(NativePtr);
                return __ret;
            }
            set
            {
                CTextureInfo__setG_(NativePtr, value);
            }
        }

        public float B
        {
            get
            {
                var __ret = CTextureInfo__getB_(NativePtr);
                return __ret;
            }
            set
            {
                CTextureInfo__setB_(NativePtr, value);
            }
        }

        /// <summary>
        /// A float passed through unchanged. The managed side applies no limit or default.
        /// </summary>
        public float Scale
        {
            get
            {
                var __ret = CTextureInfo__getScale_(NativePtr);
                return __ret;
            }
            set
            {
                CTextureInfo__setScale_(NativePtr, value);
            }
        }

        /// <summary>
        /// Stored and returned as given, with no clamping in managed code.
        /// </summary>
        public float Interpolate
        {
            get
            {
                var __ret = CTextureInfo__getInterpolate_(NativePtr);
                return __ret;
            }
            set
            {
                CTextureInfo__setInterpolate_(NativePtr, value);
            }
        }

        /// <summary>
        /// An int whose meaning is defined natively. The managed side neither checks nor maps the
        /// value.
        /// </summary>
        public int BlendMode
        {
            get
            {
                var __ret = CTextureInfo__getBlendMode_(NativePtr);
                return __ret;
            }
            set
            {
                CTextureInfo__setBlendMode_(NativePtr, value);
            }
        }

        private static  IntPtr __CreateNativePtr0()
        {
            var __ret = CTextureInfo_new0_();
            return __ret;
        }

        /// <summary>
        /// Allocates a native TextureInfo with its native default values through new0.
        /// </summary>
        public TextureInfo() : base(__CreateNativePtr0())
        {
        }

        [DllImport(dllName: "live2d_opengl_c.dll", EntryPoint = "CTextureInfo_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern global::System.IntPtr CTextureInfo_new1_(global::System.IntPtr arg0);
        /// <summary>
        /// A null source is sent as IntPtr.Zero. Otherwise the other wrapper's pointer is passed to
        /// new1, which returns the pointer this wrapper keeps.
        /// </summary>
        private static  IntPtr __CreateNativePtr1(CyvaLor.TextureInfo arg0)
        {
            var __arg0 = arg0 is null ? global::System.IntPtr.Zero : arg0.NativePtr;
            var __ret = CTextureInfo_new1_(__arg0);
            return __ret;
        }

        public TextureInfo(CyvaLor.TextureInfo arg0) : base(__CreateNativePtr1(arg0))
        {
        }
    }
}
