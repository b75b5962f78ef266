/*
 * Owns a pointer to a GuiManagerBaseNativeImpl alongside a deleter pointer and exposes the raw
 * pointer through op_MemberSelection. The Dispose(true) and Dispose(false) paths both lead to
 * Clear, so release works the same either way.
 */
using static Module1;


namespace Owl
{
internal unsafe partial class GuiManagerBaseNativeHandle: global::System.IDisposable
{
	private global::GuiClr.App.GuiManagerBaseNativeImpl* pNative;

	private IAutoNativePtrDeleter* m_pDeleter;

	[global::System.Runtime.CompilerServices.SpecialName]
	public global::GuiClr.App.GuiManagerBaseNativeImpl* op_MemberSelection()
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
	/// Releases through Dispose(true) and then tells the GC to skip finalization of this object.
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
