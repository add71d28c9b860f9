/*
 * Exposes a native motion queue that keeps a current priority and a reserved priority, and starts
 * motions and updates model parameters through native calls. Every public member passes this
 * wrapper's NativePtr, inherited from MotionQueueManager, to the native library. Other wrappers
 * are passed as their raw pointers, with null becoming a zero pointer. There are three
 * constructors: one adopts an existing native pointer, one creates a fresh native manager, and one
 * builds a native manager from another wrapper's pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor;

public class MotionPriorityQueueManager : MotionQueueManager
{
    // GENERATED ONLY TO BE USED INTERNALLY BY THE PARENT CLASS
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CMotionPriorityQueueManager_getCurrentPriority")]

    private static extern int CMotionPriorityQueueManager_getCurrentPriority_(global::System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CMotionPriorityQueueManager_getReservePriority")]
    private static extern int CMotionPriorityQueueManager_getReservePriority_(global::System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CMotionPriorityQueueManager_setReservePriority")]
    private static extern void CMotionPriorityQueueManager_setReservePriority_(global::System.IntPtr self, int value);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CMotionPriorityQueueManager_new0")]
    private static extern global::System.IntPtr CMotionPriorityQueueManager_new0_();
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CMotionPriorityQueueManager_delete")]
    private static extern void CMotionPriorityQueueManager_delete_(global::System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CMotionPriorityQueueManager_startMotionPriority")]
    private static extern int CMotionPriorityQueueManager_startMotionPriority_(global::System.IntPtr self, global::System.IntPtr motion, bool isDelete, int priority);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CMotionPriorityQueueManager_updateParam")]
    private static extern bool CMotionPriorityQueueManager_updateParam_(global::System.IntPtr self, global::System.IntPtr model);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CMotionPriorityQueueManager_reserveMotion")]
    private static extern bool CMotionPriorityQueueManager_reserveMotion_(global::System.IntPtr self, int priority);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CMotionPriorityQueueManager_new1")]
    private static extern global::System.IntPtr CMotionPriorityQueueManager_new1_(global::System.IntPtr arg0);

    /// <summary>
    /// Wraps an existing native pointer without creating anything, so two wrappers can end up
    /// holding the same pointer.
    /// </summary>
    public static MotionPriorityQueueManager __CreateInstance(global::System.IntPtr nativePtr)
    {
        return new MotionPriorityQueueManager(nativePtr);
    }

    public MotionPriorityQueueManager(global::System.IntPtr nativePtr) : base(nativePtr)
    {
    }

    /// <summary>
    /// Read from native state on every access; nothing is cached on the managed side.
    /// </summary>
    public int CurrentPriority
    {
        get
        {
            var __ret = CMotionPriorityQueueManager_getCurrentPriority_(NativePtr);
            return __ret;
        }
    }

    /// <summary>
    /// Both the getter and the setter go straight to the native reserved priority each time, with
    /// no managed copy.
    /// </summary>
    public int ReservePriority
    {
        get
        {
            var __ret = CMotionPriorityQueueManager_getReservePriority_(NativePtr);
            return __ret;
        }

        set
        {
            CMotionPriorityQueueManager_setReservePriority_(NativePtr, value);
        }
    }

    /// <summary>
    /// A static helper is needed because the native manager must exist before the base constructor
    /// runs, and only a static call can produce the value passed to base(...).
    /// </summary>
    static global::System.IntPtr __CreateNativePtr0()
    {
        var ret = CMotionPriorityQueueManager_new0_();
        return ret;
    }

    public MotionPriorityQueueManager() : base(__CreateNativePtr0())
    {
    }

    /// <summary>
    /// Passes the motion's pointer (zero for null) together with isDelete and priority. The int
    /// returned is the native start call's result, handed back unchanged.
    /// </summary>
    public int StartMotionPriority(AMotion motion, bool isDelete, int priority)
    {
        var __arg0 = motion is null ? global::System.IntPtr.Zero : motion.NativePtr;
        var __ret = CMotionPriorityQueueManager_startMotionPriority_(NativePtr, __arg0, isDelete, priority);
        return __ret;
    }

    /// <summary>
    /// Sends zero for a null model; the bool result comes directly from the native update.
    /// </summary>
    public bool UpdateParam(ALive2DModel model)
    {
        var __arg0 = model is null ? global::System.IntPtr.Zero : model.NativePtr;
        var __ret = CMotionPriorityQueueManager_updateParam_(NativePtr, __arg0);
        return __ret;
    }

    /// <summary>
    /// Returns the native boolean for the given priority unchanged; no managed state is altered.
    /// </summary>
    public bool ReserveMotion(int priority)
    {
        var __ret = CMotionPriorityQueueManager_reserveMotion_(NativePtr, priority);
        return __ret;
    }

    /// <summary>
    /// Static for the same reason as __CreateNativePtr0. The source's pointer, or zero for null,
    /// goes to the native new1 entry, and its result becomes the base pointer.
    /// </summary>
    static IntPtr __CreateNativePtr1(global::CyvaLor.MotionPriorityQueueManager arg0)
    {
        var ret = CMotionPriorityQueueManager_new1_(arg0 is null ? global::System.IntPtr.Zero : arg0.NativePtr);
        return ret;
    }

    public MotionPriorityQueueManager(global::CyvaLor.MotionPriorityQueueManager arg0) : base(__CreateNativePtr1(arg0))
    {
    }

}
