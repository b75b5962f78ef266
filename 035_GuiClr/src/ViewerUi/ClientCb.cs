/*
 * Defines single-use invokers that carry a callback's delegate and arguments from the calling
 * thread to the UI thread. Each derives from DelegateInvokerBase: BeginInvoke posts Invoke_ to the
 * synchronization control, Invoke_ calls the overridden DoInvoke_, and DoInvoke_ calls the stored
 * delegate with the stored pointers, dereferenced where the delegate takes values. The shown
 * constructors copy each scalar argument into a block from Module1.@new, so the delegate later
 * reads that copy rather than the caller's memory. Each Dispose override runs its own cleanup and
 * then, in a finally block, base.Dispose, which gives back the reference count taken on the view
 * control.
 */
using System;
using GuiClr.Client.ViewControls;
using std;
using System.Windows.Forms;
using boost;

namespace ViewerUi
{
    //! ServerStatus PtrList Delegate용 Invoke Object
    sealed partial class ServerStatusPtrListInvoker : DelegateInvokerBase
    {
        /// <summary>
        /// Called with m_pParam1 as a pointer, so the delegate reads the ServerStatusPtrList on the
        /// UI thread.
        /// </summary>
        private InteropServerStatusPtrListCb m_pDelegate = null;
        private unsafe ServerStatusPtrList* m_pParam1 = null;

        //! override
        protected sealed override unsafe void DoInvoke_()
        {
            // The pointer is passed unchanged, so the list contents are read when the UI thread
            // runs, not when the invoker was made.
            m_pDelegate(m_pParam1);
        }
        //! override
        protected sealed override void Dispose(bool bDisposing)
        {
            // The explicit path uses OnDispose_ and the finalizer path uses OnFinalize_. Either
            // way, the finally block still reaches base.Dispose if that cleanup throws, so the
            // view control's count is released.
            if (bDisposing)
            {
                try
                {
                    OnDispose_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    OnFinalize_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    };//end of class ServerStatusPtrListInvoker

    //! DeviceManager Result Delegate용 Invoke Object
    sealed partial class DeviceManagerResultInvoker : DelegateInvokerBase
    {
        /// <summary>
        /// Four argument slots read by DoInvoke_. The second and fourth are dereferenced into
        /// values; the third is handed over as a pointer.
        /// </summary>
        private DeviceManagerResultHandler m_pDelegate = null;
        private unsafe uint* m_pParam1 = null;
        private unsafe int* m_pParam2 = null;
        private unsafe std.DeviceAddressRef* m_pParam3 = null;
        private unsafe float* m_pParam4 = null;

        //! override
        //! sealed로 상속되지 않음.
        protected sealed override unsafe void DoInvoke_()
        {
            // The first slot is read as a 4-byte int and converted to uint for the delegate.
            m_pDelegate((uint)(*(int*)m_pParam1), *m_pParam2, m_pParam3, *m_pParam4);
        }
        //! override
        protected sealed override void Dispose(bool bDisposing)
        {
            // Destruct_ here drops the reference, and base.Dispose calls Destruct_ again. The
            // second call finds m_pRefClass already null and does nothing, so the count is
            // decreased once, not twice.
            if (bDisposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    };//end of class DeviceManagerResultInvoker

    //! ViewTab Delegate용 Invoke Object
    sealed partial class ViewTabInvoker : DelegateInvokerBase
    {
        private InteropViewTabCb m_pDelegate = null;
        private unsafe Eagle.Uuid2* m_pParam1 = null;
        private unsafe VisibleOption* m_pParam2 = null;

        //! override
        //! sealed로 상속되지 않음.
        protected sealed override unsafe void DoInvoke_()
        {
            // Both arguments go to the delegate as pointers; nothing is copied at call time.
            m_pDelegate(m_pParam1, m_pParam2);
        }
        //! override
        protected sealed override void Dispose(bool bDisposing)
        {
            // Same double Destruct_ sequence as DeviceManagerResultInvoker; only the first call
            // changes the count.
            if (bDisposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    };//end of class ViewTabInvoker

    //! UuidError Callback 용 Invoke Object
    sealed partial class UuidErrorInvoker : DelegateInvokerBase
    {
        private GuiClr.UuidErrorHandler m_pDelegate = null;
        private unsafe Eagle.Uuid2* m_pParam1 = null;
        private unsafe int* m_pParam2 = null;

        //! override
        protected sealed override unsafe void DoInvoke_()
        {
            // The Uuid2 goes as a pointer, and the error code as the int value m_pParam2 points
            // to.
            m_pDelegate(m_pParam1, *m_pParam2);
        }
        //! override
        protected sealed override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    };// end of class UuidErrorInvoker

    //! Void Callback 용 Invoke Object
    sealed class VoidInvoker : DelegateInvokerBase
    {
        /// <summary>
        /// There are no argument slots, so disposal only has to drop the delegate and the base
        /// reference.
        /// </summary>
        private GuiClr.VoidHandler m_pDelegate = null;
        //! constructor
        /*!
          \param pRefClass : RefClass 객체
          \param pDelegate : Delegate 객체
          \param pSynchronizationObject : 동기화 객체
        */
        public VoidInvoker(ViewControlBase pRefClass, GuiClr.VoidHandler pDelegate, Control pSynchronizationObject)
            : base(pRefClass, pSynchronizationObject)
        {
            // The body runs after the base constructor, so a null view control throws before this
            // delegate is kept.
            m_pDelegate = pDelegate;
        }

        //! override
        protected sealed override void DoInvoke_()
        {
            // Called from Invoke_ on the UI thread, before Dispose nulls the delegate.
            m_pDelegate();
        }
        //! override
        protected sealed override void Dispose(bool bDisposing)
        {
            // Both paths clear the delegate so this invoker no longer keeps its target reachable,
            // then base.Dispose releases the view control's count.
            if (bDisposing)
            {
                try
                {
                    m_pDelegate = null;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    m_pDelegate = null;
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    };//end of class VoidInvoker
    
    //! Uuid Callback 용 Invoke Object
    sealed partial class UuidInvoker : DelegateInvokerBase
    {
        private GuiClr.UuidHandler m_pDelegate = null;
        private unsafe Eagle.Uuid2* m_pParam1 = null;
        //! override
        protected sealed override unsafe void DoInvoke_()
        {
            // Passes the stored Uuid2 pointer unchanged.
            m_pDelegate(m_pParam1);
        }
        //! override
        protected sealed override void Dispose(bool bDisposing)
        {
            // Same OnDispose_/OnFinalize_ split as ServerStatusPtrListInvoker, with base.Dispose
            // guaranteed by finally.
            if (bDisposing)
            {
                try
                {
                    OnDispose_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    OnFinalize_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    };//end of class UuidInvoker

    //! Authentication 용 Invoke Object
    sealed partial class AuthenticationInvoker : DelegateInvokerBase
    {
        private GuiClr.Client.ViewControls.AuthenticationHandler m_pDelegate = null;
        /// <summary>
        /// The slots start null and are set by the constructor below from native allocations.
        /// </summary>
        private unsafe uint* m_pParam1 = null;
        private unsafe uint* m_pParam2 = null;
        private unsafe float* m_pParam3 = null;
        //! constructor
        /*!
          \param pRefClass : RefClass 객체
          \param pDelegate: Authentication 결과 전달 delegate
          \param pSynchronizationObject : 동기화 객체
          \param param1 : device id
          \param param2 : result code
          \param param3 : progress bar 위치 비율
        */
        public unsafe AuthenticationInvoker(ViewControlBase pRefClass, GuiClr.Client.ViewControls.AuthenticationHandler pDelegate, Control pSynchronizationObject, uint* param1, uint* param2, float* param3) : base(pRefClass, pSynchronizationObject)
        {
            // Each of the three values is copied into its own 4-byte block from Module1.@new. For
            // example, *param3 = 0.5f is stored in a fresh float block, so a later change to
            // *param3 by the caller does not reach the delegate.
            m_pDelegate = pDelegate;

            uint* pParam1;
            pParam1 = (uint*)Module1.@new((uint)sizeof(uint));

            // When the allocation returns null, the copy is skipped and the field receives the
            // null pointer.
            if (pParam1 != null)
            {
                *pParam1 = *param1;
            }

            m_pParam1 = pParam1;

            uint* pParam2;
            pParam2 = (uint*)Module1.@new((uint)sizeof(uint));

            if (pParam2 != null)
            {
                *pParam2 = *param2;
            }

            m_pParam2 = pParam2;

            float* pParam3;
            pParam3 = (float*)Module1.@new((uint)sizeof(float));

            if (pParam3 != null)
            {
                *pParam3 = *param3;
            }

            m_pParam3 = pParam3;
        }
        //! override
        protected sealed override unsafe void DoInvoke_()
        {
            // All three slots are dereferenced here, so the delegate gets plain values read from
            // the copied blocks.
            m_pDelegate(*m_pParam1, *m_pParam2, *m_pParam3);
        }
        //! override
        protected sealed override void Dispose(bool bDisposing)
        {
            // Both paths call Destruct_ first; the repeated Destruct_ inside base.Dispose then
            // finds no reference left.
            if (bDisposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    };//end of class AuthenticationInvoker

    //! Float Callback 용 Invoke Object
    sealed partial class FloatInvoker : DelegateInvokerBase
    {
        private GuiClr.FloatHandler m_pDelegate = null;
        private unsafe float* m_pParam1 = null;
        //! constructor
        /*!
          \param pRefClass : RefClass 객체
          \param pDelegate: float 값 전달 delegate
          \param pSynchronizationObject : 동기화 객체
          \param param1 : float 값
        */
        public unsafe FloatInvoker(ViewControlBase pRefClass, GuiClr.FloatHandler pDelegate, Control pSynchronizationObject, float* param1) : base(pRefClass, pSynchronizationObject)
        {
            // Same copy-into-native-block pattern as AuthenticationInvoker, with one float slot.
            m_pDelegate = pDelegate;

            float* pParam1;
            pParam1 = (float*)Module1.@new((uint)sizeof(float));

            if (pParam1 != null)
            {
                *pParam1 = *param1;
            }

            m_pParam1 = pParam1;
        }
        //! override
        protected sealed override unsafe void DoInvoke_()
        {
            // Dereferences the copied float and passes its value.
            m_pDelegate(*m_pParam1);
        }
        //! override
        protected sealed override void Dispose(bool bDisposing)
        {
            // Uses the OnDispose_/OnFinalize_ split rather than calling Destruct_ directly;
            // base.Dispose still releases the count.
            if (bDisposing)
            {
                try
                {
                    OnDispose_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    OnFinalize_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    };//end of class FloatInvoker

    //! Uint8 Callback 용 Invoke Object
    sealed partial class UInt8Invoker : DelegateInvokerBase
    {
        private GuiClr.UInt8Handler m_pDelegate = null;
        private unsafe byte* m_pParam1 = null;
        //! constructor
        /*!
          \param pRefClass : RefClass 객체
          \param pDelegate : Delegate 객체
          \param pSynchronizationObject : 동기화 객체
          \param param1 : UINT8
        */
        public unsafe UInt8Invoker(ViewControlBase pRefClass, GuiClr.UInt8Handler pDelegate, Control pSynchronizationObject, byte* param1)
            : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;

            byte* pParam1;
            // sizeof(byte) is 1, so the block holds exactly the single copied byte.
            pParam1 = (byte*)Module1.@new((uint)sizeof(byte));

            if (pParam1 != null)
            {
                *pParam1 = *param1;
            }

            m_pParam1 = pParam1;
        }

        //! override
        protected sealed override unsafe void DoInvoke_()
        {
            // Passes the copied byte by value.
            m_pDelegate(*m_pParam1);
        }
        //! override
        protected sealed override void Dispose(bool bDisposing)
        {
            // Cleanup order matches FloatInvoker: the type's own cleanup first, then base.Dispose
            // in finally.
            if (bDisposing)
            {
                try
                {
                    OnDispose_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    OnFinalize_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }; //end of class UInt8Invoker
}//end of namespace ViewerUi
