/*
 * Runs a stored delegate on a Control's UI thread while holding a reference on a ViewControlBase2.
 * UiInvokerBase takes that reference in its constructor. BeginInvoke then either disposes at once
 * or posts Invoke_ through Control.BeginInvoke, and Invoke_ calls the subclass's DoInvoke_ and
 * then disposes, which gives the reference back through DecreaseRefCount. Each subclass stores one
 * delegate and its arguments, keeping pointer arguments as raw pointers, so whatever they point to
 * must stay valid until the queued call runs.
 */
namespace ViewerUi
{
    using System;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using Eagle;
    using boost;
    using GuiClr;

    /// <summary>
    /// Callers construct an invoker and call BeginInvoke once; the object then disposes itself,
    /// either right away or after the queued call.
    /// </summary>
    internal abstract class UiInvokerBase : IDisposable
    {
        /// <summary>
        /// Null when the constructor found the reference count too low, which makes BeginInvoke
        /// skip the call.
        /// </summary>
        protected ViewControlBase2 m_pRefClass;
        private Control m_pSynchronzationObject;

        public UiInvokerBase(ViewControlBase2 pRefClass, Control pSynchronizationObject)
        {
            m_pRefClass = pRefClass;
            m_pSynchronzationObject = pSynchronizationObject;
            ViewControlBase2 com = m_pRefClass;
            if (com == null)
            {
                throw new Exception("NULL Ref Class");
            }
            // A result of 1 or less, for example a count that went from 0 to 1, counts as a
            // control no longer in use: the field is cleared, so BeginInvoke disposes without
            // calling and Dispose makes no DecreaseRefCount.
            int refCount = com.IncreaseRefCount();
            if (refCount <= 1)
            {
                m_pRefClass = null;
            }
        }

        public void BeginInvoke()
        {
            Control syncronizationObject = m_pSynchronzationObject;
            if (syncronizationObject == null)
            {
                Dispose();
            }
            else if (m_pRefClass == null)
            {
                Dispose();
            }
            else if (!syncronizationObject.InvokeRequired && !m_pSynchronzationObject.IsHandleCreated)
            {
                Dispose();
            }
            else
            {
                // The call is queued rather than run here; the MethodInvoker keeps this invoker
                // reachable until the UI thread runs Invoke_.
                m_pSynchronzationObject.BeginInvoke(new MethodInvoker(Invoke_));
            }
        }

        private void Destruct_()
        {
            ViewControlBase2 com = m_pRefClass;
            if (com != null)
            {
                com.DecreaseRefCount();
            }
        }

        protected abstract void DoInvoke_();
        /// <summary>
        /// Both paths give back the reference taken in the constructor, once per call.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ViewControlBase2 com = m_pRefClass;
                if (com != null)
                {
                    com.DecreaseRefCount();
                }
            }
            else
            {
                Destruct_();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Invoke_()
        {
            // The delegate runs before Dispose, so the view control is still counted while
            // subscribers handle the call.
            DoInvoke_();
            Dispose();
        }
    }

    internal unsafe sealed partial class SysTimeInvoker : UiInvokerBase
    {
        private SysTimeTimeHandler m_pDelegate;
        private SysTime* m_pParam1;
        private SysTime* m_pParam2;

        protected sealed override unsafe void DoInvoke_()
        {
            m_pDelegate(m_pParam1, m_pParam2);
        }

        /// <summary>
        /// The try/finally makes base.Dispose, and with it the DecreaseRefCount, run even when
        /// Destruct_ throws.
        /// </summary>
        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
    internal unsafe sealed partial class UuidTimeInvoker : UiInvokerBase
    {
        private UuidTimeHandler m_pDelegate;
        private Uuid2* m_pParam1;
        private SysTime* m_pParam2;

        protected sealed override unsafe void DoInvoke_()
        {
            m_pDelegate(m_pParam1, m_pParam2);
        }

        /// <summary>
        /// Same order as SysTimeInvoker: this class's own cleanup first, then the base reference
        /// release in the finally.
        /// </summary>
        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
    internal unsafe sealed partial class DataGraphicsBufferInvoker : UiInvokerBase
    {
        // Fields
        private InteropTimelineDataGraphicsBufferCb m_pDelegate;
        private DataGraphicsBuffer* m_pParam1;

        // Methods
        protected sealed override unsafe void DoInvoke_()
        {
            m_pDelegate(m_pParam1);
        }

        /// <summary>
        /// The two paths release different things, ReleaseHandler when disposing and ReleaseBuffer
        /// otherwise, and either way the base release follows in the finally.
        /// </summary>
        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseHandler();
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
                    ReleaseBuffer();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
    internal unsafe sealed partial class HighlightChangedInvoker : UiInvokerBase
    {
        // Fields
        private GuiClr.Timeline.InteropTimelineHighlightChangedCb m_pDelegate;
        private SysTime* m_pParam2;
        private Uuid2* m_pParam4;
        /// <summary>
        /// The flag is kept as a pointer to a bool and read back as one byte when the call runs.
        /// </summary>
        private bool* m_pParam5;
        private CmnSys.DeviceAddress* m_pParam1;
        private SysTime* m_pParam3;

        // Methods
        protected sealed override unsafe void DoInvoke_()
        {
            // Any nonzero byte becomes true: 1 and 2 both give true, and only 0 gives false.
            m_pDelegate(m_pParam1, m_pParam2, m_pParam3, m_pParam4, *((byte*) m_pParam5) != 0);
        }

        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
    /// Takes its delegate in the constructor; the base constructor runs first, so a null pRefClass
    /// throws before m_pDelegate is set.
    /// </summary>
    internal unsafe sealed class VoidInvoker2 : UiInvokerBase
    {
        // Fields
        private VoidHandler m_pDelegate;

        // Methods
        public VoidInvoker2(ViewControlBase2 pRefClass, VoidHandler pDelegate, Control pSynchronizationObject) : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
        }

        protected sealed override unsafe void DoInvoke_()
        {
            m_pDelegate();
        }

        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Clearing the delegate before the base release means a disposed invoker no
                    // longer refers to the subscriber.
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

        private void Destruct_()
        {
            m_pDelegate = null;
        }
    }
}
