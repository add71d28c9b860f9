/*
 * Wraps a native draw-parameter object from live2d_opengl_c.dll, forwarding each property and
 * method through NativePtr from the LDObject base, so all settings live on the native side and
 * nothing is cached here. Static properties read the native clipping-process codes and default
 * texture count, which are then written back through ClippingProcess and the per-texture setters.
 * Wrapper arguments become their native pointers or IntPtr.Zero when null, and managed arrays are
 * pinned only for the length of the native call. SetupDraw, CleanupDraw, DrawTexture, SetBaseColor
 * and the model-texture-number methods are virtual, so a subclass can replace them, while the
 * per-texture setters keyed by textureNo are not.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    /// <summary>
    /// 実際の描画インターフェース。
    /// </summary>
    public class DrawParam : LDObject
    {
        #region Bindings

        /// <summary>
        /// Every extern here maps one C export using Cdecl, and each instance binding takes the
        /// native object as its first argument, self.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam__getDEFAULT_FIXED_TEXTURE_COUNT", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CDrawParam__getDEFAULT_FIXED_TEXTURE_COUNT_();

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam__getCLIPPING_PROCESS_NONE", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CDrawParam__getCLIPPING_PROCESS_NONE_();

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam__getCLIPPING_PROCESS_OVERWRITE_ALPHA", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CDrawParam__getCLIPPING_PROCESS_OVERWRITE_ALPHA_();

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam__getCLIPPING_PROCESS_MULTIPLY_ALPHA", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CDrawParam__getCLIPPING_PROCESS_MULTIPLY_ALPHA_();

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam__getCLIPPING_PROCESS_DRAW", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CDrawParam__getCLIPPING_PROCESS_DRAW_();

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam__getCLIPPING_PROCESS_CLEAR_ALPHA", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CDrawParam__getCLIPPING_PROCESS_CLEAR_ALPHA_();

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_getMatrix", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CDrawParam_getMatrix_(IntPtr self);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_setMatrix", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDrawParam_setMatrix_(IntPtr self, IntPtr value);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_isPremultipliedAlpha", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CDrawParam_isPremultipliedAlpha_(IntPtr self);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_getAnisotropy", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CDrawParam_getAnisotropy_(IntPtr self);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_setAnisotropy", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDrawParam_setAnisotropy_(IntPtr self, int value);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_getpCurrentDrawDataID", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CDrawParam_getpCurrentDrawDataID_(IntPtr self);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_setpCurrentDrawDataID", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDrawParam_setpCurrentDrawDataID_(IntPtr self, IntPtr value);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_getClippingProcess", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CDrawParam_getClippingProcess_(IntPtr self);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_setClippingProcess", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDrawParam_setClippingProcess_(IntPtr self, int value);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_setCulling", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDrawParam_setCulling_(IntPtr self, bool value);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_setPremultipliedAlpha", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDrawParam_setPremultipliedAlpha_(IntPtr self, bool value);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_setClipBufPre_clipContextForMask", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDrawParam_setClipBufPre_clipContextForMask_(IntPtr self, IntPtr value);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_setClipBufPre_clipContextForDraw", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDrawParam_setClipBufPre_clipContextForDraw_(IntPtr self, IntPtr value);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDrawParam_delete_(IntPtr self);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_setupDraw", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDrawParam_setupDraw_(IntPtr self);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_cleanupDraw", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDrawParam_cleanupDraw_(IntPtr self);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_drawTexture", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDrawParam_drawTexture_(IntPtr self, int textureNo, int indexCount, int vertexCount, IntPtr indexArray, IntPtr vertexArray, IntPtr uvArray, float opacity, int colorCompositionType);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_generateModelTextureNo", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CDrawParam_generateModelTextureNo_(IntPtr self);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_releaseModelTextureNo", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDrawParam_releaseModelTextureNo_(IntPtr self, int no);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_setBaseColor", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDrawParam_setBaseColor_(IntPtr self, float alpha, float red, float green, float blue);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_setTextureColor", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDrawParam_setTextureColor_(IntPtr self, int textureNo, float r, float g, float b, float a);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_setTextureScale", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDrawParam_setTextureScale_(IntPtr self, int textureNo, float scale);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_setTextureInterpolate", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDrawParam_setTextureInterpolate_(IntPtr self, int textureNo, float interpolate);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_setTextureBlendMode", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CDrawParam_setTextureBlendMode_(IntPtr self, int textureNo, int mode);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CDrawParam_enabledTextureInfo", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CDrawParam_enabledTextureInfo_(IntPtr self, int textureNo);

        #endregion

        /// <summary>
        /// Wraps an existing native pointer without allocating a new native object.
        /// </summary>
        public static DrawParam __CreateInstance(IntPtr nativePtr)
        {
            return new DrawParam(nativePtr);
        }

        public DrawParam(IntPtr nativePtr) : base(nativePtr)
        {
        }

        /// <summary>
        /// No value is cached, so each read calls into native code again.
        /// </summary>
        public static int DEFAULT_FIXED_TEXTURE_COUNT
        {
            get
            {
                return CDrawParam__getDEFAULT_FIXED_TEXTURE_COUNT_();

            }
        }

        /// <summary>
        /// These CLIPPING_PROCESS_* values are the codes that ClippingProcess expects, and they are
        /// read from native code rather than written here as constants, so the managed side follows
        /// whatever values the library defines.
        /// </summary>
        public static int CLIPPING_PROCESS_NONE
        {
            get
            {
                return CDrawParam__getCLIPPING_PROCESS_NONE_();

            }
        }

        public static int CLIPPING_PROCESS_OVERWRITE_ALPHA
        {
            get
            {
                return CDrawParam__getCLIPPING_PROCESS_OVERWRITE_ALPHA_();

            }
        }

        public static int CLIPPING_PROCESS_MULTIPLY_ALPHA
        {
            get
            {
                return CDrawParam__getCLIPPING_PROCESS_MULTIPLY_ALPHA_();

            }
        }

        public static int CLIPPING_PROCESS_DRAW
        {
            get
            {
                return CDrawParam__getCLIPPING_PROCESS_DRAW_();

            }
        }

        public static int CLIPPING_PROCESS_CLEAR_ALPHA
        {
            get
            {
                return CDrawParam__getCLIPPING_PROCESS_CLEAR_ALPHA_();

            }
        }

        public unsafe float* Matrix_danger
        {
            get
            {
                // The pointer refers to native storage and carries no length; the wrapper reads
                // and writes through it only what the native side defines.
                return (float*)CDrawParam_getMatrix_(NativePtr);
            }
            set
            {
                // The setter passes the address itself, so the caller keeps ownership of the
                // floats and must keep them alive while the native object may use them.
                var native_v = (IntPtr)value;
                CDrawParam_setMatrix_(NativePtr, native_v);
            }
        }

        public bool IsPremultipliedAlpha
        {
            get
            {
                // This is the read side of PremultipliedAlpha, which has only a setter.
                return CDrawParam_isPremultipliedAlpha_(NativePtr);

            }
        }

        public int Anisotropy
        {
            get
            {
                // Read from the native object each time, with no range check on the managed side.
                return CDrawParam_getAnisotropy_(NativePtr);
            }
            set
            {
                int native_v = (value);
                CDrawParam_setAnisotropy_(NativePtr, native_v);
            }
        }

        public DrawDataID PCurrentDrawDataID
        {
            get
            {
                // Each read wraps the native pointer again through DrawDataID.__CreateInstance,
                // and no null check is made here, so an empty native value is passed on to that
                // factory as it is.
                return DrawDataID.__CreateInstance(CDrawParam_getpCurrentDrawDataID_(NativePtr));
            }
            set
            {
                // Assigning null stores IntPtr.Zero in the native object.
                var native_v = value != null ? value.NativePtr : IntPtr.Zero;
                CDrawParam_setpCurrentDrawDataID_(NativePtr, native_v);
            }
        }

        public int ClippingProcess
        {
            get
            {
                return CDrawParam_getClippingProcess_(NativePtr);
            }
            set
            {
                // Expected to be one of the CLIPPING_PROCESS_* values above; the wrapper passes
                // any int on without checking it.
                int native_v = (value);
                CDrawParam_setClippingProcess_(NativePtr, native_v);
            }
        }

        /// <summary>
        /// Write-only, so the current culling state cannot be read back through this wrapper.
        /// </summary>
        public bool Culling
        {
            set
            {
                bool native_v = (value);
                CDrawParam_setCulling_(NativePtr, native_v);
            }
        }

        public bool PremultipliedAlpha
        {
            set
            {
                // The stored value can be read back through IsPremultipliedAlpha.
                bool native_v = (value);
                CDrawParam_setPremultipliedAlpha_(NativePtr, native_v);
            }
        }

        public ClipContext ClipBufPreClipContextForMask
        {
            set
            {
                // A null context is sent as IntPtr.Zero, the same way the draw-context setter
                // below handles it.
                var native_v = value != null ? value.NativePtr : IntPtr.Zero;
                CDrawParam_setClipBufPre_clipContextForMask_(NativePtr, native_v);
            }
        }

        public ClipContext ClipBufPreClipContextForDraw
        {
            set
            {
                var native_v = value != null ? value.NativePtr : IntPtr.Zero;
                CDrawParam_setClipBufPre_clipContextForDraw_(NativePtr, native_v);
            }
        }

        /// <summary>
        /// シェーダーをセットアップする関数。オーバーライドされてBlendModeに応じた初期化を行う。
        /// </summary>
        public virtual void SetupDraw()
        {
            // Virtual, so a subclass may replace this native call with its own setup instead of,
            // or in addition to, calling the base.
            CDrawParam_setupDraw_(NativePtr);
        }
        
        /// <summary>
        /// シェーダーの後始末をする関数。オーバーライドされて後始末を行う。
        /// </summary>
        public virtual void CleanupDraw()
        {
            // The counterpart of SetupDraw; a subclass that overrides one usually has matching
            // state to undo in the other.
            CDrawParam_cleanupDraw_(NativePtr);
        }
        
        /// <summary>
        ///  ポリゴンメッシュを描く関数。
        /// </summary>
        /// <param name="textureNo"> オーバーライドする描画先モデルテクスチャ番号</param>
        /// <param name="indexCount"> drawElementの第2引数</param>
        /// <param name="vertexCount"> VertexArrayの頂点数</param>
        /// <param name="indexArray"> drawElementの第4引数</param>
        /// <param name="vertexArray">頂点配列</param>
        /// <param name="uvArray"> UV配列</param>
        /// <param name="opacity"> 不透明度</param>
        /// <param name="colorCompositionType"> \ref ShaderNames</param>
        public virtual void DrawTexture(
            int textureNo,
            int indexCount,
            int vertexCount,
            ushort[] indexArray,
            float[] vertexArray,
            float[] uvArray,
            float opacity,
            int colorCompositionType
    
        )
        {
            // The three arrays stay pinned until the end of this block, which encloses the native
            // call, so native code may read them only while it runs and must not keep the
            // addresses afterwards.
            using (var autoPin_indexArray = new AutoPinner(indexArray))
            using (var autoPin_vertexArray = new AutoPinner(vertexArray))
            using (var autoPin_uvArray = new AutoPinner(uvArray))
            {
                var native_textureNo = (textureNo);
                // The counts are passed separately from the arrays, so the caller must keep
                // indexCount within indexArray.Length and vertexCount consistent with vertexArray
                // and uvArray; the lengths are not compared here.
                var native_indexCount = (indexCount);
                var native_vertexCount = (vertexCount);
                var native_indexArray = autoPin_indexArray.Address;
                var native_vertexArray = autoPin_vertexArray.Address;
                var native_uvArray = autoPin_uvArray.Address;
                var native_opacity = (opacity);
                var native_colorCompositionType = (colorCompositionType);
                // opacity and colorCompositionType are passed to native code unchanged, with no
                // clamping or validation on the managed side.
                CDrawParam_drawTexture_(NativePtr, native_textureNo, native_indexCount, native_vertexCount, native_indexArray, native_vertexArray, native_uvArray, native_opacity, native_colorCompositionType);
            }
        }

        /// <summary>
        /// モデル名とテクスチャ番号の関連付けを生成する関数。
        /// </summary>
        /// <returns>得られたビットマップ値</returns>
        public virtual int GenerateModelTextureNo()
        {
            // The returned int comes straight from native code; the wrapper neither records it nor
            // checks it.
            return CDrawParam_generateModelTextureNo_(NativePtr);
        }
        
        /// <summary>
        /// テクスチャ番号で指定されているテクスチャ割当情報を解放する。
        /// </summary>
        public virtual void ReleaseModelTextureNo(int no)
        {
            // The number is forwarded as given, so releasing one that was never generated, or
            // releasing it twice, is left to native code.
            int native_no = (no);
            CDrawParam_releaseModelTextureNo_(NativePtr, native_no);
        }

        /// <summary>
        /// カラーベース値のセット
        /// </summary>
        /// <param name="alpha"> α値</param>
        /// <param name="red">　red値</param>
        /// <param name="green"> green値</param>
        /// <param name="blue"> blue値</param>
        public virtual void SetBaseColor(float alpha, float red, float green, float blue)
        {
            // The parameter order here is alpha, red, green, blue, unlike SetTextureColor, which
            // takes r, g, b and then a.
            var native_alpha = (alpha);
            var native_red = (red);
            var native_green = (green);
            var native_blue = (blue);
            CDrawParam_setBaseColor_(NativePtr, native_alpha, native_red, native_green, native_blue);
        }
        
        /// <summary>
        /// テクスチャカラーのセッター
        /// </summary>
        public void SetTextureColor(
            int textureNo,
            float r, // 赤の増減値（-1.0〜1.0）減少なら-1.0未満、増加なら1.0以上
            float g, // 緑の増減値（-1.0〜1.0）
            float b, // 青の増減値（-1.0〜1.0）
            float a  // αの増減値（-1.0〜1.0）
            )
        {

            // textureNo and the four channel values are forwarded unchanged; the ranges noted on
            // the parameters are not enforced here.
            var native_textureNo = (textureNo);
            var native_r = (r);
            var native_g = (g);
            var native_b = (b);
            var native_a = (a);
            CDrawParam_setTextureColor_(NativePtr, native_textureNo, native_r, native_g, native_b, native_a);
        }
        
        /// <summary>
        /// テクスチャのスケールを設定する。
        /// </summary>
        public void SetTextureScale(
            int textureNo,
            float scale      // スケール
        )
        {
            // The scale is sent to native code unchanged for the given texture number, so zero and
            // negative values are passed through as well.
            var native_textureNo = (textureNo);
            var native_scale = (scale);
            CDrawParam_setTextureScale_(NativePtr, native_textureNo, native_scale);
        }

        /// <summary>
        /// テクスチャの補間値を設定する
        /// </summary>
        public void SetTextureInterpolate(
            int textureNo,
            float interpolate
        )
        {
            // The interpolate value is forwarded without clamping to any range.
            int native_textureNo = (textureNo);
            float native_interpolate = (interpolate);
            CDrawParam_setTextureInterpolate_(NativePtr, native_textureNo, native_interpolate);
        }

        /// <summary>
        ///  カラー合成タイプを設定する
        /// </summary>
        public void SetTextureBlendMode(
            int textureNo,
            int mode
        )
        {
            // mode is a plain int with no validation here, so the native library decides what
            // values it accepts.
            int native_textureNo = (textureNo);
            int native_mode = (mode);
            CDrawParam_setTextureBlendMode_(NativePtr, native_textureNo, native_mode);
        }
        
        /// <summary>
        ///  テクスチャ情報が有効かどうかを返す。
        /// </summary>
        public bool EnabledTextureInfo(int textureNo)
        {
            // Lets a caller check a texture number before using the per-texture setters above,
            // since those methods do not check it themselves.
            int native_textureNo = (textureNo);
            return CDrawParam_enabledTextureInfo_(NativePtr, native_textureNo);
        }
    }
}
