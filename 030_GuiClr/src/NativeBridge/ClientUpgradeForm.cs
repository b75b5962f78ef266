/*
 * Holders for a reference-counted view control and for an owned native object back the client
 * upgrade window and the monitor that opens it. ClientPackageVCRef takes one count on a package
 * view control when it receives one and gives that count back on Clear, op_Assign or Dispose.
 * ClientUpgradeNativeRef frees its native object and deleter through Module1.ReleaseOwned.
 * ClientUpgradeMonitor creates and initializes its own package view control and handles
 * NewPackageAvailable. It shows at most one ClientUpgradeForm at a time and forgets the form when
 * it closes.
 */
using System;
using Owl;
using System.Windows.Forms;
using NativeBridge;

namespace NativeBridge
{
/////////////////////////////////////////////////////////////////////////////////
// class ClientPackageVCRef
/////////////////////////////////////////////////////////////////////////////////

internal class ClientPackageVCRef : IDisposable
{
    /// <summary>
    /// The same object seen through two types: m_pVC gives the package members and m_pIVC gives the
    /// reference count. The two are always set and cleared together.
    /// </summary>
    private GuiClr.Forms.ClientPackageVC m_pVC;
    private IViewControlBase m_pIVC;

    /// <summary>
    /// A null argument leaves the holder empty and changes no count.
    /// </summary>
    public ClientPackageVCRef(GuiClr.Forms.ClientPackageVC pVC)
    {
        if (pVC != null)
        {
            m_pVC  = pVC;
            m_pIVC = pVC;
            m_pIVC.IncreaseRefCount();
        }
    }

    public ClientPackageVCRef()
    {
    }

    /// <summary>
    /// A holder that is never disposed still gives its count back when finalized, because
    /// Dispose(false) also calls Clear.
    /// </summary>
    ~ClientPackageVCRef()
    {
        Dispose(false);
    }

    public ClientPackageVCRef op_Assign(ClientPackageVCRef other)
    {
        // The old count is released only after the new one is taken. Assigning a holder to itself
        // therefore raises the same count and then lowers it, and it never drops to zero in
        // between.
        IViewControlBase pOldIVC = m_pIVC;
        GuiClr.Forms.ClientPackageVC pVC = other.m_pVC;

        // A null source empties the fields, and the old count is decreased below.
        if (pVC != null)
        {
            m_pVC  = pVC;
            m_pIVC = pVC;
            m_pIVC.IncreaseRefCount();
        }
        else
        {
            m_pVC  = null;
            m_pIVC = null;
        }

        if (pOldIVC != null)
        {
            pOldIVC.DecreaseRefCount();
        }

        return this;
    }

    /// <summary>
    /// A second call finds m_pVC null and does nothing, so Dispose after Clear doesn't lower the
    /// count twice.
    /// </summary>
    public void Clear()
    {
        if (m_pVC != null)
        {
            IViewControlBase pIVC = m_pIVC;

            if (pIVC != null)
            {
                pIVC.DecreaseRefCount();
                m_pIVC = null;
                m_pVC  = null;
            }
        }
    }

    /// <summary>
    /// Returns the held view control, the same as Get, and null when the holder is empty; callers
    /// dereference it directly.
    /// </summary>
    public GuiClr.Forms.ClientPackageVC op_MemberSelection()
    {
        return m_pVC;
    }

    public GuiClr.Forms.ClientPackageVC Get()
    {
        return m_pVC;
    }

    /// <summary>
    /// Unlike op_Assign, this doesn't release a view control already held, so it suits only an
    /// empty holder.
    /// </summary>
    private void Assign_(GuiClr.Forms.ClientPackageVC pVC)
    {
        if (pVC != null)
        {
            m_pVC  = pVC;
            m_pIVC = pVC;
            m_pIVC.IncreaseRefCount();
        }
    }

    protected virtual void Dispose(bool disposing)
    {
        Clear();
    }

    public void Dispose()
    {
        Dispose(true);
        // After Dispose the holder is empty, so finalization would have nothing left to release.
        GC.SuppressFinalize(this);
    }
} // end of ClientPackageVCRef

/////////////////////////////////////////////////////////////////////////////////
// class ClientUpgradeNativeRef
/////////////////////////////////////////////////////////////////////////////////

internal unsafe partial class ClientUpgradeNativeRef : IDisposable
{
    /// <summary>
    /// The native object and the deleter that frees it; both are passed by ref to ReleaseOwned.
    /// </summary>
    private GuiClr.Forms.ClientUpgradeFormNativeImpl* pNative;
    private IAutoNativePtrDeleter* m_pDeleter;

    /// <summary>
    /// Frees the held native object and its deleter once; later calls find nothing to free.
    /// </summary>
    private unsafe void Clear()
    {
        Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
    }

    ~ClientUpgradeNativeRef()
    {
        Dispose(false);
    }

    /// <summary>
    /// Both accessors return the raw pointer without handing over ownership; it must not be used
    /// after Dispose.
    /// </summary>
    public GuiClr.Forms.ClientUpgradeFormNativeImpl* op_MemberSelection()
    {
        return pNative;
    }

    public GuiClr.Forms.ClientUpgradeFormNativeImpl* GetRef()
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
} // end of ClientUpgradeNativeRef
} // end of NativeBridge

namespace GuiClr.Forms
{
/////////////////////////////////////////////////////////////////////////////////
// class ClientUpgradeForm
/////////////////////////////////////////////////////////////////////////////////

internal partial class ClientUpgradeForm : GuiClr.App.MainWindowChildForm
{
    private readonly ClientPackageVCRef m_pVC;
    private readonly GuiClr.Base.Controls.Label m_upgradeAvailableLabel;
    private readonly GuiClr.Base.Controls.Button m_upgradeAvailableYesButton;
    private readonly GuiClr.Base.Controls.Button m_upgradeAvailableNoButton;
    private readonly GuiClr.Base.Controls.Label m_downloadLabel;
    private readonly System.Windows.Forms.ProgressBar m_downloadBar;
    private readonly System.Windows.Forms.Button m_downloadCancelButton;
    private readonly GuiClr.Base.Controls.Label m_statusLabel;
    private readonly GuiClr.Base.Controls.Button m_installButton;
    private readonly System.Windows.Forms.Button m_closeButton;
    private readonly ClientUpgradeNativeRef m_pNativeImpl;

    private void Destruct_()
    {
        // Detaches the download handlers so the view control no longer calls into this form.
        m_pVC.op_MemberSelection().PackageDownloadProgress -= OnPackageDownloadProgress_;
        m_pVC.op_MemberSelection().PackageDownloadFinished -= OnPackageDownloadFinished_;
    }

    private void OnPackageDownloadProgress_(float pctDone)
    {
        // pctDone is a fraction: 0.42 becomes 42 on the bar. The cast truncates, so 0.999 shows
        // 99.
        m_downloadBar.Value = (int)(pctDone * 100.0);
    }

    private void OnUpgradeAvailableNoButtonClick_(Object sender,
                                                  System.EventArgs e)
    {
        Close();
    }

    private void OnCloseClick_(Object sender,
                               System.EventArgs e)
    {
        Close();
    }

    private unsafe ClientUpgradeFormNativeImpl* NativeImpl
    {
        get
        {
            return m_pNativeImpl.GetRef();
        }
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
                // base disposal first, then the native object and the controls; the view control
                // holder is released last, after its handlers were detached in Destruct_.
                base.Dispose(true);

                m_pNativeImpl.Dispose();
                m_closeButton.Dispose();
                m_installButton.Dispose();
                m_statusLabel.Dispose();
                m_downloadCancelButton.Dispose();
                m_downloadBar.Dispose();
                m_downloadLabel.Dispose();
                m_upgradeAvailableNoButton.Dispose();
                m_upgradeAvailableYesButton.Dispose();
                m_upgradeAvailableLabel.Dispose();
                m_pVC.Dispose();
            }
        }
        else
        {
            try
            {
                Destruct_();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
} // end of ClientUpgradeForm

/////////////////////////////////////////////////////////////////////////////////
// class ClientUpgradeMonitor
/////////////////////////////////////////////////////////////////////////////////

public class ClientUpgradeMonitor : IDisposable
{
    private readonly ClientPackageVCRef m_pVC;
    private ClientUpgradeForm m_pForm;

    /// <summary>
    /// Takes its own package view control and hears the packages the servers offer.
    /// </summary>
    public unsafe ClientUpgradeMonitor()
    {
        // The view control is initialized, then wrapped in a holder that takes one count, and only
        // then given the handler.
        GuiClr.Forms.ClientPackageVC pVC = new GuiClr.Forms.ClientPackageVC();
        pVC.Initialize();
        m_pVC = new ClientPackageVCRef(pVC);
        m_pVC.op_MemberSelection().NewPackageAvailable += OnNewPackageAvailable_;
    }

    ~ClientUpgradeMonitor()
    {
        Dispose(false);
    }

    private void OnDestruct_()
    {
        // Gives back the monitor's count. The holder's Dispose that follows then finds the holder
        // already empty.
        m_pVC.Clear();
    }

    private unsafe void OnNewPackageAvailable_(Eagle.Uuid* pServer,
                                               CmnSys.ClientPackageVersion* pPackageVersion,
                                               UInt64 packageSize)
    {
        // One upgrade window at a time: a package offered while a window is open is ignored.
        if (m_pForm == null)
        {
            m_pForm = new ClientUpgradeForm(pServer,
                                            pPackageVersion,
                                            packageSize);
            // FormClosed clears m_pForm, so the next package offered can open a new window.
            m_pForm.FormClosed += OnClientUpgradeFormClosed_;
            m_pForm.Show();
        }
    }

    private void OnClientUpgradeFormClosed_(Object sender,
                                            System.Windows.Forms.FormClosedEventArgs e)
    {
        m_pForm = null;
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            try
            {
                OnDestruct_();
            }
            finally
            {
                m_pVC.Dispose();
            }
        }
        else
        {
            Dispose();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
} // end of ClientUpgradeMonitor
} // end of GuiClr.Forms
