namespace NativeHandles
{
using System;
using GuiClr;
using GuiClr.Client;
using GuiClr.Client.ViewControls;
using GuiClr.Client.TextTransact;

/// <summary>
/// Owning handle for the native part of the watch group pane.
/// </summary>
partial class WatchGroupNativeHandle : IDisposable
{
	// data
	unsafe WizardPaneWatchGroupNativeImpl*	pNative;
	unsafe IAutoNativePtrDeleter*			m_pDeleter;

	/// <summary>
	/// Frees the held native object and its deleter once; later calls find nothing to free.
	/// </summary>
	private unsafe void Clear()
	{
		Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}

	~WatchGroupNativeHandle()
	{
		// The finalizer passes false, but Dispose(bool) ignores the flag and always calls Clear.
		this.Dispose(false);
	}

	protected virtual void Dispose(bool bDisposeManagedIndirect)
	{
		this.Clear();
	}

	public unsafe WizardPaneWatchGroupNativeImpl* GetRef()
	{
		return this.pNative;
	}
}
}
