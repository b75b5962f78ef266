/*
 * Builds a setup page that edits a device system's network configuration through directory
 * attributes under Setup/Devices/<root device id>/Network. When a device is selected,
 * OnSelectObject_ binds each attribute to a dependency property. It also wires change handlers on
 * IP acquisition mode, multicast enable, the multicast port range and encryption mode, opens the
 * view and caches the root's network capability flags. Those handlers raise property-changed
 * notifications for derived display properties and switch NeedsCommit on dependent fields, while
 * the Is...Enabled properties expose capability bits to the view. A static availability check
 * decides for which devices the page appears, and Accept and Apply ask for confirmation before
 * saving when a reboot would be needed.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

using NetCs;

using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Controls;
using GuiClr.Conv;
using GuiClr.Directory;
using GuiClr.Res;

namespace GuiClr.Setup
{
	public class DeviceNetworkSettings : DirectorySetupPage
	{
		#region Service Fields
		/// <summary>
		/// Prefix of every directory path this page binds; OnSelectObject_ appends the root device
		/// id and "/Network" to it.
		/// </summary>
		private const string mk_directoryRootPath = "Setup/Devices/";
		
		/// <summary>
		/// The two acquisition-mode values IsDynamicIpAcquisitionEnabled recognises; its getter
		/// compares the attribute against these exact strings and its setter writes one of them
		/// back.
		/// </summary>
		private const string mk_staticIpAcquisitionModeString = "Static";
		private const string mk_dynamicIpAcquisitionModeString = "Dynamic";
		#endregion //Service Fields

		#region Service Methods
		/// <summary>
		/// Tests one capability bit of m_caps. Because m_caps keeps its default until a device has
		/// been selected, every capability reads false before that.
		/// </summary>
		private bool HasCap_(SetupNetworkCaps cap)
		{
			return m_caps.HasFlag(cap);
		}
		#endregion //Service Methods

		public DeviceNetworkSettings()
			: base()
		{
			// Network settings offer Save, Apply and Cancel, with no Defaults button.
			SetupButtons = SetupButtonType.SaveButton
						 | SetupButtonType.ApplyButton
						 | SetupButtonType.CancelButton;
		}

		#region IDisposable Members
		/// <summary>
		/// Detaches every handler this page attached, so the directory-backed properties stop
		/// calling into a disposed page. Each field is null-checked because it is only assigned
		/// once a device has been selected. The encryption handler is removed from ValAttribute
		/// because that is where OnSelectObject_ attached it.
		/// </summary>
		public override void Dispose()
		{
			if (m_multicastPortRangeStartDirectoryDependencyProperty != null)
				m_multicastPortRangeStartDirectoryDependencyProperty.ValueChanged -= UpdatePortRange_;
			if (m_multicastPortRangeSizeDirectoryDependencyProperty != null)
				m_multicastPortRangeSizeDirectoryDependencyProperty.ValueChanged -= UpdatePortRange_;
			if (m_ipAcquisitionModeDependencyProperty != null)
				m_ipAcquisitionModeDependencyProperty.ValueChanged -= UpdateIpAcquisitonMode_;
			if (m_multicastEnableDependencyProperty != null)
				m_multicastEnableDependencyProperty.ValueChanged -= UpdateMulticastEnable_;
			if (m_encryptionModeDependencyProperty != null)
				m_encryptionModeDependencyProperty.ValAttribute.ValueChanged -= UpdateEncryptionMode_;

			base.Dispose();
		}
		#endregion //IDisposable Members

		#region Properties

		#region Service fields
		/// <summary>
		/// Network capability flags of the selected device's root, copied in OnSelectObject_ and
		/// read by each Is...Enabled property.
		/// </summary>
		private SetupNetworkCaps m_caps;

		/// <summary>
		/// The three static-address properties are kept as fields so UpdateIpAcquisitonMode_ can
		/// set their NeedsCommit flags.
		/// </summary>
		private StringDirectoryDependencyProperty m_staticIpAddrDependencyProperty;
		private StringDirectoryDependencyProperty m_staticIpMaskDependencyProperty;
		private StringDirectoryDependencyProperty m_staticIpGatewayDependencyProperty;

		/// <summary>
		/// The enable value drives NeedsCommit of the address, TTL and range start in
		/// UpdateMulticastEnable_; range start and size feed MulticastPortRange.
		/// </summary>
		private BoolDirectoryDependencyProperty m_multicastEnableDependencyProperty;
		private StringDirectoryDependencyProperty m_multicastIpAddrDependencyProperty;
		private UInt32DirectoryDependencyProperty m_multicastTtlDependencyProperty;
		private UInt32DirectoryDependencyProperty m_multicastPortRangeStartDirectoryDependencyProperty;
		private UInt32DirectoryDependencyProperty m_multicastPortRangeSizeDirectoryDependencyProperty;

		/// <summary>
		/// Holds the raw "Static" or "Dynamic" string that IsDynamicIpAcquisitionEnabled maps to a
		/// bool.
		/// </summary>
		private StringDirectoryDependencyProperty m_ipAcquisitionModeDependencyProperty;

		/// <summary>
		/// Kept as a field so its ValAttribute can carry UpdateEncryptionMode_ and be detached
		/// again in Dispose.
		/// </summary>
		private LocalizedStringEnumOptionsDependencyProperty m_encryptionModeDependencyProperty;
		#endregion //Service fields

		#region Multicast Properties
		/// <summary>
		/// Formats the inclusive multicast port range, for example start 5000 and size 10 give 5000
		/// to 5009. The view is told to re-read it through UpdatePortRange_ whenever either
		/// attribute changes.
		/// </summary>
		public string MulticastPortRange
		{
			get
			{
				var startPort = m_multicastPortRangeStartDirectoryDependencyProperty.ValAttribute.Value;

				// Use a difference between the range size and 1 because the range size directory attribute cannot have a value of 0.
				var endPort = startPort + m_multicastPortRangeSizeDirectoryDependencyProperty.ValAttribute.Value - 1;

				// The localized template receives the start port first and the end port second.
				return (string)(EagleClr.Localization.GetString("CameraNetworkMulticastPortRange")
						% startPort
						% endPort);
			}
		}
		#endregion //Multicast Properties

		#region Encryption Properties
		/// <summary>
		/// Display text of the current encryption option, set only by UpdateEncryptionMode_. It
		/// stays null until that handler first runs, and while null IsCamFipsEncryptionEnabled
		/// returns false.
		/// </summary>
		private string m_encryptionModeLocalizedString;

		/// <summary>
		/// Warns the user about the implications of the selected encryption mode option.
		/// </summary>
		public string EncryptionModeWarning
		{
			get
			{
				return (string)(EagleClr.Localization.GetString("CameraNetworkEncryptionOptionWarning")
					% m_encryptionModeLocalizedString);
			}
		}
		#endregion //Encryption Properties

		#region Capability Properties

		/// <summary>
		/// Each capability property below reports a single bit of m_caps for the view.
		/// </summary>
		public bool IsAutoIpConfigEnabled
		{
			get { return HasCap_(SetupNetworkCaps.SetupNetworkCapsAutoIpConfig); }
		}

		public bool IsManualIpConfigEnabled
		{
			get { return HasCap_(SetupNetworkCaps.SetupNetworkCapsManualIpConfig); }
		}

		public bool IsZeroConfigEnabled
		{
			get { return HasCap_(SetupNetworkCaps.SetupNetworkCapsZeroConf); }
		}

		public bool IsHttpPortConfigEnabled
		{
			get { return HasCap_(SetupNetworkCaps.SetupNetworkCapsHttp); }
		}

		public bool IsHttpsPortConfigEnabled
		{
			get { return HasCap_(SetupNetworkCaps.SetupNetworkCapsHttps); }
		}

		public bool IsRtspPortConfigEnabled
		{
			get { return HasCap_(SetupNetworkCaps.SetupNetworkCapsRtsp); }
		}

		public bool IsMulticastConfigEnabled
		{
			get { return HasCap_(SetupNetworkCaps.SetupNetworkCapsMulticast); }
		}

		public bool IsEncryptionConfigEnabled
		{
			get { return HasCap_(SetupNetworkCaps.SetupNetworkCapsEncryptionMode); }
		}

		/// <summary>
		/// True when the current encryption text equals the localized FIPS text or the localized
		/// NXP TPM text. The comparison is between localized strings, so both sides must come from
		/// the same localization; null text gives false.
		/// </summary>
		public bool IsCamFipsEncryptionEnabled
		{
			get
			{
				return m_encryptionModeLocalizedString
					== (string)EagleClr.Localization.GetString("CameraNetworkEncryptionOptionFips")
					|| m_encryptionModeLocalizedString
					== (string)EagleClr.Localization.GetString("CameraNetworkEncryptionOptionNxpTpm");
			}
		}
		#endregion //Capablity Properties

		#region IP Settings Properties
		/// <summary>
		/// Maps "Static" to false and "Dynamic" to true; any other value, including null, is logged
		/// as an error and treated as dynamic.
		/// </summary>
		public bool IsDynamicIpAcquisitionEnabled
		{
			get
			{
				switch (m_ipAcquisitionModeDependencyProperty.ValAttribute.Value)
				{
					case mk_staticIpAcquisitionModeString:
						return false;

					case mk_dynamicIpAcquisitionModeString:
						return true;

					default:
						ms_logger.Error("DeviceNetworkSettings: " +
							"Invalid ipAcquisitionMode value received from the server. " +
							"Dynamic IP acquisition mode has been set by default.",
							m_ipAcquisitionModeDependencyProperty.ValAttribute.Value);
						return true;
				}
			}

			// Writes back one of the two constants, so a value the getter only defaulted to
			// dynamic becomes a real "Dynamic" once the user sets it.
			set
			{
				if (value)
				{
					m_ipAcquisitionModeDependencyProperty.ValAttribute
						.SetCurrentValue(mk_dynamicIpAcquisitionModeString);
				}
				else
				{
					m_ipAcquisitionModeDependencyProperty.ValAttribute
						.SetCurrentValue(mk_staticIpAcquisitionModeString);
				}
			}
		}
		#endregion //IP Settings Properties

		#endregion //Properties

		#region Setup Properties

		/// <summary>
		/// Registration record for this page: localized title, network icon, the general device
		/// category, and OnSetupAvailabilityChanged_ as the filter deciding where the page is
		/// offered. A new instance is built on each read.
		/// </summary>
		public static ISetupPageInfo Info
		{
			get
			{
				return new SetupPageInfo<DeviceNetworkSettings>(
					(string)EagleClr.Localization.GetString("NetworkSetupText"),
					ResourceLoader.GetSvgSource("SvgIconsSetupNetwork"),
					(string)EagleClr.Localization.GetString("SetupCategoryDeviceGeneral"),
					OnSetupAvailabilityChanged_);
			}
		}

		/// <summary>
		/// Offers the page only for device gids where the user holds the CameraNetwork privilege,
		/// the root device is in the catalog, the camera and encoder counts pass, and the root
		/// reports at least one network capability. Each check returns false as soon as it fails.
		/// </summary>
		protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
		{
			if (info.gid.Type != GidType.Device)
				return false;

            var gid = (DeviceGid)info.gid;

			if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.CameraNetwork, gid))
				return false;

			var rootinfo = GuiManager.Instance.SystemCatalog.GetRoot(gid);
			if (null == rootinfo)
				return false;

			// In order to have network properties for a system, the server device and
			// only one camera or encoder need to exist on the sysmte.
			int camCount = 0;
			int encCount = 0;
			// Counts cameras and encoders among all entities under the root, not only the selected
			// device.
			foreach (var entityInfo in GuiManagerBase.Instance.SystemCatalog.GetEntities(rootinfo.Id))
			{
				if (entityInfo.EntityType == EntityInfoType.Camera)
				{
					++camCount;
				}
				else if (entityInfo.EntityType == EntityInfoType.Encoder)
				{
					++encCount;
				}
			}

			// Root devices skip the count rule. For a non-root device the page is hidden only when
			// neither count equals 1: one camera with three encoders passes, while two cameras
			// with no encoder fail.
			if (!gid.IsRoot && camCount != 1 && encCount != 1)
				return false;

			// A root without any network capability flag has nothing this page could edit.
			if (rootinfo.SetupInfo.NetworkCaps == SetupNetworkCaps.SetupNetworkCapsNone)
				return false;

			return true;
		}

		/// <summary>
		/// Rebinds the page to the newly selected device. Non-device selections close the view.
		/// Otherwise the paths are built from the root device's id, so selecting any device of a
		/// system edits that root's network settings.
		/// </summary>
		protected override void OnSelectObject_()
		{
            if (SelectedObject.Type != GidType.Device)
            {
                CloseView_();
                return;
            }

            var selDev = SelectedObject as DeviceGid;
            if (null != selDev)
            {
                var rootDev = selDev.ToRootDeviceGid;
                var rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(rootDev);
                var id = rootInfo.Id.DeviceIdString;

                // For example the ZeroConfEnable attribute is bound at
                // Setup/Devices/<id>/Network/ZeroConfEnable.
                string thisDirectoryRoot = mk_directoryRootPath + id + "/Network";

                // Zero-config and the three ports get properties that are not stored in fields,
                // because no code in this class reads them again.
                AttachToDirectory_(
                        thisDirectoryRoot + "/ZeroConfEnable",
                        "ZeroConfEnable",
                        new BoolDirectoryDependencyProperty());

                AttachToDirectory_(
                        thisDirectoryRoot + "/SoapServicePort",
                        "SoapServicePort",
                        new UInt32DirectoryDependencyProperty());

                AttachToDirectory_(
                        thisDirectoryRoot + "/HttpsPort",
                        "HttpsPort",
                        new UInt32DirectoryDependencyProperty());

                AttachToDirectory_(
                        thisDirectoryRoot + "/RtspPort",
                        "RtspPort",
                        new UInt32DirectoryDependencyProperty());

                //For simple directory attribute strings pointed at, this step is unecessary as
                //the dependency object is implicitly updated when the directory attribute 
                //is updated.  The next two lines are a service workaround allowing us 
                //to track encryption mode changes while encapsulating all directory logic in
                //a dependency object.
                m_encryptionModeDependencyProperty = new LocalizedStringEnumOptionsDependencyProperty();
                // Attached before the handler is added to ValAttribute.
                AttachToDirectory_(
                        thisDirectoryRoot + "/EncryptionMode",
                        "EncryptionMode",
                        m_encryptionModeDependencyProperty);

                m_encryptionModeDependencyProperty.ValAttribute.ValueChanged
                            += this.UpdateEncryptionMode_;

                m_staticIpAddrDependencyProperty = new StringDirectoryDependencyProperty();
                AttachToDirectory_(
                        thisDirectoryRoot + "/StaticIpAddr",
                        "StaticIpAddr",
                        m_staticIpAddrDependencyProperty);

                m_staticIpMaskDependencyProperty = new StringDirectoryDependencyProperty();
                AttachToDirectory_(
                        thisDirectoryRoot + "/StaticIpMask",
                        "StaticIpMask",
                        m_staticIpMaskDependencyProperty);

                m_staticIpGatewayDependencyProperty = new StringDirectoryDependencyProperty();
                AttachToDirectory_(
                        thisDirectoryRoot + "/StaticIpGateway",
                        "StaticIpGateway",
                        m_staticIpGatewayDependencyProperty);

                m_multicastIpAddrDependencyProperty = new StringDirectoryDependencyProperty();
                AttachToDirectory_(
                        thisDirectoryRoot + "/MulticastIpAddr",
                        "MulticastIpAddr",
                        m_multicastIpAddrDependencyProperty);

                m_multicastTtlDependencyProperty = new UInt32DirectoryDependencyProperty();
                AttachToDirectory_(
                        thisDirectoryRoot + "/MulticastTtl",
                        "MulticastTtl",
                        m_multicastTtlDependencyProperty);

                // Each watched property first loses its handler on the instance from a previous
                // selection, so that device's attribute stops raising into this page. Only then is
                // a fresh instance attached and subscribed. The same pattern repeats for multicast
                // enable and both port range attributes.
                if (m_ipAcquisitionModeDependencyProperty != null)
                    m_ipAcquisitionModeDependencyProperty.ValueChanged -= UpdateIpAcquisitonMode_;
                m_ipAcquisitionModeDependencyProperty = new StringDirectoryDependencyProperty();
                AttachToDirectory_(
                        thisDirectoryRoot + "/IpAcquisitionMode",
                        "IpAcquisitionMode",
                        m_ipAcquisitionModeDependencyProperty);

                m_ipAcquisitionModeDependencyProperty.ValueChanged += UpdateIpAcquisitonMode_;

                if (m_multicastEnableDependencyProperty != null)
                    m_multicastEnableDependencyProperty.ValueChanged -= UpdateMulticastEnable_;
                m_multicastEnableDependencyProperty = new BoolDirectoryDependencyProperty();
                AttachToDirectory_(
                        thisDirectoryRoot + "/MulticastEnable",
                        "MulticastEnable",
                        m_multicastEnableDependencyProperty);

                m_multicastEnableDependencyProperty.ValueChanged += UpdateMulticastEnable_;

                if (m_multicastPortRangeStartDirectoryDependencyProperty != null)
                    m_multicastPortRangeStartDirectoryDependencyProperty.ValueChanged -= UpdatePortRange_;
                m_multicastPortRangeStartDirectoryDependencyProperty = new UInt32DirectoryDependencyProperty();
                AttachToDirectory_(
                        thisDirectoryRoot + "/MulticastPortRangeStart",
                        "MulticastPortRangeStart",
                        m_multicastPortRangeStartDirectoryDependencyProperty);

                m_multicastPortRangeStartDirectoryDependencyProperty.ValueChanged += UpdatePortRange_;

                if (m_multicastPortRangeSizeDirectoryDependencyProperty != null)
                    m_multicastPortRangeSizeDirectoryDependencyProperty.ValueChanged -= UpdatePortRange_;
                m_multicastPortRangeSizeDirectoryDependencyProperty = new UInt32DirectoryDependencyProperty();
                AttachToDirectory_(
                        thisDirectoryRoot + "/MulticastPortRangeSize",
                        "MulticastPortRangeSize",
                        m_multicastPortRangeSizeDirectoryDependencyProperty);

                m_multicastPortRangeSizeDirectoryDependencyProperty.ValueChanged += UpdatePortRange_;

                OpenView_();

                // Copies the root's capability flags for the Is...Enabled properties, replacing
                // those of any previously selected device.
                if (rootInfo != null)
                    m_caps = rootInfo.SetupInfo.NetworkCaps;
            }
            else
            {
                // A device-type gid that is not a DeviceGid instance also closes the view.
                CloseView_();
            }
		}
		#endregion //Setup Properties

		#region Setup Methods
		/// <summary>
		/// Saves with flag true. When the page state says a server reboot is required, saving
		/// happens only after the user confirms the OK/Cancel warning.
		/// </summary>
		protected override void OnAcceptCommand_()
		{
			if (PageState != SetupDataSourceState.PageStateServerRebootRequired)
			{
				OnSaveChanges_(true);
			}
			else
			{
				// Cancel returns false, and the edits are left unsaved.
				bool commit = DialogManager.ShowModalMessageBox
					(EagleClr.Localization.GetString("CameraNetworkRebootWarningText"),
					(string)EagleClr.Localization.GetString("MainWindowTitle"),
					DialogManager.Buttons.OkCancel,
					DialogManager.Icon.Warning);

				if (commit)
				{
					OnSaveChanges_(true);
				}
			}
		}

		/// <summary>
		/// Same path as OnAcceptCommand_, except that OnSaveChanges_ receives false.
		/// </summary>
		protected override void OnApplyCommand_()
		{
			if (PageState != SetupDataSourceState.PageStateServerRebootRequired)
			{
				OnSaveChanges_(false);
			}
			else
			{
				bool commit = DialogManager.ShowModalMessageBox
					(EagleClr.Localization.GetString("CameraNetworkRebootWarningText"),
					(string)EagleClr.Localization.GetString("MainWindowTitle"),
					DialogManager.Buttons.OkCancel,
					DialogManager.Icon.Warning);

				if (commit)
				{
					OnSaveChanges_(false);
				}
			}
		}
		#endregion //Setup Methods

		#region Directory Attribute Value Related Delegate Methods
		/// <summary>
		/// Both port range attributes share this handler; it only tells the view to re-read
		/// MulticastPortRange, and it ignores the bool argument.
		/// </summary>
		private void UpdatePortRange_(bool value)
		{
			RaisePropertyChanged_(() => MulticastPortRange);
		}

		/// <summary>
		/// Re-notifies IsDynamicIpAcquisitionEnabled, then marks address, mask and gateway as
		/// needing commit only in static mode. Switching to "Static" sets all three to true, and
		/// switching back to "Dynamic" sets them to false.
		/// </summary>
		private void UpdateIpAcquisitonMode_(bool value)
		{
			RaisePropertyChanged_(() => IsDynamicIpAcquisitionEnabled);

			//Watch the property and update whether it needs commit or not.
			//The DirectDependencyProperty can only have this value changed from
			//the initial state whereas any view UI change may revert back to the 
			//initial state in which case it does not need a commit.
			m_staticIpAddrDependencyProperty.NeedsCommit =
				!IsDynamicIpAcquisitionEnabled;

			m_staticIpMaskDependencyProperty.NeedsCommit =
				!IsDynamicIpAcquisitionEnabled;

			m_staticIpGatewayDependencyProperty.NeedsCommit =
				!IsDynamicIpAcquisitionEnabled;
		}

		/// <summary>
		/// Copies the multicast enable value into NeedsCommit of the address, TTL and port range
		/// start; nothing changes while ValAttribute is null.
		/// </summary>
		private void UpdateMulticastEnable_(bool value)
		{
			if (m_multicastEnableDependencyProperty.ValAttribute != null)
			{
				//Watch the property and update whether it needs commit or not.
				//The DirectDependencyProperty can only have this value changed from
				//the initial state whereas any view UI change may revert back to the 
				//initial state in which case it does not need a commit.
				m_multicastIpAddrDependencyProperty.NeedsCommit =
					m_multicastEnableDependencyProperty.ValAttribute.Value;

				m_multicastTtlDependencyProperty.NeedsCommit =
					m_multicastEnableDependencyProperty.ValAttribute.Value;

				m_multicastPortRangeStartDirectoryDependencyProperty.NeedsCommit =
					m_multicastEnableDependencyProperty.ValAttribute.Value;
			}
		}

		/// <summary>
		/// Stores the option's display text and notifies both properties derived from it. obj must
		/// not be null, since ToString is called on it.
		/// </summary>
		private void UpdateEncryptionMode_(EnumOption obj)
		{
			m_encryptionModeLocalizedString = obj.ToString();

			RaisePropertyChanged_(() => IsCamFipsEncryptionEnabled);
			RaisePropertyChanged_(() => EncryptionModeWarning);
		}
		#endregion Directory Attribute Value Related Delegate Methods
	}
}
