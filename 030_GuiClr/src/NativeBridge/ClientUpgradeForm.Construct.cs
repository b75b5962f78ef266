using System;
using System.Drawing;
using System.Windows.Forms;
using CmnClient;
using NativeBridge;

namespace GuiClr.Forms
{
/////////////////////////////////////////////////////////////////////////////////
// class ClientUpgradeForm: the prompt's construction and its buttons
/////////////////////////////////////////////////////////////////////////////////

internal partial class ClientUpgradeForm
{
    /// <summary>
    /// The server that offered the package; the download is asked of it.
    /// </summary>
    private Eagle.Uuid m_server;

    /// <summary>
    /// ClientUpgradeMonitor clears its open prompt when this is raised.
    /// </summary>
    public event FormClosedEventHandler FormClosed;

    /// <summary>
    /// Made by ClientUpgradeMonitor when a server offers a newer client package: asks whether to
    /// upgrade, then shows the download row, the install button and close.
    /// </summary>
    public unsafe ClientUpgradeForm(Eagle.Uuid* pServer,
                                    CmnSys.ClientPackageVersion* pPackageVersion,
                                    UInt64 packageSize)
    {
        m_server = *pServer;

        GuiClr.Forms.ClientPackageVC pVC = new GuiClr.Forms.ClientPackageVC();
        pVC.Initialize();
        m_pVC = new ClientPackageVCRef(pVC);
        m_pNativeImpl = new ClientUpgradeNativeRef();

        Text = EagleClr.Localization.GetString("MainWindowTitle");
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MinimizeBox = false;
        MaximizeBox = false;

        m_upgradeAvailableLabel = new GuiClr.Base.Controls.Label();
        m_upgradeAvailableYesButton = new GuiClr.Base.Controls.Button();
        m_upgradeAvailableYesButton.Text = EagleClr.Localization.GetString("YesButtonText");
        m_upgradeAvailableYesButton.ResizeToContent();
        m_upgradeAvailableYesButton.Click += OnUpgradeAvailableYesButtonClick_;
        m_upgradeAvailableNoButton = new GuiClr.Base.Controls.Button();
        m_upgradeAvailableNoButton.Text = EagleClr.Localization.GetString("NoButtonText");
        m_upgradeAvailableNoButton.ResizeToContent();
        m_upgradeAvailableNoButton.Click += OnUpgradeAvailableNoButtonClick_;

        m_downloadLabel = new GuiClr.Base.Controls.Label();
        m_downloadBar = new System.Windows.Forms.ProgressBar();
        m_downloadBar.Minimum = 0;
        m_downloadBar.Maximum = 100;
        m_downloadCancelButton = new System.Windows.Forms.Button();
        m_downloadCancelButton.Text = EagleClr.Localization.GetString("CancelButtonText");
        m_downloadCancelButton.Enabled = false;
        m_downloadCancelButton.Click += OnDownloadCancelClick_;

        m_statusLabel = new GuiClr.Base.Controls.Label();
        m_installButton = new GuiClr.Base.Controls.Button();
        m_installButton.Enabled = false;
        m_installButton.Click += OnInstallClick_;
        m_closeButton = new System.Windows.Forms.Button();
        m_closeButton.Text = EagleClr.Localization.GetString("CloseButtonText");
        m_closeButton.Click += OnCloseClick_;

        GuiClr.Layout.Position(m_upgradeAvailableLabel, GuiClr.Layout.s_formBuffer, GuiClr.Layout.s_formBuffer);
        GuiClr.Layout.PositionBelow(m_upgradeAvailableYesButton, m_upgradeAvailableLabel);
        GuiClr.Layout.PositionBeside(m_upgradeAvailableNoButton, m_upgradeAvailableYesButton);
        GuiClr.Layout.PositionBelowLarge(m_downloadLabel, m_upgradeAvailableYesButton);
        GuiClr.Layout.PositionBelow(m_downloadBar, m_downloadLabel);
        GuiClr.Layout.PositionBeside(m_downloadCancelButton, m_downloadBar);
        GuiClr.Layout.PositionBelowLarge(m_statusLabel, m_downloadBar);
        GuiClr.Layout.PositionBelowLarge(m_installButton, m_statusLabel);
        GuiClr.Layout.PositionBeside(m_closeButton, m_installButton);

        Controls.Add(m_upgradeAvailableLabel);
        Controls.Add(m_upgradeAvailableYesButton);
        Controls.Add(m_upgradeAvailableNoButton);
        Controls.Add(m_downloadLabel);
        Controls.Add(m_downloadBar);
        Controls.Add(m_downloadCancelButton);
        Controls.Add(m_statusLabel);
        Controls.Add(m_installButton);
        Controls.Add(m_closeButton);
        ClientSize = new Size(Math.Max(m_downloadCancelButton.Right, m_closeButton.Right) + GuiClr.Layout.s_formBuffer,
                              m_closeButton.Bottom + GuiClr.Layout.s_formBuffer);
        CancelButton = m_closeButton;

        m_pVC.op_MemberSelection().PackageDownloadProgress += OnPackageDownloadProgress_;
        m_pVC.op_MemberSelection().PackageDownloadFinished += OnPackageDownloadFinished_;
    }

    private unsafe void OnUpgradeAvailableYesButtonClick_(Object sender,
                                                          System.EventArgs e)
    {
        m_upgradeAvailableYesButton.Enabled = false;
        m_upgradeAvailableNoButton.Enabled = false;
        m_downloadCancelButton.Enabled = true;
        m_downloadBar.Value = 0;
        fixed (Eagle.Uuid* pServer = &m_server)
        {
            m_pVC.op_MemberSelection().StartDownload(pServer);
        }
    }

    private void OnDownloadCancelClick_(Object sender,
                                        System.EventArgs e)
    {
        m_downloadCancelButton.Enabled = false;
        m_pVC.op_MemberSelection().CancelDownload();
    }

    /// <summary>
    /// The download is over: a downloaded package can be installed; a failed download is shown in
    /// the status line and nothing is offered to install.
    /// </summary>
    private void OnPackageDownloadFinished_(StreamingPackageDownloadResult_t result)
    {
        m_downloadCancelButton.Enabled = false;
        m_installButton.Enabled = result.IsSuccess;
        m_statusLabel.Text = result.IsSuccess ? string.Empty : EagleClr.Localization.GetString("ClientUpgradeDownloadFailedText");
    }

    private void OnInstallClick_(Object sender,
                                 System.EventArgs e)
    {
        m_pVC.op_MemberSelection().InstallPackage();
        Close();
    }

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
        base.OnFormClosed(e);
        FormClosed?.Invoke(this, e);
    }
} // end of ClientUpgradeForm
} // end of GuiClr.Forms
