/*
 * Only stores a native pointer in NativePtr, through __CreateInstance or the constructor, with no
 * native calls.
 */
using System.Numerics;

namespace CyvaLor
{
	public class LDVector_PartsDataIDP
	{

		public System.IntPtr NativePtr;
		public	static LDVector_PartsDataIDP __CreateInstance (System.IntPtr nativePtr)
		{
			return new LDVector_PartsDataIDP(nativePtr);
		}
		public LDVector_PartsDataIDP(System.IntPtr nativePtr) { this.NativePtr = nativePtr; }
	}
}
