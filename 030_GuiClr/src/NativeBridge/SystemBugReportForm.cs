using System;
using System.Drawing;
using System.Windows.Forms;
using CmnClient;
using NativeBridge;

namespace GuiClr.Forms
{
/////////////////////////////////////////////////////////////////////////////////
// class SystemBugReportForm: the window's construction and its buttons
/////////////////////////////////////////////////////////////////////////////////

public partial class SystemBugReportForm
{
    /// <summary>
    /// Takes its own bug report view control and the shared client system one, builds the
    /// start, download and close rows and hooks the view control's progress and finish events
    /// (Destruct_ unhooks them).
    /// </summary>
    public SystemBugReportForm()
    {
        GuiClr.Forms.SystemBugReportVC pVC = new GuiClr.Forms.SystemBugReportVC();
        pVC.Initialize();
        m_pVC = new SystemBugReportVCRef(pVC);

        ClientSystemVcHolder pClientSystemVC = null;
        GuiClr.Client.ViewControls.ClientSystemVC.get_Instance(ref pClientSystemVC);
        m_pClientSystemVC = pClientSystemVC;

        Text = EagleClr.Localization.GetString("ShowSystemBugReportCommandText");
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MinimizeBox = false;
        MaximizeBox = false;

        m_startDownloadLabel = new GuiClr.Base.Controls.Label();
        m_startDownloadButton = new GuiClr.Base.Controls.Button();
        m_startDownloadButton.Text = EagleClr.Localization.GetString("ShowSystemBugReportCommandText");
        m_startDownloadButton.ResizeToContent();
        m_startDownloadButton.Click += OnStartDownloadClick_;

        m_downloadLabel = new GuiClr.Base.Controls.Label();
        m_downloadBar = new System.Windows.Forms.ProgressBar();
        m_downloadBar.Minimum = 0;
        m_downloadBar.Maximum = 100;
        m_downloadCancelButton = new System.Windows.Forms.Button();
        m_downloadCancelButton.Text = EagleClr.Localization.GetString("CancelButtonText");
        m_downloadCancelButton.Enabled = false;
        m_downloadCancelButton.Click += OnDownloadCancelClick_;

        m_statusLabel = new GuiClr.Base.Controls.Label();
        m_closeButton = new System.Windows.Forms.Button();
        m_closeButton.Text = EagleClr.Localization.GetString("CloseButtonText");
        m_closeButton.Click += OnCloseClick_;

        GuiClr.Layout.Position(m_startDownloadLabel, GuiClr.Layout.s_formBuffer, GuiClr.Layout.s_formBuffer);
        GuiClr.Layout.PositionBelow(m_startDownloadButton, m_startDownloadLabel);
        GuiClr.Layout.PositionBelowLarge(m_downloadLabel, m_startDownloadButton);
        GuiClr.Layout.PositionBelow(m_downloadBar, m_downloadLabel);
        GuiClr.Layout.PositionBeside(m_downloadCancelButton, m_downloadBar);
        GuiClr.Layout.PositionBelowLarge(m_statusLabel, m_downloadBar);
        GuiClr.Layout.PositionBelowLarge(m_closeButton, m_statusLabel);
        GuiClr.Layout.Position(m_closeButton, m_downloadCancelButton.Right - m_closeButton.Width, m_closeButton.Top);

        Controls.Add(m_startDownloadLabel);
        Controls.Add(m_startDownloadButton);
        Controls.Add(m_downloadLabel);
        Controls.Add(m_downloadBar);
        Controls.Add(m_downloadCancelButton);
        Controls.Add(m_statusLabel);
        Controls.Add(m_closeButton);
        ClientSize = new Size(m_downloadCancelButton.Right + GuiClr.Layout.s_formBuffer,
                              m_closeButton.Bottom + GuiClr.Layout.s_formBuffer);
        CancelButton = m_closeButton;

        m_pVC.op_MemberSelection().SystemBugReportDownloadProgress += OnPackageDownloadProgress_;
        m_pVC.op_MemberSelection().SystemBugReportDownloadFinished += OnPackageDownloadFinished_;
    }

    /// <summary>
    /// One download at a time: start is disabled and cancel enabled until the view control
    /// reports the finish.
    /// </summary>
    private void OnStartDownloadClick_(Object sender,
                                       System.EventArgs e)
    {
        m_startDownloadButton.Enabled = false;
        m_downloadCancelButton.Enabled = true;
        m_downloadBar.Value = 0;
        m_pVC.op_MemberSelection().StartDownload();
    }

    private void OnDownloadCancelClick_(Object sender,
                                        System.EventArgs e)
    {
        m_downloadCancelButton.Enabled = false;
        m_pVC.op_MemberSelection().CancelDownload();
    }

    /// <summary>
    /// The download is over, whatever its result: a new one may be started; a failure is shown in
    /// the status line.
    /// </summary>
    private void OnPackageDownloadFinished_(StreamingPackageDownloadResult_t result)
    {
        m_downloadCancelButton.Enabled = false;
        m_startDownloadButton.Enabled = true;
        m_statusLabel.Text = result.IsSuccess ? string.Empty : EagleClr.Localization.GetString("SystemBugReportDownloadFailedText");
    }
} // end of SystemBugReportForm
} // end of GuiClr.Forms
