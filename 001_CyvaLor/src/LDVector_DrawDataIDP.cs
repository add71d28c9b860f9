/*
 * Stores a raw native pointer in NativePtr; __CreateInstance and the constructor only store it and
 * make no native calls.
 */
using System.Numerics;

namespace CyvaLor
{
	public class LDVector_DrawDataIDP
	{

		public System.IntPtr NativePtr;
		public	static LDVector_DrawDataIDP __CreateInstance (System.IntPtr nativePtr)
		{
			return new LDVector_DrawDataIDP(nativePtr);
		}
		public LDVector_DrawDataIDP(System.IntPtr nativePtr) { this.NativePtr = nativePtr; }
	}
}
