/*
 * Keeps one raw native pointer in NativePtr; both __CreateInstance and the constructor just store
 * it.
 */
using System.Numerics;

namespace CyvaLor
{
	public class LDVector_ParamIDP
	{

		public System.IntPtr NativePtr;
		public	static LDVector_ParamIDP __CreateInstance (System.IntPtr nativePtr)
		{
			return new LDVector_ParamIDP(nativePtr);
		}
		public LDVector_ParamIDP(System.IntPtr nativePtr) { this.NativePtr = nativePtr; }
	}
}
