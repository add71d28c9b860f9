/*
 * Passes .NET strings to native text helpers: conversion to the native LDString type, a prefix
 * test, and a float parser that reports an end position. Strings are converted by the default
 * P/Invoke string marshalling on every call. Only the end-position array is pinned, and only while
 * the native parse runs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyvaLor;

public static class UtString
{
    // GENERATED ONLY TO BE USED INTERNALLY BY THE PARENT CLASS
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CUtString_toString")]

    private static extern global::System.IntPtr CUtString_toString_(string msg);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CUtString_startsWith")]
    private static extern bool CUtString_startsWith_(string text, string startWord);
    [DllImport ("live2d_opengl_c.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="CUtString_strToFloat")]
    private static extern float CUtString_strToFloat_(string str, int len, int pos, global::System.IntPtr ret_endpos);

    /// <summary>
    /// The returned native pointer is wrapped in a new LDString on every call.
    /// </summary>
    public static LDString ToString(string msg)
    {
        var __ret = CUtString_toString_(msg);
        return global::CyvaLor.LDString.__CreateInstance(__ret);
    }

    public static bool StartsWith(string text, string startWord)
    {
        var __ret = CUtString_startsWith_(text, startWord);
        return __ret;
    }

    /// <summary>
    /// Native code receives the address of ret_endpos's first element, pinned only for the duration
    /// of the native parse. str, len and pos are passed through unchanged.
    /// </summary>
    public static float StrToFloat(string str, int len, int pos, int[] ret_endpos)
    {
        using (AutoPinner __ret_endposPinned = new AutoPinner(ret_endpos))
        {
            var __arg3 = __ret_endposPinned.Address;
            var __ret = CUtString_strToFloat_(str, len, pos, __arg3);
            return __ret;
        }
    }
}
