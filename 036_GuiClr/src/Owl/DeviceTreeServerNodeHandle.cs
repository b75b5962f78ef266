using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Owl
{
  using GuiClr.DeviceTree;

  internal partial class DeviceTreeServerNodeHandle : IDisposable
  {
    private unsafe DeviceTreeServerNodeNativeImpl* pNative;
    private unsafe IAutoNativePtrDeleter* m_pDeleter;

    /// <summary>
    /// Frees the held native object and its deleter once; later calls find nothing to free.
    /// </summary>
    private unsafe void Clear()
    {
        Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
    }

    /// <summary>
    /// Returns the raw pointer without transferring ownership; it must not be used after Dispose.
    /// </summary>
    public unsafe DeviceTreeServerNodeNativeImpl* GetRef()
    {
      return pNative;
    }

    /// <summary>
    /// Both the explicit and the finaliser path clear the native data, so it is released either
    /// way.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
  }

}
