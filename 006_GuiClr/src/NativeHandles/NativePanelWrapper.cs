using System;
using System.Runtime.InteropServices;

namespace NativeHandles
{
  using GuiClr.Client.Forms;

  internal partial class NativePanelWrapper
    : global::System.IDisposable
  {
    /// <summary>
    /// Native panel implementation whose pointer the panel reads through GetRef.
    /// </summary>
    private unsafe EventPanelNativeImpl* pNative;
    private unsafe IAutoNativePtrDeleter* m_pDeleter;

    /// <summary>
    /// Frees the held native object and its deleter once; later calls find nothing to free.
    /// </summary>
    private unsafe void Clear()
    {
        Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
    }

    public unsafe EventPanelNativeImpl* GetRef()
    {
      return pNative;
    }

    /// <summary>
    /// The flag is ignored, so explicit disposal and finalization both clear the native pointer and
    /// its deleter.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
    {
      Clear();
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
