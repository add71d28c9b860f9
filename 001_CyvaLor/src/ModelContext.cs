/*
 * Exposes a native model context as a managed object. Each member forwards to a Cdecl entry point
 * in the native library and passes the wrapper's NativePtr as the self argument, so the class
 * declares no fields of its own and every property read is a new native call. A context is built
 * either around an existing native pointer or from a model through the native constructor. Managed
 * arguments such as DrawParam or the ID types are reduced to their NativePtr, with null sent as
 * IntPtr.Zero. Native pointers that come back for data, contexts and parameters are wrapped in new
 * managed objects through each type's __CreateInstance. Parameters, base data, draw data and parts
 * are addressed by numeric index, which the Get...Index methods look up from ID objects.
 */
using System;

namespace CyvaLor
{
	/// <summary>
	/// NativePtr comes from LDObject. Every instance method here reads it and sends it as the first
	/// native argument, so a wrapper built around IntPtr.Zero reaches the native code with a null
	/// self pointer.
	/// </summary>
	public class ModelContext : LDObject
	{
		/// <summary>
		/// The two static constants take no self pointer, so they can be read without any context
		/// instance.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext__getNOT_USED_ORDER", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.UInt16 CModelContext__getNOT_USED_ORDER_();

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext__getNO_NEXT", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.UInt16 CModelContext__getNO_NEXT_();

		/// <summary>
		/// The pointer returned here is only wrapped, never freed, by the managed code in this
		/// file.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_getMemoryParam", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.IntPtr CModelContext_getMemoryParam_(System.IntPtr self);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_getInitVersion", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.Int32 CModelContext_getInitVersion_(System.IntPtr self);

		/// <summary>
		/// These two return raw addresses into native storage with no element count, so bounds for
		/// reading them have to come from some other source.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_getTmpPivotTableIndicesRef", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.IntPtr CModelContext_getTmpPivotTableIndicesRef_(System.IntPtr self);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_getTmpT_ArrayRef", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.IntPtr CModelContext_getTmpT_ArrayRef_(System.IntPtr self);

		/// <summary>
		/// The counts are plain Int32 values, while the accessors below that take an index use
		/// UInt32, so a loop driven by one of these counts needs a cast to call those accessors.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_getBaseDataCount", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.Int32 CModelContext_getBaseDataCount_(System.IntPtr self);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_getDrawDataCount", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.Int32 CModelContext_getDrawDataCount_(System.IntPtr self);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_getPartsDataCount", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.Int32 CModelContext_getPartsDataCount_(System.IntPtr self);

		/// <summary>
		/// Takes the model's native pointer and returns the address of a newly created native
		/// context, which becomes this wrapper's NativePtr.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_new", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.IntPtr CModelContext_new_(System.IntPtr model);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_delete", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern void CModelContext_delete_(System.IntPtr self);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_release", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern void CModelContext_release_(System.IntPtr self);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_init", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern void CModelContext_init_(System.IntPtr self);

		/// <summary>
		/// With no MarshalAs attribute, a Boolean return is marshaled as a four-byte Win32 BOOL,
		/// and this holds for every Boolean entry point in this file.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_requireSetup", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.Boolean CModelContext_requireSetup_(System.IntPtr self);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_update", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.Boolean CModelContext_update_(System.IntPtr self);

		/// <summary>
		/// PreDraw and Draw receive the same kind of DrawParam pointer, and their wrappers below
		/// send IntPtr.Zero when no DrawParam is given.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_preDraw", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern void CModelContext_preDraw_(System.IntPtr self, System.IntPtr dp);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_draw", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern void CModelContext_draw_(System.IntPtr self, System.IntPtr dp);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_isParamUpdated", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.Boolean CModelContext_isParamUpdated_(System.IntPtr self, System.Int32 paramIndex);

		/// <summary>
		/// The four index lookups take an ID object's native pointer and return a signed Int32
		/// index.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_getParamIndex", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.Int32 CModelContext_getParamIndex_(System.IntPtr self, System.IntPtr paramID);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_getBaseDataIndex", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.Int32 CModelContext_getBaseDataIndex_(System.IntPtr self, System.IntPtr baseID);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_getPartsDataIndex", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.Int32 CModelContext_getPartsDataIndex_(System.IntPtr self, System.IntPtr partsID);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_getDrawDataIndex", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.Int32 CModelContext_getDrawDataIndex_(System.IntPtr self, System.IntPtr drawDataID);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_addFloatParam", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.Int32 CModelContext_addFloatParam_(System.IntPtr self, System.IntPtr id, System.Single value, System.Single min, System.Single max);

		/// <summary>
		/// From here on most index arguments are UInt32, while the lookups above and IsParamUpdated
		/// use Int32. An unchecked cast of a negative Int32 wraps around, so -1 would arrive as
		/// 4294967295.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_setBaseData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern void CModelContext_setBaseData_(System.IntPtr self, System.UInt32 baseDataIndex, System.IntPtr baseData);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_setParamFloat", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern void CModelContext_setParamFloat_(System.IntPtr self, System.UInt32 paramIndex, System.Single value);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_getParamMax", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.Single CModelContext_getParamMax_(System.IntPtr self, System.UInt32 paramIndex);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_getParamMin", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.Single CModelContext_getParamMin_(System.IntPtr self, System.UInt32 paramIndex);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_loadParam", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern void CModelContext_loadParam_(System.IntPtr self);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_saveParam", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern void CModelContext_saveParam_(System.IntPtr self);

		/// <summary>
		/// Parts opacity keeps a signed Int32 part index, unlike the parts context accessor, which
		/// takes UInt32.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_setPartsOpacity", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern void CModelContext_setPartsOpacity_(System.IntPtr self, System.Int32 partIndex, System.Single opacity);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_getPartsOpacity", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.Single CModelContext_getPartsOpacity_(System.IntPtr self, System.Int32 partIndex);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_getBaseData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.IntPtr CModelContext_getBaseData_(System.IntPtr self, System.UInt32 baseDataIndex);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_getDrawData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.IntPtr CModelContext_getDrawData_(System.IntPtr self, System.UInt32 drawDataIndex);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_getBaseContext", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.IntPtr CModelContext_getBaseContext_(System.IntPtr self, System.UInt32 baseDataIndex);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_getDrawContext", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.IntPtr CModelContext_getDrawContext_(System.IntPtr self, System.UInt32 drawDataIndex);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_getPartsContext", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.IntPtr CModelContext_getPartsContext_(System.IntPtr self, System.UInt32 partsDataIndex);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_getParamFloat", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern System.Single CModelContext_getParamFloat_(System.IntPtr self, System.UInt32 paramIndex);

		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_deviceLost", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern void CModelContext_deviceLost_(System.IntPtr self);

		/// <summary>
		/// startZ and stepZ travel as single-precision floats, exactly as given to
		/// UpdateZBufferTestImpl.
		/// </summary>
		[System.Runtime.InteropServices.DllImportAttribute("live2d_opengl_c.dll", EntryPoint = "CModelContext_updateZBuffer_TestImpl", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		private static extern void CModelContext_updateZBuffer_TestImpl_(System.IntPtr self, System.Single startZ, System.Single stepZ);

		/// <summary>
		/// Each call creates a separate wrapper, so two wrappers can refer to the same native
		/// context, and comparing wrappers by reference does not show whether they share one.
		/// </summary>
		public static ModelContext __CreateInstance(System.IntPtr nativePtr) {
			return new ModelContext(nativePtr);
		}

		/// <summary>
		/// The pointer is handed to LDObject as given, with no check here, so IntPtr.Zero is
		/// accepted.
		/// </summary>
		public ModelContext(System.IntPtr nativePtr) : base(nativePtr) {
		}

		/// <summary>
		/// The value is read through the native getter on every access rather than cached in a
		/// field.
		/// </summary>
		public static System.UInt16 NOT_USED_ORDER {
			get {
				return CModelContext__getNOT_USED_ORDER_();
			}
		}
		public static System.UInt16 NO_NEXT {
			get {
				return CModelContext__getNO_NEXT_();
			}
		}
		/// <summary>
		/// Each read builds a new MemoryParam wrapper around the pointer the native getter returns,
		/// so two reads give two different managed objects.
		/// </summary>
		public MemoryParam MemoryParam {
			get {
				return MemoryParam.__CreateInstance(CModelContext_getMemoryParam_(NativePtr));
			}
		}
		public System.Int32 InitVersion {
			get {
				return CModelContext_getInitVersion_(NativePtr);
			}
		}
		/** Danger! This object might be destructed by the framework.
		 * It's better to make a copy. (Danger!) */
		public unsafe System.UInt16* TmpPivotTableIndicesRef_danger {
			// The UInt16 pointer is a plain cast of the returned address. Indexing it in unsafe
			// code is unchecked, so reading past the native table is not caught on the managed
			// side.
			get {
				return (System.UInt16*)CModelContext_getTmpPivotTableIndicesRef_(NativePtr);
			}
		}
		/** Danger! This object might be destructed by the framework.
		 * It's better to make a copy. (Danger!) */
		public unsafe System.Single* TmpTArrayRef_danger {
			get {
				// Unlike TmpPivotTableIndicesRef_danger, elements here are read as 4-byte floats,
				// and the same lack of bounds checking applies.
				return (System.Single*)CModelContext_getTmpT_ArrayRef_(NativePtr);
			}
		}
		/// <summary>
		/// Each count is queried from the native context on every read, so a loop condition that
		/// uses it crosses into native code once per iteration.
		/// </summary>
		public System.Int32 BaseDataCount {
			get {
				return CModelContext_getBaseDataCount_(NativePtr);
			}
		}
		public System.Int32 DrawDataCount {
			get {
				return CModelContext_getDrawDataCount_(NativePtr);
			}
		}
		public System.Int32 PartsDataCount {
			get {
				return CModelContext_getPartsDataCount_(NativePtr);
			}
		}
		/// <summary>
		/// A null model is sent to the native constructor as IntPtr.Zero, and the outcome of that
		/// depends entirely on the native code.
		/// </summary>
		private static System.IntPtr __CreateNativePtr(ALive2DModel model) {
			return CModelContext_new_(model != null ? model.NativePtr : System.IntPtr.Zero);
		}
		/// <summary>
		/// The static helper runs before the chained constructor, so the native context already
		/// exists by the time LDObject receives its pointer.
		/// </summary>
		public ModelContext(ALive2DModel model) : this(__CreateNativePtr(model)) {
		}
		/// <summary>
		/// Calls the native release routine on this context. The method does not touch the wrapper,
		/// so it keeps the same NativePtr afterwards.
		/// </summary>
		public void Release() {
			CModelContext_release_(NativePtr);
		}
		public void Init() {
			CModelContext_init_(NativePtr);
		}
		public System.Boolean RequireSetup() {
			return CModelContext_requireSetup_(NativePtr);
		}
		/// <summary>
		/// The Boolean comes straight from the native update call, with no further handling here.
		/// </summary>
		public System.Boolean Update() {
			return CModelContext_update_(NativePtr);
		}
		/// <summary>
		/// A null DrawParam is sent as IntPtr.Zero rather than rejected.
		/// </summary>
		public void PreDraw(DrawParam dp) {
			System.IntPtr dp_ptr = dp != null ? dp.NativePtr : System.IntPtr.Zero;

			CModelContext_preDraw_(NativePtr, dp_ptr);
		}
		public void Draw(DrawParam dp) {
			System.IntPtr dp_ptr = dp != null ? dp.NativePtr : System.IntPtr.Zero;

			CModelContext_draw_(NativePtr, dp_ptr);
		}
		/// <summary>
		/// The index is signed here, while GetParamFloat and SetParamFloat take UInt32, so an index
		/// from GetParamIndex can be passed here without a cast.
		/// </summary>
		public System.Boolean IsParamUpdated(System.Int32 paramIndex) {
			return CModelContext_isParamUpdated_(NativePtr, paramIndex);
		}
		/// <summary>
		/// A null ParamID sends IntPtr.Zero to the lookup. The returned Int32 needs a cast to
		/// UInt32 before use with GetParamFloat, SetParamFloat, GetParamMin or GetParamMax.
		/// </summary>
		public System.Int32 GetParamIndex(ParamID paramID) {
			System.IntPtr paramID_ptr = paramID != null ? paramID.NativePtr : System.IntPtr.Zero;

			return CModelContext_getParamIndex_(NativePtr, paramID_ptr);
		}
		public System.Int32 GetBaseDataIndex(BaseDataID baseID) {
			System.IntPtr baseID_ptr = baseID != null ? baseID.NativePtr : System.IntPtr.Zero;

			return CModelContext_getBaseDataIndex_(NativePtr, baseID_ptr);
		}
		public System.Int32 GetPartsDataIndex(PartsDataID partsID) {
			System.IntPtr partsID_ptr = partsID != null ? partsID.NativePtr : System.IntPtr.Zero;

			return CModelContext_getPartsDataIndex_(NativePtr, partsID_ptr);
		}
		public System.Int32 GetDrawDataIndex(DrawDataID drawDataID) {
			System.IntPtr drawDataID_ptr = drawDataID != null ? drawDataID.NativePtr : System.IntPtr.Zero;

			return CModelContext_getDrawDataIndex_(NativePtr, drawDataID_ptr);
		}
		/// <summary>
		/// The value and its min and max go to the native side unchecked. The managed code does not
		/// test that min is below max or that value lies between them.
		/// </summary>
		public System.Int32 AddFloatParam(ParamID id, System.Single value, System.Single min, System.Single max) {
			System.IntPtr id_ptr = id != null ? id.NativePtr : System.IntPtr.Zero;

			return CModelContext_addFloatParam_(NativePtr, id_ptr, value, min, max);
		}
		/// <summary>
		/// The IBaseData wrapper is reduced to its NativePtr before the call, so the native context
		/// receives the pointer rather than the managed object, and null passes IntPtr.Zero.
		/// </summary>
		public void SetBaseData(System.UInt32 baseDataIndex, IBaseData baseData) {
			System.IntPtr baseData_ptr = baseData != null ? baseData.NativePtr : System.IntPtr.Zero;

			CModelContext_setBaseData_(NativePtr, baseDataIndex, baseData_ptr);
		}
		/// <summary>
		/// The value is forwarded without any clamp to GetParamMin or GetParamMax in this wrapper.
		/// </summary>
		public void SetParamFloat(System.UInt32 paramIndex, System.Single value) {
			CModelContext_setParamFloat_(NativePtr, paramIndex, value);
		}
		public System.Single GetParamMax(System.UInt32 paramIndex) {
			return CModelContext_getParamMax_(NativePtr, paramIndex);
		}
		public System.Single GetParamMin(System.UInt32 paramIndex) {
			return CModelContext_getParamMin_(NativePtr, paramIndex);
		}
		/// <summary>
		/// LoadParam and SaveParam take only the context pointer, so whatever they store or restore
		/// is held on the native side.
		/// </summary>
		public void LoadParam() {
			CModelContext_loadParam_(NativePtr);
		}
		public void SaveParam() {
			CModelContext_saveParam_(NativePtr);
		}
		public void SetPartsOpacity(System.Int32 partIndex, System.Single opacity) {
			CModelContext_setPartsOpacity_(NativePtr, partIndex, opacity);
		}
		public System.Single GetPartsOpacity(System.Int32 partIndex) {
			return CModelContext_getPartsOpacity_(NativePtr, partIndex);
		}
		/// <summary>
		/// These accessors wrap whatever pointer the native call returns in a new managed object
		/// each time, including a zero pointer, since no check is made before __CreateInstance.
		/// </summary>
		public IBaseData GetBaseData(System.UInt32 baseDataIndex) {
			return IBaseData.__CreateInstance(CModelContext_getBaseData_(NativePtr, baseDataIndex));
		}
		public IDrawData GetDrawData(System.UInt32 drawDataIndex) {
			return IDrawData.__CreateInstance(CModelContext_getDrawData_(NativePtr, drawDataIndex));
		}
		public IBaseContext GetBaseContext(System.UInt32 baseDataIndex) {
			return IBaseContext.__CreateInstance(CModelContext_getBaseContext_(NativePtr, baseDataIndex));
		}
		public IDrawContext GetDrawContext(System.UInt32 drawDataIndex) {
			return IDrawContext.__CreateInstance(CModelContext_getDrawContext_(NativePtr, drawDataIndex));
		}
		/// <summary>
		/// The parts accessor returns the concrete PartsDataContext type, unlike the interface
		/// types used for base and draw data.
		/// </summary>
		public PartsDataContext GetPartsContext(System.UInt32 partsDataIndex) {
			return PartsDataContext.__CreateInstance(CModelContext_getPartsContext_(NativePtr, partsDataIndex));
		}
		public System.Single GetParamFloat(System.UInt32 paramIndex) {
			return CModelContext_getParamFloat_(NativePtr, paramIndex);
		}
		public void DeviceLost() {
			CModelContext_deviceLost_(NativePtr);
		}
		/// <summary>
		/// startZ and stepZ are forwarded with no managed-side validation.
		/// </summary>
		public void UpdateZBufferTestImpl(System.Single startZ, System.Single stepZ) {
			CModelContext_updateZBuffer_TestImpl_(NativePtr, startZ, stepZ);
		}
	}
}
