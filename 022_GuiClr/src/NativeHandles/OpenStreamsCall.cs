/*
 * Four UiDispatchBase subclasses, each holding an interop delegate plus raw native parameter
 * pointers. DoInvoke_ passes the stored pointers unchanged to the delegate, and Dispose(bool) runs
 * a per-class cleanup before handing off to the base disposal. The pointed-to data is not copied
 * here, so the native objects must stay valid until DoInvoke_ has run.
 */
using NativeHandles;
using ViewWindow = GuiClr.ViewWindow;

namespace NativeHandles
{
    sealed partial class OpenStreamsCall : UiDispatchBase
    {
        private ViewWindow.InteropOpenStreamsCb m_pDelegate;
        private unsafe std.DeviceIdList* m_pParam1;
        private unsafe Eagle.Uuid* m_pParam2;
        private unsafe Eagle.Uuid* m_pParam3;
        private void OnDispose()
        {
            Destruct_();
        }
        private void OnFinalize()
        {
            Destruct_();
        }
        /// <summary>
        /// Parameters reach the delegate in field order: the device id list, then the two Uuid
        /// pointers.
        /// </summary>
        protected override sealed unsafe void DoInvoke_()
        {
            m_pDelegate(m_pParam1, m_pParam2, m_pParam3);
        }
        /// <summary>
        /// The finally makes base.Dispose run even if the cleanup throws, on both the explicit and
        /// the finalizer path.
        /// </summary>
        protected override sealed void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDispose();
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
                    OnFinalize();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
    sealed partial class SysEventMessageCall : UiDispatchBase
    {
        private ViewWindow.InteropDvrSysEventMsgHandlerCb m_pDelegate;
        private unsafe boost.NativeEvent* m_pParam1;
        private unsafe std.NativeUtf8String* m_pParam2;
        private void OnDispose()
        {
            Destruct_();
        }
        private void OnFinalize()
        {
            Destruct_();
        }
        /// <summary>
        /// Passes the native event and the UTF-8 string pointer, in that order.
        /// </summary>
        protected override sealed unsafe void DoInvoke_()
        {
            m_pDelegate(m_pParam1, m_pParam2);
        }
        protected override sealed void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDispose();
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
                    OnFinalize();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
    sealed partial class PlaySoundCall : UiDispatchBase
    {
        private ViewWindow.InteropPlaySoundCb m_pDelegate;
        private unsafe Eagle.Fs.Path* m_pParam1;
	protected override sealed unsafe void DoInvoke_()
	{
	    m_pDelegate(m_pParam1);
	}
	/// <summary>
	/// Same pattern as OpenStreamsCall: xuw on explicit disposal, xux on finalization, each
	/// followed by the base disposal.
	/// </summary>
	protected override sealed void Dispose(bool disposing)
	{
	    if (disposing)
	    {
		try
		{
		    xuw();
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
		    xux();
		}
		finally
		{
		    base.Dispose(false);
		}
	    }
	}
    }
    sealed partial class EventCall : UiDispatchBase
    {
        private ViewWindow.InteropEventCb m_pDelegate;
        private unsafe boost.NativeEvent* m_pParam1;
	protected override sealed unsafe void DoInvoke_()
	{
	    m_pDelegate(m_pParam1);
	}
	/// <summary>
	/// xuy on explicit disposal, xuz on finalization, each followed by the base disposal.
	/// </summary>
	protected override sealed void Dispose(bool disposing)
	{
	    if (disposing)
	    {
		try
		{
		    xuy();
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
		    xuz();
		}
		finally
		{
		    base.Dispose(false);
		}
	    }
	}
    }
}
