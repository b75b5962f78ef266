/*
 * Holds a counted reference to a StreamGroupVC, kept both as the view type and as
 * IViewControlBase, through which the count changes. Construction with a view and op_Assign take a
 * reference through Assign_. Clear, reached from Dispose on either path, gives it back once and
 * empties both fields.
 */
using static Module1;


namespace Owl
{
internal class StreamGroupViewHandle: global::System.IDisposable
{
	private global::GuiClr.App.StreamGroupVC m_pVC;

	private IViewControlBase m_pIVC;

	/// <summary>
	/// Releases only when both fields are set. The count drops once and both fields are then
	/// nulled; if either field is unset, nothing changes.
	/// </summary>
	public void Clear()
	{
		if(IsStreamGroupViewSet(ref m_pVC))
		{
			if(IsViewControlSet(ref m_pIVC))
			{
				m_pIVC.DecreaseRefCount();
				m_pIVC = null;
				m_pVC = null;
			}
		}
	}

	public global::GuiClr.App.StreamGroupVC Get()
	{
		return m_pVC;
	}

	/// <summary>
	/// The old interface is saved before Assign_ and released after it, so assigning the same view
	/// raises the count before lowering it. other must not be null.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	public StreamGroupViewHandle op_Assign(StreamGroupViewHandle other)
	{
		IViewControlBase iViewControlBase = m_pIVC;
		Assign_(other.m_pVC);
		if(IsViewControlSet(ref iViewControlBase))
		{
			iViewControlBase.DecreaseRefCount();
		}

		return this;
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	public global::GuiClr.App.StreamGroupVC op_MemberSelection()
	{
		return m_pVC;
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

	public void Dispose()
	{
		Dispose(true);
		global::System.GC.SuppressFinalize(this);
	}

	private void ReleaseOnDispose()
	{
		Clear();
	}

	private void ReleaseOnFinalize()
	{
		Clear();
	}

	/// <summary>
	/// Takes one reference at construction; the parameterless constructor leaves both fields null
	/// and holds none.
	/// </summary>
	public StreamGroupViewHandle(global::GuiClr.App.StreamGroupVC pVC)
	{
		Assign_(pVC);
	}

	public StreamGroupViewHandle()
	{
	}

	/// <summary>
	/// Assigning an unset view empties the fields, so op_Assign from an empty handle keeps no
	/// stale fields when it drops the old count.
	/// </summary>
	private void Assign_(global::GuiClr.App.StreamGroupVC pVC)
	{
		if(IsStreamGroupViewSet(ref pVC))
		{
			m_pVC = pVC;
			m_pIVC = pVC;
			((IViewControlBase) pVC).IncreaseRefCount();
		}
		else
		{
			m_pVC = null;
			m_pIVC = null;
		}
	}
}
}
