/*
 * Relays a callback and its argument onto the thread that owns a synchronization control while
 * keeping a ControlModelBase counted as in use. The constructor increments the model's reference
 * count. BeginInvoke either posts Invoke_ or disposes immediately, and Invoke_ calls the
 * subclass's DoInvoke_ before disposing, which decrements the count. The setup-page-state and
 * unsigned-value subclasses copy their argument into their own allocation, so the posted call does
 * not read the caller's memory.
 */
using System;
using System.Windows.Forms;

namespace NativeHandles
{
    /// <summary>
    /// Runs a callback on the thread that owns a control while
    /// holding a reference on the control model that requested it.
    /// </summary>
    internal abstract class VoidRelayBaseTwo : IDisposable
    {
        #region Data

        protected ControlModelBase m_pRefClass;
        private Control m_pSynchronzationObject;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes an instance of this class and adds a
        /// reference to the control model.
        /// </summary>
        public VoidRelayBaseTwo(ControlModelBase pRefClass, Control pSynchronizationObject)
        {
            m_pRefClass = pRefClass;
            m_pSynchronzationObject = pSynchronizationObject;

            // The model is checked before IncreaseRefCount, so a null model throws without
            // touching any count.
            if (m_pRefClass == null)
            {
                throw new Exception("NULL Ref Class");
            }

            // If the incremented count is 1 or less, the model is forgotten: BeginInvoke will only
            // dispose, and Destruct_ will not decrement for it.
            if (m_pRefClass.IncreaseRefCount() <= 1)
            {
                m_pRefClass = null;
            }
        }

        /// <summary>
        /// Releases the reference to the control model.
        /// </summary>
        ~VoidRelayBaseTwo()
        {
            Dispose(false);
        }

        #endregion

        #region Interface

        /// <summary>
        /// Queues the callback on the synchronization control's thread,
        /// or releases this object when that is not possible.
        /// </summary>
        public void BeginInvoke()
        {
            Control pSync = m_pSynchronzationObject;

            // Releases at once when there is nothing to post to: no sync control, no model, or a
            // control that needs no invoke and has no handle yet, since Control.BeginInvoke
            // requires a handle.
            if (pSync == null
                || m_pRefClass == null
                || (!pSync.InvokeRequired && !pSync.IsHandleCreated))
            {
                Dispose();
            }
            else
            {
                // The MethodInvoker keeps this object reachable until Invoke_ runs on the
                // control's thread and disposes it.
                pSync.BeginInvoke(new MethodInvoker(Invoke_));
            }
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Calls the wrapped delegate.
        /// </summary>
        protected abstract void DoInvoke_();

        /// <summary>
        /// The model reference is held for the whole callback and released right after the callback
        /// returns.
        /// </summary>
        private void Invoke_()
        {
            DoInvoke_();
            Dispose();
        }

        private void Destruct_()
        {
            if (m_pRefClass != null)
            {
                m_pRefClass.DecreaseRefCount();
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Reached from Dispose() and from the finalizer; Dispose() suppresses finalization, so on
        /// that path the decrement happens once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            Destruct_();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }

    /// <summary>
    /// Passes a setup page state to a callback on the control's thread.
    /// </summary>
    internal sealed partial class SetupPageStateInvokerAlt : VoidRelayBaseTwo
    {
        private GuiClr.Client.InteropSetupPageStateCb m_pDelegate;
        private unsafe CmnClient.SetupPageState_t* m_pParam1;

        public unsafe SetupPageStateInvokerAlt(
            ControlModelBase pRefClass,
            GuiClr.Client.InteropSetupPageStateCb pDelegate,
            Control pSynchronizationObject,
            CmnClient.SetupPageState_t* param1)
            : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;

            // Copies *param1 into an allocation from Module1.@new; a null result skips the copy
            // and leaves m_pParam1 null.
            CmnClient.SetupPageState_t* pCopy =
                (CmnClient.SetupPageState_t*)Module1.@new((ulong)sizeof(CmnClient.SetupPageState_t));

            if (pCopy != null)
            {
                *pCopy = *param1;
            }

            m_pParam1 = pCopy;
        }

        protected sealed override unsafe void DoInvoke_()
        {
            m_pDelegate(*m_pParam1);
        }

        /// <summary>
        /// Disposing calls ReleaseCallbackState and finalization calls ReleaseParamState; the
        /// finally guarantees the base decrement either way.
        /// </summary>
        protected sealed override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseCallbackState();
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
                    ReleaseParamState();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    /// <summary>
    /// Passes a result and an identifier to a callback on the control's thread.
    /// </summary>
    internal sealed partial class ResultIdInvokerAlt : VoidRelayBaseTwo
    {
        private GuiClr.Client.ViewControls.InteropResultIdCb m_pDelegate;
        private unsafe uint* m_pParam1;
        private unsafe boost.NativeResultRecord* m_pParam2;

        /// <summary>
        /// Both paths run Destruct_ first and the base in finally, so the model count is released
        /// even if Destruct_ throws.
        /// </summary>
        protected sealed override void Dispose(bool disposing)
        {
            if (disposing)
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
    }

    /// <summary>
    /// Passes an unsigned value to a callback on the control's thread.
    /// </summary>
    internal sealed partial class UInt32InvokerAlt : VoidRelayBaseTwo
    {
        private GuiClr.UInt32Handler m_pDelegate;
        private unsafe uint* m_pParam1;

        public unsafe UInt32InvokerAlt(
            ControlModelBase pRefClass,
            GuiClr.UInt32Handler pDelegate,
            Control pSynchronizationObject,
            uint* param1)
            : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;

            // The value is copied so DoInvoke_ dereferences this relay's allocation rather than
            // the caller's pointer; with a null allocation the copy is skipped.
            uint* pCopy = (uint*)Module1.@new((ulong)sizeof(uint));

            if (pCopy != null)
            {
                *pCopy = *param1;
            }

            m_pParam1 = pCopy;
        }

        protected sealed override unsafe void DoInvoke_()
        {
            m_pDelegate(*m_pParam1);
        }

        /// <summary>
        /// Follows the same split as the other sealed relays: ReleaseCallbackState when disposing,
        /// ReleaseParamState when finalized, and the base release in finally.
        /// </summary>
        protected sealed override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseCallbackState();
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
                    ReleaseParamState();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
