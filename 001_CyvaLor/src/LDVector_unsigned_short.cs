/*
 * Keeps the native pointer it is given in a public field and offers no native calls, so the array
 * behind it is reachable only through that raw pointer.
 */
using System;
using System.Runtime;

namespace CyvaLor
{
    /**
     * @brief  テンプレートクラスLDVectorの実体クラス
     *
     *  ヒープメモリを確保する動的配列。
     */
        public unsafe class LDVector_unsigned_short
        {

public static LDVector_unsigned_short __CreateInstance(IntPtr nativePtr)
{
    return new LDVector_unsigned_short(nativePtr);
}

public IntPtr NativePtr;

public LDVector_unsigned_short(IntPtr nativePtr)
{
    NativePtr = nativePtr;
}
    }
}
