/*
 * SystemBugReportVCRef holds a system bug report view control and keeps one reference count on it
 * for as long as it holds it. SystemBugReportForm is a single-instance child window of the main
 * window. It shows a download's progress from that view control and detaches its progress and
 * finished handlers when it is disposed. On every click the menu item asks the form class to show
 * its instance.
 */
using System;
using Owl;
using System.Windows.Forms;
using NativeBridge;

namespace NativeBridge
{
/////////////////////////////////////////////////////////////////////////////////
// class SystemBugReportVCRef
/////////////////////////////////////////////////////////////////////////////////

internal class SystemBugReportVCRef : IDisposable
{
    /// <summary>
    /// Both fields point to the same object: m_pVC for the bug report members and m_pIVC for the
    /// count. They are set and cleared together.
    /// </summary>
    private GuiClr.Forms.SystemBugReportVC m_pVC;
    private IViewControlBase m_pIVC;

    /// <summary>
    /// A holder that is never disposed still gives its count back when finalized, through
    /// Dispose(false) and Clear.
    /// </summary>
    ~SystemBugReportVCRef()
    {
        Dispose(false);
    }

    /// <summary>
    /// Acts only when both fields are set; a repeat call finds them null and leaves the count
    /// alone.
    /// </summary>
    public void Clear()
    {
        if (m_pVC != null)
        {
            IViewControlBase pIVC = m_pIVC;

            if (pIVC != null)
            {
                // The count is lowered before the fields are cleared, so the held object is the
                // one released.
                pIVC.DecreaseRefCount();
                m_pIVC = null;
                m_pVC  = null;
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

    /// <summary>
    /// A null argument leaves the holder empty with no count taken; otherwise this holder owns one
    /// count.
    /// </summary>
    public SystemBugReportVCRef(GuiClr.Forms.SystemBugReportVC pVC)
    {
        if (pVC != null)
        {
            m_pVC  = pVC;
            m_pIVC = pVC;
            m_pIVC.IncreaseRefCount();
        }
    }

    public SystemBugReportVCRef()
    {
    }

    public SystemBugReportVCRef op_Assign(SystemBugReportVCRef other)
    {
        // The old interface is saved so it can be released after the new one is counted. For a
        // self-assignment the count goes up by one and then down by one, and never passes through
        // zero.
        IViewControlBase pOldIVC = m_pIVC;
        GuiClr.Forms.SystemBugReportVC pVC = other.m_pVC;

        if (pVC != null)
        {
            m_pVC  = pVC;
            m_pIVC = pVC;
            m_pIVC.IncreaseRefCount();
        }
        else
        {
            // A null source empties the holder; the count it held is still released below.
            m_pVC  = null;
            m_pIVC = null;
        }

        if (pOldIVC != null)
        {
            pOldIVC.DecreaseRefCount();
        }

        return this;
    }

    public GuiClr.Forms.SystemBugReportVC op_MemberSelection()
    {
        return m_pVC;
    }

    public GuiClr.Forms.SystemBugReportVC Get()
    {
        return m_pVC;
    }

    /// <summary>
    /// Takes a count without releasing any view control already held, so it is meant for an empty
    /// holder.
    /// </summary>
    private void Assign_(GuiClr.Forms.SystemBugReportVC pVC)
    {
        if (pVC != null)
        {
            m_pVC  = pVC;
            m_pIVC = pVC;
            m_pIVC.IncreaseRefCount();
        }
    }
} // end of SystemBugReportVCRef
} // end of NativeBridge

namespace GuiClr.Forms
{
/////////////////////////////////////////////////////////////////////////////////
// class SystemBugReportForm
/////////////////////////////////////////////////////////////////////////////////

public partial class SystemBugReportForm : GuiClr.App.SingletonMainWindowChildForm<GuiClr.Forms.SystemBugReportForm>
{
    private readonly SystemBugReportVCRef m_pVC;
    private readonly ClientSystemVcHolder m_pClientSystemVC;
    private readonly GuiClr.Base.Controls.Label m_startDownloadLabel;
    private readonly GuiClr.Base.Controls.Button m_startDownloadButton;
    private readonly GuiClr.Base.Controls.Label m_downloadLabel;
    private readonly System.Windows.Forms.ProgressBar m_downloadBar;
    private readonly System.Windows.Forms.Button m_downloadCancelButton;
    private readonly GuiClr.Base.Controls.Label m_statusLabel;
    private readonly System.Windows.Forms.Button m_closeButton;

    private void Destruct_()
    {
        // Detaches both handlers so the view control no longer calls into a disposed form.
        m_pVC.op_MemberSelection().SystemBugReportDownloadProgress -= OnPackageDownloadProgress_;
        m_pVC.op_MemberSelection().SystemBugReportDownloadFinished -= OnPackageDownloadFinished_;
    }

    private void OnPackageDownloadProgress_(float pctDone)
    {
        // pctDone is a fraction: 0.5 shows as 50, and truncation turns 0.999 into 99.
        m_downloadBar.Value = (int)(pctDone * 100.0);
    }

    private void OnCloseClick_(Object sender,
                               System.EventArgs e)
    {
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            try
            {
                Destruct_();
            }
            finally
            {
                // base disposal runs first, then the controls, then the two view control holders;
                // finally runs these even if Destruct_ throws.
                base.Dispose(true);

                m_closeButton.Dispose();
                m_statusLabel.Dispose();
                m_downloadCancelButton.Dispose();
                m_downloadBar.Dispose();
                m_downloadLabel.Dispose();
                m_startDownloadButton.Dispose();
                m_startDownloadLabel.Dispose();
                m_pClientSystemVC.Dispose();
                m_pVC.Dispose();
            }
        }
        else
        {
            try
            {
                // Destruct_ also runs on the finalizer path; finally still lets
                // base.Dispose(false) run if it throws.
                Destruct_();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
} // end of SystemBugReportForm

/////////////////////////////////////////////////////////////////////////////////
// class ShowSystemBugReportMenuCommand
/////////////////////////////////////////////////////////////////////////////////

public class ShowSystemBugReportMenuItem : ToolStripMenuItem
{
    protected override void OnClick(System.EventArgs e)
    {
        // Calls the static ShowInstance of the single-instance base class; this item builds no
        // form of its own.
        SystemBugReportForm.ShowInstance();

        base.OnClick(e);
    }
} // end of ShowSystemBugReportMenuItem

public class ShowSystemBugReportMenuCommand : ShowSystemBugReportMenuItem
{
    public ShowSystemBugReportMenuCommand()
    {
    }
} // end of ShowSystemBugReportMenuCommand
} // end of GuiClr.Forms
