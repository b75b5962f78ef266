/*
 * An 8-byte struct that stores a GCHandle as a long, so native memory can keep a managed object
 * rooted.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ManagedRoot
{
	private long m_handle;

	public unsafe static void CopyConstruct(ManagedRoot* target, ManagedRoot* source)
	{
		// Each copy gets its own new handle to the same target, so each copy must be destructed
		// separately.
		IntPtr intPtr = new IntPtr(*(long*)source);
		*(long*)target = ((IntPtr)GCHandle.Alloc(((GCHandle)intPtr).Target)).ToInt64();
	}

	public unsafe static void Destruct(ManagedRoot* root)
	{
		IntPtr intPtr = new IntPtr(*(long*)root);
		((GCHandle)intPtr).Free();
		*(long*)root = 0L;
	}
}
