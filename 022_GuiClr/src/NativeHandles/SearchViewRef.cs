/*
 * SearchViewRef is a counted handle on a SearchVC: holding one adds a reference, and Clear,
 * Dispose or reassignment removes it. The view controller therefore disposes itself when the last
 * holder lets go.
 */
using System;
using System.Runtime.InteropServices;
using NativeHandles;

namespace NativeHandles
{
    class SearchViewRef : IDisposable
    {
        private GuiClr.Panels.SearchVC m_pVC;
        private IViewControlBase m_pIVC;

        public SearchViewRef(GuiClr.Panels.SearchVC pVC)
        {
            if (pVC != null)
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                pVC.IncreaseRefCount();
            }
        }

        public SearchViewRef()
        {
        }

        /// <summary>
        /// Adds the new reference before dropping the old one, so assigning a holder to itself goes
        /// 1 to 2 to 1 instead of reaching zero and disposing the view controller. The other
        /// argument must not be null.
        /// </summary>
        public SearchViewRef op_Assign(SearchViewRef other)
        {
            IViewControlBase hOldVC = m_pIVC;
            GuiClr.Panels.SearchVC hNewVC = other.m_pVC;
            if (hNewVC != null)
            {
                m_pVC = hNewVC;
                m_pIVC = hNewVC;
                hNewVC.IncreaseRefCount();
            }
            else
            {
                m_pVC = null;
                m_pIVC = null;
            }

            if (hOldVC != null)
            {
                hOldVC.DecreaseRefCount();
            }
            return this;
        }

        public void Clear()
        {
            // Does nothing when the holder is already empty, so repeated Clear calls, or Dispose
            // after Clear, decrement only once.
            if (m_pVC != null)
            {
                IViewControlBase hOldVC = m_pIVC;
                if (hOldVC != null)
                {
                    hOldVC.DecreaseRefCount();
                    m_pIVC = null;
                    m_pVC = null;
                }
            }
        }

        public GuiClr.Panels.SearchVC op_MemberSelection()
        {
            return m_pVC;
        }

        public GuiClr.Panels.SearchVC Get()
        {
            return m_pVC;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1), In] bool disposing)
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
            System.GC.SuppressFinalize(this);
        }
    }
}
