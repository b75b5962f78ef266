/*
 * Owns a pointer to a NotificationManagerNativeImpl alongside a deleter pointer. GetRef hands out
 * the raw pointer, which NotificationManager reads through NativeImpl, and both dispose paths call
 * Clear.
 */
using static Module1;


namespace Owl
{
internal unsafe partial class NotificationManagerNativeHandle: global::System.IDisposable
{
	private global::GuiClr.App.NotificationManagerNativeImpl* pNative;

	private IAutoNativePtrDeleter* m_pDeleter;

	public global::GuiClr.App.NotificationManagerNativeImpl* GetRef()
	{
		return pNative;
	}

	[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose(
		[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool
		disposing)
	{
		if (disposing)
		{
			ReleaseOnDispose();
			return;
		}

		ReleaseOnFinalize();
	}

	/// <summary>
	/// NotificationManager calls this from its own Dispose(true). The GC is then told to skip
	/// finalization.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		global::System.GC.SuppressFinalize(this);
	}

	private void ReleaseOnFinalize()
	{
		Clear();
	}

	private void ReleaseOnDispose()
	{
		Clear();
	}
}
}
