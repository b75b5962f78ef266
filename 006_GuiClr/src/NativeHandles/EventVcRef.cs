/*
 * Holds one counted reference to an EventVC. Taking a non-null view raises its count once, and
 * Clear gives that count back once; the view disposes itself when its count reaches zero. Copies
 * and assignment go through the same count, so each EventVcRef must be disposed or cleared once.
 */
using System;
using System.Runtime.InteropServices;

namespace NativeHandles
{
  using GuiClr.Client.ViewControls;

  internal class EventVcRef
    : global::System.IDisposable
  {
    private EventVC m_pVC;
    private IViewControlBase m_pIVC;

    public EventVcRef(EventVcRef other)
    {
      var pVC = other.m_pVC;
      if (pVC != null)
      {
        m_pVC = pVC;
        m_pIVC = pVC;
        pVC.IncreaseRefCount();
      }
    }

    /// <summary>
    /// The fields are nulled, so a second call does nothing.
    /// </summary>
    public void Clear()
    {
      if (m_pVC != null)
      {
        var pVC = m_pIVC;
        if (pVC != null)
        {
          pVC.DecreaseRefCount();
          m_pIVC = null;
          m_pVC = null;
        }
      }
    }

    public EventVC op_MemberSelection()
    {
      return m_pVC;
    }

    private void Assign_(EventVC pVC)
    {
      if (pVC != null)
      {
        m_pVC = pVC;
        m_pIVC = pVC;
        pVC.IncreaseRefCount();
      }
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

    public EventVcRef(EventVC pVC)
    {
      if (pVC != null)
      {
        m_pVC = pVC;
        m_pIVC = pVC;
        pVC.IncreaseRefCount();
      }
    }

    public EventVcRef()
    { }

    /// <summary>
    /// The new view is counted up before the old one is released. Assigning a reference to itself,
    /// or to another holding the same view, therefore never lets the count hit zero in between.
    /// </summary>
    public EventVcRef op_Assign(EventVcRef other)
    {
      var pOldIvc = m_pIVC;
      var pVC = other.m_pVC;
      if (pVC != null)
      {
        m_pVC = pVC;
        m_pIVC = pVC;
        pVC.IncreaseRefCount();
      }
      else
      {
        m_pVC = null;
        m_pIVC = null;
      }

      if (pOldIvc != null)
        pOldIvc.DecreaseRefCount();
      return this;
    }
  }
}
