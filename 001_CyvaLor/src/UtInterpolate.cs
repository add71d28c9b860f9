/*
 * Forwards three native interpolation routines, each taking a ModelContext, a PivotManager and a
 * Boolean array passed by address. InterpolatePoints returns nothing and hands over the address of
 * a caller-supplied float array, while the float and int forms return their result directly.
 * Managed wrappers become native pointers, with null sent as IntPtr.Zero. Arrays are wrapped in
 * AutoPinner for the length of each call.
 */
using System;

namespace CyvaLor
{
	public static class UtInterpolate
	{
		/// <summary>
		/// All three entry points take the context and manager pointers first, in the same order as
		/// the managed wrappers below.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CUtInterpolate_interpolatePoints", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern void CUtInterpolate_interpolatePoints_(System.IntPtr mdc, System.IntPtr pivotManager, System.IntPtr ret_paramOutside, System.Int32 numPts, System.IntPtr pivotPoints, System.IntPtr dst_points, System.Int32 pt_offset, System.Int32 pt_step);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CUtInterpolate_interpolateFloat", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.Single CUtInterpolate_interpolateFloat_(System.IntPtr mdc, System.IntPtr pivotManager, System.IntPtr ret_paramOutside, System.IntPtr pivotValue);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CUtInterpolate_interpolateInt", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.Int32 CUtInterpolate_interpolateInt_(System.IntPtr mdc, System.IntPtr pivotManager, System.IntPtr ret_paramOutside, System.IntPtr pivotValue);

		/// <summary>
		/// numPts, pt_offset and pt_step are passed through with no check against dst_points.Length
		/// here. Both arrays leave their AutoPinner scopes in reverse order once the native call
		/// returns.
		/// </summary>
		public static void InterpolatePoints(ModelContext mdc, PivotManager pivotManager, System.Boolean[] ret_paramOutside, System.Int32 numPts, LDVector_float_P pivotPoints, System.Single[] dst_points, System.Int32 pt_offset, System.Int32 pt_step) {
			using (var pinner_ret_paramOutside = new AutoPinner(ret_paramOutside)) {
				using (var pinner_dst_points = new AutoPinner(dst_points)) {
					System.IntPtr mdc_ptr = mdc != null ? mdc.NativePtr : System.IntPtr.Zero;
					System.IntPtr pivotManager_ptr = pivotManager != null ? pivotManager.NativePtr : System.IntPtr.Zero;
					System.IntPtr ret_paramOutside_ptr = pinner_ret_paramOutside.Address;
					System.IntPtr pivotPoints_ptr = pivotPoints != null ? pivotPoints.NativePtr : System.IntPtr.Zero;
					System.IntPtr dst_points_ptr = pinner_dst_points.Address;

					CUtInterpolate_interpolatePoints_(mdc_ptr, pivotManager_ptr, ret_paramOutside_ptr, numPts, pivotPoints_ptr, dst_points_ptr, pt_offset, pt_step);
				}
			}
		}
		/// <summary>
		/// The argument handling matches InterpolatePoints, except that pivotValue is an
		/// LDVector_float wrapper sent as its native pointer and the Single result is returned
		/// directly.
		/// </summary>
		public static System.Single InterpolateFloat(ModelContext mdc, PivotManager pivotManager, System.Boolean[] ret_paramOutside, LDVector_float pivotValue) {
			using (var pinner_ret_paramOutside = new AutoPinner(ret_paramOutside)) {
				System.IntPtr mdc_ptr = mdc != null ? mdc.NativePtr : System.IntPtr.Zero;
				System.IntPtr pivotManager_ptr = pivotManager != null ? pivotManager.NativePtr : System.IntPtr.Zero;
				System.IntPtr ret_paramOutside_ptr = pinner_ret_paramOutside.Address;
				System.IntPtr pivotValue_ptr = pivotValue != null ? pivotValue.NativePtr : System.IntPtr.Zero;

				return CUtInterpolate_interpolateFloat_(mdc_ptr, pivotManager_ptr, ret_paramOutside_ptr, pivotValue_ptr);
			}
		}
		/// <summary>
		/// Mirrors InterpolateFloat for LDVector_int pivot values and returns the native Int32
		/// result.
		/// </summary>
		public static System.Int32 InterpolateInt(ModelContext mdc, PivotManager pivotManager, System.Boolean[] ret_paramOutside, LDVector_int pivotValue) {
			using (var pinner_ret_paramOutside = new AutoPinner(ret_paramOutside)) {
				System.IntPtr mdc_ptr = mdc != null ? mdc.NativePtr : System.IntPtr.Zero;
				System.IntPtr pivotManager_ptr = pivotManager != null ? pivotManager.NativePtr : System.IntPtr.Zero;
				System.IntPtr ret_paramOutside_ptr = pinner_ret_paramOutside.Address;
				System.IntPtr pivotValue_ptr = pivotValue != null ? pivotValue.NativePtr : System.IntPtr.Zero;

				return CUtInterpolate_interpolateInt_(mdc_ptr, pivotManager_ptr, ret_paramOutside_ptr, pivotValue_ptr);
			}
		}
	}
}
