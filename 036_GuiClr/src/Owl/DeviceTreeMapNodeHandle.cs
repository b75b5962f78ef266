using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using boost;

namespace Owl
{
  using GuiClr.DeviceTree;

  internal partial class DeviceTreeMapNodeHandle : IDisposable
  {
    private unsafe Map* pNative;
    private unsafe IAutoNativePtrDeleter* m_pDeleter;

    /// <summary>
    /// Frees the held native object and its deleter once; later calls find nothing to free.
    /// </summary>
    private unsafe void Clear()
    {
        Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
    }

    /// <summary>
    /// Both paths clear the native map, so it is released even when only the finaliser runs.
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
    /// The pointer is borrowed by the map node and must not be used after Dispose.
    /// </summary>
    public unsafe Map* GetRef()
    {
      return pNative;
    }
  }
}
