/*
 * Wraps a native dynamic array of IDrawData pointers whose storage lives on the native side. Each
 * member passes this wrapper's NativePtr to a matching Cdecl export. IDrawData arguments are
 * reduced to their native pointers, with null turning into IntPtr.Zero, and returned pointers are
 * rewrapped with IDrawData.__CreateInstance. Instances are made through the default, MemoryParam
 * or capacity-and-size constructors, or by wrapping an existing pointer with __CreateInstance.
 * Sizes and indices are passed in as int, while Size returns UInt32.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;

namespace CyvaLor
{
    /**
     * @brief  テンプレートクラスLDVectorの実体クラス
     *
     *  ヒープメモリを確保する動的配列。
     */
        public unsafe class LDVector_IDrawData_P : LDObject
        {
            [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawData_P_getPtr", CallingConvention = CallingConvention.Cdecl)]
            private static extern IntPtr CLDVector_CIDrawData_P_getPtr_(IntPtr self);


    public IDrawData Ptr
    {
        get
        {
            // Not cached: every access repeats the native call and wraps the returned pointer as
            // is, even when it is zero.
            var __result0 = CLDVector_CIDrawData_P_getPtr_(NativePtr);
            var __result1 = IDrawData.__CreateInstance(__result0);
            return __result1;
        }
    }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawData_P_new0", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDVector_CIDrawData_P_new0_();

        private static IntPtr __CreateNativePtr0()
        {
            var __result0 = CLDVector_CIDrawData_P_new0_();
            return __result0;
        }

        /**
  * デフォルトコンストラクタ
  */
        public LDVector_IDrawData_P() : base(__CreateNativePtr0())
        {
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawData_P_new1", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDVector_CIDrawData_P_new1_(IntPtr memParam);

        private static IntPtr __CreateNativePtr1(MemoryParam memParam)
        {
            // memParam may be null; it is then sent as IntPtr.Zero.
            var __result0 = CLDVector_CIDrawData_P_new1_(memParam != null ? memParam.NativePtr : IntPtr.Zero);
            return __result0;
        }

        /**
  * メモリアロケーターありのコンストラクタ
  *
  * @param 使用したいメモリーアロケータオブジェクト
  */
        public LDVector_IDrawData_P(MemoryParam memParam) : base(__CreateNativePtr1(memParam))
        {
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawData_P_new2", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDVector_CIDrawData_P_new2_(IntPtr memParam, int initialCapacity, int initialSize, bool zeroClear);

        private static IntPtr __CreateNativePtr2(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear)
        {
            // initialCapacity, initialSize and zeroClear are forwarded without any managed
            // validation, so a negative value reaches the native constructor unchanged.
            var __arg0 = memParam != null ? memParam.NativePtr : IntPtr.Zero;
            var __result0 = CLDVector_CIDrawData_P_new2_(__arg0, initialCapacity, initialSize, zeroClear);
            return __result0;
        }

        /**
  *  コンストラクタ
  *
  *  初期容量と要素数を指定して生成する。
  *  配列を作り直す可能性があるため、リファレンスを持つ際は要注意。
  * @param initialCapacity    初期容量
  * @param initialSize        初期要素数
  * @param zeroClear          ０クリアするか
  */
        public LDVector_IDrawData_P(MemoryParam memParam, int initialCapacity, int initialSize, bool zeroClear) : base(__CreateNativePtr2(memParam, initialCapacity, initialSize, zeroClear))
        {
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawData_P_delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIDrawData_P_delete_(IntPtr self);

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawData_P_at", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CLDVector_CIDrawData_P_at_(IntPtr self, int index);

        /// <summary>
        /// インデックスで指定した要素にアクセスする
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>要素ポインタ</returns>
        public IDrawData At(int index)
        {
            // The managed side does no bounds check, so keep index below Size(): for example 0, 1
            // or 2 when Size() returns 3, casting the UInt32 count to int for the comparison.
            var __result0 = CLDVector_CIDrawData_P_at_(NativePtr, index);
            var __result1 = IDrawData.__CreateInstance(__result0);
            return __result1;
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawData_P_push_back", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIDrawData_P_push_back_(IntPtr self, IntPtr value, bool callPlacementNew);

        /// <summary>
        /// 要素を追加する
        /// </summary>
        /// <param name="value">追加したい要素</param>
        /// <param name="callPlacementNew">placement newを呼び出すかどうか</param>
        public void PushBack(IDrawData value, bool callPlacementNew)
        {
            // Only the native pointer of value crosses over, not the managed IDrawData object, and
            // callPlacementNew goes through as given.
            var __arg0 = value != null ? value.NativePtr : IntPtr.Zero;
            CLDVector_CIDrawData_P_push_back_(NativePtr, __arg0, callPlacementNew);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawData_P_clear", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIDrawData_P_clear_(IntPtr self);

        /// <summary>
        /// 全ての要素を消去する
        /// </summary>
        public void Clear()
        {
            CLDVector_CIDrawData_P_clear_(NativePtr);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawData_P_size", CallingConvention = CallingConvention.Cdecl)]
        private static extern UInt32 CLDVector_CIDrawData_P_size_(IntPtr self);

        /// <summary>
        /// 配列の要素数を取得する
        /// </summary>
        /// <returns>配列の要素数</returns>
        public UInt32 Size()
        {
            // The UInt32 result must be cast before use with the int-based At, Remove, Resize and
            // PrepareCapacity.
            var __result0 = CLDVector_CIDrawData_P_size_(NativePtr);
            return __result0;
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawData_P_resize", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIDrawData_P_resize_(IntPtr self, int size, IntPtr value);

        /// <summary>
        /// 配列の要素数を変更する
        /// 拡大する場合、デフォルトコンストラクタを呼び出した結果が
        /// 設定される。
        /// 縮小する場合、配列の終端から超える要素が削除される。
        /// preAllocateBlockを指定している場合、バッファを確保しない可能性がある。
        /// この場合、Capacityは小さくなる。
        /// </summary>
        /// <param name="size">指定する配列の要素数</param>
        /// <param name="value">新しく増える要素に設定される値。指定しない時はデフォルト値。</param>
        public void Resize(int size, IDrawData value)
        {
            // Null maps to IntPtr.Zero, so Resize(4, null) on a 2-element vector leaves the two
            // added slots holding zero pointers, following the contract described above.
            var __arg1 = value != null ? value.NativePtr : IntPtr.Zero;
            CLDVector_CIDrawData_P_resize_(NativePtr, size, __arg1);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawData_P_updateSize", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIDrawData_P_updateSize_(IntPtr self, int size, IntPtr value, bool callPlacementNew);

        /// <summary>
        /// Unwraps value like Resize and forwards callPlacementNew unchanged.
        /// </summary>
        public void UpdateSize(int size, IDrawData value, bool callPlacementNew)
        {
            var __arg1 = value != null ? value.NativePtr : IntPtr.Zero;
            CLDVector_CIDrawData_P_updateSize_(NativePtr, size, __arg1, callPlacementNew);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawData_P_prepare_capacity", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIDrawData_P_prepare_capacity_(IntPtr self, int newsize);

        /// <summary>
        /// No managed check and no return value; any effect on capacity is decided by the native
        /// export.
        /// </summary>
        public void PrepareCapacity(int newsize)
        {
            CLDVector_CIDrawData_P_prepare_capacity_(NativePtr, newsize);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawData_P_assign", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIDrawData_P_assign_(IntPtr self, int size, IntPtr value, bool callPlacementNew);

        /// <summary>
        /// A null value is sent as IntPtr.Zero, as in Resize and UpdateSize.
        /// </summary>
        public void Assign(int size, IDrawData value, bool callPlacementNew)
        {
            var __arg1 = value != null ? value.NativePtr : IntPtr.Zero;
            CLDVector_CIDrawData_P_assign_(NativePtr, size, __arg1, callPlacementNew);
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawData_P_remove", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool CLDVector_CIDrawData_P_remove_(IntPtr self, int index);

        /// <summary>
        /// 指定したインデックスを配列から削除する
        /// 引数に指定したインデックス番号の要素を削除する。
        /// 削除した場合、要素がシフトして詰める。
        /// </summary>
        /// <param name="index">ｲﾝﾃﾞｯｸｽ番号</param>
        /// <returns> 処理が成功したらTrue  失敗したらFalseが返る</returns>
        public bool Remove(int index)
        {
            // A false result, not an exception, signals failure. Elements shift to close the gap,
            // so removing index 0 from a 3-element vector moves the former indices 1 and 2 to 0
            // and 1. Stored indices after the removed one therefore drop by one.
            var __result0 = CLDVector_CIDrawData_P_remove_(NativePtr, index);
            return __result0;
        }

        [DllImport("live2d_opengl_c.dll", EntryPoint = "CLDVector_CIDrawData_P_dumpAsInt", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CLDVector_CIDrawData_P_dumpAsInt_(IntPtr self);

        public void DumpAsInt()
        {
            // Returns nothing; any output comes from the native export.
            CLDVector_CIDrawData_P_dumpAsInt_(NativePtr);
        }

/// <summary>
/// Wraps an existing native vector without allocating, so several wrappers may refer to the same
/// array.
/// </summary>
public static LDVector_IDrawData_P __CreateInstance(IntPtr nativePtr)
{
    return new LDVector_IDrawData_P(nativePtr);
}

public LDVector_IDrawData_P(IntPtr nativePtr) : base(nativePtr)
{
}
    }
}
