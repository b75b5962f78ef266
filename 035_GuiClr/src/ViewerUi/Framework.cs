using System;
using System.Linq;
using System.Collections.Concurrent;
using System.ComponentModel.Design;
using std;
using GuiClr.Client.ViewControls;

namespace ViewerUi
{
    internal abstract partial class ViewControlBase
        : IViewControlBase
        , IDisposable
    {
        /// <summary>
        /// Runs the subclass detach hook first, while the model still exists, then releases native
        /// resources.
        /// </summary>
        public unsafe void Detach()
        {
            OnDetach_();

            unsafe
            {
                if (m_pCbList != null)
                {
                    Module1.dcz(m_pCbList);
                }

                if (m_pModel != null)
                {
                    boost.ep* p_ = m_pModel;
                    if (p_ != null)
                    {
                        // The model is passed to Module1.dcc before Module1.delete frees it, and
                        // the field is cleared afterwards so a second Detach skips it.
                        Module1.dcc(p_);
                        Module1.delete(p_);
                    }
                    m_pModel = null;
                }
            }
        }

        public virtual int IncreaseRefCount()
        {
            return System.Threading.Interlocked.Increment(ref m_refCount);
        }

        /// <summary>
        /// Reference-counted lifetime. The object disposes itself when the count reaches zero or
        /// below, so callers must not use it after their last DecreaseRefCount.
        /// </summary>
        public virtual void DecreaseRefCount()
        {
            if (System.Threading.Interlocked.Decrement(ref m_refCount) <= 0)
            {
                if (this != null)
                {
                    IDisposable pDisposable = this;
                    pDisposable.Dispose();
                }
            }
        }

        virtual protected int Initialize_()
        {
            return 0;
        }

        virtual protected void OnDetach_()
        {
        }

        public void Dispose()
        {
            Dispose(true);

            // Take this object off the finalization queue and prevent finalization
            // code for this object from executing a second time. 
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Allocates four bytes of native storage and hands them to CreateModel_. If CreateModel_
        /// throws, the allocation is freed here. If it returns normally, the block belongs to the
        /// model.
        /// </summary>
        public unsafe void Initialize()
        {
            boost.ep* p = (boost.ep*)Module1.@new(4u);
            boost.ep* pModel;
            bool bThrew = true;
            try
            {
                pModel = p != null ? CreateModel_(p) : null;
                bThrew = false;
            }
            finally
            {
                if (bThrew)
                {
                    Module1.delete(p);
                }
            }

            // Order matters: the model is stored before callbacks are attached and before the
            // subclass initialises, so both can rely on m_pModel.
            m_pModel = pModel;
            AttachCbs_();
            Initialize_();
        }

        protected unsafe abstract boost.ep* CreateModel_(boost.ep* p0);

        protected abstract void AttachCbs_();
        protected unsafe boost.ep* m_pModel;
        unsafe std.CallbackList* m_pCbList;
        int m_refCount;
    }

    /// <summary>
    /// Holds one counted reference to a ClientSystemVC. Construction or assignment takes a
    /// reference and Clear or Dispose gives it back.
    /// </summary>
    internal class ViewControlPtr
        : IDisposable
    {
        public ViewControlPtr()
        {
        }

        /// <summary>
        /// Releases the held reference once and nulls both fields, so a repeated Clear or Dispose
        /// does not decrement the count again.
        /// </summary>
        unsafe public void Clear()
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

        unsafe public ClientSystemVC op_MemberSelection()
        {
            return m_pVC;
        }

        unsafe private void Assign_(ClientSystemVC pVC)
        {
            if (pVC != null)
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                pVC.IncreaseRefCount();
            }
        }

        protected virtual void Dispose(bool bDispose)
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose(true);

            // Take this object off the finalization queue and prevent finalization
            // code for this object from executing a second time. 
            GC.SuppressFinalize(this);
        }

        public ViewControlPtr(ClientSystemVC pVC)
        {
            if (pVC != null)
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                pVC.IncreaseRefCount();
            }
        }

        /// <summary>
        /// The new target's count is raised before the old one is lowered. Assigning a pointer to
        /// itself therefore never drops the shared object to zero in between.
        /// </summary>
        unsafe public ViewControlPtr @op_Assign(ViewControlPtr other)
        {
            IViewControlBase ptr = m_pIVC;
            ClientSystemVC tmp = other.m_pVC;
            if (tmp != null)
            {
                m_pVC = tmp;
                m_pIVC = tmp;
                tmp.IncreaseRefCount();
            }
            else
            {
                m_pVC = null;
                m_pIVC = null;
            }

            if (ptr != null)
            {
                ptr.DecreaseRefCount();
            }

            return this;
        }

        private ClientSystemVC m_pVC;
        private IViewControlBase m_pIVC;
    }

    internal partial class NativeRefWrapperA
        : IDisposable
    {
        unsafe public er* op_MemberSelection()
        {
            return pNative;
        }

        unsafe public er* GetRef()
        {
            return pNative;
        }

        protected virtual void Dispose(bool bDispose)
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose(true);

            // Take this object off the finalization queue and prevent finalization
            // code for this object from executing a second time. 
            GC.SuppressFinalize(this);
        }

        unsafe private er* pNative;
        unsafe private IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }
}
namespace GuiClr.ControlTemplates
{
}
namespace ViewerUi
{
    internal partial class NativeRefWrapperB
        : IDisposable
    {
        unsafe public es* op_MemberSelection()
        {
            return pNative;
        }

        unsafe public es* GetRef()
        {
            return pNative;
        }

        protected virtual void Dispose(bool bDispose)
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose(true);

            // Take this object off the finalization queue and prevent finalization
            // code for this object from executing a second time. 
            GC.SuppressFinalize(this);
        }

        unsafe private es* pNative;
        unsafe private IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }
}
namespace GuiClr.ControlTemplates
{
}
namespace ViewerUi
{
    internal partial class NativeRefWrapperC
        : IDisposable
    {
        unsafe public et* op_MemberSelection()
        {
            return pNative;
        }

        unsafe public et* GetRef()
        {
            return pNative;
        }

        protected virtual void Dispose(bool bDispose)
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose(true);

            // Take this object off the finalization queue and prevent finalization
            // code for this object from executing a second time. 
            GC.SuppressFinalize(this);
        }

        unsafe private et* pNative;
        unsafe private IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }
}
namespace GuiClr.ControlTemplates
{
}
namespace ViewerUi
{
    internal partial class NativeRefWrapperD
        : IDisposable
    {
        unsafe public eu* op_MemberSelection()
        {
            return pNative;
        }

        unsafe public eu* GetRef()
        {
            return pNative;
        }

        protected virtual void Dispose(bool bDispose)
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose(true);

            // Take this object off the finalization queue and prevent finalization
            // code for this object from executing a second time. 
            GC.SuppressFinalize(this);
        }

        unsafe private eu* pNative;
        unsafe private IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }
}
namespace GuiClr.ControlTemplates
{
}
namespace ViewerUi
{
    internal partial class ViewControlNativeWrapper
        : IDisposable
    {
        unsafe public ClientSystemVCNativeImpl* GetRef()
        {
            return pNative;
        }

        protected virtual void Dispose(bool bDispose)
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose(true);

            // Take this object off the finalization queue and prevent finalization
            // code for this object from executing a second time. 
            GC.SuppressFinalize(this);
        }

        unsafe private ClientSystemVCNativeImpl* pNative;
        unsafe private IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }
}
