using System;
using GuiClr.Panels;

namespace NativeHandles
{
    /// <summary>
    /// Holds one counted reference to a view control; the count is raised when a control is taken
    /// and lowered when it is released or replaced.
    /// </summary>
    internal class RefCountedRequestVC : IDisposable
    {
        private RequestVC m_pVC;
        private IViewControlBase m_pIVC;
        private void DestructorBody_()
        {
            Clear();
        }
        private void FinalizerBody_()
        {
            Clear();
        }
        public void Clear()
        {
            // Both fields are cleared only when the interface reference is present, so the count
            // is lowered at most once per reference taken.
            if (m_pVC != null)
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
        /// <summary>
        /// Both paths only call Clear, so explicit disposal and finalization release the reference
        /// the same way.
        /// </summary>
        protected virtual void Dispose(bool explicitDisposing)
        {
            if (explicitDisposing)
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
        public RefCountedRequestVC(RequestVC pVC)
        {
            if (pVC != null)
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                ((IViewControlBase)pVC).IncreaseRefCount();
            }
        }
        public RefCountedRequestVC()

        {
        }
        /// <summary>
        /// Takes a counted reference to the other holder's view control and releases the previous one.
        /// </summary>
        /// <param name="other">The holder to copy from.</param>
        /// <returns>This holder.</returns>
        [System.Runtime.CompilerServices.SpecialName]
        public RefCountedRequestVC op_Assign(RefCountedRequestVC other)
        {

            // The new reference is counted before the old one is released, so assigning a holder
            // to itself keeps the count above zero throughout.
            IViewControlBase iVC = m_pIVC;
            RequestVC VC = other.m_pVC;
            m_pVC = VC;
            m_pIVC = VC;
            if (VC != null)
            {
                ((IViewControlBase)VC).IncreaseRefCount();
            }
            if (iVC != null)
            {
                iVC.DecreaseRefCount();
            }
            return this;
        }
        /// <summary>
        /// Gets the referenced view control.
        /// </summary>
        /// <returns>The view control, or null.</returns>
        [System.Runtime.CompilerServices.SpecialName]
        public RequestVC op_MemberSelection()
        {
            return m_pVC;
        }
        /// <summary>
        /// Assigns the view control and takes a counted reference to it.
        /// </summary>
        /// <param name="pVC">The VC.</param>
        private void Assign_(RequestVC pVC)
        {
            // A null control is ignored and the current reference is left in place.
            if (pVC != null)
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                ((IViewControlBase)pVC).IncreaseRefCount();
            }
        }
    }
}
