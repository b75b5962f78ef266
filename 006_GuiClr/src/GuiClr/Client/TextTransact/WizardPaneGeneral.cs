/*
 * Lets the user enter a name and a description and set an enabled flag, laying the fields out as a
 * label/control grid on each resize. Proceeding is allowed only while the name box holds text.
 */
namespace GuiClr.Client.TextTransact
{
using System;
using GuiClr.Base;
using GuiClr.Base.Controls;
using System.Windows.Forms;

/// <summary>
/// Summary description for WizardPaneGeneral.
/// </summary>
partial class WizardPaneGeneral : WizardPaneBase
{
	System.Windows.Forms.Label	m_nameLabel;
	System.Windows.Forms.TextBox	m_name;
	System.Windows.Forms.Label	m_descriptionLabel;
	System.Windows.Forms.TextBox	m_description;
	System.Windows.Forms.CheckBox m_enabled;

	public WizardPaneGeneral(TextSourceHolder pTextSourceHolder) :
		base(pTextSourceHolder)
	{
		this.InitializeComponent();
	}

	protected override void Dispose(bool bDisposeManagedIndirect)
	{
		if (bDisposeManagedIndirect)
		{
			// The base class unsubscribes from the holder before the child controls are disposed.
			base.Dispose(true);
			this.m_enabled.Dispose();
			this.m_description.Dispose();
			this.m_descriptionLabel.Dispose();
			this.m_name.Dispose();
			this.m_nameLabel.Dispose();
		}
		else
		{
			base.Dispose(bDisposeManagedIndirect);
		}
	}

	/// <summary>
	/// The client control is done initializing, and now has focus.
	/// </summary>
	protected override void OnFocused_()
	{
		m_name.Focus();
	}
	
	/// <summary>
	/// Re-do layout.
	/// </summary>
	/// <param name="e"></param>
	protected override void OnSizeChanged(System.EventArgs e)
	{
		base.OnSizeChanged(e);

		// Entries are read as label/control pairs; the null stands in place of a label so the
		// checkbox lands in the control column. With a buffer of 10 and a client width of 400, the
		// grid starts at X 40 and is 360 wide.
		System.Windows.Forms.Control[] aControls =
		{
			m_nameLabel, m_name,
			m_descriptionLabel, m_description,
			null, m_enabled
		};
		int nWidth = this.ClientSize.Width - GuiClr.Layout.s_formBufferLarge * 4;
		GuiClr.Layout.GridLayout(GuiClr.Layout.s_formBufferLarge * 4, nWidth, GuiClr.Layout.s_formBufferLarge * 2, aControls);
	}

	private void OnNameChanged_(object sender, EventArgs e)
	{
		// CanProceed becomes false for both an empty and a null name.
		base.CanProceed = !string.IsNullOrEmpty(m_name.Text);
	}
}
}
