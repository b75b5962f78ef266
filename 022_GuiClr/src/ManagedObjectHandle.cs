/*
 * Four structs with the same 8-byte layout wrap a GCHandle stored as a 64-bit integer, so native
 * code can hold a reference to a managed object. CopyHandle gives the destination its own new
 * handle to the source's target, and FreeHandle releases the handle and zeroes the field. Every
 * handle taken by CopyHandle therefore needs its own FreeHandle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

// Generated GCHandle helper
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8), DebugInfoInPDB, MiscellaneousBits(65)]
unsafe struct ManagedObjectHandle
{
  /// <summary>
  /// The GCHandle.ToIntPtr value of the owned handle, or 0 after FreeHandle.
  /// </summary>
  long m_handle;

  [SpecialName]
  public static void CopyHandle(ManagedObjectHandle* to, ManagedObjectHandle* from)
  {
    // Reads the source's m_handle through a long pointer, since it is the struct's only field, and
    // turns it back into a GCHandle.
    var temp = GCHandle.FromIntPtr((nint) (*((long*) from)));
    // GCHandle.Alloc makes a new normal handle, so source and destination stay independent:
    // freeing one leaves the other valid.
    to->m_handle = (long) GCHandle.ToIntPtr(GCHandle.Alloc(temp.Target));
  }

  [SpecialName]
  public static void FreeHandle(ManagedObjectHandle* ptr)
  {
    var temp = GCHandle.FromIntPtr((nint) (*((long*) ptr)));
    temp.Free();
    // Zero records that the struct no longer owns a handle.
    ptr->m_handle = 0;
  }
}

// Generated GCHandle helper
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8), DebugInfoInPDB, MiscellaneousBits(65)]
unsafe struct ManagedObjectHandle2
{
  long m_handle;

  [SpecialName]
  public static void CopyHandle(ManagedObjectHandle2* to, ManagedObjectHandle2* from)
  {
    var temp = GCHandle.FromIntPtr((nint) (*((long*) from)));
    to->m_handle = (long) GCHandle.ToIntPtr(GCHandle.Alloc(temp.Target));
  }

  [SpecialName]
  public static void FreeHandle(ManagedObjectHandle2* ptr)
  {
    var temp = GCHandle.FromIntPtr((nint) (*((long*) ptr)));
    temp.Free();
    ptr->m_handle = 0;
  }
}

// Generated GCHandle helper
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8), DebugInfoInPDB, MiscellaneousBits(65)]
unsafe struct ManagedObjectHandle3
{
  long m_handle;

  [SpecialName]
  public static void CopyHandle(ManagedObjectHandle3* to, ManagedObjectHandle3* from)
  {
    var temp = GCHandle.FromIntPtr((nint) (*((long*) from)));
    to->m_handle = (long) GCHandle.ToIntPtr(GCHandle.Alloc(temp.Target));
  }

  [SpecialName]
  public static void FreeHandle(ManagedObjectHandle3* ptr)
  {
    var temp = GCHandle.FromIntPtr((nint) (*((long*) ptr)));
    temp.Free();
    ptr->m_handle = 0;
  }
}

// Generated GCHandle helper
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8), DebugInfoInPDB, MiscellaneousBits(65)]
unsafe struct ManagedObjectHandle4
{
  long m_handle;

  [SpecialName]
  public static void CopyHandle(ManagedObjectHandle4* to, ManagedObjectHandle4* from)
  {
    var temp = GCHandle.FromIntPtr((nint) (*((long*) from)));
    to->m_handle = (long) GCHandle.ToIntPtr(GCHandle.Alloc(temp.Target));
  }

  [SpecialName]
  public static void FreeHandle(ManagedObjectHandle4* ptr)
  {
    var temp = GCHandle.FromIntPtr((nint) (*((long*) ptr)));
    temp.Free();
    ptr->m_handle = 0;
  }
}
