/*
 * Five identical 8-byte structs each hold one GCHandle as a 64-bit integer, so unmanaged memory
 * can refer to a managed object. CopyHandle gives the destination slot its own new handle to the
 * source's target, so the source and the copy are freed separately. FreeHandle releases a slot's
 * handle and zeroes it. Each struct's methods take pointers to that struct type only.
 */
using System;
using System.Runtime.InteropServices;

////
// native slot holding a GC handle; copying allocates a new handle to the same target
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct GcHandleSlotA
{
	/// <summary>
	/// Holds the IntPtr form of the handle widened to long, so the slot stays 8 bytes in both 32-
	/// and 64-bit processes.
	/// </summary>
	private long m_handle;

	public static unsafe void CopyHandle(GcHandleSlotA* pDest, GcHandleSlotA* pSource)
	{
		GCHandle source = GCHandle.FromIntPtr(new IntPtr(pSource->m_handle));
		// GCHandle.Alloc makes a Normal handle, which keeps the target reachable until FreeHandle
		// is called on the destination.
		pDest->m_handle = GCHandle.ToIntPtr(GCHandle.Alloc(source.Target)).ToInt64();
	}

	public static unsafe void FreeHandle(GcHandleSlotA* pSlot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(pSlot->m_handle));
		handle.Free();
		// Zeroing marks the slot empty; FromIntPtr rejects a zero value, so an emptied slot cannot
		// be freed or copied from again.
		pSlot->m_handle = 0L;
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct GcHandleSlotB
{
	private long m_handle;

	public static unsafe void CopyHandle(GcHandleSlotB* pDest, GcHandleSlotB* pSource)
	{
		GCHandle source = GCHandle.FromIntPtr(new IntPtr(pSource->m_handle));
		pDest->m_handle = GCHandle.ToIntPtr(GCHandle.Alloc(source.Target)).ToInt64();
	}

	public static unsafe void FreeHandle(GcHandleSlotB* pSlot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(pSlot->m_handle));
		handle.Free();
		pSlot->m_handle = 0L;
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct GcHandleSlotC
{
	private long m_handle;

	public static unsafe void CopyHandle(GcHandleSlotC* pDest, GcHandleSlotC* pSource)
	{
		GCHandle source = GCHandle.FromIntPtr(new IntPtr(pSource->m_handle));
		// Same steps as GcHandleSlotA.CopyHandle, on its own struct type.
		pDest->m_handle = GCHandle.ToIntPtr(GCHandle.Alloc(source.Target)).ToInt64();
	}

	public static unsafe void FreeHandle(GcHandleSlotC* pSlot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(pSlot->m_handle));
		handle.Free();
		pSlot->m_handle = 0L;
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct GcHandleSlotD
{
	private long m_handle;

	public static unsafe void CopyHandle(GcHandleSlotD* pDest, GcHandleSlotD* pSource)
	{
		GCHandle source = GCHandle.FromIntPtr(new IntPtr(pSource->m_handle));
		pDest->m_handle = GCHandle.ToIntPtr(GCHandle.Alloc(source.Target)).ToInt64();
	}

	public static unsafe void FreeHandle(GcHandleSlotD* pSlot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(pSlot->m_handle));
		handle.Free();
		pSlot->m_handle = 0L;
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct GcHandleSlotE
{
	private long m_handle;

	public static unsafe void CopyHandle(GcHandleSlotE* pDest, GcHandleSlotE* pSource)
	{
		GCHandle source = GCHandle.FromIntPtr(new IntPtr(pSource->m_handle));
		pDest->m_handle = GCHandle.ToIntPtr(GCHandle.Alloc(source.Target)).ToInt64();
	}

	public static unsafe void FreeHandle(GcHandleSlotE* pSlot)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(pSlot->m_handle));
		handle.Free();
		// Same release-then-zero rule as GcHandleSlotA.FreeHandle.
		pSlot->m_handle = 0L;
	}
}
