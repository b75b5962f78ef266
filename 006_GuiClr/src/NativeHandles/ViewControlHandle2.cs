/*
 * Counted handle to a device command view control: attaching a non-null control increments its
 * reference count, and Clear, Dispose or the finalizer decrements it and drops the reference.
 * op_Assign copies another handle's control and takes the new reference before releasing the old
 * one, so assigning a handle to itself leaves the count unchanged. Get and op_MemberSelection
 * return the raw control without touching the count.
 */
using System;

using GuiClr.Client.ViewControls;

namespace NativeHandles
{

internal class ViewControlHandle2 : IDisposable
{
    DeviceCmdVC m_pVC;
    IViewControlBase m_pIVC;

    public ViewControlHandle2()
    {
    }

    public ViewControlHandle2(DeviceCmdVC pVC)
    {
        if (pVC != null)
        {
            m_pVC = pVC;
            m_pIVC = pVC;
            pVC.IncreaseRefCount();
        }
    }

    ~ViewControlHandle2()
    {
        Dispose(false);
    }

    private void Destruct_()
    {
        Clear();
    }

    protected virtual void Dispose(bool b)
    {
        Destruct_();
    }

    public void Clear()
    {
        // Does nothing when no control is held, so calling it more than once releases only one
        // reference.
        if (m_pVC != null)
        {
            if (m_pIVC != null)
            {
                m_pIVC.DecreaseRefCount();
                m_pIVC = null;
                m_pVC = null;
            }
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    private void Assign_(DeviceCmdVC pVC)
    {
        if (pVC != null)
        {
            m_pVC = pVC;
            m_pIVC = pVC;
            pVC.IncreaseRefCount();
        }
    }

    public ViewControlHandle2 op_Assign(ViewControlHandle2 other)
    {
        IViewControlBase pOldRcp = m_pIVC;

        DeviceCmdVC pFromOther = other.m_pVC;
        if (pFromOther != null)
        {
            m_pVC = pFromOther;
            m_pIVC = pFromOther;
            pFromOther.IncreaseRefCount();
        }
        else
        {
            m_pVC = null;
            m_pIVC = null;
        }

        if (pOldRcp != null)
        {
            pOldRcp.DecreaseRefCount();
        }
        return this;
    }

    public GuiClr.Client.ViewControls.DeviceCmdVC op_MemberSelection()
    {
        return m_pVC;
    }

    public GuiClr.Client.ViewControls.DeviceCmdVC Get()
    {
        return m_pVC;
    }
}

}
