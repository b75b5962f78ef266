/*
 * Holds a counted reference to a shared ScheduleVC: taking an object increases its count, and
 * Clear or Dispose decreases it once. op_Assign copies another holder's object, and
 * op_MemberSelection hands out the raw object without changing the count.
 */
using System;
using CmnSys.Schedule;
using GuiClr.Base;
using GuiClr.Client.ScheduleMgmt;

namespace NativeHandles
{
    class ScheduleVCReference: IDisposable
    {
        public ScheduleVCReference(ScheduleVC pVC)
        {
            if (pVC != null)
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                pVC.IncreaseRefCount();
            }
        }

        public ScheduleVCReference()
        {
        }

        /// <summary>
        /// Takes the new reference before releasing the old one, so assigning a holder the object
        /// it already holds cannot drop the count to zero midway: from 1 it goes to 2 and back to
        /// 1.
        /// </summary>
        public ScheduleVCReference op_Assign(ScheduleVCReference other)
        {
            IViewControlBase pOldIVC = m_pIVC;
            // When the source holds nothing, the old reference is released and the fields are
            // emptied.
            ScheduleVC pSrcVC = other.m_pVC;
            if (pSrcVC != null)
            {
                m_pVC = pSrcVC;
                m_pIVC = pSrcVC;
                pSrcVC.IncreaseRefCount();
            }
            else
            {
                m_pVC = null;
                m_pIVC = null;
            }

            if (pOldIVC != null)
                pOldIVC.DecreaseRefCount();

            return this;
        }

        /// <summary>
        /// Both fields are nulled after the decrement, so calling Clear or Dispose again does
        /// nothing.
        /// </summary>
        public void Clear()
        {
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

        /// <summary>
        /// Returns null when nothing is held.
        /// </summary>
        public ScheduleVC op_MemberSelection()
        {
            return m_pVC;
        }

        private void Assign_(ScheduleVC pVC)
        {
            if (pVC != null)
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                pVC.IncreaseRefCount();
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

        ScheduleVC m_pVC;
        IViewControlBase m_pIVC;
    }
}
