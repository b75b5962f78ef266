using System;

using GuiClr.Alarms;


namespace NativeHandles
{
  internal unsafe partial class AlarmNativeHandle : IDisposable
  {
    private ImagePanelAlertAlarmNativeImpl* pNative;
    private IAutoNativePtrDeleter*          m_pDeleter;

    /// <summary>
    /// Frees the held native object and its deleter once; later calls find nothing to free.
    /// </summary>
    private unsafe void Clear()
    {
        Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
    }

    public unsafe ImagePanelAlertAlarmNativeImpl* GetRef()
    {
      return pNative;
    }

    #region IDisposable Members

    /// <summary>
    /// Clear runs on both paths, so native cleanup does not depend on whether disposal is explicit
    /// or from the finalizer.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        Clear();
      }
      else
      {
        Clear();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    #endregion
  }
}
