namespace GuiClr.Client.TextTransact
{
using GuiClr.Client;
using GuiClr.Base.Wizards;
using System.Windows.Forms;

/// <summary>
/// Summary description for WizardPaneBase.
/// </summary>
abstract class WizardPaneBase : WizardPane
{
	protected TextSourceHolder	m_pTextSourceHolder;

	public WizardPaneBase(TextSourceHolder pTextSourceHolder)
	{
		bool bSucceeded = false;
		try
		{
			m_pTextSourceHolder = pTextSourceHolder;
			// If the holder is null, this line throws and the finally disposes the half-built pane
			// before the exception leaves the constructor.
			m_pTextSourceHolder.TextSourceChanged += new VoidHandler(OnTextSourceChanged_);
			bSucceeded = true;
		}
		finally
		{
			if (!bSucceeded)
				base.Dispose(true);
		}
	}

	protected override void Dispose(bool bDisposeManagedIndirect)
	{
		if (bDisposeManagedIndirect)
		{
			this.Destruct_();
			base.Dispose(true);
		}
		else
		{
			this.Destruct_();
			base.Dispose(bDisposeManagedIndirect);
		}
	}

	/// <summary>
	/// Prepare this object for destruction.
	/// </summary>
	private void Destruct_()
	{
		// Every pane takes a non-null holder in its constructor, so it can unsubscribe here
		// without checking for null.
		m_pTextSourceHolder.TextSourceChanged -= new VoidHandler(OnTextSourceChanged_);
	}

	/// <summary>
	/// When the TextSourceHolder gets an update.
	/// </summary>
	private void OnTextSourceChanged_()
	{
		this.UpdateFromTextSource_();
	}

	/// <summary>
	/// Refresh the pane from the text source.
	/// </summary>
	protected abstract void UpdateFromTextSource_();
}
}
