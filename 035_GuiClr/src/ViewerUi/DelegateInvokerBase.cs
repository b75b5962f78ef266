/*
 * Base for single-use objects that run a callback on the thread owning a WinForms control while
 * holding a reference count on a view control. The constructor takes the count. BeginInvoke either
 * posts Invoke_ through Control.BeginInvoke or disposes at once. Invoke_ runs DoInvoke_ then
 * Dispose, and Destruct_, reached from Dispose, gives the count back.
 */
using System;
using System.Windows.Forms;

namespace ViewerUi
{
    //! EngineLib Callback Invoke Class
    abstract class DelegateInvokerBase : IDisposable
    {
        protected unsafe ViewControlBase m_pRefClass = null;
        private Control m_pSynchronzationObject = null;
        protected abstract void DoInvoke_();

        //! constructor
        /*!
          \param pRefClass : RefClass 객체
          \param pSynchronizationObject : 동기화 객체
        */
        public DelegateInvokerBase(ViewControlBase pRefClass, Control pSynchronizationObject)
        {
            m_pRefClass = pRefClass;
            m_pSynchronzationObject = pSynchronizationObject;

            ViewControlBase pRef;
            pRef = m_pRefClass; 
            if (pRef == null)
            {
                throw new Exception("NULL Ref Class");
            }
            else
            {
                // IncreaseRefCount returns the new count. A result of 1 or less, for example 0
                // rising to 1, makes the invoker drop its reference, and BeginInvoke will then
                // dispose without calling the delegate.
                if (pRef.IncreaseRefCount() <= 1)
                {
                    m_pRefClass = null;
                }
            }
        }

        //! Invoke 호출
        public void BeginInvoke()
        {
            Control pCtrl;
            pCtrl = m_pSynchronzationObject;
            if (pCtrl == null)
            {
                Dispose();
            }
            else
            {
                if (m_pRefClass == null) 
                {
                    Dispose();
                }
                else
                {
                    // Posting needs a window handle. When neither InvokeRequired nor
                    // IsHandleCreated is true, the invoker is disposed instead of queued.
                    if (pCtrl.InvokeRequired || m_pSynchronzationObject.IsHandleCreated)
                    {
                        m_pSynchronzationObject.BeginInvoke(new MethodInvoker(Invoke_));
                    }
                    else
                    {
                        Dispose();
                    }                
                }
            }
        }

        //! Invoke
        private void Invoke_()
        {
            DoInvoke_();
            // Dispose after DoInvoke_ releases the count once the callback has run on the UI
            // thread.
            Dispose();
        }

        private void Destruct_()
        {
            ViewControlBase pRef;
            pRef = m_pRefClass;
            // The field is cleared before the decrease, so repeated calls from derived Dispose
            // overrides and base.Dispose lower the count only once.
            m_pRefClass = null;
            if (pRef is ViewControlBase)
            {
                pRef.DecreaseRefCount();
            }
        }
        //! IDisposable.Dispose()
        /*!
          \param isDisposing : 객체 파괴 형식 (TRUE : Dispose(), FALSE : 파이널라이져에 의해 자동 소멸)
        */
        protected virtual void Dispose(bool isDisposing)
        {
            Destruct_();
        }

        //! 외부 지정 소멸자
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }; //end of class DelegateInvokerBase
}//end of namespace ViewerUi
