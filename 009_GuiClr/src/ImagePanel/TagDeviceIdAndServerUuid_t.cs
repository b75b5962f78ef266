/*
 * Owns a native device address through m_pNative and exposes it as a raw pointer; Dispose releases
 * that holder and suppresses finalization.
 */
#pragma warning disable 109

using System;
using System.Runtime.InteropServices;
#pragma warning restore

namespace GuiClr.ImagePanel
{
  #pragma warning disable 109
  internal class TagDeviceIdAndServerUuid_t : IDisposable
  {
    /// <summary>
    /// The pointer is fetched from m_pNative on every read; do not use it after Dispose.
    /// </summary>
    public unsafe global::CmnSys.DeviceAddress* Device { get { return m_pNative.GetRef(); } }
    
    readonly global::Owl.os m_pNative;

public void Destructor_()
    { 
    
    }
/// <summary>
/// With disposing false nothing is released.
/// </summary>
protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    if (disposing)
    {
      try
      {
        Destructor_();
        return;
      }
      finally
      {
        ((System.IDisposable)m_pNative).Dispose();
      }
    }
    
    }
public new void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }
  }
}
  #pragma warning restore 109
