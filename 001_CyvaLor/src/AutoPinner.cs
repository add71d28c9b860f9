/*
 * Pins a managed object with a GC handle so native code can receive its fixed address, until
 * Dispose frees the pin.
 */
using System;
using System.Runtime.InteropServices;

namespace CyvaLor;

public class AutoPinner : IDisposable
{
    GCHandle pinnedArray;

    public AutoPinner(object obj)
    {
        pinnedArray = GCHandle.Alloc(obj, GCHandleType.Pinned);
    }
    
    public IntPtr Address
    {
        get { return pinnedArray.AddrOfPinnedObject(); }
    }

    public void Dispose()
    {
        if (pinnedArray.IsAllocated)
        {
            pinnedArray.Free();
        }
    }
}
