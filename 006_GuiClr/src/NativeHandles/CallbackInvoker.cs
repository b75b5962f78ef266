/*
 * Invokers that hold a managed delegate and native copies of callback arguments, and pass the
 * arguments to the delegate when the base class calls DoInvoke_. The constructor takes the owning
 * model and a Control used for synchronization and passes both to the base. Disposal runs
 * type-specific cleanup before the base class on both the disposing and the finalizing path.
 */
using CmnClient;

namespace NativeHandles
{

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

	        // Copies the state into storage this object owns, so the later invocation does not
	        // read the caller's memory. The copy is skipped when allocation returns null.
	        SetupPageState_t* pP1 = (SetupPageState_t*)global::Module1.@new(4ul);

	        if (pP1 != null)
	        {
	            *pP1 = *param1;
	        }

	        m_pParam1 = pP1;
        }

        /// <summary>
        /// Dereferences the stored copy and passes the state by value to the delegate.
        /// </summary>
        protected sealed override unsafe void DoInvoke_()
		{
			m_pDelegate(*m_pParam1);
		}
        /// <summary>
        /// Disposing runs OnDispose_ and finalizing runs OnFinalize_. The base class is disposed in
        /// a finally in both cases.
        /// </summary>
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

        /// <summary>
        /// Destruct_ runs on both paths, before the base class, which still runs if it throws.
        /// </summary>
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
