/*
 * Runs a native callback on a control's UI thread: a subclass stores a delegate and its arguments,
 * BeginInvoke posts the call through Control.BeginInvoke, and the object disposes itself once the
 * delegate has run. The constructor takes a reference on a ViewModelBase, and Destruct_ gives back
 * any reference still held, so the view model stays alive while the call is queued. When the call
 * cannot be posted, BeginInvoke disposes at once, so the reference is still given back.
 * NewPackageInvoke keeps the caller's pointers, while FloatInvoke and PackageDownloadInvoke copy
 * the pointed-to value into their own native block.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GuiClr.Client;



namespace NativeBridge
{
    internal abstract class ControlInvokeBase : IDisposable
    {
        protected ViewModelBase m_pRefClass;
        private Control m_pSynchronzationObject;

        public ControlInvokeBase(ViewModelBase pRefClass, Control pSynchronizationObject)
        {
            m_pRefClass = pRefClass;
            m_pSynchronzationObject = pSynchronizationObject;

            ViewModelBase refClass = m_pRefClass;
            // A null view model throws. A result of 1 or less from IncreaseRefCount drops the
            // reference, so BeginInvoke later disposes without invoking; a result of 2 or more,
            // for example 3, keeps it.
            if (refClass is null)
            {
                throw new Exception("NULL Ref Class");
            }
            else if (refClass.IncreaseRefCount() <= 1)
                m_pRefClass = null;
        }

        /// <summary>
        /// Posts Invoke_ only when there is a control, a kept view model, and either a created
        /// handle or a call from another thread. In each other case it disposes right away, giving
        /// back the view model reference without running the delegate.
        /// </summary>
        public void BeginInvoke()
        {
            Control syncObject = m_pSynchronzationObject;
            if (syncObject is null)
            {
                this.Dispose();
            }
            else if (m_pRefClass is null)
            {
                this.Dispose();
            }
            else if (syncObject.InvokeRequired == false && m_pSynchronzationObject.IsHandleCreated == false)
            {
                this.Dispose();
            }
            else
            {
                // Control.BeginInvoke returns without waiting; the delegate and the Dispose after
                // it run later on the control's thread.
                m_pSynchronzationObject.BeginInvoke(new MethodInvoker(this.Invoke_));
            }
        }

        void Invoke_()
        {
            // Dispose comes after the delegate so that the view model reference is held for the
            // whole call.
            DoInvoke_();
            this.Dispose();
        }

        protected abstract void DoInvoke_();

        /// <summary>
        /// Runs only when Dispose was never called, because Dispose suppresses finalization; it
        /// still gives back the view model reference.
        /// </summary>
        ~ControlInvokeBase()
        {
            this.Dispose(false);
        }

        protected void Destruct_()
        {
            // Reading and nulling the field before the release makes a second call do nothing.
            // This matters because subclass Dispose overrides call Destruct_ and then
            // base.Dispose, which calls it again.
            ViewModelBase refClass = m_pRefClass;
            m_pRefClass = null;
            if (refClass is object)
            {
                refClass.DecreaseRefCount();
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            this.Destruct_();
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    internal unsafe sealed class NewPackageInvoke : ControlInvokeBase
    {
        private GuiClr.Forms.NewPackageHandler m_pDelegate;
        /// <summary>
        /// These three pointers are stored as given, not copied, and are read only when the posted
        /// call runs, so their memory must stay valid until then; param3 is dereferenced to pass
        /// its value.
        /// </summary>
        private Eagle.Uuid* m_pParam1;
        private CmnSys.ClientPackageVersion* m_pParam2;
        private UInt64* m_pParam3;

        public NewPackageInvoke(ViewModelBase pRefClass, GuiClr.Forms.NewPackageHandler pDelegate, Control pSynchronizationObject, Eagle.Uuid* param1, CmnSys.ClientPackageVersion* param2, UInt64* param3) : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            m_pParam1 = param1;
            m_pParam2 = param2;
            m_pParam3 = param3;
        }

        protected sealed override void DoInvoke_()
        {
            m_pDelegate(m_pParam1, m_pParam2, *m_pParam3);
        }

        /// <summary>
        /// Both branches run Destruct_ and then the base Dispose, whose own Destruct_ call finds
        /// the field already null; the finally block makes the base step run even if the first call
        /// throws.
        /// </summary>
        protected sealed override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Destruct_();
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
                    this.Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }

        }
    }

    internal unsafe sealed partial class FloatInvoke : ControlInvokeBase
    {
        private GuiClr.FloatHandler m_pDelegate;
        private float* m_pParam1;

        public FloatInvoke(ViewModelBase pRefClass, GuiClr.FloatHandler pDelegate, Control pSynchronizationObject, float* param1) : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            // Copies the float into a block from Module1.@new, so the caller's storage may go away
            // once the constructor returns.
            float* copy = (float*)Module1.@new((ulong)sizeof(float));
            if (copy != null)
            {
                *copy = *param1;
                m_pParam1 = copy;
            }
            else
            {
                m_pParam1 = null;
            }

        }

        protected sealed override void DoInvoke_()
        {
            m_pDelegate(*m_pParam1);
        }

        /// <summary>
        /// The finally block runs the base Dispose, and with it the view model release, even when
        /// ide or idf throws.
        /// </summary>
        protected sealed override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ide();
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
                    this.idf();
                }
                finally
                {
                    base.Dispose(false);
                }
            }

        }
    }

    internal unsafe sealed partial class PackageDownloadInvoke : ControlInvokeBase
    {
        private GuiClr.Forms.InteropClientPackageDownloadResultCb m_pDelegate;
        private CmnClient.StreamingPackageDownloadResult_t* m_pParam1;

        public PackageDownloadInvoke(ViewModelBase pRefClass, GuiClr.Forms.InteropClientPackageDownloadResultCb pDelegate, Control pSynchronizationObject, CmnClient.StreamingPackageDownloadResult_t* param1) : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            // Copies the whole result struct into its own native block, so the caller's struct
            // need not outlive construction; the copy is dereferenced when the posted call runs.
            CmnClient.StreamingPackageDownloadResult_t* copy = (CmnClient.StreamingPackageDownloadResult_t*)Module1.@new((ulong)sizeof(CmnClient.StreamingPackageDownloadResult_t));
            if (copy != null)
            {
                *copy = *param1;
                m_pParam1 = copy;
            }
            else
            {
                m_pParam1 = null;
            }

        }

        protected sealed override void DoInvoke_()
        {
            m_pDelegate(*m_pParam1);
        }

        protected sealed override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.idg();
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
                    this.idh();
                }
                finally
                {
                    base.Dispose(false);
                }
            }

        }
    }
}
