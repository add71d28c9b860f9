/*
 * Wraps a native clip context whose fields are read and written through paired native getters and
 * setters: a list of draw data IDs, a list of mask draw indices, a list of clipped draw contexts,
 * a usage flag, a layout channel number, a layout rectangle and a rectangle around all clipped
 * draws. Reads and writes go straight to the native fields and nothing is cached here. Setters
 * pass only the value's NativePtr, with null becoming IntPtr.Zero. Contexts are made empty, from
 * another context's pointer, or from a memory parameter, a ClippingManagerOpenGL, a ModelContext
 * and a draw data ID list. AddClippedDrawData then forwards further entries to the native object.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor {
public class ClipContext : LDObject {
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CClipContext__getClipIDList", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr CClipContext__getClipIDList_(IntPtr self);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CClipContext__setClipIDList", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CClipContext__setClipIDList_(IntPtr self, IntPtr value);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CClipContext__getClippingMaskDrawIndexList", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr CClipContext__getClippingMaskDrawIndexList_(IntPtr self);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CClipContext__setClippingMaskDrawIndexList", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CClipContext__setClippingMaskDrawIndexList_(IntPtr self, IntPtr value);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CClipContext__getClippedDrawContextList", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr CClipContext__getClippedDrawContextList_(IntPtr self);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CClipContext__setClippedDrawContextList", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CClipContext__setClippedDrawContextList_(IntPtr self, IntPtr value);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CClipContext__getIsUsing", CallingConvention = CallingConvention.Cdecl)]
    private static extern bool CClipContext__getIsUsing_(IntPtr self);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CClipContext__setIsUsing", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CClipContext__setIsUsing_(IntPtr self, bool value);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CClipContext__getLayoutChannelNo", CallingConvention = CallingConvention.Cdecl)]
    private static extern int CClipContext__getLayoutChannelNo_(IntPtr self);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CClipContext__setLayoutChannelNo", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CClipContext__setLayoutChannelNo_(IntPtr self, int value);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CClipContext__getLayoutBounds", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr CClipContext__getLayoutBounds_(IntPtr self);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CClipContext__setLayoutBounds", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CClipContext__setLayoutBounds_(IntPtr self, IntPtr value);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CClipContext__getAllClippedDrawRect", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr CClipContext__getAllClippedDrawRect_(IntPtr self);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CClipContext__setAllClippedDrawRect", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CClipContext__setAllClippedDrawRect_(IntPtr self, IntPtr value);

    //========= public メンバ関数 =========
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CClipContext_getClippingManager", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr CClipContext_getClippingManager_(IntPtr self);

    //========= Constructor =========
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CClipContext_new2", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr CClipContext_new2_(IntPtr memParam, IntPtr owner, IntPtr mc, IntPtr clips);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CClipContext_new0", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr CClipContext_new0_();

    //========= Destructor =========
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CClipContext_delete", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CClipContext_delete_(IntPtr self);

    //========= public メソッド =========
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CClipContext_addClippedDrawData", CallingConvention = CallingConvention.Cdecl)]
    private static extern void CClipContext_addClippedDrawData_(IntPtr self, IntPtr memParam, IntPtr id, int drawDataIndex);
    [DllImport("live2d_opengl_c.dll", EntryPoint = "CClipContext_new1", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr CClipContext_new1_(IntPtr arg0);

    public static ClipContext __CreateInstance(IntPtr nativePtr) {
        return new ClipContext(nativePtr);
    }

    public ClipContext(IntPtr nativePtr)
            : base(nativePtr) {
    }

    ///<para>このマスクを使って、どのDrawDataをクリッピングするのかのリスト。（このClipContext以外は考慮しなくていい。）</para>
    public LDVector_DrawDataID_P ClipIDList {
        // Wraps the list pointer the native getter returns on each read; no managed field keeps
        // it, so a read after a set reflects the native state.
        get {
            return LDVector_DrawDataID_P.__CreateInstance(CClipContext__getClipIDList_(NativePtr));
        }
        set {
            // Only the list's NativePtr crosses to native code, with null sent as IntPtr.Zero; the
            // value wrapper is not stored in any field of this ClipContext.
            var __valueNativePtr = value != null ? value.NativePtr : IntPtr.Zero;
            CClipContext__setClipIDList_(NativePtr, __valueNativePtr);
        }
    }
    ///<para>マスク用DrawContextがある要素のリスト</para>
    public LDVector_int ClippingMaskDrawIndexList {
        get {
            return LDVector_int.__CreateInstance(CClipContext__getClippingMaskDrawIndexList_(NativePtr));
        }
        set {
            // Same null-to-zero conversion as ClipIDList.
            var __valueNativePtr = value != null ? value.NativePtr : IntPtr.Zero;
            CClipContext__setClippingMaskDrawIndexList_(NativePtr, __valueNativePtr);
        }
    }
    ///<para>マスクがかかっている要素のリスト</para>
    public LDVector_ClippedDrawContext_P ClippedDrawContextList {
        get {
            return LDVector_ClippedDrawContext_P.__CreateInstance(CClipContext__getClippedDrawContextList_(NativePtr));
        }
        set {
            // Same null-to-zero conversion as ClipIDList.
            var __valueNativePtr = value != null ? value.NativePtr : IntPtr.Zero;
            CClipContext__setClippedDrawContextList_(NativePtr, __valueNativePtr);
        }
    }
    ///<para>フラグ</para>
    public bool IsUsing {
        get {
            // In both directions the bool uses the default P/Invoke marshaling as a 4-byte Win32
            // BOOL, so any nonzero native value reads as true.
            return CClipContext__getIsUsing_(NativePtr);
        }
        set {
            CClipContext__setIsUsing_(NativePtr, value);
        }
    }
    ///<para>レイアウトチャンネルNo</para>
    public int LayoutChannelNo {
        get {
            return CClipContext__getLayoutChannelNo_(NativePtr);
        }
        set {
            // Any int, including a negative one, is forwarded; no range is enforced in managed
            // code.
            CClipContext__setLayoutChannelNo_(NativePtr, value);
        }
    }
    ///<para>まとめたときのレイアウト</para>
    public LDRectF LayoutBounds {
        get {
            // Wraps the native rectangle pointer on each read, as AllClippedDrawRect does below.
            return LDRectF.__CreateInstance(CClipContext__getLayoutBounds_(NativePtr));
        }
        set {
            // Setting passes the rectangle's native pointer, or IntPtr.Zero for null.
            var __valueNativePtr = value != null ? value.NativePtr : IntPtr.Zero;
            CClipContext__setLayoutBounds_(NativePtr, __valueNativePtr);
        }
    }
    ///<para>クリップ対象をすべて含む矩形</para>
    public LDRectF AllClippedDrawRect {
        get {
            return LDRectF.__CreateInstance(CClipContext__getAllClippedDrawRect_(NativePtr));
        }
        set {
            // Same null-to-zero conversion as LayoutBounds.
            var __valueNativePtr = value != null ? value.NativePtr : IntPtr.Zero;
            CClipContext__setAllClippedDrawRect_(NativePtr, __valueNativePtr);
        }
    }

    //========= public メンバ関数 =========
    public ClippingManagerOpenGL ClippingManager {
        get {
            // Read-only here because no managed setter exists, and each read wraps the pointer the
            // native context reports.
            return ClippingManagerOpenGL.__CreateInstance(CClipContext_getClippingManager_(NativePtr));
        }
    }
    /// <summary>
    /// Each of the four wrappers is reduced to its native pointer, with null becoming IntPtr.Zero,
    /// and passed in the order memParam, owner, mc, clips to CClipContext_new2_. For example, a
    /// call with mc null sends IntPtr.Zero in the third slot.
    /// </summary>
    private static IntPtr __CreateNativePtr_overload_1(MemoryParam memParam, ClippingManagerOpenGL owner, ModelContext mc, LDVector_DrawDataID_P clips) {
        var __memParamNativePtr = memParam != null ? memParam.NativePtr : IntPtr.Zero;
        var __ownerNativePtr = owner != null ? owner.NativePtr : IntPtr.Zero;
        var __mcNativePtr = mc != null ? mc.NativePtr : IntPtr.Zero;
        var __clipsNativePtr = clips != null ? clips.NativePtr : IntPtr.Zero;
        return CClipContext_new2_(__memParamNativePtr, __ownerNativePtr, __mcNativePtr, __clipsNativePtr);
    }

    public ClipContext(MemoryParam memParam, ClippingManagerOpenGL owner, ModelContext mc, LDVector_DrawDataID_P clips)
            : base(__CreateNativePtr_overload_1(memParam, owner, mc, clips)) {
    }
    /// <summary>
    /// Native allocation with no arguments, used by the parameterless constructor.
    /// </summary>
    private static IntPtr __CreateNativePtr_overload_2() {
        return CClipContext_new0_();
    }

    public ClipContext()
            : base(__CreateNativePtr_overload_2()) {
    }

    //========= public メソッド =========
    public void AddClippedDrawData(MemoryParam memParam, DrawDataID id, int drawDataIndex) {
        // memParam and id follow the same null-to-zero rule, and drawDataIndex is forwarded
        // unchecked, so a negative index reaches the native call unchanged.
        var __memParamNativePtr = memParam != null ? memParam.NativePtr : IntPtr.Zero;
        var __idNativePtr = id != null ? id.NativePtr : IntPtr.Zero;
        CClipContext_addClippedDrawData_(NativePtr, __memParamNativePtr, __idNativePtr, drawDataIndex);
    }
    private static IntPtr __CreateNativePtr_overload_3(ClipContext arg0) {
        // Passes arg0's native pointer, or IntPtr.Zero when arg0 is null, to CClipContext_new1_;
        // the arg0 wrapper is not kept.
        return CClipContext_new1_(arg0 != null ? arg0.NativePtr : IntPtr.Zero);
    }

    public ClipContext(ClipContext arg0)
            : base(__CreateNativePtr_overload_3(arg0)) {
    }
}
}
