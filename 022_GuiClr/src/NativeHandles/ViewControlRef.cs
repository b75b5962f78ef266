/*
 * Holds a counted reference to a TimelineVC, stored both as its class and as IViewControlBase.
 * Taking a target calls IncreaseRefCount. Clear, Dispose and the finalizer each give that count
 * back once, and then empty both fields.
 */
using System;

using GuiClr.Client.ViewControls;
using GuiClr.Timeline;

namespace NativeHandles
{
    public class ViewControlRef : IDisposable
    {
        // Constructors and destructor

        public ViewControlRef()
        {
        }

        /// <summary>
        /// A null argument leaves the reference empty, with no count taken.
        /// </summary>
        public ViewControlRef(GuiClr.Timeline.TimelineVC pVC)
        {
	        if (pVC != null)
	        {
                m_pVC = pVC;
                m_pIVC = pVC;
                pVC.IncreaseRefCount();
	        }
        }

        /// <summary>
        /// The copy takes its own count on the same target, so each instance releases
        /// independently. other must not be null.
        /// </summary>
        public ViewControlRef(ViewControlRef other)
        {
            Assign_(other.m_pVC);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool bDisposing)
        {
            Clear();
        }

        /// <summary>
        /// A reference that is never disposed still gives back its count when it is finalized.
        /// </summary>
        ~ViewControlRef()
        {
            Dispose(false);
        }

        // Methods

        public void Clear()
        {
	        // After a release both fields are null, so later calls do nothing and the count drops
	        // only once.
	        if ( m_pVC != null )
	        {
                IViewControlBase pIVC = m_pIVC;
                if (pIVC != null)
                {
                    pIVC.DecreaseRefCount();
                    m_pIVC = null;
                    m_pVC = null;
                }
	        }
        }

        public GuiClr.Timeline.TimelineVC op_MemberSelection()
        {
	        return m_pVC;
        }

        /// <summary>
        /// The new target is counted before the old one is given back, so assigning the same object
        /// keeps its count above zero. When other is empty the old fields are emptied.
        /// </summary>
        public ViewControlRef op_Assign(ViewControlRef other)
        {
            IViewControlBase pOldIVC = m_pIVC;
            if (other.m_pVC == null)
            {
                m_pVC = null;
                m_pIVC = null;
            }
            Assign_(other.m_pVC);
            if (pOldIVC != null)
                pOldIVC.DecreaseRefCount();
            return this;
        }

        public GuiClr.Timeline.TimelineVC Get()
        {
            return m_pVC;
        }

        // Private methods

        void Assign_(GuiClr.Timeline.TimelineVC pVC)
        {
            if (pVC != null)
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                pVC.IncreaseRefCount();
            }
        }

        // Fields

        GuiClr.Timeline.TimelineVC m_pVC;
        IViewControlBase m_pIVC;
    }
}
