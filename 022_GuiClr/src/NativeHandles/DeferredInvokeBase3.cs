/*
 * Queues a call onto a control's UI thread while holding a reference count on a ModelViewBase3.
 * The constructor increments that count, BeginInvoke posts Invoke_ through Control.BeginInvoke,
 * and Invoke_ runs the subclass's DoInvoke_ and then disposes, which decrements the count. When
 * the call cannot be posted, BeginInvoke disposes at once, so the count is released without
 * DoInvoke_ running. VoidHandlerInvoke wraps a parameterless VoidHandler this way.
 */
using System;
using System.Windows.Forms;
using GuiClr.ViewWindow;

namespace NativeHandles
{
	internal abstract class DeferredInvokeBase3 : IDisposable
	{
        protected ModelViewBase3 m_pRefClass;
		private Control m_pSynchronzationObject;
        public DeferredInvokeBase3(ModelViewBase3 pRefClass, Control pSynchronizationObject)
        {
            m_pRefClass = pRefClass;
            m_pSynchronzationObject = pSynchronizationObject;

            ModelViewBase3 pRef = m_pRefClass;
            if (pRef == null)
            {
                // A null reference class throws before any count is taken.
                throw new Exception("NULL Ref Class");
            }
            int c = pRef.IncreaseRefCount();
            // A count of 1 or less after the increment drops the reference, so BeginInvoke
            // disposes without invoking and disposal makes no decrement.
            if (c <= 1)
            {
                m_pRefClass = null;
            }
        }
        protected abstract void DoInvoke_();
        public void BeginInvoke()
        {
            Control synchronizationObject = m_pSynchronzationObject;
            if (synchronizationObject == null)
            {
                if (this != null)
                {
                    Dispose();
                }
                return;
            }
            if (m_pRefClass == null)
            {
                if (this != null)
                {
                    Dispose();
                }
                return;
            }
            // Control.BeginInvoke needs a window handle; when none exists, the call is abandoned
            // and the count released.
            if (!synchronizationObject.InvokeRequired && !m_pSynchronzationObject.IsHandleCreated)
            {
                if (this != null)
                {
                    Dispose();
                }
                return;
            }
            m_pSynchronzationObject.BeginInvoke(new MethodInvoker(Invoke_));
        }
        /// <summary>
        /// Runs on the UI thread. If DoInvoke_ throws, the Dispose after it is not reached.
        /// </summary>
        private void Invoke_()
        {
            DoInvoke_();
            if (this != null)
            {
                Dispose();
            }
        }
        private void OnDispose()
        {
            ModelViewBase3 pRef = m_pRefClass;
            if (pRef != null)
            {
                pRef.DecreaseRefCount();
            }
        }
        private void OnFinalize()
        {
            ModelViewBase3 pRef = m_pRefClass;
            if (pRef != null)
            {
                pRef.DecreaseRefCount();
            }
        }
        private void Destruct_()
        {
            ModelViewBase3 pRef = m_pRefClass;
            if (pRef != null)
            {
                pRef.DecreaseRefCount();
            }
        }
        /// <summary>
        /// Explicit disposal and the finalizer both release one count on the reference class.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ModelViewBase3 pRef = m_pRefClass;
                if (pRef != null)
                {
                    pRef.DecreaseRefCount();
                }
                return;
            }
            OnFinalize();
        }
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	internal sealed class VoidHandlerInvoke : DeferredInvokeBase3
	{
		private GuiClr.VoidHandler m_pDelegate;

		public VoidHandlerInvoke(ModelViewBase3 pRefClass, GuiClr.VoidHandler pDelegate, Control pSynchronizationObject)
			: base(pRefClass, pSynchronizationObject)
		{
			m_pDelegate = pDelegate;
		}
		private void OnDispose()
		{
			m_pDelegate = null;
		}
		private void OnFinalize()
		{
			m_pDelegate = null;
		}
		protected sealed override void DoInvoke_()
		{
			m_pDelegate();
		}
		private void Destruct_()
		{
			m_pDelegate = null;
		}
		/// <summary>
		/// The delegate is cleared first; the return inside the try still runs the finally, so
		/// base.Dispose(true) releases the count.
		/// </summary>
		protected sealed override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					Destruct_();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
			}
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
