/*
 * Keeps the client's settings as text in a name-to-value dictionary, loaded from a "name=value"
 * archive file and written back by Save. Every typed property parses its entry on each read and
 * falls back to its default when the entry is absent or unparsable. Event-backed setters raise
 * their event only when the stored text changes, except the auto-login and additional-site setters
 * and SetConnectionType, which notify on every call. The rate-limit flag is read from a native
 * client-settings record, and the usage-data choice lives only in the registry. Dispose releases
 * both native handles.
 */
using EagleClr;
using GuiClr.ControlTemplates;
using System;
using System.Collections.Generic;

namespace GuiClr.App
{
    using Owl;
    using CmnClient = CmnClientCalls;

    public class ClientSettingsManager : IClientSettingsManager, IDisposable
    {
        /// <summary>
        /// The settings kept in the archive file (one "name=value" line each); Save writes them
        /// back. A missing or unreadable file gives the defaults. A bare file name is kept in the
        /// user's data folder, as the program's other kept files are.
        /// </summary>
        public ClientSettingsManager( string clientSettingsArchiveName )
        {
            // A null or empty name is kept as is, which turns off both loading and Save. Any other
            // name is joined to FileSystem.UserAppPath; Path.Combine returns a rooted second path
            // unchanged, so an absolute path is used directly.
            m_clientSettingsArchiveName = string.IsNullOrEmpty( clientSettingsArchiveName ) ? clientSettingsArchiveName : System.IO.Path.Combine( FileSystem.UserAppPath, clientSettingsArchiveName );
            m_networkConnectionTypes = new Dictionary<ClusterGid, NetworkConnectionType>();
            m_networkConnectionTypeDelegateMap = new NetworkConnectionTypeDelegateMap();
            m_clientSettingsNativeImpl = new ClientSettingsNativeHandle();
            m_siteSettingsNativeImpl = new SiteSettingsNativeHandle();
            if( !string.IsNullOrEmpty( m_clientSettingsArchiveName ) && System.IO.File.Exists( m_clientSettingsArchiveName ) )
            {
                foreach( string line in System.IO.File.ReadAllLines( m_clientSettingsArchiveName ) )
                {
                    // Each line splits at its first '=', so "a=b=c" gives key "a" and value "b=c".
                    // Lines with no '=' (-1) or starting with '=' (0) are skipped. A later line
                    // with the same key overwrites an earlier one.
                    int split = line.IndexOf( '=' );
                    if( split > 0 )
                        m_values[ line.Substring( 0, split ) ] = line.Substring( split + 1 );
                }
            }
            // Locale is cached once in m_locale. LimitRxDataRate goes through its setter, which
            // dereferences the native handle created above. This copies the archived flag into the
            // native record and adds a "False" entry when none was stored.
            m_locale = Get_( nameof( Locale ), "" );
            LimitRxDataRate = Get_( nameof( LimitRxDataRate ), false );
        }

        public virtual bool Save()
        {
            // Without an archive name nothing is written and the result is false.
            if( string.IsNullOrEmpty( m_clientSettingsArchiveName ) )
                return false;
            try
            {
                var lines = new List<string>();
                // Writes one "name=value" line per entry, the same form the constructor reads.
                // Values containing '=' survive the round trip, because only the first '=' splits.
                foreach( KeyValuePair<string, string> value in m_values )
                    lines.Add( value.Key + "=" + value.Value );
                System.IO.File.WriteAllLines( m_clientSettingsArchiveName, lines );
                return true;
            }
            catch( System.IO.IOException )
            {
                return false;
            }
            catch( UnauthorizedAccessException )
            {
                return false;
            }
        }

        /// <summary>
        /// Every archived setting as text, keyed by property name or by a fixed key such as
        /// "ConnectionType" plus a cluster id. The field initializer creates it, so it exists
        /// before the constructor body fills it.
        /// </summary>
        private readonly Dictionary<string, string> m_values = new Dictionary<string, string>();

        /// <summary>
        /// Parses the stored text on every call, with no caching. Enums go through Enum.Parse, and
        /// other types through Convert.ChangeType with the invariant culture, so numbers read the
        /// same under any locale. A missing key, or text that throws FormatException or
        /// ArgumentException (such as "abc" for RxDataRate), returns defaultValue.
        /// </summary>
        private T Get_<T>( string name, T defaultValue )
        {
            string text;
            if( !m_values.TryGetValue( name, out text ) )
                return defaultValue;
            try
            {
                Type type = typeof( T ).IsEnum ? typeof( T ) : null;
                return ( null != type ) ? (T)Enum.Parse( type, text ) : (T)Convert.ChangeType( text, typeof( T ), System.Globalization.CultureInfo.InvariantCulture );
            }
            catch( FormatException )
            {
                return defaultValue;
            }
            catch( ArgumentException )
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Stores the value and says whether it changed, so a setter raises its event only then.
        /// </summary>
        private bool Set_<T>( string name, T value )
        {
            // Formatted with the invariant culture so Get_ can parse it back: bools become "True"
            // or "False", enums their names, and a null value becomes empty text.
            string text = Convert.ToString( value, System.Globalization.CultureInfo.InvariantCulture );
            string old;
            // Equal text counts as no change: nothing is written and the calling setter raises no
            // event.
            if( m_values.TryGetValue( name, out old ) && old == text )
                return false;
            m_values[ name ] = text;
            return true;
        }

        /// <summary>
        /// Each property reads its own entry with the default shown. Setters tied to an event raise
        /// it only when Set_ reports a change; the others just store the text.
        /// </summary>
        public virtual ulong RxDataRate { get { return Get_( nameof( RxDataRate ), 0ul ); } set { Set_( nameof( RxDataRate ), value ); } }
        public virtual bool SaveViewLayout { get { return Get_( nameof( SaveViewLayout ), true ); } set { Set_( nameof( SaveViewLayout ), value ); } }
        public virtual bool OpenFullScreen { get { return Get_( nameof( OpenFullScreen ), false ); } set { Set_( nameof( OpenFullScreen ), value ); } }
        public virtual bool DisplayNotifications { get { return Get_( nameof( DisplayNotifications ), true ); } set { if( Set_( nameof( DisplayNotifications ), value ) ) DisplayNotificationsChanged(); } }
        public virtual bool NotifyOnNewConnection { get { return Get_( nameof( NotifyOnNewConnection ), true ); } set { if( Set_( nameof( NotifyOnNewConnection ), value ) ) NotifyOnNewConnectionChanged(); } }
        public virtual bool DisplayLoginOnStartup { get { return Get_( nameof( DisplayLoginOnStartup ), true ); } set { if( Set_( nameof( DisplayLoginOnStartup ), value ) ) DisplayLoginOnStartupChanged(); } }
        public virtual bool GlobalSyncTab { get { return Get_( nameof( GlobalSyncTab ), false ); } set { Set_( nameof( GlobalSyncTab ), value ); } }
        public virtual bool EnableLoopPlayback { get { return Get_( nameof( EnableLoopPlayback ), false ); } set { if( Set_( nameof( EnableLoopPlayback ), value ) ) LoopPlaybackChanged(); } }
        public virtual bool ShouldCycleThroughCamerasAcrossSites { get { return Get_( nameof( ShouldCycleThroughCamerasAcrossSites ), false ); } set { Set_( nameof( ShouldCycleThroughCamerasAcrossSites ), value ); } }
        public virtual int CycleDwellTime { get { return Get_( nameof( CycleDwellTime ), 0 ); } set { Set_( nameof( CycleDwellTime ), value ); } }

        /// <summary>CycleDwellTime is in seconds.</summary>
        public virtual TimeSpan CycleDwellTimeSpan { get { return TimeSpan.FromSeconds( CycleDwellTime ); } }
        public virtual bool MicrophoneFullDuplex { get { return Get_( nameof( MicrophoneFullDuplex ), false ); } set { Set_( nameof( MicrophoneFullDuplex ), value ); } }
        public virtual bool ShowSettingsOnMouseMove { get { return Get_( nameof( ShowSettingsOnMouseMove ), true ); } set { Set_( nameof( ShowSettingsOnMouseMove ), value ); } }
        public virtual bool DeviceTimeZones { get { return Get_( nameof( DeviceTimeZones ), false ); } set { if( Set_( nameof( DeviceTimeZones ), value ) ) DeviceTimeZonesChanged(); } }
        /// <summary>
        /// Raised through the m_displayLogicalIdChanged field rather than a plain event.
        /// </summary>
        public virtual bool DisplayLogicalId { get { return Get_( nameof( DisplayLogicalId ), false ); } set { if( Set_( nameof( DisplayLogicalId ), value ) ) m_displayLogicalIdChanged.Raise(); } }
        public virtual FipsModeOption FipsMode { get { return Get_( nameof( FipsMode ), default( FipsModeOption ) ); } set { Set_( nameof( FipsMode ), value ); } }
        public virtual bool DefaultCaTrust { get { return Get_( nameof( DefaultCaTrust ), false ); } set { Set_( nameof( DefaultCaTrust ), value ); } }
        public virtual bool DisableDiscovery { get { return Get_( nameof( DisableDiscovery ), false ); } set { Set_( nameof( DisableDiscovery ), value ); } }
        /// <summary>This client application's id (LoginManager), as text; empty until one is made.</summary>
        public virtual string ClientApplicationId { get { return Get_( nameof( ClientApplicationId ), "" ); } set { Set_( nameof( ClientApplicationId ), value ); } }
        public virtual bool ImagePreviewEnabled { get { return Get_( nameof( ImagePreviewEnabled ), true ); } set { if( Set_( nameof( ImagePreviewEnabled ), value ) ) m_imagePreviewEnabled.Raise(); } }
        public virtual bool EncryptAllSitesVideo { get { return Get_( nameof( EncryptAllSitesVideo ), false ); } set { Set_( nameof( EncryptAllSitesVideo ), value ); } }
        public virtual ImageOverlayTypes ImagePanelOverlays { get { return Get_( nameof( ImagePanelOverlays ), default( ImageOverlayTypes ) ); } set { if( Set_( nameof( ImagePanelOverlays ), value ) ) OverlaysChanged(); } }
        public virtual bool DeinterlaceImages { get { return Get_( nameof( DeinterlaceImages ), false ); } set { Set_( nameof( DeinterlaceImages ), value ); } }
        public virtual QualityBias QualityBias { get { return Get_( nameof( QualityBias ), default( QualityBias ) ); } set { Set_( nameof( QualityBias ), value ); } }
        public virtual ViewLiveAnalyticsOption ViewLiveAnalytics { get { return Get_( nameof( ViewLiveAnalytics ), default( ViewLiveAnalyticsOption ) ); } set { Set_( nameof( ViewLiveAnalytics ), value ); } }
        public virtual bool DisableHardwareRendering { get { return Get_( nameof( DisableHardwareRendering ), false ); } set { Set_( nameof( DisableHardwareRendering ), value ); } }
        public virtual GuiClr.WpfBase.Enums.Skin SelectedSkin { get { return Get_( nameof( SelectedSkin ), default( GuiClr.WpfBase.Enums.Skin ) ); } set { Set_( nameof( SelectedSkin ), value ); } }

        /// <summary>
        /// Starts as no auto login (no user: Windows credentials). Kept in the archive with the
        /// other settings; the password only as data protected for the current Windows user, which
        /// no other account can read back (an unreadable one reads as empty).
        /// </summary>
        public virtual AutoLoginParams_t AutoLoginParams
        {
            // Each get builds a fresh value from three entries. Without an archive, it reads as
            // disabled with an empty user and an empty password.
            get { return new AutoLoginParams_t( Get_( "AutoLoginEnabled", false ), Get_( "AutoLoginUser", "" ), Unprotect_( Get_( "AutoLoginPassword", "" ) ) ); }
            // The three Set_ results are ignored, so AutoLoginChanged fires on every set, even
            // when nothing changed. A null user is stored as empty text.
            set { Set_( "AutoLoginEnabled", value.Enabled ); Set_( "AutoLoginUser", value.User ?? "" ); Set_( "AutoLoginPassword", Protect_( value.Password ) ); AutoLoginChanged(); }
        }

        /// <summary>
        /// A null or empty password is stored as empty text, which Unprotect_ maps back to empty.
        /// Otherwise the UTF-8 bytes are encrypted for the current user and base64-encoded. The
        /// base64 alphabet has no ',' or ';', so the result fits inside the AdditionalSites format.
        /// </summary>
        private static string Protect_( string password )
        {
            if( string.IsNullOrEmpty( password ) )
                return "";
            byte[] data = System.Text.Encoding.UTF8.GetBytes( password );
            return Convert.ToBase64String( System.Security.Cryptography.ProtectedData.Protect( data, null, System.Security.Cryptography.DataProtectionScope.CurrentUser ) );
        }

        /// <summary>
        /// Reverses Protect_. Text that is not valid base64 (FormatException), or that cannot be
        /// decrypted for this user (CryptographicException), reads as empty instead of throwing.
        /// </summary>
        private static string Unprotect_( string text )
        {
            if( string.IsNullOrEmpty( text ) )
                return "";
            try
            {
                byte[] data = System.Security.Cryptography.ProtectedData.Unprotect( Convert.FromBase64String( text ), null, System.Security.Cryptography.DataProtectionScope.CurrentUser );
                return System.Text.Encoding.UTF8.GetString( data );
            }
            catch( FormatException )
            {
                return "";
            }
            catch( System.Security.Cryptography.CryptographicException )
            {
                return "";
            }
        }

        /// <summary>
        /// Stored as the cluster's id text: empty text reads as null, and a null cluster is stored
        /// as empty. The setter raises AutoLoginChanged on every call.
        /// </summary>
        public virtual ClusterGid AutoLoginCluster { get { string id = Get_( nameof( AutoLoginCluster ), "" ); return id == "" ? null : new ClusterGid( Uuid.FromUuidString( id ) ); } set { Set_( nameof( AutoLoginCluster ), value?.GidAsString ?? "" ); AutoLoginChanged(); } }
        /// <summary>
        /// Kept in the archive as AutoLoginCluster is: "gid,user,password" a site, ';' between sites;
        /// the user in base64, the password protected as the auto-login one.
        /// </summary>
        public virtual List<AdditionalSiteLogin_t> AdditionalSites
        {
            get
            {
                var sites = new List<AdditionalSiteLogin_t>();
                // Entries split on ';' with empty pieces dropped, so an empty value gives an empty
                // list. For example, "A,B,C;D,E,F" gives two logins: the first field becomes the
                // cluster id, the second is base64-decoded to the user, and the third goes through
                // Unprotect_.
                foreach( string site in Get_( nameof( AdditionalSites ), "" ).Split( new[] { ';' }, StringSplitOptions.RemoveEmptyEntries ) )
                {
                    string[] values = site.Split( ',' );
                    sites.Add( new AdditionalSiteLogin_t( new ClusterGid( Uuid.FromUuidString( values[ 0 ] ) ), System.Text.Encoding.UTF8.GetString( Convert.FromBase64String( values[ 1 ] ) ), Unprotect_( values[ 2 ] ) ) );
                }
                return sites;
            }
            set
            {
                var sites = new List<string>();
                // A null list is stored as empty text. Base64-encoding the user keeps any commas
                // or semicolons in it from breaking the format. AdditionalSitesChanged fires on
                // every set.
                foreach( AdditionalSiteLogin_t site in value ?? new List<AdditionalSiteLogin_t>() )
                    sites.Add( site.Gid.GidAsString + "," + Convert.ToBase64String( System.Text.Encoding.UTF8.GetBytes( site.Username ?? "" ) ) + "," + Protect_( site.Password ) );
                Set_( nameof( AdditionalSites ), string.Join( ";", sites ) );
                AdditionalSitesChanged();
            }
        }
        /// <summary>
        /// Kept as four values; until the setup page saves them they read as the image panel's factory values.
        /// </summary>
        public virtual DisplayAdjustmentSettings DisplayAdjustments
        {
            // Each of the four values is read separately and falls back to its own factory
            // constant. The setter stores all four and raises no event.
            get { return new DisplayAdjustmentSettings( Get_( "DisplayGamma", DisplayAdjustmentProxy.k_factoryGamma ), Get_( "DisplayWhiteLevel", DisplayAdjustmentProxy.k_factoryWhiteLevel ),
                Get_( "DisplayBlackLevel", DisplayAdjustmentProxy.k_factoryBlackLevel ), Get_( "DisplayAutoContrast", DisplayAdjustmentProxy.k_factoryAutoContrast ) ); }
            set { Set_( "DisplayGamma", value.Gamma ); Set_( "DisplayWhiteLevel", value.WhiteLevel ); Set_( "DisplayBlackLevel", value.BlackLevel ); Set_( "DisplayAutoContrast", value.EnableAutoContrast ); }
        }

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
                // Read from the registry on every get, never from the archive. The first helper is
                // tried first; only if it yields empty text is the local-machine one used, with
                // "False" as its default.
                string value = GuiClr.Base.Helpers.RegistryHelper.GetRegistryValueDeprecated("ShouldSendUsageData", "");

                if (string.IsNullOrEmpty(value))
                {
                    value = GuiClr.Base.Helpers.RegistryHelper.GetRegistryValueLocalMachineDeprecated("ShouldSendUsageData", false.ToString());
                }

                // Ordinal, case-sensitive match on "True" (what the setter's bool.ToString
                // writes), so "true" reads as false.
                return value.Equals(true.ToString());
            }
            set { GuiClr.Base.Helpers.RegistryHelper.SetRegistryValue("ShouldSendUsageData", value.ToString()); }
        }

        public virtual event VoidHandler OverlaysChanged = delegate { };

        public virtual event VoidHandler LoopPlaybackChanged = delegate { };

        public virtual NetworkConnectionType GetConnectionType( ClusterGid clusterGid, bool bIsExternal )
        {
            // A type set during this session wins. Otherwise the archived "ConnectionType" plus id
            // entry is used. Without that, the default depends on bIsExternal: external sites get
            // RemoteInternet, the others RemoteCorp.
            if( m_networkConnectionTypes.ContainsKey( clusterGid ) )
            {
                return m_networkConnectionTypes[ clusterGid ];
            }

            return Get_( "ConnectionType" + clusterGid.GidAsString, ( bIsExternal )
              ? ( NetworkConnectionType.NetworkConnectionType_RemoteInternet )
              : ( NetworkConnectionType.NetworkConnectionType_RemoteCorp ) );
        }

        public virtual void SetConnectionType( ClusterGid clusterGid, NetworkConnectionType type )
        {
            // A null cluster is ignored: it can neither key the dictionary nor supply an id for
            // the archive key.
            if( clusterGid == null )
            {
                return;
            }

            // Stored both in memory and in the archive. The handler registered for this cluster,
            // if there is one, is then called with the type, even when the type is unchanged.
            m_networkConnectionTypes[ clusterGid ] = type;
            Set_( "ConnectionType" + clusterGid.GidAsString, type );

            NetworkConnectionTypeHandler handler = m_networkConnectionTypeDelegateMap.GetDelegate( clusterGid );
            if( handler != null )
            {
                handler( type );
            }
        }

        public unsafe void SetClientSettings( ClientSettings_t* clientSettings )
        {
            // Passes the native record held by m_clientSettingsNativeImpl, cast to
            // ClientSettings_t*, together with the caller's record to the native call.
            CmnClient.cmnU_setClientSettings( (ClientSettings_t*)m_clientSettingsNativeImpl.Get(), clientSettings );
        }

        public virtual unsafe bool LimitRxDataRate
        {
            // Reads the first byte of the native record, not the archive; any nonzero byte means
            // true. The setter writes 1 or 0 there and also archives the value, which the
            // constructor copies back in at start-up.
            get { return *(byte*)m_clientSettingsNativeImpl.Get() != 0; }
            set { *(byte*)m_clientSettingsNativeImpl.Get() = (byte)(value ? 1 : 0); Set_( nameof( LimitRxDataRate ), value ); }
        }

        public virtual string Locale
        {
            // Served from the copy loaded by the constructor. The setter updates both that copy
            // and the archive, where a null locale is stored as empty text.
            get { return m_locale; }
            set { m_locale = value; Set_( nameof( Locale ), value ); }
        }

        public virtual event VoidHandler DisplayNotificationsChanged = delegate { };

        public virtual event VoidHandler NotifyOnNewConnectionChanged = delegate { };

        public event VoidHandler DisplayLoginOnStartupChanged = delegate { };

        public virtual event VoidHandler DeviceTimeZonesChanged = delegate { };

        /// <summary>
        /// The DisplayLogicalId setter raises this, and the event below forwards add and remove to
        /// it.
        /// </summary>
        public readonly WeakEvent<VoidHandler> m_displayLogicalIdChanged = new WeakEvent<VoidHandler>();

        public virtual event VoidHandler DisplayLogicalIdChanged
        {
            add { m_displayLogicalIdChanged.Add( value ); }
            remove { m_displayLogicalIdChanged.Remove( value ); }
        }

        /// <summary>
        /// Both private properties return the raw pointer their handle holds, the same one Get
        /// returns.
        /// </summary>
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
            // The site handle is released first. The finally releases the client handle even if
            // that throws. Nothing runs when disposing is false.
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

        /// <summary>
        /// Raised by the ImagePreviewEnabled setter; the event below forwards subscriptions to it.
        /// </summary>
        private readonly WeakEvent<VoidHandler> m_imagePreviewEnabled = new WeakEvent<VoidHandler>();

        public virtual event VoidHandler ImagePreviewEnabledChanged
        {
            add { m_imagePreviewEnabled.Add( value ); }
            remove { m_imagePreviewEnabled.Remove( value ); }
        }
    }
}
