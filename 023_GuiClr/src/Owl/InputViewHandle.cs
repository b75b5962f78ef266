/*
 * Holds a counted reference to an InputVC. The view is kept both as its own type and as
 * IViewControlBase, the interface through which the count is raised and lowered. Constructing with
 * a view, or calling op_Assign, takes a reference through Assign_. Clear, reached from Dispose on
 * either path, gives that reference back and empties both fields.
 */
using static Module1;


namespace Owl
{
internal class InputViewHandle: global::System.IDisposable
{
	private global::GuiClr.App.InputVC m_pVC;

	private IViewControlBase m_pIVC;

	/// <summary>
	/// The count drops only when both fields are set, and the fields are nulled only after it
	/// drops. If either field is unset, nothing changes.
	/// </summary>
	public void Clear()
	{
		if(IsInputViewSet(ref m_pVC))
		{
			if(IsViewControlSet(ref m_pIVC))
			{
				m_pIVC.DecreaseRefCount();
				m_pIVC = null;
				m_pVC = null;
			}
		}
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

	public InputViewHandle(global::GuiClr.App.InputVC pVC)
	{
		Assign_(pVC);
	}

	public InputViewHandle()
	{
	}

	/// <summary>
	/// The old interface is saved first and released only after Assign_ has taken the new
	/// reference. Assigning a handle to itself, or to one holding the same view, therefore raises
	/// the count before lowering it. other must not be null.
	/// </summary>
	[global::System.Runtime.CompilerServices.SpecialName]
	public InputViewHandle op_Assign(InputViewHandle other)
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
	public global::GuiClr.App.InputVC op_MemberSelection()
	{
		return m_pVC;
	}

	public global::GuiClr.App.InputVC Get()
	{
		return m_pVC;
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
	/// The reference is taken only for a set view; both fields point to the same object, and that
	/// object is what Clear later releases. An unset view empties both fields.
	/// </summary>
	private void Assign_(global::GuiClr.App.InputVC pVC)
	{
		if(IsInputViewSet(ref pVC))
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
