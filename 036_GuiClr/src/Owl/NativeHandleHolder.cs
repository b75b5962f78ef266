using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using boost;

namespace Owl
{
  internal partial class NativeHandleHolder : IDisposable
  {
    private unsafe CoordinatePair* pNative;
    private unsafe IAutoNativePtrDeleter* m_pDeleter;

    /// <summary>
    /// Frees the held native object and its deleter once; later calls find nothing to free.
    /// </summary>
    private unsafe void Clear()
    {
        Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
    }

    /// <summary>
    /// Both paths clear the native coordinates, so they are released even when only the finaliser
    /// runs.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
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
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Returns the raw pointer without handing over ownership; it is invalid after Dispose.
    /// </summary>
    public unsafe CoordinatePair* GetRef()
    {
      return pNative;
    }
  }
}
