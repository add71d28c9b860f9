using System;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    /// <summary>
    /// ALive2DModel  Alive2Dのライブラリで使われるモデル
    /// </summary>
    public class ALive2DModel : LDObject
    {
        #region C methods
        /// <summary>
        /// モデルが読み込んだデータが想定していないEOFを検知したときに立つ
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel__getFILE_LOAD_EOF_ERROR", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 CALive2DModel__getFILE_LOAD_EOF_ERROR_();
        /// <summary>
        /// モデルが読み込んだデータのバージョンが想定しているバージョンでないときに立つ
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel__getFILE_LOAD_VERSION_ERROR", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 CALive2DModel__getFILE_LOAD_VERSION_ERROR_();
        /// <summary>
        /// モデルクラスをいくつまで生成できるか管理する変数
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel__getINSTANCE_COUNT", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 CALive2DModel__getINSTANCE_COUNT_();
        /// <summary>
        /// モデルクラスをいくつまで生成できるか管理する変数
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel__setINSTANCE_COUNT", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CALive2DModel__setINSTANCE_COUNT_(
        /* value */ Int32 value);

        /// <summary>
        /// Look up detail SDK documentation.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_getModelImpl", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CALive2DModel_getModelImpl_(
            /* self */        IntPtr self);
        /// <summary>
        /// Look up detail SDK documentation.
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_setModelImpl", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CALive2DModel_setModelImpl_(
            /* self */         IntPtr self,
        /* value */ IntPtr value);

        /// <summary>
        /// モデル設定用を参照する
        /// </summary>
        /// <see cref="ModelContext"> モデルにセットする設定項目
        /// <returns>Look up detail SDK documentation.
        /// </returns>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_getModelContext", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CALive2DModel_getModelContext_(
            /* self */        IntPtr self);

        /// <summary>
        /// モデルが必要とするリソースが足りずモデルが壊れているときに立つ
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_getErrorFlags", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 CALive2DModel_getErrorFlags_(
            /* self */        IntPtr self);

        /// <summary>
        /// SDK内部で使うキャンバス
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_getCanvasWidth", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CALive2DModel_getCanvasWidth_(
            /* self */      IntPtr self);
        /// <summary>
        /// SDK内部で使うキャンバス
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_getCanvasHeight", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CALive2DModel_getCanvasHeight_(
            /* self */       IntPtr self);

        /// <returns>Look up detail SDK documentation. </returns>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_getDrawParam", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CALive2DModel_getDrawParam_(
            /* self */        IntPtr self);

        /// <returns>ライブラリがpremultipliedAlpha形式かどうか　戻り値が真ならpremultipliedAlpha
        /// </returns>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_isPremultipliedAlpha", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CALive2DModel_isPremultipliedAlpha_(
            /* self */                                 IntPtr self);

        /// <summary>
        /// テクスチャの異方性フィルタリングのパラメータを取得
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_getAnisotropy", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 CALive2DModel_getAnisotropy_(
            /* self */           IntPtr self);
        /// <summary>
        /// テクスチャの異方性フィルタリングのパラメータを設定
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_setAnisotropy", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CALive2DModel_setAnisotropy_(
            /* self */         IntPtr self,
        /* value */ Int32 value);

        /// <summary>
        /// pre-multiplied alpha のフラグを設定
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_setPremultipliedAlpha", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CALive2DModel_setPremultipliedAlpha_(
            /* self */                   IntPtr self,
        /* value */ bool value);

        //--------- コンストラクタ ----------
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_new", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CALive2DModel_new_();
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CALive2DModel_delete_(
            /* self */ IntPtr self);

        /// <summary> パラメータ情報の取得（float型） </summary>
        /// <param name="paramID"> パラメータID </param>
        /// <returns> パラメータ値 </returns>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_getParamFloat0", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CALive2DModel_getParamFloat0_(
        /* self */ IntPtr self,
        /* paramID */ string paramID);
        /// <summary> パラメータ値の設定 </summary>
        /// <param name="paramID"> パラメータID </param>
        /// <param name="value"> パラメータ値 </param>
        /// <param name="weight"> 重み </param>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_setParamFloat0", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CALive2DModel_setParamFloat0_(
            /* self */ IntPtr self,
        /* paramID */ string paramID,
        /* value */ float value,
        /* weight */ float weight);
        /// <summary> パラメータ値の加算 </summary>
        /// <param name="paramID"> パラメータID </param>
        /// <param name="value"> パラメータ値 </param>
        /// <param name="weight"> 重み </param>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_addToParamFloat0", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CALive2DModel_addToParamFloat0_(
            /* self */ IntPtr self,
        /* paramID */ string paramID,
        /* value */ float value,
        /* weight */ float weight);
        /// <summary> パラメータ値の乗算 </summary>
        /// <param name="paramID"> パラメータID </param>
        /// <param name="mult"> 乗算値 </param>
        /// <param name="weight"> 重み </param>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_multParamFloat0", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CALive2DModel_multParamFloat0_(
            /* self */ IntPtr self,
        /* paramID */ string paramID,
        /* mult */ float mult,
        /* weight */ float weight);
        /// <summary> パラメータのインデックスの取得 </summary>
        /// <param name="paramID"> パラメータID </param>
        /// <returns> パラメータのインデックス </returns>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_getParamIndex0", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 CALive2DModel_getParamIndex0_(
        /* self */ IntPtr self,
        /* paramID */ string paramID);
        /// <summary> パラメータのインデックスの取得 </summary>
        /// <param name="paramID"> パラメータID </param>
        /// <returns> パラメータのインデックス </returns>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_getParamIndex1", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 CALive2DModel_getParamIndex1_(
        /* self */ IntPtr self,
        /* paramID */ IntPtr paramID);
        /// <summary>
        /// パラメータ情報の取得（float型）
        /// </summary>
        /// <param name="paramIndex"> 取得対象のパラメータのインデックス </param>
        /// <returns> パラメータ値 </returns>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_getParamFloat1", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CALive2DModel_getParamFloat1_(
            /* self */ IntPtr self,
        /* paramIndex */ Int32 paramIndex);
        /// <summary>
        /// パラメータ値の設定
        /// </summary>
        /// <param name="paramIndex"> 設定対象のパラメータのインデックス </param>
        /// <param name="value"> パラメータ値 </param>
        /// <param name="weight"> 重み </param>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_setParamFloat1", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CALive2DModel_setParamFloat1_(
            /* self */ IntPtr self,
        /* paramIndex */ Int32 paramIndex,
        /* value */ float value,
        /* weight */ float weight);
        /// <summary>
        /// パラメータ値の加算
        /// </summary>
        /// <param name="paramIndex"> 設定対象のパラメータのインデックス </param>
        /// <param name="value"> パラメータ値 </param>
        /// <param name="weight"> 重み </param>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_addToParamFloat1", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CALive2DModel_addToParamFloat1_(
            /* self */ IntPtr self,
        /* paramIndex */ Int32 paramIndex,
        /* value */ float value,
        /* weight */ float weight);
        /// <summary>
        /// パラメータ値の乗算
        /// </summary>
        /// <param name="paramIndex"> 設定対象のパラメータのインデックス </param>
        /// <param name="mult"> 乗算値 </param>
        /// <param name="weight"> 重み </param>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_multParamFloat1", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CALive2DModel_multParamFloat1_(
            /* self */ IntPtr self,
        /* paramIndex */ Int32 paramIndex,
        /* mult */ float mult,
        /* weight */ float weight);

        /// <summary> 蓄えたパラメータを読み込む </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_loadParam", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CALive2DModel_loadParam_(
            /* self */ IntPtr self);
        /// <summary> パラメータを蓄える </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_saveParam", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CALive2DModel_saveParam_(
            /* self */ IntPtr self);

        /// <summary>
        /// モデルを初期化する
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_init", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CALive2DModel_init_(
            /* self */ IntPtr self);
        /// <summary>
        /// 描画データ更新等を行う
        /// </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_update", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CALive2DModel_update_(
            /* self */ IntPtr self);
        /// <summary> モデルの形状の情報をSDKを使って描画する </summary>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_draw", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CALive2DModel_draw_(
            /* self */ IntPtr self);

        /// <summary> パーツの不透明度を設定(ID,不透明度) </summary>
        /// <param name="partsID"> パーツのID </param>
        /// <param name="opacity"> 不透明度 </param>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_setPartsOpacity0", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CALive2DModel_setPartsOpacity0_(
        /* self */ IntPtr self,
        /* partsID */ string partsID,
        /* opacity */ float opacity);
        /// <summary> パーツの不透明度を設定(インデックス,不透明度) </summary>
        /// <param name="partsIndex"> パーツのインデックス </param>
        /// <param name="opacity"> 不透明度 </param>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_setPartsOpacity1", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CALive2DModel_setPartsOpacity1_(
        /* self */ IntPtr self,
        /* partsIndex */ Int32 partsIndex,
        /* opacity */ float opacity);
        /// <summary> パーツの不透明度を取得 </summary>
        /// <param name="partsID"> パーツのID </param>
        /// <returns> パーツの不透明度 </returns>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_getPartsOpacity0", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CALive2DModel_getPartsOpacity0_(
        /* self */ IntPtr self,
        /* partsID */ string partsID);
        /// <param name="partsIndex"> パーツのインデックス </param>
        /// <returns> パーツの不透明度 </returns>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_getPartsOpacity1", CallingConvention = CallingConvention.Cdecl)]
        private static extern float CALive2DModel_getPartsOpacity1_(
            /* self */ IntPtr self,
        /* partsIndex */ Int32 partsIndex);

        /// <summary> 不透明度の制御 </summary>
        /// <param name="paramGroup"> 見えなくしたいパーツとそうでないパーツのグループ </param>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_setupPartsOpacityGroup_alphaImpl", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CALive2DModel_setupPartsOpacityGroup_alphaImpl_(
            /* self */ IntPtr self,
        /* paramGroup */ string paramGroup,
        /* deltaTimeSec */ float deltaTimeSec);

        /// <returns> テクスチャ番号(0~) </returns>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_generateModelTextureNo", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 CALive2DModel_generateModelTextureNo_(
            /* self */ IntPtr self);

        /// <param name="no"> 解放するテクスチャ番号 </param>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_releaseModelTextureNo", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CALive2DModel_releaseModelTextureNo_(
            /* self */ IntPtr self,
        /* no */ Int32 no);
        /// <returns> ID </returns>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_getDrawDataIndex", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 CALive2DModel_getDrawDataIndex_(
            /* self */ IntPtr self,
        /* drawDataID */ string drawDataID);
        /// <summary>
        /// データの参照を返す
        /// </summary>
        /// <returns>データの参照</returns>
        /// <remarks>直接編集し値の整合性は責任は不明</remarks>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_getDrawData", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CALive2DModel_getDrawData_(
            /* self */ IntPtr self,
        /* drawIndex */ Int32 drawIndex);
        /// <returns>変形した後の頂点座標</returns>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_getTransformedPoints", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CALive2DModel_getTransformedPoints_(
        /* self */ IntPtr self,
        /* drawIndex */ Int32 drawIndex,
        /* pointCount */ IntPtr pointCount);
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_getIndexArray", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CALive2DModel_getIndexArray_(
        /* self */ IntPtr self,
        /* drawIndex */ Int32 drawIndex,
        /* polygonCount */ IntPtr polygonCount);

        /// <param name="startZ"> 一番後ろの位置 </param>
        /// <param name="stepZ"> 1メッシュごと前方向に進める間隔 </param>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_updateZBuffer_TestImpl", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CALive2DModel_updateZBuffer_TestImpl_(
        /* self */ IntPtr self,
        /* startZ */ float startZ,
        /* stepZ */ float stepZ);
        /// <summary> パーツのインデックスを取得 </summary>
        /// <param name="partsID"> パーツのID </param>
        /// <returns> パーツのインデックス </returns>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_getPartsDataIndex0", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 CALive2DModel_getPartsDataIndex0_(
        /* self */ IntPtr self,
        /* partsID */ string partsID);
        /// <summary> パーツのインデックスを取得 </summary>
        /// <param name="partsID"> パーツのID </param>
        /// <returns> パーツのインデックス </returns>
        [DllImport("live2d_opengl_c.dll", EntryPoint = "CALive2DModel_getPartsDataIndex1", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 CALive2DModel_getPartsDataIndex1_(
        /* self */ IntPtr self,
        /* partsID */ IntPtr partsID);
        #endregion
        #region Factory Methods
        public static ALive2DModel __CreateInstance(IntPtr nativePtr)
        {
            return new ALive2DModel(nativePtr);
        }
        #endregion

        #region Constructor and Destructor
        public ALive2DModel(IntPtr nativePtr) : base(nativePtr)
        {
        }

        #endregion
        #region Properties

        /// <summary>
        /// モデルが読み込んだデータが想定していないEOFを検知したときに立つ
        /// </summary>
        public static Int32 FILE_LOAD_EOF_ERROR
        {
            get
            {
                var result = CALive2DModel__getFILE_LOAD_EOF_ERROR_();
                return result;
            }
        }
        /// <summary>
        /// モデルが読み込んだデータのバージョンが想定しているバージョンでないときに立つ
        /// </summary>
        public static Int32 FILE_LOAD_VERSION_ERROR
        {
            get
            {
                var result = CALive2DModel__getFILE_LOAD_VERSION_ERROR_();
                return result;
            }
        }
        /// <summary>
        /// モデルクラスをいくつまで生成できるか管理する変数
        /// </summary>
        public static Int32 INSTANCE_COUNT
        {
            get
            {
                var result = CALive2DModel__getINSTANCE_COUNT_();
                return result;
            }
            set
            {
                CALive2DModel__setINSTANCE_COUNT_(value);
            }
        }

        /// <summary>
        /// Look up detail SDK documentation.
        /// </summary>
        public ModelImpl ModelImpl
        {
            get
            {
var result = CALive2DModel_getModelImpl_(NativePtr);
                return CyvaLor.ModelImpl.__CreateInstance(result);
            }
            set
            {
var result = (value == null) ? IntPtr.Zero : value.NativePtr;
                CALive2DModel_setModelImpl_(NativePtr, result);
            }
        }

        /// <summary>
        /// モデル設定用を参照する
        /// </summary>
        /// <see cref="ModelContext">モデルにセットする設定項目
        public ModelContext ModelContext
        {
            get
            {
var result = CALive2DModel_getModelContext_(NativePtr);
                return CyvaLor.ModelContext.__CreateInstance(result);
            }
        }
        /// <summary>
        /// モデルが必要とするリソースが足りずモデルが壊れているときに立つ
        /// </summary>
        public int ErrorFlags
        {
            get
            {
                var result = CALive2DModel_getErrorFlags_(NativePtr);
                return result;
            }
        }

        /// <summary>
        /// SDK内部で使うキャンバス
        /// </summary>
        public float CanvasWidth
        {
            get
            {
                var result = CALive2DModel_getCanvasWidth_(NativePtr);
                return result;
            }
        }
        /// <summary>
        /// SDK内部で使うキャンバス
        /// </summary>
        public float CanvasHeight
        {
            get
            {
                var result = CALive2DModel_getCanvasHeight_(NativePtr);
                return result;
            }
        }

        /// <summary>
        /// Look up detail SDK documentation.
        /// </summary>
        public virtual DrawParam DrawParam
        {
            get
            {
                var result = CALive2DModel_getDrawParam_(NativePtr);
                return CyvaLor.DrawParam.__CreateInstance(result);
            }
        }

        /// <summary>
        /// ライブラリがpremultipliedAlpha形式かどうか
        /// 戻り値が真ならpremultipliedAlpha
        /// </summary>
        public bool IsPremultipliedAlpha
        {
            get
            {
                var result = CALive2DModel_isPremultipliedAlpha_(NativePtr);
                return result;
            }
        }
        /// <summary>
        /// テクスチャの異方性フィルタリングのパラメータを取得
        /// </summary>
        public int Anisotropy
        {
            get
            {
                var result = CALive2DModel_getAnisotropy_(NativePtr);
                return result;
            }
            set
            {
                CALive2DModel_setAnisotropy_(NativePtr, value);
            }
        }
        /// <summary>
        /// pre-multiplied alpha のフラグを設定
        /// </summary>
        public bool PremultipliedAlpha
        {
            set
            {
                CALive2DModel_setPremultipliedAlpha_(NativePtr, value);
            }
        }

        #endregion
        #region Methods
        private static IntPtr __CreateNativePtr()
        {

            var result = CALive2DModel_new_();
            return result;
        }
        public ALive2DModel() : base(__CreateNativePtr())
        {
        }


        /// <summary> パラメータ情報の取得（float型） </summary>
        /// <param name="paramID"> パラメータID </param>
        /// <returns> パラメータ値 </returns>
        public float GetParamFloat(string paramID)
        {
            var result = CALive2DModel_getParamFloat0_(NativePtr, paramID);
            return result;
        }
        /// <summary> パラメータ値の設定 </summary>
        /// <param name="paramID"> パラメータID </param>
        /// <param name="value"> パラメータ値 </param>
        /// <param name="weight"> 重み </param>
        public void SetParamFloat(
        string paramID,
                float value,
        float weight)
        {
            CALive2DModel_setParamFloat0_(NativePtr, paramID, value, weight);
        }
        /// <summary> パラメータ値の加算 </summary>
        /// <param name="paramID"> パラメータID </param>
        /// <param name="value"> パラメータ値 </param>
        /// <param name="weight"> 重み </param>
        public void AddToParamFloat(
        string paramID,
                float value,
        float weight)
        {
            CALive2DModel_addToParamFloat0_(NativePtr, paramID, value, weight);
        }
        /// <summary> パラメータ値の乗算 </summary>
        /// <param name="paramID"> パラメータID </param>
        /// <param name="mult"> 乗算値 </param>
        /// <param name="weight"> 重み </param>
        public void MultParamFloat(
        string paramID,
                float mult,
        float weight)
        {
            CALive2DModel_multParamFloat0_(NativePtr, paramID, mult, weight);
        }
        /// <summary> パラメータのインデックスの取得 </summary>
        /// <param name="paramID"> パラメータID </param>
        /// <returns> パラメータのインデックス </returns>
        public int GetParamIndex(string paramID)
        {
            var result = CALive2DModel_getParamIndex0_(NativePtr, paramID);
            return result;
        }
        /// <summary> パラメータのインデックスの取得 </summary>
        /// <param name="paramID"> パラメータID </param>
        /// <returns> パラメータのインデックス </returns>
        public int GetParamIndex(ParamID paramID)
        {
            var result = CALive2DModel_getParamIndex1_(NativePtr, paramID != null ? paramID.NativePtr : IntPtr.Zero);
            return result;
        }
        /// <summary> パラメータ情報の取得（float型） </summary>
        /// <param name="paramIndex"> 取得対象のパラメータのインデックス </param>
        /// <returns> パラメータ値 </returns>
        public float GetParamFloat(int paramIndex)
        {
            var result = CALive2DModel_getParamFloat1_(NativePtr, paramIndex);
            return result;
        }
        /// <summary> パラメータ値の設定 </summary>
        /// <param name="paramIndex"> 設定対象のパラメータのインデックス </param>
        /// <param name="value"> パラメータ値 </param>
        /// <param name="weight"> 重み </param>
        public void SetParamFloat(
        int paramIndex,
                float value,
        float weight)
        {
            CALive2DModel_setParamFloat1_(NativePtr, paramIndex, value, weight);
        }
        /// <summary> パラメータ値の加算 </summary>
        /// <param name="paramIndex"> 設定対象のパラメータのインデックス </param>
        /// <param name="value"> パラメータ値 </param>
        /// <param name="weight"> 重み </param>
        public void AddToParamFloat(
        int paramIndex,
                float value,
        float weight)
        {
            CALive2DModel_addToParamFloat1_(NativePtr, paramIndex, value, weight);
        }
        /// <summary> パラメータ値の乗算 </summary>
        /// <param name="paramIndex"> 設定対象のパラメータのインデックス </param>
        /// <param name="mult"> 乗算値 </param>
        /// <param name="weight"> 重み </param>
        public void MultParamFloat(
        int paramIndex,
                float mult,
        float weight)
        {
            CALive2DModel_multParamFloat1_(NativePtr, paramIndex, mult, weight);
        }

        /// <summary> 蓄えたパラメータを読み込む </summary>
        public void LoadParam()
        {
            CALive2DModel_loadParam_(NativePtr);
        }
        /// <summary> パラメータを蓄える </summary>
        public void SaveParam()
        {
            CALive2DModel_saveParam_(NativePtr);
        }

        /// <summary>
        /// モデルを初期化する
        /// </summary>
        public virtual void Init()
        {
            CALive2DModel_init_(NativePtr);
        }
        /// <summary>
        /// 描画データ更新等を行う
        /// </summary>
        public virtual void Update()
        {
            CALive2DModel_update_(NativePtr);
        }
        /// <summary> モデルの形状の情報をSDKを使って描画する </summary>
        public virtual void Draw()
        {
            CALive2DModel_draw_(NativePtr);
        }

        /// <summary> パーツの不透明度を設定(ID,不透明度) </summary>
        /// <param name="partsID"> パーツのID </param>
        /// <param name="opacity"> 不透明度 </param>
        public void SetPartsOpacity(
        string partsID,
        float opacity)
        {
            CALive2DModel_setPartsOpacity0_(NativePtr, partsID, opacity);
        }
        /// <summary> パーツの不透明度を設定(インデックス,不透明度) </summary>
        /// <param name="partsIndex"> パーツのインデックス </param>
        /// <param name="opacity"> 不透明度 </param>
        public void SetPartsOpacity(
        int partsIndex,
        float opacity)
        {
            CALive2DModel_setPartsOpacity1_(NativePtr, partsIndex, opacity);
        }
        /// <summary> パーツの不透明度を取得 </summary>
        /// <param name="partsID"> パーツのID </param>
        /// <returns> パーツの不透明度 </returns>
        public float GetPartsOpacity(string partsID)
        {
            var result = CALive2DModel_getPartsOpacity0_(NativePtr, partsID);
            return result;
        }
        /// <param name="partsIndex"> パーツのインデックス </param>
        /// <returns> パーツの不透明度 </returns>
        public float GetPartsOpacity(int partsIndex)
        {
            var result = CALive2DModel_getPartsOpacity1_(NativePtr, partsIndex);
            return result;
        }

        /// <summary> 不透明度の制御 </summary>
        /// <param name="paramGroup"> 見えなくしたいパーツとそうでないパーツのグループ </param>
        public void SetupPartsOpacityGroupAlphaImpl(
        string paramGroup,
        float deltaTimeSec)
        {
            CALive2DModel_setupPartsOpacityGroup_alphaImpl_(NativePtr, paramGroup, deltaTimeSec);
        }

        /// <returns> テクスチャ番号(0~) </returns>
        public virtual int GenerateModelTextureNo()
        {
            var result = CALive2DModel_generateModelTextureNo_(NativePtr);
            return result;
        }

        /// <param name="no"> 解放するテクスチャ番号 </param>
        public virtual void ReleaseModelTextureNo(int no)
        {
            CALive2DModel_releaseModelTextureNo_(NativePtr, no);
        }
        /// <returns> ID </returns>
        public virtual int GetDrawDataIndex(string drawDataID)
        {
            var result = CALive2DModel_getDrawDataIndex_(NativePtr, drawDataID);
            return result;
        }
        /// <summary>
        /// データの参照を返す
        /// </summary>
        /// <returns>データの参照</returns>
        /// <remarks>直接編集し値の整合性は責任は不明</remarks>
        public virtual IDrawData GetDrawData(int drawIndex)
        {
            var result = CALive2DModel_getDrawData_(NativePtr, drawIndex);
            return IDrawData.__CreateInstance(result);
        }
        /// <returns>変形した後の頂点座標</returns>
        public virtual unsafe float* GetTransformedPoints_danger(
        int drawIndex,
        int[] pointCount)
        {
            using (var pointCount_pinner = new AutoPinner(pointCount))
            {
                var result1 = pointCount_pinner.Address;
                var result = CALive2DModel_getTransformedPoints_(NativePtr, drawIndex, result1);
                return (float*)(void*) result;
            }
        }
        public virtual unsafe ushort* GetIndexArray_danger(
        int drawIndex,
        int[] polygonCount)
        {
            using (var polygonCount_pinner = new AutoPinner(polygonCount))
            {
                var result1 = polygonCount_pinner.Address;
                var result = CALive2DModel_getIndexArray_(NativePtr, drawIndex, result1);
                return (ushort*)(void*) result;
            }
        }

        /// <param name="startZ"> 一番後ろの位置 </param>
        /// <param name="stepZ"> 1メッシュごと前方向に進める間隔 </param>
        public void UpdateZBufferTestImpl(
        float startZ,
        float stepZ)
        {
            CALive2DModel_updateZBuffer_TestImpl_(NativePtr, startZ, stepZ);
        }
        /// <summary> パーツのインデックスを取得 </summary>
        /// <param name="partsID"> パーツのID </param>
        /// <returns> パーツのインデックス </returns>
        public int GetPartsDataIndex(string partsID)
        {
            var result = CALive2DModel_getPartsDataIndex0_(NativePtr, partsID);
            return result;
        }
        /// <summary> パーツのインデックスを取得 </summary>
        /// <param name="partsID"> パーツのID </param>
        /// <returns> パーツのインデックス </returns>
        public int GetPartsDataIndex(PartsDataID partsID)
        {
            var result = CALive2DModel_getPartsDataIndex1_(NativePtr, partsID != null ? partsID.NativePtr : IntPtr.Zero);
            return result;
        }

        #endregion
    }
}
