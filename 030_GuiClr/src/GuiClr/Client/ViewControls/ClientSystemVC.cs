/*
 * Keeps the one process-wide client view-control object and passes its notifications on to managed
 * subscribers. get_Instance builds the object on first use, takes one reference on it and runs
 * Initialize, then gives callers a holder (or a NativeHandles.ClientSystemHandle) that wraps it;
 * OnShutdown_ drops that reference and clears the slot. Each notification is a delegate field
 * behind an event, and the event's add and remove run under a lock on the instance. A matching
 * raise_ method calls the current subscribers. Four item-template maps are exposed read-only, and
 * Dispose tears down the native wrapper and those maps after the base class.
 */
using GuiClr.ControlTemplates;
using NativeBridge;

namespace GuiClr.Client.ViewControls
{
    internal partial class ClientSystemVC : ViewModelBase2
    {
        /// <summary>
        /// The model lives in the client engine (a stand-in here, see README): the storage that Initialize
        /// hands over is the model, and the engine raises this VC's events itself, so no callback is hooked.
        /// </summary>
        protected override unsafe boost.ViewModel* CreateModel_(boost.ViewModel* p0)
        {
            return p0;
        }

        protected override void AttachCbs_()
        {
        }

        /// <summary>
        /// Backing delegates for the events below; null means no subscriber. They are changed only
        /// inside the synchronized add and remove accessors and read by the raise_ methods.
        /// </summary>
        private InteropServerStatusPtrListCb NewServerListEvent;
        private UuidErrorHandler ServerAddUpdateEvent;
        private DeviceDiscoveryInfoHandler NewDeviceDiscoveryListEvent;
        private InteropViewTabCb CustomViewTabEditedEvent;
        private UInt8Handler LayoutChangedEvent;
        private VoidHandler WebLinksChangedEvent;
        private UuidHandler WebLinkChangedEvent;
        private DeviceManagerResultHandler DeviceManagerResultEvent;
        private AuthenticationHandler AuthenticationEvent;
        private FloatHandler ClientMicrophoneLevelEvent;
        /// <summary>
        /// The singleton. get_Instance sets it on the first call and OnShutdown_ resets it to null,
        /// after which the next get_Instance builds a fresh instance.
        /// </summary>
        private static ClientSystemVC ms_pInstance;
        /// <summary>
        /// These four maps are returned as they are by the *Changed properties and disposed last in
        /// Dispose, in the reverse of their declaration order.
        /// </summary>
        private readonly NativeItemTemplateA m_rootInfoDelegateMap;
        private readonly NativeItemTemplateB m_entityInfoDelegateMap;
        private readonly NativeItemTemplateC m_textSourceInfoDelegateMap;
        private readonly NativeItemTemplateD m_textSourceListInfoDelegateMap;
        /// <summary>
        /// Owner of the native implementation. NativeImpl reads its pointer through GetRef, and
        /// Dispose disposes it right after the base class.
        /// </summary>
        private readonly ClientSystemVcNativeWrapper m_pNativeImpl;

        public static void get_Instance(ref ClientSystemVcHolder e)
        {
            // Only the first call, or the first after OnShutdown_, creates the instance; later
            // calls reuse it.
            if (ms_pInstance == null)
            {
                ms_pInstance = new ClientSystemVC();
                // This reference belongs to the static slot itself and is released by OnShutdown_.
                // It is taken before Initialize runs.
                ms_pInstance.IncreaseRefCount();
                ms_pInstance.Initialize();
            }

            // Every call gets its own holder around the same instance, and the caller is
            // responsible for disposing it, as the overload below does.
            ClientSystemVcHolder holder = new ClientSystemVcHolder(ms_pInstance);
            e = holder;
            return;
        }

        /// <summary>
        /// The same for 006's setup pages, which hold the instance as NativeHandles.ClientSystemHandle.
        /// </summary>
        internal static void get_Instance(ref NativeHandles.ClientSystemHandle e)
        {
            // Reuses the holder overload and then converts its result. The ClientSystemHandle is
            // built from the holder's Get result, and the temporary holder is disposed before
            // returning.
            ClientSystemVcHolder holder = null;
            get_Instance(ref holder);
            e = new NativeHandles.ClientSystemHandle(holder.Get());
            holder.Dispose();
        }

        public event InteropServerStatusPtrListCb NewServerList
        {
            // Synchronized on an instance accessor locks the ClientSystemVC object, so concurrent
            // add and remove calls cannot lose each other's changes to the field.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Combine with a null field just returns value, so the first subscriber becomes
                // the whole invocation list.
                NewServerListEvent = (InteropServerStatusPtrListCb)System.Delegate.Combine(NewServerListEvent, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Remove drops the last matching entry. Removing the only subscriber leaves the
                // field null, and removing one that was never added leaves it unchanged.
                NewServerListEvent = (InteropServerStatusPtrListCb)System.Delegate.Remove(NewServerListEvent, value);
            }
        }

        protected unsafe void raise_NewServerList(std.iz* value0)
        {
            // The field is copied to a local first, so a concurrent remove between the null check
            // and the call cannot null it out. Subscribers run synchronously on the raising
            // thread, in subscription order.
            InteropServerStatusPtrListCb e = NewServerListEvent;
            if (e != null)
            {
                e(value0);
            }

            return;
        }

        /// <summary>
        /// ServerAddUpdate and the events after it follow the NewServerList pattern exactly; only
        /// the delegate type and the arguments passed through differ.
        /// </summary>
        public event UuidErrorHandler ServerAddUpdate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                ServerAddUpdateEvent = (UuidErrorHandler)System.Delegate.Combine(ServerAddUpdateEvent, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                ServerAddUpdateEvent = (UuidErrorHandler)System.Delegate.Remove(ServerAddUpdateEvent, value);
            }
        }

        protected unsafe void raise_ServerAddUpdate(Eagle.Uuid* value0, int value1)
        {
            UuidErrorHandler e = ServerAddUpdateEvent;
            if (e != null)
            {
                e(value0, value1);
            }

            return;
        }

        public event DeviceDiscoveryInfoHandler NewDeviceDiscoveryList
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                NewDeviceDiscoveryListEvent = (DeviceDiscoveryInfoHandler)System.Delegate.Combine(NewDeviceDiscoveryListEvent, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                NewDeviceDiscoveryListEvent = (DeviceDiscoveryInfoHandler)System.Delegate.Remove(NewDeviceDiscoveryListEvent, value);
            }
        }

        protected unsafe void raise_NewDeviceDiscoveryList(std.jd* value0)
        {
            DeviceDiscoveryInfoHandler e = NewDeviceDiscoveryListEvent;
            if (e != null)
            {
                e(value0);
            }

            return;
        }

        /// <summary>
        /// Unlike the events, these four members hand out the map objects themselves. Every get
        /// returns the same instance, which stays owned by this class and is disposed with it.
        /// </summary>
        public NativeItemTemplateA RootInfoChanged
        {
            get
            {
                return m_rootInfoDelegateMap;
            }
        }

        public NativeItemTemplateB EntityInfoChanged
        {
            get
            {
                return m_entityInfoDelegateMap;
            }
        }

        public NativeItemTemplateC TextSourceInfoChanged
        {
            get
            {
                return m_textSourceInfoDelegateMap;
            }
        }

        public NativeItemTemplateD TextSourceListInfoChanged
        {
            get
            {
                return m_textSourceListInfoDelegateMap;
            }
        }

        public event InteropViewTabCb CustomViewTabEdited
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                CustomViewTabEditedEvent = (InteropViewTabCb)System.Delegate.Combine(CustomViewTabEditedEvent, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                CustomViewTabEditedEvent = (InteropViewTabCb)System.Delegate.Remove(CustomViewTabEditedEvent, value);
            }
        }

        protected unsafe void raise_CustomViewTabEdited(Eagle.Uuid* value0, boost.jf* value1)
        {
            InteropViewTabCb e = CustomViewTabEditedEvent;
            if (e != null)
            {
                e(value0, value1);
            }

            return;
        }

        public event UInt8Handler LayoutChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                LayoutChangedEvent = (UInt8Handler)System.Delegate.Combine(LayoutChangedEvent, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                LayoutChangedEvent = (UInt8Handler)System.Delegate.Remove(LayoutChangedEvent, value);
            }
        }

        /// <summary>
        /// The byte is passed by value, unlike the pointer arguments several other raise_ methods
        /// forward.
        /// </summary>
        protected void raise_LayoutChanged(byte value0)
        {
            UInt8Handler e = LayoutChangedEvent;
            if (e != null)
            {
                e(value0);
            }

            return;
        }

        public event VoidHandler WebLinksChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                WebLinksChangedEvent = (VoidHandler)System.Delegate.Combine(WebLinksChangedEvent, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                WebLinksChangedEvent = (VoidHandler)System.Delegate.Remove(WebLinksChangedEvent, value);
            }
        }

        protected void raise_WebLinksChanged()
        {
            VoidHandler e = WebLinksChangedEvent;
            if (e != null)
            {
                e();
            }

            return;
        }

        public event UuidHandler WebLinkChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                WebLinkChangedEvent = (UuidHandler)System.Delegate.Combine(WebLinkChangedEvent, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                WebLinkChangedEvent = (UuidHandler)System.Delegate.Remove(WebLinkChangedEvent, value);
            }
        }

        protected unsafe void raise_WebLinkChanged(Eagle.Uuid* value0)
        {
            UuidHandler e = WebLinkChangedEvent;
            if (e != null)
            {
                e(value0);
            }

            return;
        }

        public event DeviceManagerResultHandler DeviceManagerResult
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                DeviceManagerResultEvent = (DeviceManagerResultHandler)System.Delegate.Combine(DeviceManagerResultEvent, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                DeviceManagerResultEvent = (DeviceManagerResultHandler)System.Delegate.Remove(DeviceManagerResultEvent, value);
            }
        }

        /// <summary>
        /// The four values are forwarded unchanged and in order; value2 is passed as a pointer, the
        /// others by value.
        /// </summary>
        protected unsafe void raise_DeviceManagerResult(uint value0, int value1, std.jg* value2, float value3)
        {
            DeviceManagerResultHandler e = DeviceManagerResultEvent;
            if (e != null)
            {
                e(value0, value1, value2, value3);
            }

            return;
        }

        public event AuthenticationHandler Authentication
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                AuthenticationEvent = (AuthenticationHandler)System.Delegate.Combine(AuthenticationEvent, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                AuthenticationEvent = (AuthenticationHandler)System.Delegate.Remove(AuthenticationEvent, value);
            }
        }

        protected void raise_Authentication(uint value0, uint value1, float value2)
        {
            AuthenticationHandler e = AuthenticationEvent;
            if (e != null)
            {
                e(value0, value1, value2);
            }

            return;
        }

        public event FloatHandler ClientMicrophoneLevel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                ClientMicrophoneLevelEvent = (FloatHandler)System.Delegate.Combine(ClientMicrophoneLevelEvent, value);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                ClientMicrophoneLevelEvent = (FloatHandler)System.Delegate.Remove(ClientMicrophoneLevelEvent, value);
            }
        }

        protected void raise_ClientMicrophoneLevel(float value0)
        {
            FloatHandler e = ClientMicrophoneLevelEvent;
            if (e != null)
            {
                e(value0);
            }

            return;
        }

        private void OnDestruct()
        {
        }

        private void OnFinalize()
        {
        }

        /// <summary>
        /// Returns 0 with no further setup.
        /// </summary>
        protected override int Initialize_()
        {
            return 0;
        }

        /// <summary>
        /// Repeated calls do nothing once the slot is null. Clearing the slot after
        /// DecreaseRefCount means a later get_Instance starts a new instance with its own
        /// reference.
        /// </summary>
        private static void OnShutdown_()
        {
            if (ms_pInstance != null)
            {
                ms_pInstance.DecreaseRefCount();
                ms_pInstance = null;
            }

            return;
        }

        private void Destruct_()
        {
        }

        /// <summary>
        /// The raw pointer comes from m_pNativeImpl, so it is only meaningful until Dispose
        /// disposes that wrapper.
        /// </summary>
        private unsafe ClientSystemVCNativeImpl* NativeImpl
        {
            get
            {
                return m_pNativeImpl.GetRef();
            }
        }

        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // On an explicit dispose each step sits in the finally of the one before, so an
            // exception in any step still lets the later ones run. The order is the base class,
            // then the native wrapper, then the text-source list, text-source, entity and root
            // maps.
            if (disposing)
            {
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                    try
                    {
                        ((System.IDisposable)m_pNativeImpl).Dispose();
                    }
                    finally
                    {
                        try
                        {
                            ((System.IDisposable)m_textSourceListInfoDelegateMap).Dispose();
                        }
                        finally
                        {
                            try
                            {
                                ((System.IDisposable)m_textSourceInfoDelegateMap).Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    ((System.IDisposable)m_entityInfoDelegateMap).Dispose();
                                }
                                finally
                                {
                                    ((System.IDisposable)m_rootInfoDelegateMap).Dispose();
                                }
                            }
                        }
                    }
                }

                // Returning here skips base.Dispose(false), which belongs only to the finalizer
                // path.
                return;
            }

            // From a finalizer only the base class is told, and none of the managed members are
            // touched, since they may already have been finalized.
            base.Dispose(false);
        }
    }
}
