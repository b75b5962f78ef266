/*
 * Owner of a native device tree implementation and its deleter. It frees both on Dispose or,
 * failing that, from the finalizer. op_MemberSelection and GetRef both return the raw pointer
 * without handing over ownership.
 */
using System;

namespace NativeHandles
{
  // =======================
  internal unsafe partial class DeviceListTreeNativeHolder : IDisposable
  {
    public GuiClr.Client.Controls.DeviceListInfoItemTreeNativeImpl* op_MemberSelection()
    {
      return pNative;
    }

    public GuiClr.Client.Controls.DeviceListInfoItemTreeNativeImpl* GetRef()
    {
      return pNative;
    }

    ~DeviceListTreeNativeHolder()
    {
      Clear();
    }

    protected virtual void Dispose(bool b)
    {
      Clear();
    }

    public void Dispose()
    {
      Dispose(true);
      // Finalization is suppressed after an explicit release, so the finalizer does not run Clear
      // a second time.
      GC.SuppressFinalize(this);
    }

    private GuiClr.Client.Controls.DeviceListInfoItemTreeNativeImpl* pNative;

    private IAutoNativePtrDeleter* m_pDeleter;

    /// <summary>
    /// Frees the held native object and its deleter once; later calls find nothing to free.
    /// </summary>
    private unsafe void Clear()
    {
        Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
    }
  }
}
