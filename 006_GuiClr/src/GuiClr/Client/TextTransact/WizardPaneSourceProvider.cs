/*
 * Collects a device server address and port, showing a spinner while the inputs and wizard
 * navigation are disabled. The pane holds a client system handle for device manager results and an
 * owning handle to its native implementation. Destruct_ undoes the event subscriptions;
 * InitiateTTxSetup is detached only when m_bDoDeviceMgmtOnServer is set.
 */
namespace GuiClr.Client.TextTransact
{
using System;
using GuiClr;
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Client;
using GuiClr.Base.Wizards;
using GuiClr.Client.ViewControls;
using NativeHandles;
using Eagle;
using System.Windows.Forms;

/// <summary>
/// Summary description for WizardPaneSourceProvider.
/// </summary>
partial class WizardPaneSourceProvider : WizardPaneBase
{
	// services
	ClientSystemHandle	m_pClientSystemVC;
	// ui
	GuiClr.Base.Controls.Label		m_caption;
	System.Windows.Forms.Label		m_addressLabel;
	System.Windows.Forms.TextBox	m_addressTextBox;
	System.Windows.Forms.Label		m_portLabel;
	NumericUpDown		m_portUpDown;
	SpinnerLabel		m_spinner;
	// data
	uint				m_connectionRequestId;
	SourceProviderNativeHandle	m_pNativeImpl;
	bool				m_bDoDeviceMgmtOnServer;

	public WizardPaneSourceProvider(TextSourceHolder pTextSourceHolder) :
		base(pTextSourceHolder)
	{
		this.InitializeComponent();
	}

	protected override void Dispose(bool bDisposeManagedIndirect)
	{
		if (bDisposeManagedIndirect)
		{
			// Destruct_ must run before m_pClientSystemVC is disposed because it uses that handle
			// to remove the DeviceManagerResult handler.
			this.Destruct_();
			base.Dispose(true);
			this.m_pNativeImpl.Dispose();
			this.m_spinner.Dispose();
			this.m_portUpDown.Dispose();
			this.m_portLabel.Dispose();
			this.m_addressTextBox.Dispose();
			this.m_addressLabel.Dispose();
			this.m_caption.Dispose();
			this.m_pClientSystemVC.Dispose();
		}
		else
		{
			this.Destruct_();
			base.Dispose(bDisposeManagedIndirect);
		}
	}

	/// <summary>
	/// The client control is done initializing, and now has focus.
	/// </summary>
	protected override void OnFocused_()
	{
		m_addressTextBox.Focus();
	}
	
	/// <summary>
	/// Re-do layout.
	/// </summary>
	/// <param name="e"></param>
	protected override void OnSizeChanged(EventArgs e)
	{
		base.OnSizeChanged(e);
		this.DoLayout_();
	}

	/// <summary>
	/// Do graphical layout for this form.
	/// </summary>
	private void DoLayout_()
	{
		m_caption.ResizeToWidth(this.ClientSize.Width - GuiClr.Layout.s_formBufferLarge * 2);
		int yCur = 0;
		GuiClr.Layout.Position(m_caption, GuiClr.Layout.s_formBufferLarge, yCur);
		yCur = m_caption.Bottom + GuiClr.Layout.s_controlBufferLarge * 5;
		// The address and port groups are centred; with a client width of 600 and
		// s_connectCriteriaTotalWidth of 400, xCur is 100.
		int xCur = (this.ClientSize.Width - GuiClr.Layout.s_connectCriteriaTotalWidth) / 2;
		LayoutGroup_t[] aGroups =
		{
			new LayoutGroup_t(m_addressLabel, m_addressTextBox, true),
			new LayoutGroup_t(m_portLabel, m_portUpDown, true)
		};
		GuiClr.Layout.GridLayout(xCur, this.ClientSize.Width - xCur, GuiClr.Layout.s_connectCriteriaRowHeight, yCur, aGroups);
		// Positioning the spinner below the port box keeps it under the inputs that it replaces
		// while they are disabled.
		GuiClr.Layout.PositionBelow(m_spinner, m_portUpDown);
	}

	/// <summary>
	/// Enable or disable controls related to connecting to/disconnecting from device servers.
	/// </summary>
	/// <param name="bEnabled"></param>
	private void EnableControls_(bool bEnabled)
	{
		// Navigation and inputs toggle together, so the user cannot leave or cancel the pane while
		// it is busy; the spinner is visible exactly when they are disabled.
		this.CanProceed = bEnabled;
		this.CanReverse = bEnabled;
		this.CanCancel = bEnabled;
		m_addressLabel.Enabled = bEnabled;
		m_addressTextBox.Enabled = bEnabled;
		m_portLabel.Enabled = bEnabled;
		m_portUpDown.Enabled = bEnabled;
		m_spinner.Visible = !bEnabled;
	}

	/// <summary>
	/// Prepare this object for destruction.
	/// </summary>
	private void Destruct_()
	{
		m_pClientSystemVC.DeviceManagerResult -= new DeviceManagerResultHandler(OnDeviceManagerResult_);
		TextSourceHolder pTextSource = m_pTextSourceHolder;
		if (pTextSource != null)
		{
			if (pTextSource.TextTransactSetupVC != null)
			{
				// The handler is removed only under the same flag, so unsubscribing follows the
				// same condition that governs InitiateTTxSetup.
				if (m_bDoDeviceMgmtOnServer)
					m_pTextSourceHolder.TextTransactSetupVC.InitiateTTxSetup -= new InteropInitiateTTxSetupHandler(OnInitiateTTxSetup_);
			}
		}
		this.Controls.Clear();
	}

	private unsafe WizardPaneSourceProviderNativeImpl* NativeImpl
	{
		get
		{
			// The raw pointer stays owned by m_pNativeImpl and is valid only until that handle is
			// disposed.
			return m_pNativeImpl.GetRef();
		}
	}
}
}
