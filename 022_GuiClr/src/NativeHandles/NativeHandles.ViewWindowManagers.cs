/*
 * Managed owners for native resources used by the view-window managers. NativeHandle and
 * UserNotificationHandle each hold a native pointer plus its deleter and release both through
 * Module1.ReleaseOwned on Dispose or finalization. RuleActionHandle holds a RuleActionVC and keeps
 * its reference count raised by one for as long as it holds it.
 */
using System;
using GuiClr.ViewWindow;

namespace NativeHandles
{
    public unsafe partial class NativeHandle : IDisposable
    {
        private ThrashingManagerNativeImpl* pNative;
        private IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once, as the other handles here do.
        /// </summary>
        private void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        ~NativeHandle()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns the raw pointer without transferring ownership. The handle still frees it.
        /// </summary>
        public ThrashingManagerNativeImpl* op_MemberSelection()
        {
            return pNative;
        }
    }

    internal class RuleActionHandle : IDisposable
    {
        private RuleActionVC m_pVC;
        private IViewControlBase m_pIVC;

        /// <summary>
        /// A null argument leaves the handle empty and changes no count.
        /// </summary>
        public RuleActionHandle(RuleActionVC pVC)
        {
            if (pVC != null)
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                ((IViewControlBase)pVC).IncreaseRefCount();
            }
        }

        public RuleActionHandle()
        {
        }

        ~RuleActionHandle()
        {
            Dispose(false);
        }

        /// <summary>
        /// Drops the one reference this handle holds and empties both fields. A second Clear, or
        /// the finalizer running after Dispose, therefore does nothing.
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

        protected virtual void Dispose(bool disposing)
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The new reference is raised before the old one is dropped, which keeps self-assignment
        /// intact. For a = a with count 1, the count goes 1 to 2, then back to 1, and never reaches
        /// 0.
        /// </summary>
        public RuleActionHandle op_Assign(RuleActionHandle other)
        {
            IViewControlBase pOldIVC = m_pIVC;
            RuleActionVC pVC = other.m_pVC;
            // If the source is empty, the fields are emptied and the old count is dropped below.
            if (pVC != null)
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

            if (pOldIVC != null)
            {
                pOldIVC.DecreaseRefCount();
            }

            return this;
        }

        public RuleActionVC op_MemberSelection()
        {
            return m_pVC;
        }

        private void Assign_(RuleActionVC pVC)
        {
            if (pVC != null)
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                ((IViewControlBase)pVC).IncreaseRefCount();
            }
        }
    }

    internal unsafe partial class UserNotificationHandle : IDisposable
    {
        private UserNotificationManagerNativeImpl* pNative;
        private IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        ~UserNotificationHandle()
        {
            Dispose(false);
        }

        /// <summary>
        /// Gives out the raw pointer, which stays owned by this handle.
        /// </summary>
        public UserNotificationManagerNativeImpl* GetRef()
        {
            return pNative;
        }

        /// <summary>
        /// Both the disposing and finalizer paths release the native object.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
