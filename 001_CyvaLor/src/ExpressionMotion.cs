/*
 * Wraps two native objects. One is a single expression parameter holding an id string, a combine
 * type and a float value. The other is an expression motion that holds a list of such parameters.
 * ExpressionParam deletes a native object it owns on Dispose or finalization, while
 * ExpressionMotion builds on AMotion and only forwards list operations. Values go from managed
 * setters straight into native fields, AddParam hands a parameter's pointer to the motion's list,
 * and ParamList returns a new wrapper over the native list on each read.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor;

/// <summary>
/// Keeps no managed copy of its fields; every property reads or writes the native object through
/// NativePtr.
/// </summary>
public class ExpressionParam : IDisposable
{
    public global::System.IntPtr NativePtr;

    private bool __ownsNativeInstance = true;

    /// <summary>
    /// Marshalled to and from native code by its integer value, so member order fixes the numbers
    /// SET 0, ADD 1, MULTIPLY 2, and reordering would change what native code receives.
    /// </summary>
    public enum ExpressionType
    {
        EXPRESSIONTYPE_SET,
        EXPRESSIONTYPE_ADD,
        EXPRESSIONTYPE_MULTIPLY,
    }
    // GENERATED ONLY TO BE USED INTERNALLY BY THE PARENT CLASS
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CExpressionParam__getPid")]

    private static extern global::System.IntPtr CExpressionParam__getPid_(global::System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CExpressionParam__setPid")]
    private static extern void CExpressionParam__setPid_(global::System.IntPtr self, global::System.IntPtr value);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CExpressionParam__getType")]
    private static extern CyvaLor.ExpressionParam.ExpressionType CExpressionParam__getType_(global::System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CExpressionParam__setType")]
    private static extern void CExpressionParam__setType_(global::System.IntPtr self, CyvaLor.ExpressionParam.ExpressionType value);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CExpressionParam__getValue")]
    private static extern float CExpressionParam__getValue_(global::System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CExpressionParam__setValue")]
    private static extern void CExpressionParam__setValue_(global::System.IntPtr self, float value);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CExpressionParam_delete")]
    private static extern void CExpressionParam_delete_(global::System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CExpressionParam_new0")]
    private static extern global::System.IntPtr CExpressionParam_new0_();
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CExpressionParam_new1")]
    private static extern global::System.IntPtr CExpressionParam_new1_(global::System.IntPtr arg0);

    public static ExpressionParam __CreateInstance(global::System.IntPtr nativePtr)
    {
        return new ExpressionParam(nativePtr) { __ownsNativeInstance = false };
    }

    public ExpressionParam(global::System.IntPtr nativePtr)
    {
        NativePtr = nativePtr;
    }

    /// <summary>
    /// The getter wraps the pointer from the native getter in a new LDString on every read. The
    /// setter sends the string's pointer, or zero for null.
    /// </summary>
    public global::CyvaLor.LDString Pid
    {
        get
        {
            var __ret = CExpressionParam__getPid_(NativePtr);
            return global::CyvaLor.LDString.__CreateInstance(__ret);
        }

        set
        {
            var __arg0 = value is null ? global::System.IntPtr.Zero : value.NativePtr;
            CExpressionParam__setPid_(NativePtr, __arg0);
        }
    }

    public global::CyvaLor.ExpressionParam.ExpressionType Type
    {
        get
        {
            var __ret = CExpressionParam__getType_(NativePtr);
            return __ret;
        }

        set
        {
            CExpressionParam__setType_(NativePtr, value);
        }
    }

    /// <summary>
    /// A float read and written directly on the native field; how it is applied depends on Type.
    /// </summary>
    public float Value
    {
        get
        {
            var __ret = CExpressionParam__getValue_(NativePtr);
            return __ret;
        }

        set
        {
            CExpressionParam__setValue_(NativePtr, value);
        }
    }

    ~ExpressionParam()
    {
        Dispose(false);
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    
    /// <summary>
    /// Called from both Dispose and the finalizer. Clearing NativePtr after the native delete stops
    /// a repeated call from deleting twice.
    /// </summary>
    private void Dispose(bool disposing)
    {
        if(NativePtr != IntPtr.Zero)
        {
            if(__ownsNativeInstance)
                CExpressionParam_delete_(NativePtr);
            NativePtr = IntPtr.Zero;
        }
    }
    
    static global::System.IntPtr __CreateNativePtr0()
    {
        var ret = CExpressionParam_new0_();
        return ret;
    }

    /// <summary>
    /// Allocates a fresh native parameter that this wrapper then owns.
    /// </summary>
    public ExpressionParam()
    {
        NativePtr = __CreateNativePtr0();
    }

    /// <summary>
    /// Builds a new native parameter from another one's pointer, or from zero when the source is
    /// null. The result belongs to the new wrapper.
    /// </summary>
    static IntPtr __CreateNativePtr1(global::CyvaLor.ExpressionParam arg0)
    {
        var ret = CExpressionParam_new1_(arg0 is null ? global::System.IntPtr.Zero : arg0.NativePtr);
        return ret;
    }

    public ExpressionParam(global::CyvaLor.ExpressionParam arg0)
    {
        NativePtr = __CreateNativePtr1(arg0);
    }
}
/// <summary>
/// Holds its native pointer through AMotion; ExpressionMotion itself declares no fields.
/// </summary>
public class ExpressionMotion : AMotion
{
    // GENERATED ONLY TO BE USED INTERNALLY BY THE PARENT CLASS
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CExpressionMotion_getParamList")]

    private static extern global::System.IntPtr CExpressionMotion_getParamList_(global::System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CExpressionMotion_delete")]
    private static extern void CExpressionMotion_delete_(global::System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CExpressionMotion_addParam")]
    private static extern void CExpressionMotion_addParam_(global::System.IntPtr self, global::System.IntPtr other);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CExpressionMotion_clearParamList")]
    private static extern void CExpressionMotion_clearParamList_(global::System.IntPtr self);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CExpressionMotion_new")]
    private static extern global::System.IntPtr CExpressionMotion_new_();

    /// <summary>
    /// Adopts an existing native pointer without allocating anything.
    /// </summary>
    public static ExpressionMotion __CreateInstance(global::System.IntPtr nativePtr)
    {
        return new ExpressionMotion(nativePtr);
    }

    public ExpressionMotion(global::System.IntPtr nativePtr) : base(nativePtr)
    {
    }

    /// <summary>
    /// Each read creates a new LDVector_ExpressionParam around the pointer the native getter
    /// returns, so two reads give two separate managed wrappers.
    /// </summary>
    public global::CyvaLor.LDVector_ExpressionParam ParamList
    {
        get
        {
            var __ret = CExpressionMotion_getParamList_(NativePtr);
            return global::CyvaLor.LDVector_ExpressionParam.__CreateInstance(__ret);
        }
    }

    /// <summary>
    /// Passes only the parameter's native pointer, or zero for null, to the native list.
    /// </summary>
    public void AddParam(global::CyvaLor.ExpressionParam other)
    {
        var __arg0 = other is null ? global::System.IntPtr.Zero : other.NativePtr;
        CExpressionMotion_addParam_(NativePtr, __arg0);
    }

    /// <summary>
    /// Empties the native list through the motion's own pointer; existing ExpressionParam wrappers
    /// are left untouched on the managed side.
    /// </summary>
    public void ClearParamList()
    {
        CExpressionMotion_clearParamList_(NativePtr);
    }

    /// <summary>
    /// Static so its result can be passed to base(...), where the new native motion becomes
    /// AMotion's pointer.
    /// </summary>
    static global::System.IntPtr __CreateNativePtr()
    {
        var ret = CExpressionMotion_new_();
        return ret;
    }

    public ExpressionMotion() : base(__CreateNativePtr())
    {
    }
}
