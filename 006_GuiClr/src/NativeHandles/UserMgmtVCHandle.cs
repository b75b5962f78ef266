/*
 * Reference-counting handle to a user management view control. Taking a control raises its
 * reference count, and Clear, Dispose or the finalizer lower it and forget the control. Handles
 * made by the copy constructor or op_Assign hold their own count, so each one needs its own
 * disposal.
 */
using System;
using GuiClr.Client.ViewControls;

namespace NativeHandles
{
  // =======================
  internal class UserMgmtVCHandle : IDisposable
  {
    public UserMgmtVCHandle()
    {
    }

    public UserMgmtVCHandle(UserMgmtVCHandle other)
    {
      Assign_(other.m_pVC);
    }

    public UserMgmtVCHandle(UserMgmtVC pVC)
    {
      Assign_(pVC);
    }

    ~UserMgmtVCHandle()
    {
      Clear();
    }

    public UserMgmtVCHandle op_Assign(UserMgmtVCHandle other)
    {
      // The old control is released only after the new one is acquired. Reassigning the same
      // control therefore goes 1 → 2 → 1 and never reaches zero in between.
      IViewControlBase pOldIVC = m_pIVC;
      // Assign_ ignores null, so the fields are cleared here to make assigning an empty handle
      // leave this one empty.
      if (other.m_pVC == null)
      {
        m_pVC = null;
        m_pIVC = null;
      }
      Assign_(other.m_pVC);
      if (pOldIVC != null)
      {
        pOldIVC.DecreaseRefCount();
      }
      return this;
    }

    public void Clear()
    {
      if (m_pVC != null)
      {
        IViewControlBase pIVC = m_pIVC;
        // The fields are cleared only after a release, so a second Clear does nothing.
        if (pIVC != null)
        {
          pIVC.DecreaseRefCount();
          m_pIVC = null;
          m_pVC = null;
        }
      }
    }

    public UserMgmtVC op_MemberSelection()
    {
      return m_pVC;
    }

    public UserMgmtVC Get()
    {
      return m_pVC;
    }

    private void Assign_(UserMgmtVC pVC)
    {
      if (pVC != null)
      {
        m_pVC = pVC;
        m_pIVC = pVC;
        ((IViewControlBase)pVC).IncreaseRefCount();
      }
    }

    protected virtual void Dispose(bool b)
    {
      Clear();
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    // =============
    private UserMgmtVC m_pVC;

    private IViewControlBase m_pIVC;
  }
}
