/*
 * Ties a native cluster manager handle to a resource remover. On disposal it disables the cluster
 * manager once through the remover, then disposes the remover and then the handle.
 * op_MemberSelection gives callers the raw native pointer taken from the wrapped handle.
 */
using System;
using System.Net.WebSockets;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using EagleCs;
using GuiClr.App;
using NetClr;
namespace EagleClr
{
  internal class NativeHandleGuard : IDisposable
  {
    readonly NativeClusterManagerHandle m_pNative;


    readonly NativeResourceRemover m_remover;




    /// <summary>
    /// Guards Destruct_ so the disable call runs at most once; it is cleared after the first run
    /// whether or not the remover was valid.
    /// </summary>
    bool m_bValid;
    void _Destruct()
    {
      Destruct_();
    }

    public unsafe void Destruct_()
    {
      if (m_bValid)
      {

        if (m_remover.IsValid())
        {
          global::Module1.ClusterManager_Disable(m_remover.op_MemberSelection());
        }

        m_bValid = false;
      }
    }


    [HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (!disposing)
      {
        _Destruct();
        return;
      }
      // The nested finally blocks keep the order disable, remover, handle, and still dispose the
      // remover and the handle if an earlier step throws.
      try
      {
        _Destruct();
      }
      finally
      {

        try
        {

          ((IDisposable)m_remover).Dispose();
        }
        finally
        {
          try
          {

            ((IDisposable)m_pNative).Dispose();
          }
          finally
          {
          }
        }
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    [SpecialName()]
    public unsafe ClusterManagerNativeImpl* op_MemberSelection()
    {
      return m_pNative.Get();
    }



  }
}
