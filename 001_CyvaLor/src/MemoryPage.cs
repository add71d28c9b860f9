/*
 * Carries a raw pointer to a native memory page, with no native calls of its own, and never frees
 * what it points to.
 */
using System;

namespace CyvaLor
{
    /// <summary>
    /// メモリブロック（ページ）を表現するクラス
    /// </summary>
    public class MemoryPage
    {
        public IntPtr NativePtr;
        
        public static MemoryPage __CreateInstance(IntPtr nativePtr)
        {
            return new MemoryPage(nativePtr);
        }
        

        public MemoryPage (IntPtr nativePtr)
        {
            this.NativePtr = nativePtr;
        }
        
    }
}
