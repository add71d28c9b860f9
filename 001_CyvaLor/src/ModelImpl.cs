/*
 * Wraps a native model object held by pointer and exposes its parts list, default parameter set,
 * canvas size and a process-wide instance counter through P/Invoke calls into live2d_opengl_c.dll.
 * Every property and method passes the inherited NativePtr to a matching C export. Any wrapper
 * argument is reduced to its own NativePtr, with null sent as IntPtr.Zero. Nothing is cached in
 * managed fields, so each read reflects the native object's state at that moment. A model is
 * either allocated by the parameterless constructor or wrapped around a pointer that already
 * exists.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor {
/// <summary>
///     モデルデータのデータ
///
///     モデルデータのデータを保持するクラス
///
///     モーションなどで取得したパラメータの値をモデルに反映するのもここ
///
/// </summary>
public class ModelImpl : ISerializableV2 {
    //========= static =========
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CModelImpl__getINSTANCE_COUNT", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CModelImpl__getINSTANCE_COUNT_();
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CModelImpl__setINSTANCE_COUNT", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CModelImpl__setINSTANCE_COUNT_(int value);

    //========= public メンバ変数 =========
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CModelImpl_getPartsDataList", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr CModelImpl_getPartsDataList_(IntPtr self);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CModelImpl_getParamDefSet", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr CModelImpl_getParamDefSet_(IntPtr self);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CModelImpl_getCanvasWidth", CallingConvention = CallingConvention.Cdecl)]
    private static extern float CModelImpl_getCanvasWidth_(IntPtr self);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CModelImpl_getCanvasHeight", CallingConvention = CallingConvention.Cdecl)]
    private static extern float CModelImpl_getCanvasHeight_(IntPtr self);

    //========= Constructor =========
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CModelImpl_new", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr CModelImpl_new_();

    //========= Destructor =========
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CModelImpl_delete", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CModelImpl_delete_(IntPtr self);

    //========= public メソッド =========
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CModelImpl_initDirect", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CModelImpl_initDirect_(IntPtr self);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CModelImpl_readV2", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CModelImpl_readV2_(IntPtr self, IntPtr br, IntPtr memParam);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CModelImpl_addPartsData", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CModelImpl_addPartsData_(IntPtr self, IntPtr parts);

    /// <summary>
    /// Builds a new ModelImpl around the given pointer on every call, without any lookup of earlier
    /// wrappers, so two calls with one pointer give two managed objects over the same native model.
    /// </summary>
    public static ModelImpl __CreateInstance(IntPtr nativePtr) {
        return new ModelImpl(nativePtr);
    }

    public ModelImpl(IntPtr nativePtr)
            : base(nativePtr) {
    }

    //========= static =========
    /// <summary>
    ///     モデルのインスタンスの総数
    /// </summary>
    public static int INSTANCE_COUNT {
        // The counter lives on the native side, so every ModelImpl wrapper in the process shares
        // one value rather than each holding its own.
        get {
            return CModelImpl__getINSTANCE_COUNT_();
        }
        // Writes the native counter directly with whatever int is given; no range or sign check
        // happens here.
        set {
            CModelImpl__setINSTANCE_COUNT_(value);
        }
    }

    //========= public メンバ変数 =========
    /// <summary>
    ///     Live2Dのモデル構成データ
    ///
    /// </summary>
    public LDVector_PartsData_P PartsDataList {
        // Wraps the pointer the native getter returns each time it is read; no managed field keeps
        // it, so later native changes to the list show up on the next read.
        get {
            return LDVector_PartsData_P.__CreateInstance(CModelImpl_getPartsDataList_(NativePtr));
        }
    }

    /// <summary>
    ///     パラメータのデフォルト値のリスト
    ///
    /// </summary>
    public ParamDefSet ParamDefSet {
        get {
            return CyvaLor.ParamDefSet.__CreateInstance(CModelImpl_getParamDefSet_(NativePtr));
        }
    }

    /// <summary>
    ///     キャンバスの横の長さ
    ///
    /// </summary>
    public float CanvasWidth {
        // Read from the native model as a float on every access, with no caching; CanvasHeight
        // below works the same way.
        get {
            return CModelImpl_getCanvasWidth_(NativePtr);
        }
    }

    /// <summary>
    ///     キャンバスの縦の長さ
    ///
    /// </summary>
    public float CanvasHeight {
        get {
            return CModelImpl_getCanvasHeight_(NativePtr);
        }
    }
    /// <summary>
    /// A constructor initializer may only call static members, so this helper allocates the native
    /// model first and the base constructor then receives the new pointer.
    /// </summary>
    private static IntPtr __CreateNativePtr() {
        return CModelImpl_new_();
    }

    /// <summary>
    ///     モデル構造体
    ///
    ///
    /// </summary>
    public ModelImpl()
            : base(__CreateNativePtr()) {
    }

    /// <summary>
    ///     モデルの初期化
    ///
    ///     パーツ、パラメータ、テクスチャのデータ作成はDirectアクセスで行うので、
    ///
    ///     initDirect()を呼び出して下さい
    ///
    /// </summary>
    public void InitDirect() {
        CModelImpl_initDirect_(NativePtr);
    }

    /// <summary>
    ///     Live2Dのモデルファイルからデータを読み込む
    ///
    /// </summary>
    /// <param name="br">
    ///     バイナリ読み込みクラス
    ///
    /// </param>
    /// <param name="memParam">
    ///     メモリ割当パラメータ
    ///
    /// </param>
    public override void ReadV2(BReader br, MemoryParam memParam) {
        // A null reader or memory parameter becomes IntPtr.Zero instead of failing in managed
        // code; how a zero pointer is handled is decided by the native readV2.
        var __brNativePtr = br != null ? br.NativePtr : IntPtr.Zero;
        var __memParamNativePtr = memParam != null ? memParam.NativePtr : IntPtr.Zero;
        CModelImpl_readV2_(NativePtr, __brNativePtr, __memParamNativePtr);
    }

    /// <summary>
    ///     パーツデータを設定する
    ///
    /// </summary>
    /// <param name="parts">
    ///     パーツデータ
    ///
    /// </param>
    public void AddPartsData(PartsData parts) {
        // A null parts argument is passed as IntPtr.Zero rather than rejected here, and the
        // PartsData wrapper is not stored by this object.
        var __partsNativePtr = parts != null ? parts.NativePtr : IntPtr.Zero;
        CModelImpl_addPartsData_(NativePtr, __partsNativePtr);
    }
}
}
