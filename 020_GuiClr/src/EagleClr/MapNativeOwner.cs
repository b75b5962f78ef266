/*
 * Ties a native map object and a native remover routine to managed disposal. Each handle class
 * holds one raw native pointer plus its deleter, and gives both to Module1.ReleaseOwned when
 * disposed. MapNativeOwner owns one handle of each kind. Disposing it runs the remover through
 * Destruct_ first, then releases the remover handle, then the map handle, so the remover runs
 * while its native object still exists.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace EagleClr
{
  internal partial class FnRemoverHandle : IDisposable
  {
    unsafe Eagle.Fn.Detail.FnRemover* pNative;
    unsafe IAutoNativePtrDeleter* m_pDeleter;

    /// <summary>
    /// Frees the held native object and its deleter once; later calls find nothing to free.
    /// </summary>
    private unsafe void Clear()
    {
        Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
    }

    [
    HandleProcessCorruptedStateExceptions
    ]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both branches free the native object, so the result is the same whichever way disposal was
      // reached.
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

    public unsafe Eagle.Fn.Detail.FnRemover* op_MemberSelection()
    {
      return pNative;
    }
  }

  internal partial class MapNativeHandle : IDisposable
  {
    unsafe GuiClr.Maps.MapNativeImpl* pNative;
    unsafe IAutoNativePtrDeleter* m_pDeleter;

    /// <summary>
    /// Frees the held native object and its deleter once; later calls find nothing to free.
    /// </summary>
    private unsafe void Clear()
    {
        Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
    }

    [
    HandleProcessCorruptedStateExceptions
    ]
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

    public unsafe GuiClr.Maps.MapNativeImpl* Get()
    {
      return pNative;
    }
  }

  internal class MapNativeOwner : IDisposable
  {
    readonly MapNativeHandle m_pNative;
    readonly FnRemoverHandle m_remover;
    bool m_bValid;

    [
    HandleProcessCorruptedStateExceptions
    ]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Nested finally blocks make each step run even if an earlier one throws: remover call, then
      // remover handle, then map handle.
      if (disposing)
      {
        try
        {
          Destruct_();
        }
        finally
        {
          try
          {
            m_remover.Dispose();
          }
          finally
          {
            m_pNative.Dispose();
          }
        }
      }
      else
      {
        // When not disposing, only the remover runs and neither handle is released here.
        Destruct_();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    public unsafe void Destruct_()
    {
      // The flag is cleared after the first pass, so repeated Dispose or Destruct_ calls invoke
      // the remover at most once; it is cleared even when the remover handle reports invalid.
      if (m_bValid)
      {
        if (m_remover.IsValid())
          Module1.InvokeRemover(m_remover.op_MemberSelection());

        m_bValid = false;
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool op_LogicalNot()
    {
      // True once m_bValid has been cleared, for example after Destruct_ has run.
      return !m_bValid;
    }

    public unsafe GuiClr.Maps.MapNativeImpl* op_MemberSelection()
    {
      return m_pNative.Get();
    }
  }
}
