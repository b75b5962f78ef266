/*
 * Presents one device, identified by its universal id, as a bindable object for the setup UI by
 * merging two sources: root records from the system catalog and discovery records from the cluster
 * manager. The constructor fills both sources by passing the current lists through the same
 * list-changed handlers used later, then subscribes to the universal list-change events; per-root
 * and per-discovery change events are subscribed as entries arrive. Every change ends in
 * UpdateDeviceProperties_, which copies display values from the nominated root, or else from the
 * discovery record, then combines connection and user-name state across roots and calls
 * UpdateStatus_ to pick the status icon, level, text and font weight. Dispose detaches all of
 * these subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Net.Sockets;
using System.Text;
using System.Xml.Serialization;
using Telerik.Windows.Controls;
using System.Diagnostics;

using EagleClr;
using GuiClr.App;
using GuiClr;
using GuiClr.Containers;

using WpfCs = System.Windows.Media;

namespace GuiClr.Setup
{
	#region DeviceConnectionProxy

	/// <summary>
	/// Proxy for a device connection.
	/// </summary>
	public class DeviceConnectionProxy : GuiClr.ProxyBase, IDisposable, IDragActionObject
	{
		/// <summary>
		/// Icon loaded from the "Error" resource; UpdateStatus_ shows it when the status level is
		/// Error.
		/// </summary>
		private static readonly WpfCs.ImageSource k_image =
			(WpfCs.ImageSource)GuiClr.Res.ResourceLoader.GetImageSource( "Error" );

		/// <summary>
		/// Warning icon used for the upgrading, blocked factory-default, active failover and plain
		/// insecure states.
		/// </summary>
		private static readonly WpfCs.ImageSource k_warningImage =
			(WpfCs.ImageSource)GuiClr.Res.ResourceLoader.GetImageSource( "Warning" );

		/// <summary>
		/// Shown when the matched endpoint always uses a secure connection.
		/// </summary>
		private static readonly WpfCs.ImageSource k_lockedImage =
		  (WpfCs.ImageSource)GuiClr.Res.ResourceLoader.GetImageSource( "Locked" );

		/// <summary>
		/// Localized status texts are looked up once, when the type is first used; UpdateStatus_
		/// picks one per error flag or state.
		/// </summary>
		private static readonly String k_connected = (String)EagleClr.Localization.GetString(
		  "DeviceStatusSuffixConnected" );

		private static readonly String k_upgrading = (String)EagleClr.Localization.GetString(
		  "DeviceStatusSuffixStatusUpgrading" );

		private static readonly String k_failoverActive = (String)EagleClr.Localization.GetString(
		  "DeviceStatusSuffixFailoverActive" );

		private static readonly String k_notPresent = (String)EagleClr.Localization.GetString(
		  "DeviceStatusSuffixStatusNotPresent" );

		private static readonly String k_timedOut = (String)EagleClr.Localization.GetString(
		  "DeviceStatusSuffixStatusTimedOut" );

		private static readonly String k_incompatible = (String)EagleClr.Localization.GetString(
		  "DeviceStatusSuffixStatusIncompatible" );

		private static readonly String k_network = (String)EagleClr.Localization.GetString(
		  "DeviceStatusSuffixStatusNetwork" );

		private static readonly String k_failed = (String)EagleClr.Localization.GetString(
		  "DeviceStatusSuffixStatusFailed" );

		private static readonly String k_license = (String)EagleClr.Localization.GetString(
		  "DeviceStatusSuffixStatusLicense" );

		private static readonly String k_resourceInUse = (String)EagleClr.Localization.GetString(
		  "DeviceStatusSuffixStatusResourceInUse" );

		private static readonly String k_authFailed = (String)EagleClr.Localization.GetString(
		  "DeviceStatusSuffixStatusAuthFailed" );

		private static readonly String k_factoryDefault = (String)EagleClr.Localization.GetString(
		  "DeviceStatusSuffixStatusFactoryDefault" );

		private static readonly String k_certValidationFailed = (String)EagleClr.Localization.GetString(
		  "DeviceStatusSuffixStatusCertValidationFailed" );

		private static readonly String k_unsecureConnection = (String)EagleClr.Localization.GetString(
		  "DeviceStatusSuffixStatusUnsecureConnection" );

		private static readonly String k_legacyCameraCustomCertUnsupported = (String)EagleClr.Localization.GetString(
		  "DeviceStatusSuffixStatusLegacyCameraCustomCertUnsupported" );

	    private static readonly EagleClr.Logger ms_logger = new EagleClr.Logger( "GuiClr.Setup.DeviceConnectionProxy" );

		/// <summary>
		/// Taken from the GuiManager singleton at construction; Dispose unsubscribes from these
		/// same instances.
		/// </summary>
		private readonly ISystemCatalog m_catalog = GuiClr.App.GuiManager.Instance.SystemCatalog;
		private readonly ClusterManager m_clusterManager = GuiClr.App.GuiManager.Instance.ClusterManager;

		/// <summary>
		/// Specific, non-universal id of the root whose values are displayed; null means no root is
		/// nominated, so values come from discovery or stay blank.
		/// </summary>
		private DeviceGid m_nominatedId;
		/// <summary>
		/// Universal form of the device id; it keys the universal list-change events for the life
		/// of the object.
		/// </summary>
		private readonly DeviceGid m_gid;
		/// <summary>
		/// Read by DisplayEncryptionMode to find the server and its decoding capability.
		/// </summary>
		private ServerGid m_parentServer;

		private String m_name = String.Empty;
		private String m_userName = String.Empty;
		private String m_model = String.Empty;
		private String m_physicalAddress = String.Empty;
		private String m_firmwareVersion = String.Empty;
		private String m_manufacturer = String.Empty;
		private String m_statusText = String.Empty;

		private bool m_bIsSelected;
		private bool m_bIsConnected;
		private bool m_bIsConnectable = false;
		private bool m_bIsConnectedStandBy;
		/// <summary>
		/// Set when roots carry two or more different non-empty user names; UserName is then empty
		/// but HasValidUsername still holds.
		/// </summary>
		private bool m_bMultipleUserNames;

		/// <summary>
		/// Assigned only through Uri.TryCreate in UpdateDeviceProperties_, so it becomes null when
		/// an address cannot be parsed.
		/// </summary>
		private Uri m_address = null;
		/// <summary>
		/// API description from the owning server whose ApiType matches ApiType; the IsAllowed*
		/// capability checks read it.
		/// </summary>
		private ApiInfo m_apiInfo;
		private DeviceApiType m_apiType;
		private FontWeight m_statusWeight = FontWeights.Normal;
		private WpfCs.ImageSource m_statusImage = null;
		/// <summary>
		/// Roots of this device keyed by their id; writes take the dictionary's lock, but most
		/// readers use it without the lock.
		/// </summary>
		private SortedDictionary<DeviceGid, IRootInfo> m_rootInfos = new
		  SortedDictionary<DeviceGid, IRootInfo>();
		private ConnectionState m_status;
		private ConnectionErrorFlags m_errorFlags;

		private bool m_bIsFactoryDefault;
		private DeviceStatusLevel m_statusLevel;
		private DeviceDiscoveryInfo m_discoveryInfo;
		/// <summary>
		/// Last known endpoint reference, kept so EndpointReferenceDeviceId can still answer when
		/// the nominated root has none.
		/// </summary>
		private DeviceGid m_endpointReferenceId = null;

		private NetworkAreaType m_networkType;

		private AdvancedConnectionSettings_t m_advancedConnectionSettings = null;

		private DeviceEncryptionMode m_encryptionMode = DeviceEncryptionMode.Unknown;



		/// <summary>
		/// Constructor.
		/// </summary>
		public DeviceConnectionProxy( DeviceGid universalDeviceGid ) :
		  this( universalDeviceGid, null )
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public DeviceConnectionProxy( DeviceGid deviceGid, ServerGid parentServer )
		{
			// A specific id is kept as the nomination only when a parent server is given, so a
			// proxy built from a universal id starts with no nominated root.
			m_gid = deviceGid.ToUniversalDeviceGid;
			m_parentServer = parentServer;
			if (!deviceGid.IsUniversal && (m_parentServer != null))
			{
				this.m_nominatedId = deviceGid;
			}			

			// Replays the current discoveries and roots as additions with nothing removed; this
			// also subscribes to each entry's own change event.
			this.OnDeviceDiscoveryInfoListChanged_( m_clusterManager.GetUniversalDeviceDiscoveries( m_gid ),
			  new List<DeviceGid>() );

			this.OnRootInfoListChanged_( m_catalog.GetRoots( m_gid.ToUniversalDeviceGid ), new List<DeviceGid>() );

			this.UpdateDeviceProperties_();

			// Subscribed after the initial fill; Dispose removes these same two handlers.
			m_catalog.UniversalRootInfoListChanged[m_gid] += this.OnRootInfoListChanged_;
			m_clusterManager.UniversalDeviceDiscoveryChanged[m_gid] += this.OnDeviceDiscoveryInfoListChanged_;
		}


		/// <summary>
		/// The setter stores the value without recomputing or raising a change, unlike
		/// OnDeviceDiscoveryChanged_.
		/// </summary>
		public DeviceDiscoveryInfo DiscoveryInfo
		{
			get { return m_discoveryInfo; }
			set { m_discoveryInfo = value; }
		}

		public bool IsValid
		{
			get
			{
				// Either discoveryInfo or RootInfos are enough.
				return (m_rootInfos.Count > 0) || (m_discoveryInfo != null);
			}
		}

		public DeviceGid NominatedDeviceId
		{
			get { return m_nominatedId; }
			set
			{
				// A null value is ignored and the earlier nomination kept, but the properties are
				// recomputed either way.
				if (value != null &&
				  value != m_nominatedId)
				{
					m_nominatedId = value;
				}

				UpdateDeviceProperties_();
			}
		}

		/// <summary>
		/// Gets or sets the username used to log into the device.
		/// </summary>
		public String UserName
		{
			get { return m_userName; }
			private set
			{
				SetValue_( ref m_userName, value, () => UserName );
			}
		}

		public bool IsConnected
		{
			get { return m_bIsConnected; }
			private set
			{
				SetValue_( ref m_bIsConnected, value, () => IsConnected);
			}
		}

		/// <summary>
		/// Gets whether the device has at least one endpoint that is connectable.
		/// </summary>
		public bool IsConnectable
		{
			get { return m_bIsConnectable; }
			private set
			{
				SetValue_( ref m_bIsConnectable, value, () => IsConnectable );
			}
		}

		/// <summary>
		/// Is this the instance of target device to disconnect and connect.
		/// </summary>
		public bool IsConnectedStandby
		{
			get { return m_bIsConnectedStandBy; }
			private set
			{
				SetValue_( ref m_bIsConnectedStandBy, value, () => IsConnectedStandby );
			}
		}


		public bool IsConnectedVisible
		{
			get
			{
				// Needs a nominated root that is present in m_rootInfos; a missing one gives false
				// instead of an exception.
				if (this.NominatedDeviceId == null) { return false; }

				IRootInfo rootInfo = null;
				lock (m_rootInfos)
				{
					if (!m_rootInfos.TryGetValue( this.NominatedDeviceId, out rootInfo )) { return false; }
				}

				// Disable Open Device for very old cameras and proxy cameras.
				bool supportedProductFamily =
				  (rootInfo.RootType == RootType.Client) ||
				  (rootInfo.RootType == RootType.Server) ||
				  (rootInfo.RootType == RootType.Generic) ||
				  (rootInfo.RootType == RootType.Server7000) ||
				  (rootInfo.RootType == RootType.Sentry360);

				return rootInfo.IsConnectable && supportedProductFamily;
			}
		}

		public bool IsAssigned
		{
			get { return m_nominatedId != null; }
		}

		/// <summary>
		/// Capability checks read m_apiInfo, so they report false until UpdateDeviceProperties_ has
		/// found a matching API on the owning server.
		/// </summary>
		public bool IsAllowedFailover
		{
			get { return m_apiInfo != null && m_apiInfo.ApiCaps.HasFlag( DeviceApiCaps.Failover ); }
		}

		public bool IsAllowedChangeConnectionSecurity
		{
			get { return m_apiInfo != null && m_apiInfo.ApiCaps.HasFlag( DeviceApiCaps.MediaDeclinableSecurity ); }
		}

		public bool IsAllowedChangeNetworkType
		{
			get { return m_apiInfo != null && m_apiInfo.ApiCaps.HasFlag( DeviceApiCaps.NetworkTypeSupported ); }
		}

		public bool IsAllowedReauthentication
		{
			get
			{
				// All four must hold: API info known, the last errors include bad credentials, one
				// or several user names exist, and the API allows authentication.
				return
				  (m_apiInfo != null) &&
				  (this.ErrorFlags.HasFlag( ConnectionErrorFlags.InvalidUserNameOrPassword )) &&
				  (this.HasValidUsername) &&
				  (m_apiInfo.ApiCaps.HasFlag( DeviceApiCaps.Authenticatable ));
			}
		}

		public bool IsAllowedChangeLoginCredentials
		{
			get
			{
				// Only a nominated, error-free, connected root with a user name qualifies; it is
				// then allowed if its setup caps permit a temporary user or the API has local
				// permissions.
				if (this.NominatedDeviceId == null) { return false; }
				if (this.ErrorFlags != ConnectionErrorFlags.NoErrors) { return false; }

				var rootInfo = this.GetRootInfo( this.NominatedDeviceId );

				if ((rootInfo == null) || !rootInfo.IsConnected || !this.HasValidUsername) { return false; }
				if (rootInfo.SetupInfo.GeneralCaps.HasFlag( SetupGeneralCaps.TemporaryUser )) { return true; }
				if ((m_apiInfo != null) && m_apiInfo.ApiCaps.HasFlag( DeviceApiCaps.HasLocalPermissions )) { return true; }
				return false;
			}
		}

		public bool IsAllowedInitialization
		{
			get
			{
				// Reads the raw factory-default field, not the IsFactoryDefault getter, so
				// connection state does not matter here.
				return m_bIsFactoryDefault && this.ErrorFlags.HasFlag( ConnectionErrorFlags.OperationForbidden );
			}
		}

		public IEnumerable<IRootInfo> RootInfos
		{
			// Returns the dictionary's value collection directly, so callers see later additions
			// and removals.
			get { return m_rootInfos.Values; }
		}

		public bool HasRootInfos
		{
			get { return m_rootInfos.Count > 0; }
		}

		public bool HasValidUsername
		{
			// True for a single shared user name, and also when roots use different names and
			// UserName is therefore empty.
			get { return !String.IsNullOrEmpty( this.UserName ) || m_bMultipleUserNames; }
		}

		public DeviceGid UniversalId
		{
			get { return m_gid.ToUniversalDeviceGid; }
		}

		public DeviceGid SavedReplacementDeviceGid
		{
			get
			{
				IRootInfo rootInfo;

				// Only the nominated root's replacement id is considered, returned in universal
				// form when its id string is non-empty.
				if (m_nominatedId != null &&
				  m_rootInfos.TryGetValue( m_nominatedId, out rootInfo ) &&
				  rootInfo.SavedReplacementDeviceId != null &&
				  !String.IsNullOrEmpty( rootInfo.SavedReplacementDeviceId.DeviceIdString ))
				{
					return rootInfo.SavedReplacementDeviceId.ToUniversalDeviceGid;
				}

				return null;
			}
		}

		public DeviceGid EndpointReferenceDeviceId
		{
			get
			{
				IRootInfo rootInfo = null;
				// Prefers the nominated root's reference and caches its universal form; otherwise
				// returns the cached id if its string is non-empty, else null.
				if (this.NominatedDeviceId != null &&
				  m_rootInfos.TryGetValue( this.NominatedDeviceId, out rootInfo ) &&
				  rootInfo.EndpointReferenceDeviceId != null &&
				  !String.IsNullOrEmpty( rootInfo.EndpointReferenceDeviceId.DeviceIdString ))
				{
					m_endpointReferenceId = rootInfo.EndpointReferenceDeviceId.ToUniversalDeviceGid;
					return m_endpointReferenceId;
				}

				if (m_endpointReferenceId != null &&
				  !String.IsNullOrEmpty( m_endpointReferenceId.DeviceIdString ))
				{
					return m_endpointReferenceId;
				}

				return null;
			}
		}

		public String Name
		{
			get { return m_name; }
			private set
			{
				SetValue_( ref m_name, value, () => Name );
			}
		}

		public bool IsFactoryDefault
		{
			get
			{
				return this.m_bIsFactoryDefault
				  && ( //if it's has factory default flag and connection error its set factory default
                        this.ErrorFlags.HasFlag(ConnectionErrorFlags.OperationForbidden) || 
				       // or rootInfo wasn't connected in this session and thus the flags as it might 
				       // be for other endpoint
                       !this.IsConnected
				  );
			}
			// Stores the raw flag from the root or discovery record; the getter above filters it
			// by error and connection state.
			private set
			{
				SetValue_( ref m_bIsFactoryDefault, value, () => IsFactoryDefault );
			}
		}

		public String Model
		{
			get { return m_model; }
			private set
			{
				SetValue_( ref m_model, value, () => Model );
			}
		}

		public Uri Address
		{
			get { return m_address; }
		}

		public AppEndpoint Endpoint
		{
			get
			{
				// Null without discovery data or a nominated root; otherwise the first discovery
				// endpoint of the current ApiType whose URI port equals the root's EndpointPort,
				// or null if none matches.
				if (this.DiscoveryInfo == null) { return null; }
				var endpoints = this.DiscoveryInfo.GetApiEndpoints( this.m_apiType )
				  .Select( ( strEndpoint ) => new AppEndpoint( strEndpoint ) ).ToList();
				if ((this.NominatedDeviceId != null) && (m_rootInfos.TryGetValue( this.NominatedDeviceId, out var rootInfo )))
				  return endpoints.FirstOrDefault( ( e ) =>
				  {
					  var u = e.ToUri();
					  return (u != null) && (u.Port == rootInfo.EndpointPort);
				  } );

				return null;
			}
		}

		public String DisplayAddress
		{
			get { return (m_address != null) ? m_address.Host : String.Empty; }
		}

		public NetworkAreaType NetworkType
		{
			get
			{
				return m_networkType;
			}
			private set
			{
				SetValue_( ref m_networkType, value, () => NetworkType );
			}
		}

		public AdvancedConnectionSettings_t AdvancedConnectionSettings
		{
			get
			{
				return m_advancedConnectionSettings;
			}
			private set
			{
				SetValue_( ref m_advancedConnectionSettings, value, () => AdvancedConnectionSettings );

			}
		}

		public DeviceEncryptionMode EncryptionMode
		{
			get
			{
				return m_encryptionMode;
			}
			set
			{
				SetValue_( ref m_encryptionMode, value, () => EncryptionMode );
				// The localized string is derived from the mode, so its binding needs its own
				// change notification.
				RaisePropertyChanged_( () => EncryptionModeLocalizedString ); // EncryptionMode as a string
			}
		}

		public String EncryptionModeLocalizedString
		{
			get { return (String)EagleClr.Localization.GetString( DeviceTypeConverter.ConvertToLocalizationKey( m_encryptionMode ) ); }
		}

		public bool DisplayEncryptionMode
		{
			get
			{
				// Shown only when the encryption-mode config item is on and the parent server
				// exists in the catalog and supports decoding; proxies built without a parent
				// server never show it.
				if (!GuiManager.Instance.ConfigItemManager.GetBoolConfigItem( Configs.ConfigItemNames.IsEncryptionModeDecoding )) { return false; }
				IServerInfo myServer = null;
				if (m_parentServer != null)
				{
					myServer = GuiManager.Instance.SystemCatalog.GetServer( m_parentServer );
				}
				if (myServer == null) { return false; }
				return myServer.Caps[ServerCap.DecodingSupported];
			}
		}

		public String PhysicalAddress
		{
			get { return m_physicalAddress; }
			private set
			{
				SetValue_( ref m_physicalAddress, value, () => PhysicalAddress );
			}
		}

		public String FirmwareVersion
		{
			get { return m_firmwareVersion; }
			private set
			{
				SetValue_( ref m_firmwareVersion, value, () => FirmwareVersion );
			}
		}

		public DeviceApiType ApiType
		{
			get { return m_apiType; }
			private set
			{
				SetValue_( ref m_apiType, value, () => ApiType );
			}
		}

		public String Manufacturer
		{
			get { return m_manufacturer; }
			private set
			{
				SetValue_( ref m_manufacturer, value, () => Manufacturer );
			}
		}

		public ConnectionState Status
		{
			get { return m_status; }
			private set
			{
				SetValue_( ref m_status, value, () => Status );
			}
		}

		public String StatusText
		{
			get { return m_statusText; }
			private set
			{
				SetValue_( ref m_statusText, value, () => StatusText );
			}
		}

		public WpfCs.ImageSource StatusImage
		{
			get { return m_statusImage; }
			private set
			{
				SetValue_( ref m_statusImage, value, () => StatusImage );
			}
		}

		public FontWeight StatusFontWeight
		{
			get { return m_statusWeight; }
			private set
			{
				SetValue_( ref m_statusWeight, value, () => StatusFontWeight );
			}
		}

		public DeviceStatusLevel StatusLevel
		{
			get { return m_statusLevel; }
			set
			{
				SetValue_( ref m_statusLevel, value, () => StatusLevel );
			}
		}

		public ConnectionErrorFlags ErrorFlags
		{
			get { return m_errorFlags; }
			private set
			{
				// Raises a change only when the flags differ from the stored value.
				if (m_errorFlags == value) { return; }

				m_errorFlags = value;
				RaisePropertyChanged_( nameof( ErrorFlags ) );
			}
		}

		public bool IsSelected
		{
			get { return m_bIsSelected; }
			set
			{
				SetValue_( ref m_bIsSelected, value, () => IsSelected );
			}
		}

		public GuiClr.Command DragInitiatedCommand
		{
			get
			{
				// A new command wrapping StartDrag_ is built on each read.
				return new GuiClr.Command( null, this.StartDrag_ );
			}
		}

		/// <summary>
		/// Start drag operation
		/// </summary>
		private void StartDrag_( Object mouseEventArgs)
		{
			// Anything but mouse event args is ignored; the drag data is this proxy, and both copy
			// and move are allowed.
			if (mouseEventArgs is MouseEventArgs == false) { return; }
			DragDrop.DoDragDrop( (mouseEventArgs as MouseEventArgs).Source as DependencyObject, this,
				DragDropEffects.Copy | DragDropEffects.Move );
		}

		public override String ToString()
		{
			return m_name;
		}

		/// <summary>
		/// Gets RootInfo object for gid.
		/// </summary>
		public IRootInfo GetRootInfo( DeviceGid gid )
		{
			IRootInfo retValue;
			// Returns null when the id is unknown; a null gid throws, because SortedDictionary
			// does not accept null keys.
			m_rootInfos.TryGetValue( gid, out retValue );
			return retValue;
		}

		public void DragAction( Object obj )
		{
			this.StartDrag_( obj );
		}

		/// <summary>Disposes this instance.</summary>
		public void Dispose( )
		{
			// Detaches every subscription taken so far: one per tracked root, the one for the held
			// discovery, and the two universal list events.
			foreach (var gid in m_rootInfos.Keys) { m_catalog.RootInfoChanged[gid] -= this.OnRootInfoChanged_; }
			if (m_discoveryInfo != null) { m_clusterManager.DeviceDiscoveryChanged[m_discoveryInfo.Id] -= this.OnDeviceDiscoveryChanged_; }

			m_catalog.UniversalRootInfoListChanged[m_gid] -= this.OnRootInfoListChanged_;
			m_clusterManager.UniversalDeviceDiscoveryChanged[m_gid] -= this.OnDeviceDiscoveryInfoListChanged_;
		}

		private void OnDeviceDiscoveryInfoListChanged_( IEnumerable<DeviceDiscoveryInfo> addedDiscoveries,
		  IEnumerable<DeviceGid> removedDiscoveries )
		{
			// Keeps one current discovery record among possibly several for the universal id,
			// moves the DeviceDiscoveryChanged subscription with it, and refreshes the properties
			// when the chosen record changes.
			var oldDiscovery = m_discoveryInfo;
			DeviceGid newId = null;

			IServerInfo server = null;
			if (m_discoveryInfo != null)
			{
				server = m_catalog.GetServer( m_discoveryInfo.Id.ToServerGid );
			}

			// Added records are considered only when none is held yet or the current record
			// belongs to a server that cannot connect devices; otherwise the current choice is
			// kept.
			if (m_discoveryInfo == null || // Don't have discoveryInfo 
				server != null && server.NoDeviceConnection) // Servers can't connect
			{
				foreach (var discovery in addedDiscoveries)
				{
					Boolean firstDiscovery = m_discoveryInfo == null;
					Boolean idChanged = !firstDiscovery && discovery.Id != m_discoveryInfo.Id;
					// When switching to a record with a different id, the old subscription is
					// removed first, so only the held record's handler stays attached.
					if (m_discoveryInfo != null && discovery.Id != m_discoveryInfo.Id)
					{
						m_clusterManager.DeviceDiscoveryChanged[m_discoveryInfo.Id] -=
							OnDeviceDiscoveryChanged_;
					}
					m_discoveryInfo = discovery;
					if(m_discoveryInfo != null) newId = m_discoveryInfo.Id;
					if (firstDiscovery || idChanged)
					{
						m_clusterManager.DeviceDiscoveryChanged[m_discoveryInfo.Id] +=
							OnDeviceDiscoveryChanged_;
					}
					server = m_catalog.GetServer(m_discoveryInfo.Id.ToServerGid);
					// Stops at the first record whose server can connect devices; if none can, the
					// last record examined stays selected.
					if (server != null && !server.NoDeviceConnection)
						break;
				}
			}

			foreach (DeviceGid removedId in removedDiscoveries)
			{
				// If the held record was removed, or none is held, the first remaining universal
				// discovery from the cluster manager replaces it, or null if none remain.
				if (m_discoveryInfo == null || removedId == m_discoveryInfo.Id)
				{
					if (m_discoveryInfo != null)
					{
						m_clusterManager.DeviceDiscoveryChanged[m_discoveryInfo.Id] -= OnDeviceDiscoveryChanged_;
					}
					m_discoveryInfo = m_clusterManager.GetUniversalDeviceDiscoveries(m_gid.ToUniversalDeviceGid).FirstOrDefault();
					if (m_discoveryInfo != null)
					{
						newId = m_discoveryInfo.Id;
					}
					if (m_discoveryInfo != null)
					{
						m_clusterManager.DeviceDiscoveryChanged[m_discoveryInfo.Id] += OnDeviceDiscoveryChanged_;
					}
				}
			}

			if (m_discoveryInfo != null)
			{
				// Refreshes for a first record or when the chosen id differs from the previous
				// one; when every discovery is gone no refresh happens here.
				if (oldDiscovery == null || oldDiscovery.Id != newId)
				{
					OnDeviceDiscoveryChanged_( m_discoveryInfo );
				}
			}
		}

		private void OnRootInfoListChanged_( IEnumerable<IRootInfo> addedRoots,
		  IEnumerable<DeviceGid> removedRoots )
		{
			// A removed id loses its per-root subscription only if it was tracked; removing an
			// unknown key from the dictionary does nothing.
			foreach (DeviceGid removedId in removedRoots)
			{
				if (m_rootInfos.ContainsKey( removedId ))
				{
					m_catalog.RootInfoChanged[removedId] -= OnRootInfoChanged_;
				}
				lock (m_rootInfos) { m_rootInfos.Remove( removedId ); }
			}

			foreach (IRootInfo rootInfo in addedRoots)
			{
				// Remembers the endpoint reference of an added root as given, without converting
				// it to universal form.
				if(rootInfo.EndpointReferenceDeviceId != null && rootInfo.EndpointReferenceDeviceId != m_endpointReferenceId)
				{
					m_endpointReferenceId = rootInfo.EndpointReferenceDeviceId;
				}
				// Each added root is subscribed to its own change event and stored, replacing any
				// entry with the same id.
				m_catalog.RootInfoChanged[rootInfo.Id] += OnRootInfoChanged_;
				lock (m_rootInfos) { m_rootInfos[rootInfo.Id] = rootInfo; }
			}

			// With no roots left the nomination is cleared and announced, so
			// UpdateDeviceProperties_ falls back to discovery data.
			if (m_rootInfos.Count == 0)
			{
				m_nominatedId = null;
				RaisePropertyChanged_( nameof( NominatedDeviceId ) );
			}

			this.UpdateDeviceProperties_();
		}

		private void OnRootInfoChanged_( IRootInfo rootInfo )
		{
			// Stores the fresh snapshot and then recomputes; IsConnectedVisible depends only on
			// the nominated root, so its change is raised only for that root.
			lock (m_rootInfos) { m_rootInfos[rootInfo.Id] = rootInfo; }
			UpdateDeviceProperties_();
			if (m_nominatedId == rootInfo.Id)
			{
				this.RaisePropertyChanged_( nameof( IsConnectedVisible ) );
			}
		}

		private void OnDeviceDiscoveryChanged_( DeviceDiscoveryInfo discoveryInfo )
		{
			// Adopts the new record and recomputes before announcing DiscoveryInfo, so bound
			// values are already updated when listeners react.
			m_discoveryInfo = discoveryInfo;
			this.UpdateDeviceProperties_();
			this.RaisePropertyChanged_( nameof( DiscoveryInfo ) );
		}

		private void UpdateDeviceProperties_()
		{
			// Source order: the nominated root if it is present in m_rootInfos, otherwise the
			// discovery record, otherwise blank values; the combined flags further down always use
			// all roots.
			IRootInfo nominatedRoot = null;
			IServerInfo server = null;
			// Defaults to LAN so that discovery-only or blank states never keep a WAN setting from
			// an earlier root.
			NetworkType = NetworkAreaType.Lan;

			if (m_nominatedId != null &&
			  m_rootInfos.TryGetValue( this.NominatedDeviceId, out nominatedRoot ))
			{
				this.Name = nominatedRoot.Name;
				this.Model = nominatedRoot.Model;
				this.ApiType = nominatedRoot.ApiType;
				this.Manufacturer = nominatedRoot.Manufacturer;
				this.ErrorFlags = nominatedRoot.ConnectionErrors;

				server = m_catalog.GetServer( nominatedRoot.Id.ToServerGid );
				if (server != null)
				{
					// If the owning server is not found, m_apiInfo keeps its earlier value.
					m_apiInfo = server.DeviceApis.FirstOrDefault(api => api.ApiType == this.ApiType);
				}
				this.PhysicalAddress = ( nominatedRoot.PhysicalAddress != null ) ?
				  nominatedRoot.PhysicalAddress.ToUpper() : "";

				NetworkType = nominatedRoot.ReliableTransport ? NetworkAreaType.Lan : NetworkAreaType.Wan;
				AdvancedConnectionSettings = nominatedRoot.AdvancedConnectionSettings;

				// The address is rebuilt from EndpointAddress with an http scheme only when the
				// root has an endpoint; otherwise the earlier m_address stays.
				if (nominatedRoot.Endpoint != null)
				{
					Uri.TryCreate( "http://" + nominatedRoot.EndpointAddress,
					  UriKind.RelativeOrAbsolute, out m_address );
				}

				// Standby here means the root is connected at a failover level above zero.
				this.IsConnectedStandby = nominatedRoot.IsConnected && nominatedRoot.FailoverLevel > 0;
				this.IsFactoryDefault = nominatedRoot.IsFactoryDefault;
				EncryptionMode = nominatedRoot.EncryptionMode;
			}
			else if (m_discoveryInfo != null)
			{
				// Logs old and new values before they are overwritten; the old IsFactoryDefault
				// comes from the filtering getter.
				ms_logger.Debug( String.Format(
				  "DeviceConnectionProxy update discovery Info:" + Environment.NewLine +
				  "\tName: old '{0}' to new '{1}'" + Environment.NewLine +
				  "\tModel: old '{2}' to new '{3}'" + Environment.NewLine +
				  "\tAddress: old '{4}' to new '{5}'" + Environment.NewLine +
				  "\tIsFactoryDefault: old '{6}' to new '{7}'",
				  this.Name, m_discoveryInfo.Name,
				  this.Model, m_discoveryInfo.Model,
				  m_address, m_discoveryInfo.Address,
				  this.IsFactoryDefault.ToString(), m_discoveryInfo.IsFactoryDefault.ToString() ) );

				this.Name = m_discoveryInfo.Name;
				this.Model = m_discoveryInfo.Model;
				this.ApiType = m_discoveryInfo.DefaultApi;
				server = m_catalog.GetServer(m_discoveryInfo.Id.ToServerGid);
				if (server != null)
				{
					m_apiInfo = server.DeviceApis.FirstOrDefault(api => api.ApiType == this.ApiType);
				}

				this.PhysicalAddress = ( m_discoveryInfo.PhysicalAddress != null ) ?
				  m_discoveryInfo.PhysicalAddress.ToUpper() : "";

				if (m_discoveryInfo.Address != null)
				{
					String strAddress = m_discoveryInfo.Address;

					if (!strAddress.Contains( "://" ))
					{
						strAddress = "http://" + strAddress;
					}

					Uri.TryCreate( strAddress, UriKind.RelativeOrAbsolute, out m_address );
				}

				this.IsFactoryDefault = m_discoveryInfo.IsFactoryDefault;
				// A discovery-only device is shown as not connected with no errors; no other code
				// here sets Status.
				this.Status = ConnectionState.NotConnected;
				this.ErrorFlags = ConnectionErrorFlags.NoErrors;
			}
			else
			{
				// Blank state: text fields are cleared and the address and API info dropped, while
				// ApiType, ErrorFlags and the factory-default flag keep their last values.
				this.Name = "";
				this.Model = "";
				this.PhysicalAddress = "";
				this.FirmwareVersion = "";
				this.Manufacturer = "";
				m_address = null;
				m_apiInfo = null;
			}

			// Any branch that left the name empty, including the blank one, shows the localized
			// unnamed text instead.
			if (this.m_name.Length == 0)
			{
				this.Name = (String)EagleClr.Localization.GetString( "UnnamedDeviceString" );
			}

			Boolean isConnectable = false;
			// True if at least one root is connectable, whichever root is nominated; the loop
			// stops at the first hit.
			foreach (IRootInfo rootInfo in m_rootInfos.Values)
			{
				isConnectable |= rootInfo.IsConnectable;
				if (isConnectable)
				{
					break;
				}
			}
			IsConnectable = isConnectable;

			// Collects one shared user name across roots and skips empty ones: names "op", "",
			// "op" give "op"; "op" then "admin" give an empty UserName with m_bMultipleUserNames
			// set.
			String sharedIdAsUserName = "";
			m_bMultipleUserNames = false;
			foreach (IRootInfo rootInfo in m_rootInfos.Values)
			{
				if (rootInfo.UserName == "")
				{
					continue;
				}

				if (sharedIdAsUserName != "" &&
				  sharedIdAsUserName != rootInfo.UserName)
				{
					m_bMultipleUserNames = true;
					sharedIdAsUserName = "";
					break;
				}

				sharedIdAsUserName = rootInfo.UserName;
			}

			this.UserName = sharedIdAsUserName;

			// Connected likewise means any root is connected, not only the nominated one.
			Boolean isConnected = false;
			foreach (IRootInfo rootInfo in m_rootInfos.Values)
			{
				isConnected |= rootInfo.IsConnected;
				if (isConnected)
				{
					break;
				}
			}
			this.IsConnected = isConnected;

			// Runs after ErrorFlags and the connection values above are updated, since it reads
			// them.
			this.UpdateStatus_();

			if (m_discoveryInfo != null)
			{
				// Firmware version comes from discovery whenever one is held, even if a root is
				// nominated.
				this.FirmwareVersion = m_discoveryInfo.FirmwareVersion;
			}

			// Address has no setter, so its change and the derived DisplayAddress are announced on
			// every update.
			RaisePropertyChanged_( nameof( Address ), nameof( DisplayAddress ) );
		}

		private void UpdateStatus_()
		{
			// Leaves the status untouched when nothing is nominated or the catalog does not know
			// the nominated root; the root is read fresh from the catalog, while ErrorFlags comes
			// from the last UpdateDeviceProperties_.
			if (m_nominatedId == null) { return; }
			if (GuiManager.Instance == null) {return;}
			var rootInfo = GuiManager.Instance.SystemCatalog.GetRoot( m_nominatedId);
			if (rootInfo == null) { return; }
            
            // Icon and level order: upgrading, then a factory default blocked by
            // OperationForbidden, then any error, then failover, then the security of the matched
            // endpoint.
            if (rootInfo.IsUpgrading)
            {
                StatusImage = k_warningImage;
                StatusLevel = DeviceStatusLevel.Warning;
            }
            else if (rootInfo.IsFactoryDefault && ErrorFlags.HasFlag(ConnectionErrorFlags.OperationForbidden))
            {
                StatusImage = k_warningImage;
                StatusLevel = DeviceStatusLevel.Warning;
            }
            else if (ErrorFlags.HasFlag(ConnectionErrorFlags.DeviceNetworkNotPresent)
                || ErrorFlags.HasFlag(ConnectionErrorFlags.TimeOut)
                || ErrorFlags.HasFlag(ConnectionErrorFlags.FeatureMismatch)
                || ErrorFlags.HasFlag(ConnectionErrorFlags.NetworkError)
                || ErrorFlags.HasFlag(ConnectionErrorFlags.UnsupportedServerLicense)
                || ErrorFlags.HasFlag(ConnectionErrorFlags.TooManyConnections)
                || ErrorFlags.HasFlag(ConnectionErrorFlags.InvalidUserNameOrPassword)
                || ErrorFlags.HasFlag(ConnectionErrorFlags.ClientCertValidationError)
                || ErrorFlags.HasFlag(ConnectionErrorFlags.InvalidSetupSecurityEnithoutAuth)
                || ErrorFlags.HasFlag(ConnectionErrorFlags.LegacyCameraCustomCertUnsupported)
                || ErrorFlags.HasFlag(ConnectionErrorFlags.GeneralInternalError)
                || ((int)(this.ErrorFlags) > 0)
            )
            {
                // The final numeric test counts any positive flag value as an error, so
                // OperationForbidden on a device that is not factory default also shows the error
                // icon.
                StatusImage = k_image;
                StatusLevel = DeviceStatusLevel.Error;
            }
            else if (rootInfo.FailoverLevel >= 1) { // as a failover standby | failover active
                // An active failover shows a warning; a standby shows no icon with the insecure
                // level.
                if (rootInfo.IsActive) {
                    StatusImage = k_warningImage;
                    StatusLevel = DeviceStatusLevel.Warning;
                }
                else {
                    StatusImage = null;
                    StatusLevel = DeviceStatusLevel.InsecureConnection;
                }
            }
            else if (this.Endpoint != null && this.Endpoint.SecurityType == SecureConnectionTypes.Always) {
                // Secure only when the endpoint found by port match always uses a secure
                // connection; no match or another security type falls through to the insecure
                // warning.
                StatusImage = k_lockedImage;
                StatusLevel = DeviceStatusLevel.SecureConnection;
            }
            else {
                StatusImage = k_warningImage;
                StatusLevel = DeviceStatusLevel.InsecureConnection;
            }

            // Text.			
            if (rootInfo.IsUpgrading)
            {
                // Text follows the same leading order but checks one flag at a time, so with both
                // TimeOut and NetworkError set the text reads timed out.
                StatusText = k_upgrading;
            }
            else if (rootInfo.IsFactoryDefault && ErrorFlags.HasFlag(ConnectionErrorFlags.OperationForbidden))
            {
                StatusText = k_factoryDefault;
            }
            else if (ErrorFlags.HasFlag(ConnectionErrorFlags.DeviceNetworkNotPresent))
            {
                StatusText = k_notPresent;
            }
            else if (ErrorFlags.HasFlag(ConnectionErrorFlags.TimeOut))
            {
                StatusText = k_timedOut;
            }
            else if (ErrorFlags.HasFlag(ConnectionErrorFlags.NetworkError))
            {
                StatusText = k_network;
            }
            else if (ErrorFlags.HasFlag(ConnectionErrorFlags.FeatureMismatch))
            {
                StatusText = k_incompatible;
            }
            else if (ErrorFlags.HasFlag(ConnectionErrorFlags.UnsupportedServerLicense))
            {
                StatusText = k_license;
            }				
            else if (ErrorFlags.HasFlag(ConnectionErrorFlags.TooManyConnections))
            {
                StatusText = k_resourceInUse;
            }
            else if (ErrorFlags.HasFlag(ConnectionErrorFlags.InvalidUserNameOrPassword))
            {
                StatusText = k_authFailed;
            }
            else if (ErrorFlags.HasFlag(ConnectionErrorFlags.ClientCertValidationError))
            {
                StatusText = k_certValidationFailed;
            }
            else if (ErrorFlags.HasFlag(ConnectionErrorFlags.InvalidSetupSecurityEnithoutAuth))
            {
                StatusText = k_unsecureConnection;
            }
               else if (ErrorFlags.HasFlag(ConnectionErrorFlags.LegacyCameraCustomCertUnsupported))
            {
                StatusText = k_legacyCameraCustomCertUnsupported;
            }
            else if (ErrorFlags.HasFlag(ConnectionErrorFlags.GeneralInternalError))
            {
                StatusText = k_failed;
            }
            else if (rootInfo.FailoverLevel >= 1)
            {
                if (rootInfo.IsActive)
                {
                    StatusText = k_failoverActive;
                }
                else
                {
                    // Combines the localized template with ConnectionPriority + 1 through the %
                    // operator, so priority 0 displays as 1.
                    StatusText = (String)(EagleClr.Localization.GetString( "DeviceStatusSuffixStandby" ) % (rootInfo.ConnectionPriority + 1));
                }
            }
            else if (this.ErrorFlags != ConnectionErrorFlags.NoErrors)
            {
                // Catches flags not listed above, such as OperationForbidden without factory
                // default, unless the failover branch matched first.
                StatusText = k_failed;
            }
            else
            {
                StatusText = k_connected;
            }

            // Weight
            if (rootInfo.IsUpgrading)
            {
                // Weight: normal while upgrading, bold for any error, bold for an active failover,
                // otherwise normal.
                StatusFontWeight = FontWeights.Normal;
            }
                //check error flags
            else
                if (ErrorFlags.HasFlag(ConnectionErrorFlags.DeviceNetworkNotPresent)
                || ErrorFlags.HasFlag(ConnectionErrorFlags.TimeOut)
                || ErrorFlags.HasFlag(ConnectionErrorFlags.FeatureMismatch)
                || ErrorFlags.HasFlag(ConnectionErrorFlags.NetworkError)
                || ErrorFlags.HasFlag(ConnectionErrorFlags.UnsupportedServerLicense)
                || ErrorFlags.HasFlag(ConnectionErrorFlags.TooManyConnections)
                || ErrorFlags.HasFlag(ConnectionErrorFlags.InvalidUserNameOrPassword)
                || ErrorFlags.HasFlag(ConnectionErrorFlags.ClientCertValidationError)
                || ErrorFlags.HasFlag(ConnectionErrorFlags.InvalidSetupSecurityEnithoutAuth)
                || ErrorFlags.HasFlag(ConnectionErrorFlags.LegacyCameraCustomCertUnsupported)
                || ErrorFlags.HasFlag(ConnectionErrorFlags.GeneralInternalError)
                || ErrorFlags.HasFlag(ConnectionErrorFlags.OperationForbidden) //check for factory defaults
                || ((int)(this.ErrorFlags) > 0))
            {
                // Unlike the icon chain, a factory default is not treated separately here, so a
                // blocked factory-default device gets bold text.
                StatusFontWeight = FontWeights.Bold;
            }
                // as a failover standby |failover active
            else if (rootInfo.FailoverLevel >= 1)
            {
                // A failover device is bold only while active; a standby stays normal.
                StatusFontWeight = (rootInfo.IsActive ? FontWeights.Bold : FontWeights.Normal);
            }
            else
            {
                StatusFontWeight = FontWeights.Normal;
            }
        }

    }

	#endregion
}
