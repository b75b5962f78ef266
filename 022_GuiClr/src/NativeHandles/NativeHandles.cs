/*
 * Wraps native or reference-counted objects in disposable handles. TextTransactHandle raises the
 * view control's count through IViewControlBase on assignment and lowers it on Clear, Dispose,
 * finalization or reassignment. NativePointerHolder hands its pointer and deleter to
 * Module1.ReleaseOwned on Dispose or finalization.
 */
using System;
using GuiClr.TextTransact;
namespace NativeHandles
{

internal class TextTransactHandle : IDisposable
{
	private TextTransactVC m_pVC;
	private IViewControlBase m_pIVC;

	public TextTransactHandle()
	{
	}

	public TextTransactHandle(TextTransactVC pVC)
	{
		Assign_(pVC);
	}

	~TextTransactHandle()
	{
		Dispose(false);
	}

	/// <summary>
	/// Release our reference on the view control
	/// </summary>
	public void Clear()
	{
		// Clear releases only when both fields are set, and it nulls them afterwards, so a second
		// Clear or Dispose does nothing.
		if (m_pVC != null)
		{
			IViewControlBase pIVC = m_pIVC;
			if (pIVC != null)
			{
				pIVC.DecreaseRefCount();
				m_pIVC = null;
				m_pVC = null;
			}
		}
	}

	protected virtual void Dispose(bool disposing)
	{
		Clear();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	public TextTransactHandle op_Assign(TextTransactHandle other)
	{
		// The old interface is saved before Assign_ and released only afterwards, so assigning a
		// handle to itself raises the count before lowering it.
		IViewControlBase pOldIVC = m_pIVC;
		if (other.m_pVC == null)
		{
			m_pVC = null;
			m_pIVC = null;
		}
		Assign_(other.m_pVC);
		if (pOldIVC != null)
		{
			pOldIVC.DecreaseRefCount();
		}
		return this;
	}

	public TextTransactVC op_MemberSelection()
	{
		return m_pVC;
	}

	public TextTransactVC Get()
	{
		return m_pVC;
	}

	private void Assign_(TextTransactVC pVC)
	{
		if (pVC != null)
		{
			m_pVC = pVC;
			m_pIVC = pVC;
			m_pIVC.IncreaseRefCount();
		}
	}
}

internal unsafe partial class NativePointerHolder : IDisposable
{
	private TransactionViewNativeImpl* pNative;
	private IAutoNativePtrDeleter* m_pDeleter;

	/// <summary>
	/// Frees the held native object and its deleter once; later calls find nothing to free.
	/// </summary>
	private unsafe void Clear()
	{
		Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
	}

	~NativePointerHolder()
	{
		Dispose(false);
	}

	public TransactionViewNativeImpl* GetRef()
	{
		return pNative;
	}

	protected virtual void Dispose(bool disposing)
	{
		Clear();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

}
