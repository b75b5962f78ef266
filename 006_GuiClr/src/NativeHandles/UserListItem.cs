/*
 * NativeWrapper owns a pointer to a native user-list item implementation plus its deleter, and
 * frees both through Module1.ReleaseOwned when disposed. UserListItem is a list view item that
 * holds one such wrapper and releases it from Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace NativeHandles
{
  internal partial class NativeWrapper : IDisposable
  {
    private unsafe GuiClr.Client.SetupWindows.UserListItemNativeImpl* pNative;
    private unsafe IAutoNativePtrDeleter* m_pDeleter;

    /// <summary>
    /// Frees the held native object and its deleter once; later calls find nothing to free.
    /// </summary>
    private unsafe void Clear()
    {
        Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
    }

    /// <summary>
    /// Returns the same pointer as GetRef; callers must not keep it past Dispose.
    /// </summary>
    public unsafe GuiClr.Client.SetupWindows.UserListItemNativeImpl* op_MemberSelection()
    {
      return pNative;
    }

    public unsafe GuiClr.Client.SetupWindows.UserListItemNativeImpl* GetRef()
    {
      return pNative;
    }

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

namespace GuiClr.Client.SetupWindows
{
  public class UserListItem
    : global::System.Windows.Forms.ListViewItem
    , global::System.IDisposable
  {
    private readonly global::NativeHandles.NativeWrapper m_pNativeImpl;

    public void Refresh()
    {
    }

    /// <summary>
    /// Only the disposing path releases the wrapper; with b false nothing happens.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
    {
      if (b)
      {
        m_pNativeImpl.Dispose();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
