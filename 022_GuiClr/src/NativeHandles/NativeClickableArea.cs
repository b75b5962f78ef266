using System;
using System.Runtime.InteropServices;
using GuiClr.Maps;

namespace NativeHandles;

internal partial class NativeClickableArea : IDisposable
{
	private unsafe MapObjectClickableAreaNativeImpl* pNative;

	private unsafe IAutoNativePtrDeleter* m_pDeleter;

	/// <summary>
	/// Frees the held native object and its deleter once; later calls find nothing to free.
	/// </summary>
	private unsafe void Clear()
	{
		Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
	}

	public unsafe MapObjectClickableAreaNativeImpl* GetRef()
	{
		return pNative;
	}

	/// <summary>
	/// Clear runs on both paths, so explicit Dispose and finalization release the native pointer
	/// the same way.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		Clear();
	}

	~NativeClickableArea()
	{
		Dispose(false);
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
