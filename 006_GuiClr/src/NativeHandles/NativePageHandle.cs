#region

using System;

using GuiClr.Client.SetupWindows;

#endregion

namespace NativeHandles;

internal unsafe partial class NativePageHandle : IDisposable
{
    private BandwidthSetupPageNativeImpl* pNative;
    private IAutoNativePtrDeleter* m_pDeleter;

    /// <summary>
    /// Frees the held native object and its deleter once; later calls find nothing to free.
    /// </summary>
    private unsafe void Clear()
    {
        Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
    }

    /// <summary>
    /// The finalizer still calls Clear so the native object is released when Dispose was never
    /// called.
    /// </summary>
    ~NativePageHandle()
    {
        Dispose(false);
    }

    /// <summary>
    /// Returns the raw native pointer with no ownership transfer. It is invalid once the handle is
    /// cleared.
    /// </summary>
    public BandwidthSetupPageNativeImpl* op_MemberSelection()
    {
        return pNative;
    }

    protected virtual void Dispose(bool b)
    {
        Clear();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
