/*
 * Holds a send-test-message response handler and three native pointers so that DoInvoke_ can call
 * the handler with them later. Both dispose paths run Destruct_ first, and then base.Dispose runs
 * in a finally, so base cleanup still happens if Destruct_ throws. Alongside the invoker are
 * fixed-size native layout structs whose copy and free operations forward to Module1, and two
 * entity-info classes that expose read-only fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace EagleClr
{
internal sealed class SendTestMessageInvoker : InvokeProxyBase
{
	/// <summary>
	/// Disposing and finalizing share one teardown through OnDispose and OnFinalize. Each branch
	/// then passes its own flag to base.Dispose from a finally.
	/// </summary>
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

	private void OnDispose()
	{
		Destruct_();
	}

	private void OnFinalize()
	{
		Destruct_();
	}

	/// <summary>
	/// Passes the stored pointers unchanged, so the memory behind them must still be valid when the
	/// invoke runs.
	/// </summary>
	protected override unsafe void DoInvoke_()
	{
		m_pDelegate(m_pParam1, m_pParam2, m_pParam3);
	}

	private GuiClr.App.SendTestMessageResponseHandler m_pDelegate;
	private unsafe int* m_pParam1;
	private unsafe CmnSys.NativeServerName* m_pParam2;
	private unsafe NativeResponseHandler* m_pParam3;
}
}

namespace NativeLayouts
{
/// <summary>
/// Fixed at 88 bytes. CopyFrom reinterprets both pointers as Wide88Block08 for Module1, so the two
/// types must keep the same 88-byte layout.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=88), NativeCppClass, UnsafeValueType]
internal struct NativeStateBlock
{
	[SpecialName]
	public static unsafe void CopyFrom(NativeStateBlock* target, NativeStateBlock* source)
	{
		Module1.CopyWide88Block((Wide88Block08*)target, (Wide88Block08*)source);
	}

	private long m_data;
}
}

/// <summary>
/// An 8-byte handle slot. Copy and free go through Module1.CopyGcHandle and Module1.FreeGcHandle,
/// which take pointers to this struct.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
internal struct SendTestMessageGcHandle
{
	[SpecialName]
	public static unsafe void CopyFrom(SendTestMessageGcHandle* target, SendTestMessageGcHandle* source)
	{
		Module1.CopyGcHandle(target, source);
	}

	[SpecialName]
	public static unsafe void Free(SendTestMessageGcHandle* handle)
	{
		Module1.FreeGcHandle(handle);
	}

	private long m_handle;
}

namespace GuiClr.App
{
public class EntityInfoDigitalOutput : EntityInfo
{
	/// <summary>
	/// Nullable, so callers must handle null as well as true and false.
	/// </summary>
	public bool? IsMonostableMode
	{
		get
		{
			return m_bIsMonostableMode;
		}
	}
	private bool? m_bIsMonostableMode;
}
public class EntityInfoPresenceDetector : EntityInfo, IEntityInfoPresenceDetector
{
	public virtual SetupInfo SetupInfo
	{
		get
		{
			return m_pSetupInfo;
		}
	}

	SetupInfo m_pSetupInfo;
}
}
