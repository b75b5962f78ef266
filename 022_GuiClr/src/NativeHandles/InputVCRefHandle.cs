/*
 * Holds counted references to an InputVC view control. Taking a reference calls IncreaseRefCount,
 * and Clear, Dispose and the finalizer call DecreaseRefCount once and empty the fields. The same
 * file defines NativeMapViewPtrHolder, which owns a native pointer and its deleter and releases
 * both through Module1.ReleaseOwned from either Dispose or the finalizer.
 */
using System;
using System.Windows.Forms;
namespace NativeHandles
{
    internal class InputVCRefHandle : System.IDisposable
    {
        GuiClr.Common.ViewControls.InputVC m_pVC;
        /// <summary>
        /// The same control seen through IViewControlBase; reference counting goes through this
        /// field.
        /// </summary>
        IViewControlBase m_pIVC;

        ~InputVCRefHandle()
        {
            Dispose(false);
        }

        public void Clear()
        {
            // Decrements only when both fields are set, then nulls them, so a second Clear or
            // Dispose does not decrement again.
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
        /// Both paths clear, so a handle that is never disposed still gives back its count when
        /// finalized.
        /// </summary>
        protected virtual void Dispose(System.Boolean disposing)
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

        /// <summary>
        /// A null control gives an empty handle that holds no count.
        /// </summary>
        public InputVCRefHandle(GuiClr.Common.ViewControls.InputVC pVC)
        {
            if (pVC != null)
            {
                m_pVC = pVC;
                IViewControlBase pIVC = m_pVC;
                m_pIVC = pIVC;
                pIVC.IncreaseRefCount();
            }
        }

        public InputVCRefHandle()
        {
        }

        /// <summary>
        /// Increments the new control before decrementing the old one, so assigning a handle to
        /// itself keeps the count above zero; when the source is empty the old reference is
        /// released and the fields are emptied.
        /// </summary>
        public InputVCRefHandle op_Assign(InputVCRefHandle other)
        {
            GuiClr.Common.ViewControls.InputVC pVC;
            IViewControlBase pOldIVC = m_pIVC;
            pVC = other.m_pVC;
            if (pVC != null)
            {
                m_pVC = pVC;
                IViewControlBase pIVC = m_pVC;
                m_pIVC = pIVC;
                pIVC.IncreaseRefCount();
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
            // Returns this so assignments can be chained.
            return this;
        }

        public unsafe GuiClr.Common.ViewControls.InputVC op_MemberSelection()
        {
            return m_pVC;
        }

        public GuiClr.Common.ViewControls.InputVC Get()
        {
            return m_pVC;
        }

        /// <summary>
        /// Takes a new counted reference when pVC is non-null; a null argument leaves the fields as
        /// they are.
        /// </summary>
        void Assign_(GuiClr.Common.ViewControls.InputVC pVC)
        {
            if (pVC != null)
            {
                m_pVC = pVC;
                IViewControlBase pIVC = m_pVC;
                m_pIVC = pIVC;
                pIVC.IncreaseRefCount();
            }
        }
    }
    internal partial class NativeMapViewPtrHolder : System.IDisposable
    {
        unsafe GuiClr.Maps.MapViewNativeImpl* pNative;
        unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        ~NativeMapViewPtrHolder()
        {
            Dispose(false);
        }

        /// <summary>
        /// Returns the raw pointer with no added reference; after Clear it no longer refers to an
        /// owned object.
        /// </summary>
        public unsafe GuiClr.Maps.MapViewNativeImpl* GetRef()
        {
            return pNative;
        }
        /// <summary>
        /// Disposal and finalization both release the native object.
        /// </summary>
        protected virtual void Dispose(System.Boolean disposing)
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
