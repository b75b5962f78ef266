namespace GuiClr.Client.TextTransact
{
using GuiClr.Base.Wizards;
using System.Windows.Forms;

/// <summary>
/// Summary description for TextTransactWizard.
/// </summary>
partial class TextTransactWizard : Wizard
{
	// panes
	WizardPaneGeneral			m_pGeneralPane;
	WizardPaneSourceProvider	m_pSourceProviderPane;
	WizardPaneDataFormat		m_pDataFormatPane;
	WizardPaneWatchGroup		m_pWatchGroupPane;
	WizardPaneLinkedCameras		m_pLinkedCamerasPane;

	TextSourceHolder		m_pTextSourceHolder;

	public TextTransactWizard()
	{
		this.InitializeComponent();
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

	public TextSourceHolder TextSourceHolderPtr
	{
		get
		{
			return m_pTextSourceHolder;
		}
	}

	/// <summary>
	/// Clean up this object.
	/// </summary>
	private void Destruct_()
	{
		// The panes are disposed before the holder they subscribe to, because each pane's
		// Destruct_ unsubscribes from that holder.
		if (m_pWatchGroupPane != null)
			m_pWatchGroupPane.Dispose();
		m_pWatchGroupPane = null;
		if (m_pDataFormatPane != null)
			m_pDataFormatPane.Dispose();
		m_pDataFormatPane = null;
		if (m_pSourceProviderPane != null)
			m_pSourceProviderPane.Dispose();
		m_pSourceProviderPane = null;
		if (m_pGeneralPane != null)
			m_pGeneralPane.Dispose();
		m_pGeneralPane = null;
		if (m_pLinkedCamerasPane != null)
			m_pLinkedCamerasPane.Dispose();
		m_pLinkedCamerasPane = null;
		if (m_pTextSourceHolder != null)
			m_pTextSourceHolder.Dispose();
		m_pTextSourceHolder = null;
	}

	/// <summary>
	/// The pane that should be displayed first.
	/// </summary>
	protected override WizardPane InitialPane_
	{
		get
		{
			// The wizard opens on the source provider pane, not on the general pane.
			return m_pSourceProviderPane;
		}
	}

	/// <summary>
	/// When the user presses Cancel.
	/// </summary>
	protected override void OnCancel_()
	{
		// disconnect from the device server
		m_pSourceProviderPane.DisconnectOwnedDevices();
		base.OnCancel_();
	}

	/// <summary>
	/// When the user presses Finish.
	/// </summary>
	protected override void OnClose_()
	{
		// save changes
		m_pSourceProviderPane.CompleteTTxSetup();
		base.OnClose_();
	}

	/// <summary>
	/// When the user is ready to continue from the general pane.
	/// </summary>
	private void OnGeneralPaneDone_()
	{
		// The general pane is the last step; its done handler closes the wizard.
		this.Close_();
	}

	/// <summary>
	/// When the user is ready to continue from the source provider pane.
	/// </summary>
	private void OnSourceProviderPaneDone_()
	{
		this.GoToPane_(m_pDataFormatPane);
	}

	/// <summary>
	/// When the user is ready to continue from the data format pane.
	/// </summary>
	void OnDataFormatPaneDone_()
	{
		this.GoToPane_(m_pWatchGroupPane);
	}

	void OnWatchGroupPaneDone_()
	{
		this.GoToPane_(m_pLinkedCamerasPane);
	}

	private void OnLinkedCamerasPaneDone_()
	{
		// back to general pane
		this.GoToPane_(m_pGeneralPane);
	}
}
}
