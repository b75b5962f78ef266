using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;


/// <summary>
/// gcroot wrapper holding a GC handle
/// </summary>
[System.Runtime.CompilerServices.NativeCppClassAttribute]
[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[Microsoft.VisualC.MiscellaneousBitsAttribute(65)]
[Microsoft.VisualC.DebugInfoInPDBAttribute]
internal struct GcHandleWrapper
{
    /// <summary>
    /// The eight bytes hold the raw GC handle value, where zero means no handle.
    /// </summary>
    private Int64 __compiler_data;
    
    /// <summary>
    /// gcroot copy constructor: allocates a new handle to the same target
    /// </summary>
    [SpecialName]
    public unsafe static void CopyHandle(GcHandleWrapper *pTarget, GcHandleWrapper *pSource)
    {
        // Reads the stored handle value back out of the raw eight bytes.
        IntPtr sourceHandle = new IntPtr(*((Int64*)pSource));
        IntPtr copiedHandle;
        System.Runtime.InteropServices.GCHandle source = (GCHandle)sourceHandle;
        // A copy gets its own handle to the same target, so each wrapper must free its own handle
        // exactly once.
        copiedHandle = ((IntPtr)GCHandle.Alloc(source.Target));
        *((Int64*)pTarget) = copiedHandle.ToInt64();
    }
    
    /// <summary>
    /// gcroot destructor: frees the handle
    /// </summary>
    [SpecialName]
    public unsafe static void FreeHandle(GcHandleWrapper *pTarget)
    {
        // The stored value must be a live handle; freeing a zeroed or already freed handle throws.
        IntPtr handle = new IntPtr(*((Int64*)pTarget));
        System.Runtime.InteropServices.GCHandle gcHandle = (GCHandle)handle;
        // The slot is zeroed after the free so the wrapper no longer holds a stale handle.
        gcHandle.Free();
        *((Int64*)pTarget) = 0L;
    }
}
