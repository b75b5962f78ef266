using CmnClient;

namespace NativeHandles
{
	/// <summary>
	/// Keeps a reference on the model for the lifetime of one marshalled callback. Invoke_ or
	/// BeginInvoke releases it through Dispose.
	/// </summary>
	internal abstract class CallbackInvoker : System.IDisposable
	{
		protected ReferencedModelBase m_pRefClass;

		private System.Windows.Forms.Control m_pSynchronzationObject;

		protected abstract void DoInvoke_();

	    public CallbackInvoker(ReferencedModelBase pRefClass, System.Windows.Forms.Control pSynchronizationObject)
		{
			m_pRefClass             = pRefClass;
			m_pSynchronzationObject = pSynchronizationObject;

			if (m_pRefClass == null)
			{
				throw new System.Exception("NULL Ref Class");
			}
			// If the count after incrementing is 1 or less, the model had no other holders. The
			// invoker then drops it and never calls the delegate.
			if (m_pRefClass.IncreaseRefCount() <= 1)
			{
				// The increment is not undone here, so Dispose will not decrease it later.
				m_pRefClass = null;
			}
		}
		public void BeginInvoke()
		{
			System.Windows.Forms.Control pSynchronzationObject = m_pSynchronzationObject;

			if (pSynchronzationObject == null)
			{
			    Dispose();
			}
			else if (m_pRefClass == null)
			{
			    Dispose();
			}
			else
			{
				bool handleCreated = m_pSynchronzationObject.IsHandleCreated;

				// The callback is posted to the UI thread whenever the control has a handle.
				// Without a handle nothing is invoked and the reference is released right away.
				if (pSynchronzationObject.InvokeRequired || handleCreated)
				{
					m_pSynchronzationObject.BeginInvoke(new System.Windows.Forms.MethodInvoker(Invoke_));
				}
				else
				{
				    Dispose();
				}
			}
		}
		private void Invoke_()
		{
			DoInvoke_();

		    // Releases the reference after the delegate runs, on the UI thread.
		    Dispose();
		}
	    private void Destruct_()
		{
			var pViewController = m_pRefClass;
		    pViewController?.DecreaseRefCount();
		}
        /// <summary>
        /// Both branches release the model reference once. Calling Dispose twice decrements twice.
        /// </summary>
        protected virtual void Dispose(bool b)
        {
            if (b)
            {
                var pViewController = m_pRefClass;
                pViewController?.DecreaseRefCount();
            }
            else
            {
                Destruct_();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    internal sealed partial class SetupPageStateCallback : CallbackInvoker
	{
		private GuiClr.Client.InteropSetupPageStateCb m_pDelegate;
		private unsafe SetupPageState_t*              m_pParam1;

	    public unsafe SetupPageStateCallback(ReferencedModelBase                   pRefClass,
	                                         GuiClr.Client.InteropSetupPageStateCb pDelegate,
	                                         System.Windows.Forms.Control          pSynchronizationObject,
	                                         SetupPageState_t*                     param1) :
	        base(pRefClass, pSynchronizationObject)
	    {
	        m_pDelegate = pDelegate;

	        // Copies the state into a native 4-byte block, so the value survives until the delayed
	        // invoke. If allocation fails, m_pParam1 stays null.
	        SetupPageState_t* pP1 = (SetupPageState_t*)global::Module1.@new(4ul);

	        if (pP1 != null)
	        {
	            *pP1 = *param1;
	        }

	        m_pParam1 = pP1;
        }

        protected sealed override unsafe void DoInvoke_()
		{
			// Dereferences the copied state. This relies on the allocation in the constructor
			// having succeeded.
			m_pDelegate(*m_pParam1);
		}
        protected sealed override void Dispose(bool b)
        {
            if (b)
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
    }
    internal sealed partial class ResultIdCallback : CallbackInvoker
	{
        private GuiClr.Client.ViewControls.InteropResultIdCb m_pDelegate;
        private unsafe uint*                                 m_pParam1;
        private unsafe boost.NativeResultData*               m_pParam2;

        protected sealed override void Dispose(bool b)
        {
            if (b)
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
}
