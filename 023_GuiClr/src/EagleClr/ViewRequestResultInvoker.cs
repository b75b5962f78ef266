/*
 * Captures a view-request result for later delivery. The constructor copies the int and the
 * 16-byte block into native memory it allocates itself, so the caller's pointers need not outlive
 * this object. DoInvoke_ passes the copied int by value and the block by pointer to the handler.
 * Both dispose paths run Destruct_, which releases the copies and drops the handler, and
 * base.Dispose then runs in a finally.
 */
using System.Runtime.ExceptionServices;

namespace EagleClr
{
internal sealed class ViewRequestResultInvoker : InvokeProxyBase
{

#region C# Methods

	public unsafe ViewRequestResultInvoker(GuiClr.App.InteropViewRequestResultHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject, int* param1, NativeLayouts.OpaqueBlock16_109* param2)
		: base(pSynchronizationObject)
	{
		m_pDelegate = pDelegate;
		// Allocates 4 bytes for the int and copies the value only if the allocation is non-null. A
		// null result is stored as is.
		int* pParam1 = (int*)Module1.@new(4ul);
		if (pParam1 != null)
		{
			*pParam1 = *param1;
		}
		m_pParam1 = pParam1;
		NativeLayouts.OpaqueBlock16_109* pParam2 = (NativeLayouts.OpaqueBlock16_109*)Module1.@new(16ul);
		// Applies the same null guard to the 16-byte block, which is copied with
		// Module1.CopyOpaqueBlock into the new allocation.
		m_pParam2 = pParam2 == null ? null : Module1.CopyOpaqueBlock(pParam2, param2);
	}

#endregion

#region Native Methods

	private void OnDispose()
	{
		Destruct_();
	}

	private void OnFinalize()
	{
		Destruct_();
	}

#endregion

#region Native Properties

	protected override unsafe void DoInvoke_()
	{
		// Dereferences the owned int copy, so the handler receives the value captured at
		// construction rather than the caller's current value.
		m_pDelegate(*m_pParam1, m_pParam2);
	}

#endregion

#region C# Methods

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
				OnDispose();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			try
			{
				OnFinalize();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}

#endregion

	/// <summary>
	/// Frees both owned copies and lets the handler go, on both dispose paths.
	/// </summary>
	private unsafe void Destruct_()
	{
		Module1.ReleaseNative(ref m_pParam1);
		Module1.ReleaseNative(ref m_pParam2);
		m_pDelegate = null;
	}

#region Private Data
	private GuiClr.App.InteropViewRequestResultHandler m_pDelegate;
	private unsafe int* m_pParam1;
	private unsafe NativeLayouts.OpaqueBlock16_109* m_pParam2;
#endregion
}
}
