/*
 * Exposes one process-wide view control model that passes client notifications (server lists,
 * server add/update results, device discovery, view tab edits, layout, web links, device manager
 * results, authentication and microphone level) to managed subscribers. get_Instance creates the
 * single instance on first use, gives it its own reference and initializes it, then hands out a
 * ViewControlHandle that holds one more reference. Each public event keeps its handlers in a
 * private backing event behind a synchronized add/remove, and a protected raise_ method invokes
 * the current list. Per-item updates go through four delegate maps exposed as properties.
 * OnShutdown_ drops the instance's own reference, and Dispose tears down the base, the native
 * holder and the maps.
 */
using System;
using System.Runtime.CompilerServices;
using Eagle;
using boss;
using GuiClr.ControlTemplates;
using Owl;

// ReSharper disable CheckNamespace
namespace GuiClr.Client.ViewControls
{
    /// <summary>
    /// This class represents a global set of values that are reflected into the client system
    /// view control assume multiple servers.
    /// </summary>
    unsafe partial class ClientSystemVC: ViewControlModelBase
    {
        #region CONSTRUCTION
        /// <summary>
        /// Hands out the shared instance through the ref parameter, and the caller owns the handle
        /// it receives and disposes it to return its reference. Example: on the first call the
        /// count goes to 1 at creation and to 2 when the handle is built. A second call's handle
        /// takes it to 3.
        /// </summary>
        public static void get_Instance(ref ViewControlHandle instance)
        {
            unsafe
            {
                // Bit 1 records that pWrappedInstance has been created and still needs cleanup if
                // handing it out fails; no other bit is used.
                uint targetState = 0;
                try
                {
                    // Lazy creation. The reference taken here belongs to the instance itself and
                    // is released by OnShutdown_. Initialize builds the native model and attaches
                    // callbacks before any handle is created.
                    if (ms_pInstance == null)
                    {
                        ms_pInstance = new ClientSystemVC();
                        ms_pInstance.IncreaseRefCount();
                        ms_pInstance.Initialize();
                    }

                    // The handle's constructor takes a second reference, separate from the
                    // instance's own.
                    ViewControlHandle pWrappedInstance = new ViewControlHandle(ms_pInstance);
                    bool succeeded_callee4 = false;
                    try
                    {
                        targetState |= (1);
                        instance = pWrappedInstance;
                        succeeded_callee4 = true;
                    }
                    finally
                    {
                        // The new handle is disposed, returning its reference, only if the
                        // assignment to the ref parameter threw. On success, ownership passes to
                        // the caller.
                        if (!succeeded_callee4)
                        {
                            if ((targetState & (1)) != 0)
                            {
                                targetState &= (~(uint) (1));
                                pWrappedInstance.Dispose();
                            }

                        }

                    }

                }
                finally
                {
                    // nothing to do
                }
            }

        }
        #endregion CONSTRUCTION

        #region EVENTS
        /// <summary>
        /// Handlers live in the private NewServerListEvent. Synchronized makes each add and remove
        /// lock on this instance, so two concurrent subscriptions can't overwrite each other's
        /// read-combine-write.
        /// </summary>
        public event InteropServerStatusPtrListCb NewServerList
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                NewServerListEvent = (InteropServerStatusPtrListCb) System.Delegate.Combine(NewServerListEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                NewServerListEvent = (InteropServerStatusPtrListCb) System.Delegate.Remove(NewServerListEvent, value);
            }
        }
        /// <summary>
        /// Copies the handler list into a local first, so a handler removed on another thread
        /// between the null check and the call can't make the call hit null. Every handler
        /// subscribed at copy time runs in subscription order on the raising thread.
        /// </summary>
        protected unsafe void raise_NewServerList(std.bs* value0)
        {
            InteropServerStatusPtrListCb newServerListEvent = NewServerListEvent;
            if (newServerListEvent != null)
                newServerListEvent(value0);
        }

        /// <summary>
        /// Same synchronized add/remove scheme as NewServerList, storing into ServerAddUpdateEvent.
        /// The raise method below passes a Uuid pointer and an int code through unchanged.
        /// </summary>
        public event UuidErrorHandler ServerAddUpdate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ServerAddUpdateEvent = (UuidErrorHandler) System.Delegate.Combine(ServerAddUpdateEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ServerAddUpdateEvent = (UuidErrorHandler) System.Delegate.Remove(ServerAddUpdateEvent, value);
            }
        }
        protected unsafe void raise_ServerAddUpdate(Eagle.Uuid* value0, int value1)
        {
            UuidErrorHandler serverAddUpdateEvent = ServerAddUpdateEvent;
            if (serverAddUpdateEvent != null)
                serverAddUpdateEvent(value0, value1);
        }

        /// <summary>
        /// Subscribers receive the raw discovery-list pointer that raise_NewDeviceDiscoveryList is
        /// given, with no copy made here.
        /// </summary>
        public event DeviceDiscoveryInfoHandler NewDeviceDiscoveryList
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                NewDeviceDiscoveryListEvent = (DeviceDiscoveryInfoHandler) System.Delegate.Combine(NewDeviceDiscoveryListEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                NewDeviceDiscoveryListEvent = (DeviceDiscoveryInfoHandler) System.Delegate.Remove(NewDeviceDiscoveryListEvent, value);
            }
        }
        protected unsafe void raise_NewDeviceDiscoveryList(std.bw* value0)
        {
            DeviceDiscoveryInfoHandler newDeviceDiscoveryListEvent = NewDeviceDiscoveryListEvent;
            if (newDeviceDiscoveryListEvent != null)
                newDeviceDiscoveryListEvent(value0);
        }

        // Specific incremental updates
        public RootInfoDelegateMap RootInfoChanged
        {
            // Returns the map object itself, not a copy. Callers register per-item handlers on it,
            // and this instance disposes it in Dispose.
            get
            {
                return m_rootInfoDelegateMap;
            }
        }
        public EntityInfoDelegateMap EntityInfoChanged
        {
            get
            {
                return m_entityInfoDelegateMap;
            }
        }
        public TextSourceInfoDelegateMap TextSourceInfoChanged
        {
            get
            {
                return m_textSourceInfoDelegateMap;
            }
        }
        public TextSourceListInfoDelegateMap TextSourceListInfoChanged
        {
            get
            {
                return m_textSourceListInfoDelegateMap;
            }
        }

        /// <summary>
        /// Handlers get two raw pointers, a Uuid and a tab value, forwarded as they were passed to
        /// raise_CustomViewTabEdited.
        /// </summary>
        public event InteropViewTabCb CustomViewTabEdited
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                CustomViewTabEditedEvent = (InteropViewTabCb) System.Delegate.Combine(CustomViewTabEditedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                CustomViewTabEditedEvent = (InteropViewTabCb) System.Delegate.Remove(CustomViewTabEditedEvent, value);
            }
        }
        protected unsafe void raise_CustomViewTabEdited(Eagle.Uuid* value0, boost.bz* value1)
        {
            InteropViewTabCb customViewTabEditedEvent = CustomViewTabEditedEvent;
            if (customViewTabEditedEvent != null)
                customViewTabEditedEvent(value0, value1);
        }

        public event UInt8Handler LayoutChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                LayoutChangedEvent = (UInt8Handler) System.Delegate.Combine(LayoutChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                LayoutChangedEvent = (UInt8Handler) System.Delegate.Remove(LayoutChangedEvent, value);
            }
        }
        /// <summary>
        /// Passes one byte to subscribers with no interpretation here.
        /// </summary>
        protected void raise_LayoutChanged(byte value0)
        {
            UInt8Handler layoutChangedEvent = LayoutChangedEvent;
            if (layoutChangedEvent != null)
                layoutChangedEvent(value0);
        }
        public event VoidHandler WebLinksChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                WebLinksChangedEvent = (VoidHandler) System.Delegate.Combine(WebLinksChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                WebLinksChangedEvent = (VoidHandler) System.Delegate.Remove(WebLinksChangedEvent, value);
            }
        }
        /// <summary>
        /// Carries no payload and signals a change to the whole set. WebLinkChanged below carries
        /// the Uuid of a single link instead.
        /// </summary>
        protected void raise_WebLinksChanged()
        {
            VoidHandler webLinksChangedEvent = WebLinksChangedEvent;
            if (webLinksChangedEvent != null)
                webLinksChangedEvent();
        }
        public event UuidHandler WebLinkChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                WebLinkChangedEvent = (UuidHandler) System.Delegate.Combine(WebLinkChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                WebLinkChangedEvent = (UuidHandler) System.Delegate.Remove(WebLinkChangedEvent, value);
            }
        }
        protected unsafe void raise_WebLinkChanged(Eagle.Uuid* value0)
        {
            UuidHandler webLinkChangedEvent = WebLinkChangedEvent;
            if (webLinkChangedEvent != null)
                webLinkChangedEvent(value0);
        }

        public event DeviceManagerResultHandler DeviceManagerResult
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                DeviceManagerResultEvent = (DeviceManagerResultHandler) System.Delegate.Combine(DeviceManagerResultEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                DeviceManagerResultEvent = (DeviceManagerResultHandler) System.Delegate.Remove(DeviceManagerResultEvent, value);
            }
        }
        /// <summary>
        /// Forwards the four values in their given order without checking any of them.
        /// </summary>
        protected unsafe void raise_DeviceManagerResult(uint value0, int value1, std.ca* value2, float value3)
        {
            DeviceManagerResultHandler deviceManagerResultEvent = DeviceManagerResultEvent;
            if (deviceManagerResultEvent != null)
                deviceManagerResultEvent(value0, value1, value2, value3);
        }

        public event AuthenticationHandler Authentication
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                AuthenticationEvent = (AuthenticationHandler) System.Delegate.Combine(AuthenticationEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                AuthenticationEvent = (AuthenticationHandler) System.Delegate.Remove(AuthenticationEvent, value);
            }
        }
        /// <summary>
        /// Forwards two uint values and a float unchanged, with the same local-copy pattern as the
        /// other raise methods.
        /// </summary>
        protected void raise_Authentication(uint value0, uint value1, float value2)
        {
            AuthenticationHandler authenticationEvent = AuthenticationEvent;
            if (authenticationEvent != null)
                authenticationEvent(value0, value1, value2);
        }

        public event FloatHandler ClientMicrophoneLevel
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ClientMicrophoneLevelEvent = (FloatHandler) System.Delegate.Combine(ClientMicrophoneLevelEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ClientMicrophoneLevelEvent = (FloatHandler) System.Delegate.Remove(ClientMicrophoneLevelEvent, value);
            }
        }
        /// <summary>
        /// Forwards the float level unchanged. No range is checked here.
        /// </summary>
        protected void raise_ClientMicrophoneLevel(float value0)
        {
            FloatHandler clientMicrophoneLevelEvent = ClientMicrophoneLevelEvent;
            if (clientMicrophoneLevelEvent != null)
                clientMicrophoneLevelEvent(value0);
        }
        #endregion EVENTS

        #region DISPOSE IMPL

        /// <summary>
        /// No extra setup. The base Initialize discards this result, so returning 0 has no effect
        /// on creation.
        /// </summary>
        protected override int Initialize_()
        {
            return 0;
        }

        #region SHUTDOWN
        /// <summary>
        /// Releases only the reference taken at creation. Outstanding ViewControlHandles keep the
        /// instance alive until they are disposed, and because the static is cleared, a later
        /// get_Instance builds a new instance.
        /// </summary>
        static void OnShutdown_()
        {
            if (ms_pInstance != null)
            {
                ms_pInstance.DecreaseRefCount();
                ms_pInstance = null;
            }
        }
        void Destruct_()
        {
        }
        #endregion

        #region ACCESSORS
        /// <summary>
        /// Reads the pointer from m_pNativeImpl on every access rather than caching it.
        /// </summary>
        private ClientSystemVCNativeImpl* NativeImpl
        {
            get
            {
                return m_pNativeImpl.GetRef();
            }
        }
        #endregion
        #region IDisposable Members
        /// <summary>
        /// Clean up any open objects
        /// </summary>
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Explicit path: the base is disposed first, then the native holder, then the four
            // maps. Each step sits in the finally of the one before, so an exception from one step
            // does not skip the later ones.
            if (disposing)
            { // releases managed resources
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                    try
                    {
                        m_pNativeImpl.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_textSourceListInfoDelegateMap.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_textSourceInfoDelegateMap.Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    m_entityInfoDelegateMap.Dispose();
                                }
                                finally
                                {
                                    m_rootInfoDelegateMap.Dispose();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Finalizer path: only the base runs. The native holder has its own finalizer and
                // is not touched here.
                base.Dispose(false);
            }
        }

        #endregion IDisposable Members
        #endregion

        #region MEMBERS
        /// <summary>
        /// Private backing events. The public events above add and remove handlers here, and the
        /// raise_ methods read them.
        /// </summary>
        event InteropServerStatusPtrListCb NewServerListEvent;
        event UuidErrorHandler ServerAddUpdateEvent;
        event DeviceDiscoveryInfoHandler NewDeviceDiscoveryListEvent;
        event InteropViewTabCb CustomViewTabEditedEvent;
        event UInt8Handler LayoutChangedEvent;
        event VoidHandler WebLinksChangedEvent;
        event UuidHandler WebLinkChangedEvent;
        event DeviceManagerResultHandler DeviceManagerResultEvent;
        event AuthenticationHandler AuthenticationEvent;
        event FloatHandler ClientMicrophoneLevelEvent;

        #region STATIC MEMBERS
        /// <summary>
        /// The single shared instance, set by get_Instance and cleared by OnShutdown_.
        /// </summary>
        private static ClientSystemVC ms_pInstance;
        #endregion

        #region MEMBERS
        /// <summary>
        /// Per-item maps returned by the *Changed properties. Dispose releases them in the reverse
        /// of this declaration order.
        /// </summary>
        private readonly RootInfoDelegateMap m_rootInfoDelegateMap;
        private readonly EntityInfoDelegateMap m_entityInfoDelegateMap;
        private readonly TextSourceInfoDelegateMap m_textSourceInfoDelegateMap;
        private readonly TextSourceListInfoDelegateMap m_textSourceListInfoDelegateMap;
        /// <summary>
        /// Holds the native implementation that NativeImpl reads.
        /// </summary>
        private readonly ClientSystemVCNativeHolder m_pNativeImpl;
        #endregion MEMBERS
        #endregion
    }
}
