using System;

namespace NativeHandles
{
  // =======================
  internal unsafe partial class DeviceComboBoxNativeHolder : IDisposable
  {
    public GuiClr.Client.Controls.DeviceInfoItemComboBoxNativeImpl* GetRef()
    {
      return pNative;
    }

    /// <summary>
    /// This is the backstop for holders that were never disposed; Clear releases the native object.
    /// </summary>
    ~DeviceComboBoxNativeHolder()
    {
      Clear();
    }

    protected virtual void Dispose(bool b)
    {
      Clear();
    }

    /// <summary>
    /// Suppressing finalization keeps Clear from running a second time after explicit disposal.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    private GuiClr.Client.Controls.DeviceInfoItemComboBoxNativeImpl* pNative;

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
