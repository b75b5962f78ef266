/*
 * Two identical 8-byte structs that store a GCHandle as a 64-bit integer, so native memory can
 * refer to a managed object.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeGcHandle3
{
	private long m_handle;

	/// <summary>
	/// Copying allocates a new handle to the same object, so the source and the target must each be
	/// released separately.
	/// </summary>
	public static unsafe void CopyHandle(NativeGcHandle3* pTarget, NativeGcHandle3* pSource)
	{
		GCHandle source = GCHandle.FromIntPtr(new IntPtr(pSource->m_handle));
		pTarget->m_handle = GCHandle.ToIntPtr(GCHandle.Alloc(source.Target)).ToInt64();
	}

	public static unsafe void ReleaseHandle(NativeGcHandle3* pHandle)
	{
		// Frees the handle and zeroes the slot so it no longer names a handle.
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(pHandle->m_handle));
		handle.Free();
		pHandle->m_handle = 0L;
	}
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeGcHandleSlot
{
	private long m_handle;

	public static unsafe void CopyHandle(NativeGcHandleSlot* pTarget, NativeGcHandleSlot* pSource)
	{
		GCHandle source = GCHandle.FromIntPtr(new IntPtr(pSource->m_handle));
		pTarget->m_handle = GCHandle.ToIntPtr(GCHandle.Alloc(source.Target)).ToInt64();
	}

	public static unsafe void ReleaseHandle(NativeGcHandleSlot* pHandle)
	{
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(pHandle->m_handle));
		handle.Free();
		pHandle->m_handle = 0L;
	}
}
