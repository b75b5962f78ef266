/*
 * Provides one shared ClientSystemVC view control and republishes its notifications as .NET events
 * and delegate maps. get_Instance creates the control on first use, takes a reference for the
 * static field, initializes it, and hands the caller a ViewControlPtr that holds its own
 * reference. OnShutdown_ releases the static reference and clears the field.
 * ViewControlBase.DecreaseRefCount disposes the control once the count reaches zero. Each raise_
 * method copies the event to a local before testing it, so the same delegate is both checked and
 * invoked even if a handler is removed in between.
 */
using GuiClr.ControlTemplates;
using ViewerUi;

namespace GuiClr.Client.ViewControls
{
    internal partial class ClientSystemVC
        : ViewControlBase
    {
        /// <summary>
        /// Worked count on first call: the count goes from 0 to 1 for ms_pInstance, then the
        /// ViewControlPtr constructor raises it to 2. Disposing the returned handle brings it back
        /// to 1.
        /// </summary>
        public static void get_Instance(
            ref ViewControlPtr rpInst
        )
        {
            // Creation happens only on the first call, or after OnShutdown_ has cleared the field.
            if (ms_pInstance == null)
            {
                ms_pInstance = new ClientSystemVC();
                // This reference belongs to ms_pInstance and is released only by OnShutdown_.
                ms_pInstance.IncreaseRefCount();
                // Initialize builds the native model, attaches callbacks, and then calls
                // Initialize_, which here returns 0.
                ms_pInstance.Initialize();
            }

            // The caller owns this reference and must Dispose rpInst to release it.
            rpInst = new ViewControlPtr(ms_pInstance);
        }

        public event InteropServerStatusPtrListCb NewServerList;

        protected unsafe void raise_NewServerList(std.ht* value0)
        {
            // If NewServerList were read twice, a handler removed between the check and the call
            // could leave it null at invocation.
            InteropServerStatusPtrListCb temp = NewServerList;
            if (temp != null)
            {
                temp(value0);
            }
        }

        public event UuidErrorHandler ServerAddUpdate;

        protected unsafe void raise_ServerAddUpdate(Eagle.Uuid2* value0, int value1)
        {
            UuidErrorHandler temp = ServerAddUpdate;
            if (temp != null)
            {
                temp(value0, value1);
            }
        }

        public event DeviceDiscoveryInfoHandler NewDeviceDiscoveryList;

        protected unsafe void raise_NewDeviceDiscoveryList(std.hv* value0)
        {
            DeviceDiscoveryInfoHandler temp = NewDeviceDiscoveryList;
            if (temp != null)
            {
                temp(value0);
            }
        }

        /// <summary>
        /// Each of these properties returns the same map object for the control's lifetime. Dispose
        /// frees the map, so handlers must not be registered after disposal.
        /// </summary>
        public RootInfoDelegateMap RootInfoChanged
        {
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

        public event InteropViewTabCb CustomViewTabEdited;

        protected unsafe void raise_CustomViewTabEdited(Eagle.Uuid2* value0, boost.hx* value1)
        {
            InteropViewTabCb temp = CustomViewTabEdited;
            if (temp != null)
            {
                temp(value0, value1);
            }
        }

        public event UInt8Handler LayoutChanged;

        protected void raise_LayoutChanged(byte value0)
        {
            UInt8Handler temp = LayoutChanged;
            if (temp != null)
            {
                temp(value0);
            }
        }

        public event VoidHandler WebLinksChanged;

        protected void raise_WebLinksChanged()
        {
            VoidHandler temp = WebLinksChanged;
            if (temp != null)
            {
                temp();
            }
        }

        public event UuidHandler WebLinkChanged;

        protected unsafe void raise_WebLinkChanged(Eagle.Uuid2* value0)
        {
            UuidHandler temp = WebLinkChanged;
            if (temp != null)
            {
                temp(value0);
            }
        }

        public event DeviceManagerResultHandler DeviceManagerResult;

        protected unsafe void raise_DeviceManagerResult(uint value0, int value1, std.hy* value2, float value3)
        {
            DeviceManagerResultHandler temp = DeviceManagerResult;
            if (temp != null)
            {
                temp(value0, value1, value2, value3);
            }
        }

        public event AuthenticationHandler Authentication;

        protected void raise_Authentication(uint value0, uint value1, float value2)
        {
            AuthenticationHandler temp = Authentication;
            if (temp != null)
            {
                temp(value0, value1, value2);
            }
        }

        public event FloatHandler ClientMicrophoneLevel;

        protected void raise_ClientMicrophoneLevel(float value0)
        {
            FloatHandler temp = ClientMicrophoneLevel;
            if (temp != null)
            {
                temp(value0);
            }
        }

        /// <summary>
        /// Base cleanup runs first. The native implementation and the four maps are then freed in
        /// nested finally blocks, so each is released even if an earlier one throws.
        /// </summary>
        protected override void Dispose(bool bDispose)
        {
            if (bDispose)
            {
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
                // The finalizer path touches only the base, not other managed members.
                base.Dispose(false);
            }
        }

        protected override int Initialize_()
        {
            return 0;
        }

        /// <summary>
        /// If no ViewControlPtr handles remain, the count reaches zero and the control disposes
        /// itself. The next get_Instance then builds a new instance.
        /// </summary>
        private static void OnShutdown_()
        {
            if (ms_pInstance != null)
            {
                ms_pInstance.DecreaseRefCount();
                ms_pInstance = null;
            }
        }

        private void Destruct_()
        {
        }

        /// <summary>
        /// The returned raw pointer is invalid once m_pNativeImpl is disposed, because its Clear
        /// frees the native object.
        /// </summary>
        private unsafe ClientSystemVCNativeImpl* NativeImpl
        {
            get
            {
                return m_pNativeImpl.GetRef();
            }
        }

        private static ClientSystemVC ms_pInstance;
        private readonly RootInfoDelegateMap m_rootInfoDelegateMap;
        private readonly EntityInfoDelegateMap m_entityInfoDelegateMap;
        private readonly TextSourceInfoDelegateMap m_textSourceInfoDelegateMap;
        private readonly TextSourceListInfoDelegateMap m_textSourceListInfoDelegateMap;
        private readonly ViewControlNativeWrapper m_pNativeImpl;
    }
}
