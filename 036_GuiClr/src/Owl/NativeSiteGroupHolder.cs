using System;

namespace Owl
{
  public partial class NativeSiteGroupHolder :
    IDisposable
  {
    private unsafe boost.pr* pNative;
    private unsafe IAutoNativePtrDeleter* m_pDeleter;

    /// <summary>
    /// Frees the held native object and its deleter once; later calls find nothing to free.
    /// </summary>
    private unsafe void Clear()
    {
        Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
    }

    /// <summary>
    /// The finalizer releases the native site group if Dispose was never called.
    /// </summary>
    ~NativeSiteGroupHolder()
    {
      Dispose(false);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        // Both branches call Clear, so native release does not depend on how disposal began.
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
      // After an explicit release the finalizer has nothing left to do.
      System.GC.SuppressFinalize(this);
    }

    public unsafe boost.pr* GetRef()
    {
      return pNative;
    }
  }
}
