/*
 * Counted reference to a ClientSystemVC. Each handle that holds an instance owns one reference on
 * it, taken by the constructor or op_Assign and returned by Clear. It stores the instance twice,
 * as the class and as IViewControlBase, and releases through the interface field. Dispose and the
 * finalizer both call Clear, so a handle that is never disposed still returns its reference when
 * finalized.
 */
using System;

namespace Owl
{
    using GuiClr.Client.ViewControls;

    class ViewControlHandle: IDisposable
    {
        #region Dispose Impl

        /// <summary>
        /// Releases only when both fields are set, then nulls them so a second Clear or Dispose
        /// does not release again.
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

        #endregion Dispose Impl

        #region CONSTRUCTION
        /// <summary>
        /// Constructor, initializes the reference pointer
        /// </summary>
        /// <param name="pVC">The pointer to assign</param>
        public ViewControlHandle(ClientSystemVC pVC)
        {
            // A null pVC leaves an empty handle that owns nothing.
            Assign_(pVC);
        }
        #endregion

        #region OBJECT LIFETIME
        /// <summary>
        /// Assigns a ClientSystemVC to this object
        /// </summary>
        /// <param name="pVC">The object to assign</param>
        private void Assign_(ClientSystemVC pVC)
        {
            // Verify data
            if (pVC != null)
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                pVC.IncreaseRefCount();
            }
        }
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~ViewControlHandle()
        {
            Dispose(false);
        }

        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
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
        #endregion

        #region Operators
        public ViewControlHandle()
        {
            // Nothing
        }

        /// <summary>
        /// Takes the new reference before releasing the old one, so assigning a handle to itself,
        /// or to another handle on the same instance, never lets the count reach zero in between.
        /// Example: at count 2, self-assignment goes to 3, then back to 2. Assigning from an empty
        /// handle only releases the old reference.
        /// </summary>
        public ViewControlHandle op_Assign(ViewControlHandle other)
        {
            IViewControlBase pIVC = m_pIVC;
            var pClientSys = other.m_pVC;
            if (pClientSys != null)
            {
                m_pVC = pClientSys;
                m_pIVC = pClientSys;
                var pIClientSys = pClientSys;
                pIClientSys.IncreaseRefCount();
            }
            else
            {
                m_pVC = null;
                m_pIVC = null;
            }
            if (pIVC != null)
            {
                pIVC.DecreaseRefCount();
            }
            return this;
        }

        /// <summary>
        /// Returns the instance without taking a reference, so the result stays covered only while
        /// this handle holds one.
        /// </summary>
        public ClientSystemVC op_MemberSelection()
        {
            return m_pVC;
        }
        #endregion

        #region Members
        private ClientSystemVC m_pVC = null;
        private IViewControlBase m_pIVC = null;
        #endregion
    }
}
