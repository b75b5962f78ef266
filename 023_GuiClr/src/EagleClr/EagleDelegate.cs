/*
 * Adapts callbacks that receive a native result pointer into handlers that also take an extra
 * argument, and pairs a stored handler with a stored native pointer so that an invoke override can
 * call one with the other. Each wrapper captures an inner handler and an extra value at
 * construction. It binds its private method into an outer delegate once and exposes that delegate.
 * When the outer delegate fires, the method forwards the pointer together with the captured value.
 * Each proxy derives from InvokeProxyBase and calls its handler with its pointer in DoInvoke_. On
 * disposal or finalization it passes both fields to Module1 clear helpers and then lets the base
 * class finish.
 */
namespace EagleClr
{
    internal class GrantDoorAccessWrapper
    {
        /// <summary>
        /// Handler that receives both the native result pointer and the captured extra argument;
        /// every call of the outer delegate ends here.
        /// </summary>
        private global::GuiClr.App.GrantDoorAccessRspHandler m_inDlg;

        /// <summary>
        /// Outer delegate built once from OnGrantDoorAccess; holding it in a field keeps that one
        /// instance reachable for as long as the wrapper is.
        /// </summary>
        private global::GuiClr.App.GrantDoorAccessHandler m_outDlg;

        /// <summary>
        /// Extra argument captured at construction and passed unchanged on every forwarded call.
        /// </summary>
        private ErrorHandler m_addedArg;

        /// <summary>
        /// Captures both arguments and binds the outer delegate; a null inner handler is not
        /// rejected here and only fails, with a NullReferenceException, when the outer delegate is
        /// first invoked.
        /// </summary>
        public unsafe GrantDoorAccessWrapper(global::GuiClr.App.GrantDoorAccessRspHandler inDlg, ErrorHandler addedArg)
        {
            m_inDlg = inDlg;
            m_addedArg = addedArg;
            m_outDlg = OnGrantDoorAccess;
        }

        /// <summary>
        /// Runs each time the outer delegate is invoked: passes the pointer through without reading
        /// it and appends the captured argument, so with a stored ErrorHandler h, a call with
        /// pointer p becomes m_inDlg(p, h).
        /// </summary>
        private unsafe void OnGrantDoorAccess(global::CmnSys.Rpc.GrantDoorAccessNative* result)
        {
            m_inDlg(result, m_addedArg);
        }

        /// <summary>
        /// Returns the same delegate instance on every read because it is created only once, in the
        /// constructor; a caller that adds it to an invocation list and later removes it therefore
        /// matches the same entry.
        /// </summary>
        public global::GuiClr.App.GrantDoorAccessHandler WrappedDelegate
        {
            get
            {
                return m_outDlg;
            }
        }
    }

    /// <summary>
    /// Same forwarding pattern as GrantDoorAccessWrapper, with a ConnectionInfoUpdateRspFn as the
    /// captured extra argument.
    /// </summary>
    internal class UpdateConnectionWrapper
    {
        private global::GuiClr.App.UpdateConnectionRspHandler m_inDlg;

        private global::GuiClr.App.UpdateConnectionResultHandler m_outDlg;

        private global::GuiClr.App.ConnectionInfoUpdateRspFn m_addedArg;

        public unsafe UpdateConnectionWrapper(global::GuiClr.App.UpdateConnectionRspHandler inDlg, global::GuiClr.App.ConnectionInfoUpdateRspFn addedArg)
        {
            m_inDlg = inDlg;
            m_addedArg = addedArg;
            m_outDlg = OnUpdateConnection;
        }

        /// <summary>
        /// Forwards the update-connection result pointer, together with the captured
        /// ConnectionInfoUpdateRspFn, to the inner handler.
        /// </summary>
        private unsafe void OnUpdateConnection(global::CmnSys.Rpc.UpdateConnectionNative* result)
        {
            m_inDlg(result, m_addedArg);
        }

        public global::GuiClr.App.UpdateConnectionResultHandler WrappedDelegate
        {
            get
            {
                return m_outDlg;
            }
        }
    }

    /// <summary>
    /// Same forwarding pattern, capturing a GetIdentityPhotoRspFn to pass alongside each photo
    /// result pointer.
    /// </summary>
    internal class GetIdentityPhotoWrapper
    {
        private global::GuiClr.App.GetIdentityPhotoRspHandler m_inDlg;

        private global::GuiClr.App.GetIdentityPhotoResultHandler m_outDlg;

        private global::GuiClr.App.GetIdentityPhotoRspFn m_addedArg;

        public unsafe GetIdentityPhotoWrapper(global::GuiClr.App.GetIdentityPhotoRspHandler inDlg, global::GuiClr.App.GetIdentityPhotoRspFn addedArg)
        {
            m_inDlg = inDlg;
            m_addedArg = addedArg;
            m_outDlg = OnGetIdentityPhoto;
        }

        private unsafe void OnGetIdentityPhoto(global::CmnSys.Rpc.GetIdentityPhotoNative* result)
        {
            m_inDlg(result, m_addedArg);
        }

        public global::GuiClr.App.GetIdentityPhotoResultHandler WrappedDelegate
        {
            get
            {
                return m_outDlg;
            }
        }
    }

    /// <summary>
    /// Same forwarding pattern for user-query results, capturing an IdentitiesHandlerRspFn.
    /// </summary>
    internal class GetUsersByQueryWrapper
    {
        private global::GuiClr.App.GetUsersByQueryRspHandler m_inDlg;

        private global::GuiClr.App.GetUsersByQueryResultHandler m_outDlg;

        private global::GuiClr.App.IdentitiesHandlerRspFn m_addedArg;

        public unsafe GetUsersByQueryWrapper(global::GuiClr.App.GetUsersByQueryRspHandler inDlg, global::GuiClr.App.IdentitiesHandlerRspFn addedArg)
        {
            m_inDlg = inDlg;
            m_addedArg = addedArg;
            m_outDlg = OnGetUsersByQuery;
        }

        /// <summary>
        /// The query result pointer goes to the inner handler exactly as received; this wrapper
        /// neither frees it nor keeps it.
        /// </summary>
        private unsafe void OnGetUsersByQuery(global::CmnSys.Rpc.GetUsersByQueryNative* result)
        {
            m_inDlg(result, m_addedArg);
        }

        public global::GuiClr.App.GetUsersByQueryResultHandler WrappedDelegate
        {
            get
            {
                return m_outDlg;
            }
        }
    }

    /// <summary>
    /// Pairs a user-query result handler with a native result pointer so that the DoInvoke_
    /// override can later call one with the other; the delegate field has the type that
    /// GetUsersByQueryWrapper.WrappedDelegate returns.
    /// </summary>
    internal sealed class GetUsersByQueryProxy : InvokeProxyBase
    {
        /// <summary>
        /// Handler to call; the field has no access modifier and is therefore private.
        /// </summary>
        global::GuiClr.App.GetUsersByQueryResultHandler m_pDelegate;

        /// <summary>
        /// Native argument handed to the handler; Destruct_ clears it together with the handler.
        /// </summary>
        private unsafe global::CmnSys.Rpc.GetUsersByQueryNative* m_pParam1;

        /// <summary>
        /// Disposal and finalization both end in Destruct_, so the same cleanup runs whichever path
        /// releases the proxy.
        /// </summary>
        private void OnDispose()
        {
            Destruct_();
        }

        private void OnFinalize()
        {
            Destruct_();
        }

        /// <summary>
        /// Calls the stored handler with the stored pointer and does no null check, so both fields
        /// must still be set when this runs.
        /// </summary>
        protected sealed override unsafe void DoInvoke_()
        {
            m_pDelegate(m_pParam1);
        }

        /// <summary>
        /// Clears the native pointer first and then the handler; both fields are passed by
        /// reference, so each Module1 helper can overwrite the field itself rather than a copy of
        /// it.
        /// </summary>
        private unsafe void Destruct_()
        {
            global::Module1.ClearGetUsersByQueryNative(ref m_pParam1);
            global::Module1.ClearGetUsersByQueryResultHandler(ref m_pDelegate);
        }

        /// <summary>
        /// The bool is marshalled as a one-byte value. Both branches wrap this proxy's cleanup in
        /// try/finally, so the base Dispose still runs, with the same flag, even if Destruct_
        /// throws.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected sealed override void Dispose([global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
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

    /// <summary>
    /// Same deferred-call shape as GetUsersByQueryProxy, for identity-photo results; the delegate
    /// field has the type GetIdentityPhotoWrapper.WrappedDelegate returns.
    /// </summary>
    internal sealed class GetIdentityPhotoProxy : InvokeProxyBase
    {
        global::GuiClr.App.GetIdentityPhotoResultHandler m_pDelegate;

        private unsafe global::CmnSys.Rpc.GetIdentityPhotoNative* m_pParam1;

        private void OnDispose()
        {
            Destruct_();
        }

        private void OnFinalize()
        {
            Destruct_();
        }

        protected sealed override unsafe void DoInvoke_()
        {
            m_pDelegate(m_pParam1);
        }

        /// <summary>
        /// Clears the photo pointer before the handler, the same order every proxy in this file
        /// uses.
        /// </summary>
        private unsafe void Destruct_()
        {
            global::Module1.ClearGetIdentityPhotoNative(ref m_pParam1);
            global::Module1.ClearGetIdentityPhotoResultHandler(ref m_pDelegate);
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected sealed override void Dispose([global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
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

    /// <summary>
    /// Deferred call for door-event unsubscription, holding an UnsubscribeDoorEventsHandler and its
    /// native argument.
    /// </summary>
    internal sealed class UnsubscribeDoorEventsProxy : InvokeProxyBase
    {
        global::GuiClr.App.UnsubscribeDoorEventsHandler m_pDelegate;

        private unsafe global::CmnSys.Rpc.UnsubscribeDoorEventsNative* m_pParam1;

        private void OnDispose()
        {
            Destruct_();
        }

        private void OnFinalize()
        {
            Destruct_();
        }

        protected sealed override unsafe void DoInvoke_()
        {
            m_pDelegate(m_pParam1);
        }

        private unsafe void Destruct_()
        {
            global::Module1.ClearUnsubscribeDoorEventsNative(ref m_pParam1);
            global::Module1.ClearUnsubscribeDoorEventsHandler(ref m_pDelegate);
        }

        /// <summary>
        /// Same ordering as the other proxies: this proxy's cleanup first, then the base cleanup in
        /// finally.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected sealed override void Dispose([global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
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

    /// <summary>
    /// Deferred call for door-event subscription; it has the same structure as the unsubscribe
    /// proxy, with its own Module1 clear helpers.
    /// </summary>
    internal sealed class SubscribeDoorEventsProxy : InvokeProxyBase
    {
        global::GuiClr.App.SubscribeDoorEventsHandler m_pDelegate;

        private unsafe global::CmnSys.Rpc.SubscribeDoorEventsNative* m_pParam1;

        private void OnDispose()
        {
            Destruct_();
        }

        private void OnFinalize()
        {
            Destruct_();
        }

        protected sealed override unsafe void DoInvoke_()
        {
            m_pDelegate(m_pParam1);
        }

        private unsafe void Destruct_()
        {
            global::Module1.ClearSubscribeDoorEventsNative(ref m_pParam1);
            global::Module1.ClearSubscribeDoorEventsHandler(ref m_pDelegate);
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected sealed override void Dispose([global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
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

    /// <summary>
    /// Deferred call for connection updates; the delegate field has the type
    /// UpdateConnectionWrapper.WrappedDelegate returns.
    /// </summary>
    internal sealed class UpdateConnectionProxy : InvokeProxyBase
    {
        global::GuiClr.App.UpdateConnectionResultHandler m_pDelegate;

        private unsafe global::CmnSys.Rpc.UpdateConnectionNative* m_pParam1;

        private void OnDispose()
        {
            Destruct_();
        }

        private void OnFinalize()
        {
            Destruct_();
        }

        protected sealed override unsafe void DoInvoke_()
        {
            m_pDelegate(m_pParam1);
        }

        private unsafe void Destruct_()
        {
            global::Module1.ClearUpdateConnectionNative(ref m_pParam1);
            global::Module1.ClearUpdateConnectionResultHandler(ref m_pDelegate);
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected sealed override void Dispose([global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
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

    /// <summary>
    /// Deferred call for group lookups, pairing a GetGroupsHandler with its native argument.
    /// </summary>
    internal sealed class GetGroupsProxy : InvokeProxyBase
    {
        global::GuiClr.App.GetGroupsHandler m_pDelegate;

        private unsafe global::CmnSys.Rpc.GetGroupsNative* m_pParam1;

        private void OnDispose()
        {
            Destruct_();
        }

        private void OnFinalize()
        {
            Destruct_();
        }

        protected sealed override unsafe void DoInvoke_()
        {
            m_pDelegate(m_pParam1);
        }

        private unsafe void Destruct_()
        {
            global::Module1.ClearGetGroupsNative(ref m_pParam1);
            global::Module1.ClearGetGroupsHandler(ref m_pDelegate);
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected sealed override void Dispose([global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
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

    /// <summary>
    /// Deferred call for door-access grants; the delegate field has the type
    /// GrantDoorAccessWrapper.WrappedDelegate returns.
    /// </summary>
    internal sealed class GrantDoorAccessProxy : InvokeProxyBase
    {
        global::GuiClr.App.GrantDoorAccessHandler m_pDelegate;

        private unsafe global::CmnSys.Rpc.GrantDoorAccessNative* m_pParam1;

        private void OnDispose()
        {
            Destruct_();
        }

        private void OnFinalize()
        {
            Destruct_();
        }

        protected sealed override unsafe void DoInvoke_()
        {
            m_pDelegate(m_pParam1);
        }

        private unsafe void Destruct_()
        {
            global::Module1.ClearGrantDoorAccessNative(ref m_pParam1);
            global::Module1.ClearGrantDoorAccessHandler(ref m_pDelegate);
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected sealed override void Dispose([global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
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

}
