/*
 * Holds one counted reference to a SitesVC. The constructor raises the object's count, and Clear,
 * also run from Dispose, lowers it once and drops the object. After that, op_MemberSelection
 * returns null.
 */
using Owl;

using System;

using GuiClr.Client.ViewControls;

namespace Owl
{
    class ViewControlHandle2 : IDisposable
    {
        #region Private members
        private SitesVC m_pVC;

        /// <summary>
        /// The same object as m_pVC, seen as IViewControlBase for the DecreaseRefCount call; the
        /// two fields are set and cleared together.
        /// </summary>
        private IViewControlBase m_pIVC;        // For ref count
        #endregion

        #region Construction / destruction
        /// <summary>
        /// A null pVC leaves the handle empty without touching any count.
        /// </summary>
        public ViewControlHandle2(SitesVC pVC)
        {
            if (pVC != null)
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                pVC.IncreaseRefCount();
            }
        }
        private void Destruct_()
        {
            Clear();
        }
        private void Destruct__()
        {
            Clear();
        }
        #endregion

        #region Public operations
        /// <summary>
        /// Once the fields are null a further call does nothing, so repeating Clear or Dispose does
        /// not lower the count a second time.
        /// </summary>
        public void Clear()
        {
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
        #endregion

        #region Operators
        public SitesVC op_MemberSelection()
        {
            return m_pVC;
        }
        #endregion

        #region Private helpers
        /// <summary>
        /// Takes a counted reference exactly as the constructor does; a null pVC leaves the current
        /// fields unchanged.
        /// </summary>
        private void Assign_(SitesVC pVC)
        {
            if (pVC != null)
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                pVC.IncreaseRefCount();
            }
        }
        #endregion

        #region Construction / destruction
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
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
        #endregion
    }
}
