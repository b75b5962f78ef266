/*
 * Keeps a TimelineVC together with its IViewControlBase view, holding one reference count on it
 * while the holder points at it. Construction and Assign_ increase the count, op_Assign swaps
 * targets, and Clear or Dispose gives the count back.
 */
using System;

namespace ViewerUi
{
    class TimelineViewHolder : IDisposable
    {
        GuiClr.Timeline.TimelineVC m_pVC = null;
        IViewControlBase m_pIVC = null;
        public void Clear()
        {
            // Clear releases only when both fields are set; with either one null it leaves the
            // holder unchanged.
            if (m_pVC is GuiClr.Timeline.TimelineVC)
            {
                IViewControlBase pIVC = m_pIVC;
                if (pIVC is IViewControlBase)
                {
                    pIVC.DecreaseRefCount();
                    m_pIVC = null;
                    m_pVC = null;
                }
            }
        }
        //! Destructor
        protected virtual void Dispose(bool isDisposing)
        {
            Clear();
        }

        //! 외부 지정 소멸자
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public TimelineViewHolder(GuiClr.Timeline.TimelineVC pVC)
        {
            if (pVC is GuiClr.Timeline.TimelineVC)
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                ((IViewControlBase)pVC).IncreaseRefCount();
            }
        }

        public TimelineViewHolder() { }

        public TimelineViewHolder op_Assign(TimelineViewHolder other)
        {
            GuiClr.Timeline.TimelineVC pVC = other.m_pVC;
            // The old view is saved before the fields change and released after the new one is
            // counted. Assigning a holder to itself therefore moves a count of 1 to 2 and back to
            // 1, instead of passing through 0.
            IViewControlBase pIVC = m_pIVC;
            if (pVC is GuiClr.Timeline.TimelineVC)
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                ((IViewControlBase)pVC).IncreaseRefCount();
            }
            else
            {
                m_pVC = null;
                m_pIVC = null;
            }
            if (pIVC is IViewControlBase)
            {
                pIVC.DecreaseRefCount();
            }
            return this;
        }

        public GuiClr.Timeline.TimelineVC op_MemberSelection()
        {
            return m_pVC;
        }

        /// <summary>
        /// Assign_ increases the new view's count without touching any view already held.
        /// </summary>
        private void Assign_(GuiClr.Timeline.TimelineVC pVC)
        {
            if (pVC is GuiClr.Timeline.TimelineVC)
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                ((IViewControlBase)pVC).IncreaseRefCount();
            }
        }
    }; // end of calss TimelineViewHolder
}
