using System;
using GuiClr.DeviceTree;

namespace Owl
{
  internal partial class NativeTextSourceHolder :
    IDisposable
  {
    private unsafe DeviceTreeTextSourceNodeNativeImpl* pNative;
    private unsafe IAutoNativePtrDeleter* m_pDeleter;

    /// <summary>
    /// Frees the held native object and its deleter once; later calls find nothing to free.
    /// </summary>
    private unsafe void Clear()
    {
        Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
    }

    ~NativeTextSourceHolder()
    {
      // Safety net for when the owning node is collected without being disposed.
      Dispose(false);
    }

    public unsafe DeviceTreeTextSourceNodeNativeImpl* GetRef()
    {
      return pNative;
    }

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        // Clear runs on both paths; the native pointer is released either way.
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
      // Stops a second Clear from the finalizer after an explicit dispose.
      System.GC.SuppressFinalize(this);
    }
  } // end class
}
