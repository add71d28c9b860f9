/*
 * Wraps a native pivot manager that reads its data through ReadV2 or sets itself up through
 * InitDirect, and then works against a ModelContext. Through the context it computes a pivot
 * value, fills pivot index and float arrays, and checks for parameter updates. ReadV2 overrides
 * the ISerializableV2 member, passing a BReader and a MemoryParam to native code as pointers.
 * Array arguments go through AutoPinner so the native side receives an address into the caller's
 * managed array. Object arguments are sent as NativePtr, with null as IntPtr.Zero.
 */
using System;

namespace CyvaLor
{
	public class PivotManager : ISerializableV2
	{
		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CPivotManager_getParamCount", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.Int32 CPivotManager_getParamCount_(System.IntPtr self);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CPivotManager_getParamPivotTableRef", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.IntPtr CPivotManager_getParamPivotTableRef_(System.IntPtr self);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CPivotManager_new", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.IntPtr CPivotManager_new_();

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CPivotManager_delete", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern void CPivotManager_delete_(System.IntPtr self);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CPivotManager_readV2", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern void CPivotManager_readV2_(System.IntPtr self, System.IntPtr br, System.IntPtr memParam);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CPivotManager_initDirect", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern void CPivotManager_initDirect_(System.IntPtr self, System.IntPtr memParam);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CPivotManager_calcPivotValue", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.Int32 CPivotManager_calcPivotValue_(System.IntPtr self, System.IntPtr mdc, System.IntPtr ret_paramOutside);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CPivotManager_calcPivotIndexies", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern void CPivotManager_calcPivotIndexies_(System.IntPtr self, System.IntPtr array64, System.IntPtr tmpT_array, System.Int32 interpolateCount);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CPivotManager_checkParamUpdated", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.Boolean CPivotManager_checkParamUpdated_(System.IntPtr self, System.IntPtr mdc);

		/// <summary>
		/// __CreateInstance and the IntPtr constructor only wrap an existing native object, whereas
		/// the parameterless constructor creates a new one.
		/// </summary>
		public static PivotManager __CreateInstance(System.IntPtr nativePtr) {
			return new PivotManager(nativePtr);
		}

		public PivotManager(System.IntPtr nativePtr) : base(nativePtr) {
		}

		public System.Int32 ParamCount {
			get {
				return CPivotManager_getParamCount_(NativePtr);
			}
		}
		/// <summary>
		/// A new LDVector_ParamPivots_P wrapper is built on each read around the native table
		/// pointer.
		/// </summary>
		public LDVector_ParamPivots_P ParamPivotTableRef {
			get {
				return LDVector_ParamPivots_P.__CreateInstance(CPivotManager_getParamPivotTableRef_(NativePtr));
			}
		}
		private static System.IntPtr __CreateNativePtr() {
			return CPivotManager_new_();
		}
		/// <summary>
		/// The static helper runs first, so the base class receives the newly created native
		/// pointer.
		/// </summary>
		public PivotManager() : this(__CreateNativePtr()) {
		}
		/// <summary>
		/// Both the reader and the memory parameter are reduced to native pointers before a single
		/// native call, and null for either becomes IntPtr.Zero.
		/// </summary>
		public override void ReadV2(BReader br, MemoryParam memParam) {
			System.IntPtr br_ptr = br != null ? br.NativePtr : System.IntPtr.Zero;
			System.IntPtr memParam_ptr = memParam != null ? memParam.NativePtr : System.IntPtr.Zero;

			CPivotManager_readV2_(NativePtr, br_ptr, memParam_ptr);
		}
		public void InitDirect(MemoryParam memParam) {
			System.IntPtr memParam_ptr = memParam != null ? memParam.NativePtr : System.IntPtr.Zero;

			CPivotManager_initDirect_(NativePtr, memParam_ptr);
		}
		/// <summary>
		/// ret_paramOutside is passed by address through AutoPinner, so the native call can write
		/// into the caller's Boolean array. The pinner is disposed when the using block ends, after
		/// the call has returned, so native code must not keep that address.
		/// </summary>
		public System.Int32 CalcPivotValue(ModelContext mdc, System.Boolean[] ret_paramOutside) {
			using (var pinner_ret_paramOutside = new AutoPinner(ret_paramOutside)) {
				System.IntPtr mdc_ptr = mdc != null ? mdc.NativePtr : System.IntPtr.Zero;
				System.IntPtr ret_paramOutside_ptr = pinner_ret_paramOutside.Address;

				return CPivotManager_calcPivotValue_(NativePtr, mdc_ptr, ret_paramOutside_ptr);
			}
		}
		/// <summary>
		/// The two arrays are wrapped in nested using blocks and released in reverse order after
		/// the native call. interpolateCount is passed as given, with no check against the array
		/// lengths here.
		/// </summary>
		public void CalcPivotIndexies(System.UInt16[] array64, System.Single[] tmpT_array, System.Int32 interpolateCount) {
			using (var pinner_array64 = new AutoPinner(array64)) {
				using (var pinner_tmpT_array = new AutoPinner(tmpT_array)) {
					System.IntPtr array64_ptr = pinner_array64.Address;
					System.IntPtr tmpT_array_ptr = pinner_tmpT_array.Address;

					CPivotManager_calcPivotIndexies_(NativePtr, array64_ptr, tmpT_array_ptr, interpolateCount);
				}
			}
		}
		/// <summary>
		/// Returns the native Boolean for the given context, and a null context goes through as
		/// IntPtr.Zero.
		/// </summary>
		public System.Boolean CheckParamUpdated(ModelContext mdc) {
			System.IntPtr mdc_ptr = mdc != null ? mdc.NativePtr : System.IntPtr.Zero;

			return CPivotManager_checkParamUpdated_(NativePtr, mdc_ptr);
		}
	}
}
