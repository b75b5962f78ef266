/*
 * Counted reference to a SchedulerVC: each constructor that receives a view control raises its
 * reference count once, and Clear lowers it once and drops the control. Copying a reference
 * through the second constructor adds a count of its own, so two holders of the same view control
 * each need their own Clear or Dispose.
 */
using GuiClr.Base.Controls;
using GuiClr.Client.SetupWindows;
using GuiClr.Client.ViewControls;
using System;
using System.Runtime.CompilerServices;

namespace NativeHandles
{
    public class SchedulerVCReference : IDisposable
    {
        public void Clear()
        {
            if (m_pVC != null)
            {
                // Both fields are set and cleared together, so after the first Clear a second call
                // does nothing and the count is never lowered twice.
                if (m_pIVC != null)
                {
                    m_pIVC.DecreaseRefCount();
                    m_pIVC = null;
                    m_pVC = null;
                }
            }
                
        }

        private void Assign_(SchedulerVC pVC)
        {
            if (pVC != null)
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                pVC.IncreaseRefCount();
            }
        }

        protected virtual void Dispose(bool bClearVariables)
        {
            if (bClearVariables)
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

        ~SchedulerVCReference()
        {
            Dispose(false);
        }


        private SchedulerVC m_pVC = null;
        private IViewControlBase m_pIVC = null;
        
        public SchedulerVCReference(SchedulerVC pVC)
        {
            if (pVC != null)
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                pVC.IncreaseRefCount();
            }
        }
        public SchedulerVCReference(SchedulerVCReference other)
        {
            SchedulerVC pSchedulerVC = other.m_pVC;
            if (pSchedulerVC != null)
            {
                m_pVC = pSchedulerVC;
                m_pIVC = pSchedulerVC;
                pSchedulerVC.IncreaseRefCount();
            }
        }

        /// <summary>
        /// Returns the held view control, or null if none was given or Clear has run.
        /// </summary>
        [SpecialName]
        public SchedulerVC op_MemberSelection()
        {
            return m_pVC;
        }

    }
}
