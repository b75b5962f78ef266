using System;
using std;

namespace NativeHandles
{
  internal partial class NativeHandle2 : IDisposable
  {
    /// <summary>
    /// Owns the native form implementation; GetRef returns the raw pointer without transferring
    /// ownership.
    /// </summary>
    private unsafe GuiClr.ViewWindow.PtzTourFormNativeImpl* pNative;
    private unsafe IAutoNativePtrDeleter* m_pDeleter;

    /// <summary>
    /// Frees the held native object and its deleter once; later calls find nothing to free.
    /// </summary>
    private unsafe void Clear()
    {
        Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
    }

    public unsafe GuiClr.ViewWindow.PtzTourFormNativeImpl* GetRef()
    {
      return pNative;
    }

    /// <summary>
    /// The finalizer also calls Clear, so native memory is released even without Dispose.
    /// </summary>
    ~NativeHandle2()
    {
      Dispose(false);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (disposing) {
        this.Clear();
      }
      else {
        this.Clear();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
