using System.Windows.Forms;

namespace EagleClr
{
    internal abstract partial class InvokeProxyBase
    {
        /// <summary>
        /// A call can be made on a control that still lives and has a window (so it has a thread
        /// to run on).
        /// </summary>
        protected bool CanInvoke(Control pSynchronizationObject)
        {
            return pSynchronizationObject != null && !pSynchronizationObject.IsDisposed && pSynchronizationObject.IsHandleCreated;
        }

        /// <summary>
        /// Queues the call on the control's thread; with no control to run on, the proxy is only
        /// disposed.
        /// </summary>
        public void BeginInvoke()
        {
            if (CanInvoke(m_pSynchronzationObject))
                m_pSynchronzationObject.BeginInvoke(new MethodInvoker(Invoke_));
            else
                Dispose();
        }

        /// <summary>
        /// Queues the call through the shared throttled invoker, which posts one message for a
        /// whole batch of calls.
        /// </summary>
        public void BeginInvokeUseSmartQueueing()
        {
            if (!CanInvoke(m_pSynchronzationObject))
            {
                Dispose();
                return;
            }
            if (ms_pThrottledQueueProxy == null)
                ms_pThrottledQueueProxy = new ThrottledInvoker(m_pSynchronzationObject);
            ms_pThrottledQueueProxy.BeginInvoke(new MethodInvoker(Invoke_));
        }
    }
}
