/*
 * Only stores the given native pointer in a public field; no export is bound, so the pointed-to
 * array cannot be read or changed through this class.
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
        public unsafe class LDVector_DebugTimerObj_P
        {

public static LDVector_DebugTimerObj_P __CreateInstance(IntPtr nativePtr)
{
    return new LDVector_DebugTimerObj_P(nativePtr);
}

public IntPtr NativePtr;

public LDVector_DebugTimerObj_P(IntPtr nativePtr)
{
    NativePtr = nativePtr;
}
    }
}
