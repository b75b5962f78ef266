using System;
using GuiClr.Client.AlarmMgmt;
using GuiClr.Client.ConnectionMgmt;

namespace NativeHandles
{
  /// <summary>
  /// This class is a managed wrapper around <see cref="AlarmHolderPrivateImpl"/>.
  /// </summary>
  internal partial class NativePointerOwner2: IDisposable
  {
    // Members //
    private unsafe AlarmHolderPrivateImpl* pNative;
    private unsafe IAutoNativePtrDeleter* m_pDeleter = null;

    /// <summary>
    /// Frees the held native object and its deleter once; later calls find nothing to free.
    /// </summary>
    private unsafe void Clear()
    {
      Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
    }

    // NativePointerOwner2 methods //
    public unsafe AlarmHolderPrivateImpl* GetRef()
    {
      return pNative;
    }

    // Class methods //
    protected virtual void Dispose(bool b)
    {
      if(b)
      {
        // Both paths release the native object the same way, since it is unmanaged memory.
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
