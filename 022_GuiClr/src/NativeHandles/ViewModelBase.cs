/*
 * ViewModelBase mirrors ModelViewBase for a view-model pointer. Initialize allocates an eight-byte
 * native slot, the subclass turns it into the model through CreateModel_, callbacks are attached
 * and Initialize_ runs. The reference count is thread-safe, and the decrement that brings it to
 * zero or below disposes the object, detaching callbacks and freeing the model.
 */
using System;
using System.Threading;

namespace NativeHandles
{
    abstract partial class ViewModelBase : IViewControlBase, IDisposable
    {
        protected unsafe boost.ViewModelPtr* m_pModel;
        private unsafe NativeCallbackList* m_pCbList;
        private int m_refCount;

        protected abstract unsafe boost.ViewModelPtr* CreateModel_(boost.ViewModelPtr* p0);

        protected abstract void AttachCbs_();

        public virtual int IncreaseRefCount()
        {
            return Interlocked.Increment(ref m_refCount);
        }

        public virtual void DecreaseRefCount()
        {
            if (Interlocked.Decrement(ref m_refCount) <= 0 && this != null)
            {
                this.Dispose();
            }
        }

        protected virtual int Initialize_()
        {
            return 0;
        }

        protected virtual void OnDetach_()
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both paths detach the callbacks and free the model storage that Initialize allocated.
        /// </summary>
        protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            OnDetach_();
            if (m_pModel != null)
            {
                Module1.delete(m_pModel);
                m_pModel = null;
            }
        }

        public unsafe void Initialize()
        {
            var pPtr1 = (boost.ViewModelPtr*)NativeModule.@new(8ul);
            var throwing2 = false;
            boost.ViewModelPtr* pRetVal;
            // throwing2 is set true at the end of both branches, so the finally frees pPtr1 only
            // when CreateModel_ throws. A null allocation skips CreateModel_ and stores a null
            // model.
            try
            {
                if (pPtr1 != null)
                {
                    pRetVal = CreateModel_(pPtr1);
                    throwing2 = true;
                }
                else
                {
                    pRetVal = (boost.ViewModelPtr*)0;
                    throwing2 = true;
                }
            }
            finally
            {
                if (throwing2 == false)
                {
                    NativeModule.delete(pPtr1);
                }
            }
            // The model is stored before AttachCbs_ and Initialize_ run so both can use m_pModel.
            // Initialize_'s result is ignored.
            m_pModel = pRetVal;
            AttachCbs_();
            Initialize_();
        }
    }
}
