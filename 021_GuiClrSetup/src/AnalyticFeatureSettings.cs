/*
 * Runs a setup page for a camera's analytics settings. When a device is selected, it picks a
 * server and merges the analytic capability flags reported by the camera with the server-side
 * flags, then binds each supported setting to a directory path through a typed dependency
 * property. Device-only capabilities are bound under the device path and server-side capabilities
 * under the server path, so each flag is bound by only one of the two calls. Choosing an analytics
 * mode writes the choice back to its directory attribute and switches self-learning availability
 * on or off. Learning progress for unusual motion and unusual activity arrives through proxy
 * change events, and the reset commands ask the user to confirm before calling the analytics
 * manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;

using EagleClr;
using Localization = EagleClr.Localization;

using GuiClr.Client.SetupWindows;
using GuiClr.Collections;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.Iotas;
using GuiClr.Res;
using Directory = GuiClr.Directory;

namespace GuiClr.Setup
{
	public class AnalyticFeatureSettings : AnalyticSetupPage
	{
		/// <summary>
		/// Read once, when the type is initialized, so later changes to the image panel overlays do
		/// not change the page title's " (Native)" suffix.
		/// </summary>
		static bool m_debugOverlayEnabled =
			GuiManager.Instance.ClientSettingsManager.ImagePanelOverlays.HasFlag( ImageOverlayTypes.Debugging );

		#region Analytics Mode
		/// <summary>
		///		Contains all the analytics mode items to be displayed in the combo box.
		///		First two items will be grouped under "General" category while the rest under "Specialty". 
		/// </summary>
		private static List<AnalyticsModeItem> k_analyticsModeSortedItems
		= new List<AnalyticsModeItem>()
		{
			// group these items under general category.
			new AnalyticsModeItem
			(
				AnalyticsMode.Outdoor,
				"AnalyticConfigurationLocationOutdoor",
				Localization.GetString("AnalyticConfigurationLocationGroupGeneral")
			),
			new AnalyticsModeItem
			(
				AnalyticsMode.Indoor,
				"AnalyticConfigurationLocationIndoor",
				Localization.GetString("AnalyticConfigurationLocationGroupGeneral")
			),

			// the rest below will be under specialty category
			new AnalyticsModeItem
			(
				AnalyticsMode.IndoorOverhead,
				"AnalyticConfigurationLocationIndoorOverhead",
				Localization.GetString("AnalyticConfigurationLocationGroupSpecialty")
			),
			new AnalyticsModeItem
			(
				AnalyticsMode.IndoorCloseUp,
				"AnalyticConfigurationLocationIndoorCloseUp",
				Localization.GetString("AnalyticConfigurationLocationGroupSpecialty")
			),
			new AnalyticsModeItem
			(
				AnalyticsMode.OutdoorHighSensitivity,
				"AnalyticConfigurationLocationOutdoorHighSensitivity",
				Localization.GetString("AnalyticConfigurationLocationGroupSpecialty")
			),
			new AnalyticsModeItem
			(
				AnalyticsMode.NightHighSensitivity,
				"AnalyticConfigurationLocationNightHighSensitivity",
				Localization.GetString("AnalyticConfigurationLocationGroupSpecialty")
			),
		};
		#endregion

		/// <summary>
		/// Defaults to 0.0f and has no change callback. It is written only by the progress proxy
		/// handler and by the local reset.
		/// </summary>
		public static readonly DependencyProperty UnusualMotionLearningProgressProperty =
			DependencyProperty.Register("UnusualMotionLearningProgress",
				typeof(float),
				typeof(AnalyticFeatureSettings),
				new UIPropertyMetadata(0.0f, null));

		public static readonly DependencyProperty UnusualActivityLearningProgressProperty =
			DependencyProperty.Register("UnusualActivityLearningProgress",
				typeof(float),
				typeof(AnalyticFeatureSettings),
				new UIPropertyMetadata(0.0f, null));

		/// <summary>
		/// Each path is appended to the device or server base path given to
		/// AttachAnalyticSettings_, for example path + "/Analytics/AnalyticsMode".
		/// </summary>
		const string k_selfLearningEnablePath = "/Analytics/SelfLearningEnable";
		const string k_selfLearningSuspendPath = "/Analytics/SelfLearningSuspend";
		const string k_analyticsModePath = "/Analytics/AnalyticsMode";
		const string k_selfLearningProgressPath = "/Analytics/SelfLearningProgress";
		const string k_unusualMotionLearningProgressPath = "/Analytics/UnusualMotionLearningProgress";
		const string k_unusualActivityLearningProgressPath = "/Analytics/UnusualActivityLearningProgress";
		const string k_cameraTypePath = "/Analytics/CameraType";
		const string k_noiseFilterPath = "/Analytics/NoiseFilterEnable";
		const string k_teachByExampleFilterIdPath = "/Analytics/TeachByExampleFilterId";
		const string k_tamperingEnable = "/Analytics/TamperingEnable";
		const string k_tamperingSensitivityPath = "/Analytics/TamperingSensitivity";
		const string k_tamperingGracePeriodPath = "/Analytics/TamperingGracePeriod_s";
		const string k_appearanceSearchEnablePath = "/Analytics/AppearanceSearchEnable";
		const string k_detectionBoxEnablePath = "/Analytics/DetectionBoxEnable";
		const string k_faceMatchEnablePath = "/Analytics/FaceMatchEnable";
		const string k_facetMatchingEnablePath = "/Analytics/FacetMatchingEnable";
		const string k_presenceDwellTimePath = "/Analytics/PresenceDwellTime_s";
		const string k_presenceMaxRangePath = "/Analytics/PresenceRangeEnd_m";
		const string k_presenceSensitivity = "/Analytics/PresenceSensitivity";

		/// <summary>
		/// Set in OnSelectObject_ and passed to the analytics manager by the three reset methods.
		/// </summary>
		private DeviceGid m_device;

		/// <summary>
		/// Stays at its default of no flags unless OnSelectObject_ finds server-side analytics
		/// available for the device.
		/// </summary>
		SetupAnalyticCaps m_serverSideAnalyticCaps;
		/// <summary>
		/// Taken from the camera entity's setup info if the entity is a camera with setup info, and
		/// otherwise from the root's setup info.
		/// </summary>
		SetupAnalyticCaps m_deviceAnalyticCaps;

		/// <summary>
		/// Both proxies stay null unless their capability flag is present and the attach call
		/// succeeds, so every handler and reset checks for null.
		/// </summary>
		IotaParameterProxy m_unusualMotionLearningProgressProxy;
		IotaParameterProxy m_unusualActivityLearningProgressProxy;

		/// <summary>
		/// Created only when the caps passed to AttachAnalyticSettings_ contain
		/// AnalyticsModeSupported. DeviceOnlyAnalyticsCaps_ drops flags the server also has, so at
		/// most one of the two attach calls creates it.
		/// </summary>
		LocalizedStringEnumOptionsDependencyProperty m_analyticsModeDependencyProperty;

		AnalyticsModeItem m_analyticsModeSelected;

		/// <summary>
		/// Makes sure the combo box list is rebuilt from the directory's options only the first
		/// time a non-empty option list is seen.
		/// </summary>
		bool m_bAnalyticsModeOptionsInitialized;

		bool m_isSelfLearningAvailable = false;

		bool m_isDisplayClassifiedObjects = true;

		/// <summary>
		/// Read-only from the binding side; it is set only during AttachAnalyticSettings_.
		/// </summary>
		bool m_isSelfLearningSuspendResumeButtonAvailable = false;

		public static ISetupPageInfo Info
		{
			get
			{
				// Passes the availability callback so the setup framework can decide whether to
				// offer this page for a given selection.
				return
				new SetupPageInfo<AnalyticFeatureSettings>
					(Localization.GetString("AnalyticFeatureSettingsSetupPageText")
						+ (m_debugOverlayEnabled ? " (Native)" : ""),
					ResourceLoader.GetSvgSource("SvgIconsSetupAnalyticsSettings"),
					Localization.GetString("SetupCategoryDeviceAnalytics"),
					OnDeviceAnalyticsSettingsAvailabilityChanged_);
			}
		}
		/// <summary>
		/// True when the selected server lacks the ServerSideAnalytics capability.
		/// </summary>
		public bool IsLegacyAnalyticsCheckboxAvailable
		{
			get
			{
				// Checks if version is less than server side analytics
				return
					!GuiManager.Instance.HasServerCap(ServerCap.ServerSideAnalytics, m_selectedServerInfo);
			}
		}

		public bool IsSelfLearningSuspendResumeButtonAvailable
		{
			get
			{
				return m_isSelfLearningSuspendResumeButtonAvailable;
			}
		}

		public SetupAnalyticCaps AnalyticCaps
		{
			get
			{
				// Starts from the union of both flag sets. If the server reports any tampering
				// flag, all tampering flags from the device are dropped and only the server's are
				// kept. Example: device has TamperingSupported|TamperingGracePeriod and server has
				// TamperingSupportedInverted; the union has all three, the three are cleared, and
				// OR-ing the server set back leaves only TamperingSupportedInverted.
				SetupAnalyticCaps analyticCaps = m_serverSideAnalyticCaps | m_deviceAnalyticCaps;

				if ( m_serverSideAnalyticCaps.HasFlag( SetupAnalyticCaps.TamperingSupportedInverted )
					|| m_serverSideAnalyticCaps.HasFlag( SetupAnalyticCaps.TamperingSupported )
					|| m_serverSideAnalyticCaps.HasFlag( SetupAnalyticCaps.TamperingGracePeriod ) )
				{
					analyticCaps &= ~SetupAnalyticCaps.TamperingSupportedInverted;
					analyticCaps &= ~SetupAnalyticCaps.TamperingSupported;
					analyticCaps &= ~SetupAnalyticCaps.TamperingGracePeriod;
					analyticCaps |= m_serverSideAnalyticCaps;
				}

				return analyticCaps;
			}
		}

		protected SetupAnalyticCaps DeviceOnlyAnalyticsCaps_
		{
			get
			{
				// Checks each declared enum value and keeps those set on the device but not on the
				// server. Example: device AppearanceSearchSupported|NoiseFilterSupported with
				// server NoiseFilterSupported gives AppearanceSearchSupported.
				SetupAnalyticCaps deviceOnlyAnalyticsCaps = 0;

				foreach ( SetupAnalyticCaps caps in Enum.GetValues( typeof( SetupAnalyticCaps ) ) )
				{
					if ( m_deviceAnalyticCaps.HasFlag( caps ) && !m_serverSideAnalyticCaps.HasFlag( caps ) )
					{
						deviceOnlyAnalyticsCaps |= caps;
					}
				}
				return deviceOnlyAnalyticsCaps;
			}
		}

		/// <summary>
		/// Replaced by OnAnalyticsModeChanged_ with a view over the directory's own options,
		/// followed by a change notification so the combo box rebinds.
		/// </summary>
		public ListCollectionView AnalyticsModeSortedOptions { get; set; }

		public bool IsAllowedAppearanceSearch
		{
			get
			{
				// Requires both the merged appearance-search capability and the server's
				// FeatureVehicleSearch capability.
				return
				AnalyticCaps.HasFlag( SetupAnalyticCaps.AppearanceSearchSupported )
					&& GuiManager.Instance.SystemCatalog.GetServer( m_selectedServerInfo.Id ).Caps[
						ServerCap.FeatureVehicleSearch];
			}
		}
		public bool IsFaceMatchingAllowed
		{
			get
			{
				return GuiManager.Instance.PermissionsManager.IsAllowed( Privilege.Tesou,
					m_selectedServerInfo.Id );
			}
		}
		public bool IsFacetMatchingAllowed
		{
			get
			{
				return true;
			}
		}

		public ClusterGid ClusterToShow
		{
			get
			{
				return m_selectedServerInfo.Id.ToClusterGid;
			}
		}

		public ICommand ResetSelfLearningCommand
		{
			get
			{
				// Each read builds a new Command. The wrapped method shows a confirmation dialog
				// before doing anything.
				return new Command( SelfLearningReset_ );
			}
		}
		public ICommand ResetUnusualMotionLearningCommand
		{
			get
			{
				return new Command( UnusualMotionLearningReset_ );
			}
		}
		public ICommand ResetUnusualActivityLearningCommand
		{
			get
			{
				return new Command( UnusualActivityLearningReset_ );
			}
		}
		public bool IsDisplayClassifiedObjectsAvailable
		{
			get
			{
				return m_isDisplayClassifiedObjects;
			}
			set
			{
				SetValue_( ref m_isDisplayClassifiedObjects, value, () => IsDisplayClassifiedObjectsAvailable );
			}
		}

		public bool IsSelfLearningAvailable
		{
			get { return m_isSelfLearningAvailable; }
			set
			{
				SetValue_( ref m_isSelfLearningAvailable, value, () => IsSelfLearningAvailable );
			}
		}

		public AnalyticFeatureSettings()
			:
			base( false )
		{
			// Until the directory reports its options, the combo box shows all six static items,
			// grouped by their Group property.
			SetupButtons = SetupButtonType.OkApplyCancelClose;

			AnalyticsModeSortedOptions = new ListCollectionView( k_analyticsModeSortedItems );
			AnalyticsModeSortedOptions.GroupDescriptions.Add( new PropertyGroupDescription( "Group" ) );
		}

		/// <summary>
		/// Each subscription is made only when its capability is present, so each source is checked
		/// for null before the handler is removed.
		/// </summary>
		public override void Dispose()
		{
			if ( m_analyticsModeDependencyProperty != null )
			{
				m_analyticsModeDependencyProperty.ValueChanged -= OnAnalyticsModeChanged_;
			}
			if ( m_unusualMotionLearningProgressProxy != null )
			{
				m_unusualMotionLearningProgressProxy.AttributeChanged -= OnUnusualMotionLearningProgressChanged_;
			}
			if ( m_unusualActivityLearningProgressProxy != null )
			{
				m_unusualActivityLearningProgressProxy.AttributeChanged -= OnUnusualActivityLearningProgressChanged_;
			}

			base.Dispose();
		}

		/// <summary>
		/// Returns false for a selection that is not a device, for mixed server versions, for a
		/// root device, when the user lacks ChangeDeviceSettings on the root device, or when the
		/// server reports legacy analytics support. Otherwise the page is offered if the server
		/// reports any one of the listed capabilities.
		/// </summary>
		protected static bool OnDeviceAnalyticsSettingsAvailabilityChanged_( ref SetupAvailabilityInfo info )
		{
			DeviceGid device = info.gid as DeviceGid;

			if ( device == null )
				return false;

			if ( info.mixedServerVersions )
				return false;

			if ( device.IsRoot )
				return false;

			if ( !GuiManager.Instance.PermissionsManager
				.IsAllowed( Privilege.ChangeDeviceSettings, device.ToRootDeviceGid ) )
			{
				return false;
			}

			if ( DeviceOps.HasServerAnalyticsCap( device, SetupAnalyticCaps.LegacyAnalyticSupported,
				systemCatalog: null ) )
			{
				return false;
			}

			return DeviceOps.HasServerAnalyticsCap( device, SetupAnalyticCaps.AnalyticsModeSupported,
						systemCatalog: null ) ||
				DeviceOps.HasServerAnalyticsCap( device, SetupAnalyticCaps.CameraTypeSupported,
					systemCatalog: null ) ||
				DeviceOps.HasServerAnalyticsCap( device,
						SetupAnalyticCaps.TamperingSupportedInverted,
						systemCatalog: null ) ||
				DeviceOps.HasServerAnalyticsCap( device,
						SetupAnalyticCaps.TamperingSupported,
						systemCatalog: null ) ||
				DeviceOps.HasServerAnalyticsCap( device,
						SetupAnalyticCaps.AppearanceSearchSupported,
						systemCatalog: null ) ||
				DeviceOps.HasServerAnalyticsCap( device, SetupAnalyticCaps.NoiseFilterSupported,
						systemCatalog: null ) ||
				DeviceOps.HasServerAnalyticsCap( device, SetupAnalyticCaps.SelfLearningSupported,
						systemCatalog: null ) ||
				DeviceOps.HasServerAnalyticsCap( device,
						SetupAnalyticCaps.PresenceDwellTimeSupported,
						systemCatalog: null ) ||
				DeviceOps.HasServerAnalyticsCap( device,
						SetupAnalyticCaps.PresenceMaxRangeSupported,
						systemCatalog: null ) ||
				DeviceOps.HasServerAnalyticsCap( device,
						SetupAnalyticCaps.PresenceSensitivitySupported,
						systemCatalog: null ) ||
				DeviceOps.HasServerAnalyticsCap( device,
						SetupAnalyticCaps.UnusualMotionLearningSupported,
						systemCatalog: null );
		}

		/// <summary>
		/// Order matters here: the server must be selected before server caps are read, and both
		/// cap sets must be known before settings are attached. Any non-device selection or a
		/// failed server selection closes the page.
		/// </summary>
		protected override void OnSelectObject_()
		{
			if ( SelectedObject.Type != GidType.Device )
			{
				ms_logger.Error( "Selected Object is not a DeviceGid" );
				Close();
				return;
			}

			m_device = SelectedObject as DeviceGid;

			if ( !SelectServer_( m_device ) )
			{
				Close();
				return;
			}

			IRootInfo rootInfo = GuiManager.Instance.SystemCatalog.GetRoot( m_device );

			// Get the camera specific capabilities.
			var entityInfo = GuiManager.Instance.SystemCatalog.GetEntity( m_device ) as IEntityInfoCamera;
			// If the entity is not a camera or has no setup info, this falls back to the root's
			// setup info. If that is also null, the device caps keep their previous value.
			ISetupInfo setupInfo = entityInfo?.SetupInfo ?? rootInfo.SetupInfo;

			if ( setupInfo != null )
			{
				m_deviceAnalyticCaps = setupInfo.AnalyticCaps;
			}

			bool isServerSideAnalyticsAvailable
				= IsServerSideAnalyticsAvailable_( m_device );

			if ( isServerSideAnalyticsAvailable )
			{
				m_serverSideAnalyticCaps = ServerAnalyticCaps;
			}

			CreateVC_();

			// Disable display Classified objects when classifier is available.
			IsDisplayClassifiedObjectsAvailable =
				!isServerSideAnalyticsAvailable
				&& DeviceOps.HasAnalyticsCap( m_device,
					SetupAnalyticCaps.DisplayClassifiedObjects,
					systemCatalog: null );
			
			// This is the same object already held in m_device. It supplies the device id string
			// used to build the directory paths.
			string deviceIdString = ( ( DeviceGid )SelectedObject ).DeviceIdString;
			AttachAllSettingsToDirectories_( isServerSideAnalyticsAvailable, deviceIdString );

			GuiManager.Instance.GetStateManager().SetZoomState( ZoomState_t.VideoAware );

			OpenView_();

		}

		protected override bool HaveDeviceSettings_()
		{
			return true;
		}

		/// <summary>
		/// Detection box, face match and facet matching are bound whatever the caps, and then only
		/// the device-only analytic caps are bound.
		/// </summary>
		protected override void AttachDeviceSettingsToDirectories_( string path )
		{

			AttachToDirectory_( path + k_detectionBoxEnablePath,
				"DetectionBoxEnable", new BoolDirectoryDependencyProperty() );

			AttachToDirectory_( path + k_faceMatchEnablePath,
				"FaceMatchEnable", new BoolDirectoryDependencyProperty() );

			AttachToDirectory_( path + k_facetMatchingEnablePath,
				"FacetMatchingEnable", new BoolDirectoryDependencyProperty() );

			AttachAnalyticSettings_( path, DeviceOnlyAnalyticsCaps_ );
			
		}

		/// <summary>
		/// Binds only the server-side caps, which do not overlap the device-only set.
		/// </summary>
		protected override void AttachServerSettingsToDirectories_( string path )
		{
			AttachAnalyticSettings_( path, m_serverSideAnalyticCaps );
		}

		/// <summary>
		/// Binds one directory attribute per capability flag present in analyticsCaps. Each
		/// attribute is exposed under the property name given as the second argument.
		/// </summary>
		private void AttachAnalyticSettings_( string path, SetupAnalyticCaps analyticsCaps )
		{
			bool isEdgeType = true;

			if ( analyticsCaps.HasFlag( SetupAnalyticCaps.AnalyticsModeSupported ) )
			{
				m_analyticsModeDependencyProperty = new LocalizedStringEnumOptionsDependencyProperty();

				AttachToDirectory_( path + k_analyticsModePath,
					"AnalyticsMode", m_analyticsModeDependencyProperty );

				m_analyticsModeDependencyProperty.ValueChanged += OnAnalyticsModeChanged_;
			}

			if ( analyticsCaps.HasFlag( SetupAnalyticCaps.SelfLearningSupported ) )
			{
				AttachToDirectory_( path + k_selfLearningEnablePath,
					"SelfLearningEnable", new BoolDirectoryDependencyProperty() );
				AttachToDirectory_( path + k_selfLearningProgressPath,
					"SelfLearningProgress", new FloatDirectoryDependencyProperty() );

				// Turned on here. Selecting IndoorCloseUp later turns it off again through
				// UpdateSelfLearningAvailability_.
				IsSelfLearningAvailable = true;
				if ( analyticsCaps.HasFlag( SetupAnalyticCaps.ResumeReenableSelfLearning ) )
				{
					AttachToDirectory_( path + k_selfLearningSuspendPath,
						"SelfLearningSuspend", new BoolDirectoryDependencyProperty() );

					// The OR keeps the button flag true once either the device call or the server
					// call has set it.
					m_isSelfLearningSuspendResumeButtonAvailable |= isEdgeType;
				}
				else
				{
					m_isSelfLearningSuspendResumeButtonAvailable = m_isSelfLearningSuspendResumeButtonAvailable;
				}

			}

			if ( analyticsCaps.HasFlag( SetupAnalyticCaps.CameraTypeSupported ) )
			{
				AttachToDirectory_( path + k_cameraTypePath,
					"CameraType", new LocalizedStringEnumOptionsDependencyProperty() );
			}

			if ( analyticsCaps.HasFlag( SetupAnalyticCaps.AppearanceSearchSupported ) )
			{
				AttachToDirectory_( path + k_appearanceSearchEnablePath,
						"AppearanceSearchEnable", new BoolDirectoryDependencyProperty() );
			}

			if ( analyticsCaps.HasFlag( SetupAnalyticCaps.NoiseFilterSupported ) )
			{
				AttachToDirectory_( path + k_noiseFilterPath,
					"NoiseFilterEnable", new BoolDirectoryDependencyProperty() );
			}

			if ( analyticsCaps.HasFlag( SetupAnalyticCaps.TamperingSupported ) )
			{
				AttachToDirectory_( path + k_tamperingSensitivityPath,
					"TamperingSensitivity", new UInt32DirectoryDependencyProperty() );

				// The grace period is bound only when tampering sensitivity is also supported.
				if ( analyticsCaps.HasFlag( SetupAnalyticCaps.TamperingGracePeriod ) )
				{
					AttachToDirectory_( path + k_tamperingGracePeriodPath,
						"TamperingGracePeriod", new UInt32DirectoryDependencyProperty() );
				}
			}

			if ( analyticsCaps.HasFlag( SetupAnalyticCaps.TamperingSupportedInverted ) )
			{
				AttachToDirectory_( path + k_tamperingEnable,
						"TamperingEnable", new BoolDirectoryDependencyProperty() );
			}

			if ( analyticsCaps.HasFlag( SetupAnalyticCaps.PresenceDwellTimeSupported ) )
			{
				AttachToDirectory_( path + k_presenceDwellTimePath,
						"PresenceDwellTime", new Int32DirectoryDependencyProperty() );
			}

			if ( analyticsCaps.HasFlag( SetupAnalyticCaps.PresenceMaxRangeSupported ) )
			{
				AttachToDirectory_( path + k_presenceMaxRangePath,
						"PresenceRangeEnd", new FloatDirectoryDependencyProperty() );
			}

			if ( analyticsCaps.HasFlag( SetupAnalyticCaps.PresenceSensitivitySupported ) )
			{
				AttachToDirectory_( path + k_presenceSensitivity,
						"PresenceSensitivity", new Int32DirectoryDependencyProperty() );
			}

			// Short-circuit evaluation means the proxy is attached only when the flag is present.
			// The handler is subscribed only when the attach reports success.
			if ( analyticsCaps.HasFlag( SetupAnalyticCaps.UnusualMotionLearningSupported )
				&& AttachToDirectory_( out m_unusualMotionLearningProgressProxy,
					path + k_unusualMotionLearningProgressPath ) )
			{
				m_unusualMotionLearningProgressProxy.AttributeChanged += OnUnusualMotionLearningProgressChanged_;
			}

			if ( analyticsCaps.HasFlag( SetupAnalyticCaps.UnusualActivityLearningSupported )
				&& AttachToDirectory_( out m_unusualActivityLearningProgressProxy,
					path + k_unusualActivityLearningProgressPath ) )
			{
				m_unusualActivityLearningProgressProxy.AttributeChanged += OnUnusualActivityLearningProgressChanged_;
			}

			if ( analyticsCaps.HasFlag( SetupAnalyticCaps.TeachByExampleSupported ) )
			{
				AttachToDirectory_( path + k_teachByExampleFilterIdPath,
					"TeachByExampleFilterId", new StringDirectoryDependencyProperty() );
			}
		}

		/// <summary>
		/// Cancelling the dialog returns without a reset. The progress value here is bound through
		/// the directory, so nothing is zeroed locally.
		/// </summary>
		private void SelfLearningReset_()
		{
			if ( !DialogManager.ShowModalMessageBox
					(
						Localization.GetString(
						"AnalyticConfigurationSelfLearningResetConfirm" ),
						buttons: DialogManager.Buttons.YesCancel,
						icon: DialogManager.Icon.Question
					)
				)
				return;

			GuiManager.Instance.AnalyticsManager.SelfLearningReset( m_device );
		}

		private void UnusualMotionLearningReset_()
		{
			if ( !DialogManager.ShowModalMessageBox
					(
						Localization.GetString(
						"AnalyticConfigurationUnusualMotionResetConfirm" ),
						buttons: DialogManager.Buttons.YesCancel,
						icon: DialogManager.Icon.Question
					)
				)
				return;

			GuiManager.Instance.AnalyticsManager.UnusualMotionLearningReset( m_device );
			// Zeroes the displayed progress at once instead of waiting for the next proxy event,
			// but only when a proxy exists to supply later values.
			if ( m_unusualMotionLearningProgressProxy != null )
			{
				UnusualMotionLearningProgress = 0.0f;
			}
		}

		private void UnusualActivityLearningReset_()
		{
			if ( !DialogManager.ShowModalMessageBox
					(
						Localization.GetString(
						"AnalyticConfigurationUnusualActivityResetConfirm" ),
						buttons: DialogManager.Buttons.YesCancel,
						icon: DialogManager.Icon.Question
					)
				)
				return;

			GuiManager.Instance.AnalyticsManager.UnusualActivityLearningReset( m_device );
			if ( m_unusualActivityLearningProgressProxy != null )
			{
				UnusualActivityLearningProgress = 0.0f;
			}
		}

		/// <summary>
		/// Ignored when the merged caps lack the mode capability or when the directory value is
		/// null. The rebuilt list follows the order of the options reported by the directory, and
		/// each option is matched to a static item by its ValueString.
		/// </summary>
		private void OnAnalyticsModeChanged_( bool value )
		{
			if ( !AnalyticCaps.HasFlag( SetupAnalyticCaps.AnalyticsModeSupported ) )
			{
				return;
			}

			var attribute = m_analyticsModeDependencyProperty.ValAttribute.Value;
			// If value is string, search in the sorted collection and 
			// force refresh to update here
			if ( attribute.Value != null )
			{
				// initialized analytics mode option items only once.
				if ( !m_bAnalyticsModeOptionsInitialized )
				{
					var opt = m_analyticsModeDependencyProperty.OptionsAttribute;
					if ( opt.Value != null )
					{
						var opts = opt.Value.ToList();
						if ( opts.Any() )
						{
							var analyticsModeOptions = new List<AnalyticsModeItem>();
							foreach ( var item in opts )
							{
								var localizedModeOption = ( string )item.Value;
								var optionMatch =
									k_analyticsModeSortedItems.Where(
										mode => mode.ValueString == localizedModeOption )
										.FirstOrDefault();

								analyticsModeOptions.Add( optionMatch );
							}

							AnalyticsModeSortedOptions = new ListCollectionView( analyticsModeOptions );
							AnalyticsModeSortedOptions.GroupDescriptions.Add( new PropertyGroupDescription( "Group" ) );
							RaisePropertyChanged_( "AnalyticsModeSortedOptions" );
							m_bAnalyticsModeOptionsInitialized = true;
						}
					}
				}

				// The current directory value is matched the same way. It is then applied through
				// the property setter, which writes it back to the attribute and updates
				// self-learning availability.
				string localizedMode = ( string )attribute.Value;
				AnalyticsModeItem match =
					k_analyticsModeSortedItems.Where(
						mode => mode.ValueString == localizedMode ).FirstOrDefault();

				AnalyticsModeItemSelected = match;
			}
		}

		/// <summary>
		/// The setter does nothing unless the merged caps support analytics mode. It writes back to
		/// the attribute only when a value is selected and the attribute already holds a value.
		/// </summary>
		public AnalyticsModeItem AnalyticsModeItemSelected
		{
			get
			{
				return m_analyticsModeSelected;
			}
			set
			{
				if ( !AnalyticCaps.HasFlag( SetupAnalyticCaps.AnalyticsModeSupported ) )
				{
					return;
				}

				m_analyticsModeSelected = value;

				if ( m_analyticsModeSelected != null && m_analyticsModeDependencyProperty.ValAttribute.HasValue )
				{
					// Update attribute
					m_analyticsModeDependencyProperty.ValAttribute.SetCurrentValue( new EnumOption( m_analyticsModeSelected.ValueString, ( string )m_analyticsModeSelected.LocalizedString ), true );
				}

				if ( m_analyticsModeSelected != null )
				{
					// Runs on every non-null selection, including ones that come from the
					// directory. This keeps IsSelfLearningAvailable in step with the current mode.
					UpdateSelfLearningAvailability_( m_analyticsModeSelected.Value );
				}

				RaisePropertyChanged_( "AnalyticsModeItemSelected" );
			}
		}

		/// <summary>
		/// IndoorCloseUp turns self-learning off and every other mode turns it on. For example,
		/// switching from IndoorCloseUp to Outdoor sets it back to true.
		/// </summary>
		private void UpdateSelfLearningAvailability_( AnalyticsMode selectedAnalyticsMode )
		{
			if ( selectedAnalyticsMode == AnalyticsMode.IndoorCloseUp )
			{
				IsSelfLearningAvailable = false;
				return;
			}
			IsSelfLearningAvailable = true;
		}

		/// <summary>
		/// Reacts only to the "val" key. It reads the proxy's current value rather than the
		/// newValue argument, and ignores values that are not floats.
		/// </summary>
		private void OnUnusualMotionLearningProgressChanged_( string key, Iota newValue )
		{
			if ( key != "val" )
			{
				return;
			}

			if ( m_unusualMotionLearningProgressProxy == null )
			{
				return;
			}

			var iota = m_unusualMotionLearningProgressProxy.Value as IotaFloat;
			if ( iota == null )
			{
				return;
			}

			UnusualMotionLearningProgress = iota.Value;
		}

		/// <summary>
		/// This is the CLR wrapper over the dependency property, which is what bindings and change
		/// notification use.
		/// </summary>
		public float UnusualMotionLearningProgress
		{
			get
			{
				return ( float )GetValue( UnusualMotionLearningProgressProperty );
			}
			set
			{
				SetValue( UnusualMotionLearningProgressProperty, value );
			}
		}

		/// <summary>
		/// Works like the unusual-motion handler, but for the activity-learning proxy and its
		/// dependency property.
		/// </summary>
		private void OnUnusualActivityLearningProgressChanged_( string key, Iota newValue )
		{
			if ( key != "val" )
			{
				return;
			}

			if ( m_unusualActivityLearningProgressProxy == null )
			{
				return;
			}

			var iota = m_unusualActivityLearningProgressProxy.Value as IotaFloat;
			if ( iota == null )
			{
				return;
			}

			UnusualActivityLearningProgress = iota.Value;
		}

		public float UnusualActivityLearningProgress
		{
			get
			{
				return ( float )GetValue( UnusualActivityLearningProgressProperty );
			}
			set
			{
				SetValue( UnusualActivityLearningProgressProperty, value );
			}
		}

	}
}
