/*
 * Exposes three events about client packages and the protected raise_ methods that fire them. The
 * first reports a new package with its identifier, version and a 64-bit number, the second reports
 * download progress as a float, and the third reports the download result. Each add and remove
 * accessor is synchronized on the instance and rebuilds its delegate chain with Delegate.Combine
 * or Delegate.Remove. The model pointer comes from ViewModelBase.Initialize through CreateModel_.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using CmnClient;
using CmnSys;
using Eagle;
using NativeBridge;

namespace GuiClr.Forms;

internal partial class ClientPackageVC : ViewModelBase
{
    /// <summary>
    /// The model lives in the client engine (a stand-in here, see README): the storage that Initialize
    /// hands over is the model, and the engine raises this VC's events itself (its AttachCbs_ hooks
    /// what the engine hears).
    /// </summary>
    protected override unsafe ft* CreateModel_(ft* p0)
    {
        // Nothing is copied or constructed here, so the model pointer is the same 8-byte block
        // that Initialize allocated and that Dispose in the base class later deletes.
        return p0;
    }

    /// <summary>
    /// Backing delegate chains for the three events; each is null while it has no subscribers.
    /// </summary>
    private NewPackageHandler m_newPackageAvailable;

    private FloatHandler m_packageDownloadProgress;

    private InteropClientPackageDownloadResultCb m_packageDownloadFinished;

    public event NewPackageHandler NewPackageAvailable
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            m_newPackageAvailable = (NewPackageHandler)Delegate.Combine(m_newPackageAvailable, value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            m_newPackageAvailable = (NewPackageHandler)Delegate.Remove(m_newPackageAvailable, value);
        }
    }

    [SpecialName]
    protected unsafe void raise_NewPackageAvailable(Uuid* value0, ClientPackageVersion* value1, ulong value2)
    {
        // The null-conditional call reads the field only once. Raising with no subscribers
        // therefore does nothing, and a concurrent remove cannot null the field between the check
        // and the call.
        m_newPackageAvailable?.Invoke(value0, value1, value2);
    }

    public event FloatHandler PackageDownloadProgress
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            m_packageDownloadProgress = (FloatHandler)Delegate.Combine(m_packageDownloadProgress, value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            m_packageDownloadProgress = (FloatHandler)Delegate.Remove(m_packageDownloadProgress, value);
        }
    }

    [SpecialName]
    protected void raise_PackageDownloadProgress(float value0)
    {
        m_packageDownloadProgress?.Invoke(value0);
    }

    public event InteropClientPackageDownloadResultCb PackageDownloadFinished
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            m_packageDownloadFinished = (InteropClientPackageDownloadResultCb)Delegate.Combine(m_packageDownloadFinished, value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            m_packageDownloadFinished = (InteropClientPackageDownloadResultCb)Delegate.Remove(m_packageDownloadFinished, value);
        }
    }

    [SpecialName]
    protected void raise_PackageDownloadFinished(StreamingPackageDownloadResult_t value0)
    {
        m_packageDownloadFinished?.Invoke(value0);
    }

    private void Destruct_()
    {
    }

    /// <summary>
    /// Passes the disposing flag through to ViewModelBase unchanged, so the base class detaches
    /// callbacks and frees the model.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            base.Dispose(true);
            return;
        }
        base.Dispose(false);
    }
}
