using EagleClr;
using GuiClr.ControlTemplates;
using System;
using System.Collections.Generic;
using static CmnClient;

namespace GuiClr.App
{
    using Owl;

    public class ClientSettingsManager : IClientSettingsManager, IDisposable
    {
        public virtual event VoidHandler AutoLoginChanged = delegate { };

        public event VoidHandler AdditionalSitesChanged = delegate { };

        public virtual NetworkConnectionTypeDelegateMap NetworkConnectionTypeChanged
        {
            get { return m_networkConnectionTypeDelegateMap; }
        }

        public virtual bool ShouldSendUsageData
        {
            get
            {
                // The per-user value takes precedence, and an empty or missing value falls back to
                // the machine-wide setting, which defaults to "False".
                string value = GuiClr.Base.Helpers.RegistryHelper.GetRegistryValueDeprecated("ShouldSendUsageData", "");

                if (string.IsNullOrEmpty(value))
                {
                    value = GuiClr.Base.Helpers.RegistryHelper.GetRegistryValueLocalMachineDeprecated("ShouldSendUsageData", false.ToString());
                }

                // Compares against the exact text "True" and is case-sensitive, so "true" or "1"
                // reads as false.
                return value.Equals(true.ToString());
            }
        }

        public virtual event VoidHandler OverlaysChanged = delegate { };

        public virtual event VoidHandler LoopPlaybackChanged = delegate { };

        /// <summary>
        /// A stored type for a site always wins; otherwise external sites default to RemoteInternet
        /// and internal ones to RemoteCorp, and no default is stored.
        /// </summary>
        public virtual NetworkConnectionType GetConnectionType( ClusterGid clusterGid, bool bIsExternal )
        {
            if( m_networkConnectionTypes.ContainsKey( clusterGid ) )
            {
                return m_networkConnectionTypes[ clusterGid ];
            }

            return ( bIsExternal )
              ? ( NetworkConnectionType.NetworkConnectionType_RemoteInternet )
              : ( NetworkConnectionType.NetworkConnectionType_RemoteCorp );
        }

        public virtual void SetConnectionType( ClusterGid clusterGid, NetworkConnectionType type )
        {
            // A null site id is silently ignored, so neither the map nor the handlers see it.
            if( clusterGid == null )
            {
                return;
            }

            // The map is updated before the per-site handler runs, so a handler that calls
            // GetConnectionType sees the new type.
            m_networkConnectionTypes[ clusterGid ] = type;

            // Only the handler registered for this site is notified; if none is registered, only
            // the stored value changes.
            NetworkConnectionTypeHandler handler = m_networkConnectionTypeDelegateMap.GetDelegate( clusterGid );
            if( handler != null )
            {
                handler( type );
            }
        }

        public unsafe void SetClientSettings( ClientSettings_t* clientSettings )
        {
            // Copies the caller's settings into the native struct this manager owns; the caller
            // keeps ownership of its pointer.
            CmnClient.cmnU_setClientSettings( (ClientSettings_t*)m_clientSettingsNativeImpl.Get(), clientSettings );
        }

        public virtual unsafe bool LimitRxDataRate
        {
            // Reads the first byte of the native settings struct as the flag, so it depends on
            // that field staying at offset zero.
            get { return *(byte*)m_clientSettingsNativeImpl.Get() != 0; }
        }

        public virtual string Locale
        {
            get { return m_locale; }
        }

        public virtual event VoidHandler DisplayNotificationsChanged = delegate { };

        public virtual event VoidHandler NotifyOnNewConnectionChanged = delegate { };

        public event VoidHandler DisplayLoginOnStartupChanged = delegate { };

        public virtual event VoidHandler DeviceTimeZonesChanged = delegate { };

        /// <summary>
        /// Held as a weak event, so subscribers are not kept alive by this manager.
        /// </summary>
        public readonly WeakEvent<VoidHandler> m_displayLogicalIdChanged = new WeakEvent<VoidHandler>();

        public virtual event VoidHandler DisplayLogicalIdChanged
        {
            add { m_displayLogicalIdChanged.Add( value ); }
            remove { m_displayLogicalIdChanged.Remove( value ); }
        }

        private unsafe ClientSettingsNativeImpl* ClientSettingsNativeImpl
        {
            get { return m_clientSettingsNativeImpl.GetRef(); }
        }

        private unsafe SiteSettingsNativeImpl* SiteSettingsNativeImpl
        {
            get { return m_siteSettingsNativeImpl.GetRef(); }
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        protected virtual void Dispose( bool disposing )
        {
            // The try/finally ensures the client settings handle is released even if releasing the
            // site settings handle throws.
            if( disposing )
            {
                try
                {
                    m_siteSettingsNativeImpl.Dispose();
                }
                finally
                {
                    m_clientSettingsNativeImpl.Dispose();
                }
            }
        }

        private string m_clientSettingsArchiveName;

        private string m_locale;

        private Dictionary<ClusterGid, NetworkConnectionType> m_networkConnectionTypes;

        private NetworkConnectionTypeDelegateMap m_networkConnectionTypeDelegateMap;

        private ClientSettingsNativeHandle m_clientSettingsNativeImpl;

        private SiteSettingsNativeHandle m_siteSettingsNativeImpl;

        private readonly WeakEvent<VoidHandler> m_imagePreviewEnabled = new WeakEvent<VoidHandler>();

        public virtual event VoidHandler ImagePreviewEnabledChanged
        {
            add { m_imagePreviewEnabled.Add( value ); }
            remove { m_imagePreviewEnabled.Remove( value ); }
        }
    }
}
