/*
 * Two identical 8-byte structs each hold a GCHandle as a 64-bit integer, so native memory can keep
 * a reference to a managed object. Clone allocates a second handle to the same object, and release
 * frees the handle and zeroes the slot.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct GcHandleSlot
{
	private long m_handle;

	public static unsafe void CloneHandle(GcHandleSlot* p_Target, GcHandleSlot* p_Source)
	{
		GCHandle source = GCHandle.FromIntPtr(new IntPtr(p_Source->m_handle));
		// Alloc makes a new, independent handle to the same object, so the source and the target
		// must each be released.
		IntPtr clone = GCHandle.ToIntPtr(GCHandle.Alloc(source.Target));
		p_Target->m_handle = clone.ToInt64();
	}

	public static unsafe void ReleaseHandle(GcHandleSlot* p_Slot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(p_Slot->m_handle));
		handle.Free();
		// Zeroing leaves no stale handle value in the slot after Free.
		p_Slot->m_handle = 0;
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct GcHandleRef
{
	private long m_handle;

	/// <summary>
	/// Same as GcHandleSlot.CloneHandle: the target gets its own new handle to the source's object.
	/// </summary>
	public static unsafe void CloneHandle(GcHandleRef* p_Target, GcHandleRef* p_Source)
	{
		GCHandle source = GCHandle.FromIntPtr(new IntPtr(p_Source->m_handle));
		IntPtr clone = GCHandle.ToIntPtr(GCHandle.Alloc(source.Target));
		p_Target->m_handle = clone.ToInt64();
	}

	public static unsafe void ReleaseHandle(GcHandleRef* p_Ref)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(p_Ref->m_handle));
		handle.Free();
		p_Ref->m_handle = 0;
	}
}
