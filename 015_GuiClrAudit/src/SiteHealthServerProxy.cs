/*
 * Maintains the health panel model for one server in the site health audit view, built from
 * catalog data and from directory-view values. The constructor hooks catalog events for the
 * server, its roots, its entities and its cloud info, and fills the device proxies. It ends by
 * applying the server info, which opens a device directory view once the server is connected.
 * Health values arrive as path/value pairs through ViewValueChanged, are sorted by path into a
 * hardware kind and written into per-kind proxy maps or into general server fields. Most updates
 * end in UpdateStatusLabels_, which recomputes the Online, Warning or Offline status, the cloud
 * warning flags and panel visibility. Dispose unhooks the catalog events and the timer handler.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Globalization;
using System.Windows;
using System.Windows.Threading;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using EagleClr;
using GuiClr;
using GuiClr.Iotas;
using GuiClr.App;
using GuiClr.Audit;
using GuiClr.Configs;
using GuiClr.Containers;
using GuiClr.Controls;
using System.Windows.Controls;
using GuiClr.App.Enums;
using Localization = EagleClr.Localization;

namespace GuiClr.Audit
{
	/// <summary>
	/// Besides holding bindable state, the class owns several catalog event subscriptions keyed by
	/// server, root and entity id, so its lifetime must end with Dispose.
	/// </summary>
	public class SiteHealthServerProxy:
		ProxyBase, IDisposable
	{
		/// <summary>
		/// Path fragments that mark a value as belonging to a hardware unit. GetHardwareUnitInfo_
		/// looks for them anywhere in the path and tests them in the order declared here, with the
		/// network fragment first.
		/// </summary>
		const string k_networkHealthPathId = "/Networks/";
		const string k_hardDriveHealthPathId = "/Hardware/ArrayDisks/";
		const string k_powerSupplyHealthPathId = "/Hardware/PowerSupplies/";
		const string k_coolingDeviceHealthPathId = "/Hardware/CoolingDevices/";
		const string k_temperatureProbeHealthPathId = "/Hardware/TemperatureProbes/";
		const string k_fcConnUnitHealthPathId = "/Hardware/FcConnUnits/";
		/// <remarks>
		/// Derived class was added for the purpose of being able to create a mock directory view.
		/// </remarks>
		protected IReadOnlyDirectoryViewFactory DirectoryViewViewFactory;

		/// <summary>
		/// Key of the only entry the cloud service map ever holds, because OnCloudInfoChanged_ adds
		/// and reads under this key alone.
		/// </summary>
		const string k_cloudServiceMapIndex = "0";

		/// <summary>
		/// Hardware kind decoded from a directory path. Unknown sends the value to the general
		/// server fields rather than to a unit map.
		/// </summary>
		enum HardwareType_t
		{
			Unknown = 0,
			Network,
			HardDrive,
			PowerSupply,
			CoolingDevice,
			TemperatureProbe,
			FcConnUnit
		};

		/// <summary>
		/// DateTime.MinValue means no start time is known, which makes UptimeRalvibex return an
		/// empty string.
		/// </summary>
		private DateTime						m_utcStartTime = DateTime.MinValue;
		/// <summary>
		/// One-second timer at SystemIdle priority. Its only job here is to re-raise UptimeRalvibex
		/// so the bound uptime text keeps counting.
		/// </summary>
		private AutoStartDispatcherTimer        ms_UpTimeTimer;
		/// <summary>
		/// Created lazily when the server first becomes connected, and replaced each time
		/// CreateNewDeviceDirectoryView_ runs again.
		/// </summary>
		protected IReadOnlyDirectoryView		m_directoryView;

		bool m_isConnected;
		decimal m_systemAvailableMemory;
		string m_logicalId;
		bool m_isServerPanelExpanded = true;
		IServerInfo m_serverInfo;
		string m_serverIp;
		string m_serverVersion;
		string m_modelName;
		string m_systemName;
		string m_serviceTagName;
		bool m_showAllServers = true;
		string m_filterServerString;
		string m_deviceFilterText;
		/// <summary>
		/// Together with m_deviceFilterText, this is read by DeviceFilter_ whenever the device map
		/// is refiltered. Both filters must pass for a device to show.
		/// </summary>
		SiteHealthDeviceStatusFilter m_deviceFilterStatus;
		decimal m_memoryUsage;
		string m_cpuLoad;
		LicenseUsage m_serverLicenseUsage = new LicenseUsage();
		LicenseUsage m_siteLicenseUsage = new LicenseUsage();
		bool m_cloudServiceUnhealthy;
		bool m_cloudAnalyticsServiceUnhealthy;
		bool m_isVisible;

		SiteHealthServerStatus m_serverStatus;
		SiteHealthLprProxy m_lprProxy;
		SiteHealthAnalyticsServiceProxy m_analyticsServiceProxy;
		SiteHealthCloudAnalyticsServiceProxy m_cloudAnalyticsServiceProxy;
		ObservableMap<string, SiteHealthNetworkProxy> m_networkProxyMap = new ObservableMap<string, SiteHealthNetworkProxy> ();
		ObservableMap<DeviceGid, SiteHealthDeviceProxyBase> m_deviceProxyMap = new ObservableMap<DeviceGid, SiteHealthDeviceProxyBase> ();
		ObservableMap<string, SiteHealthHardDriveProxy> m_hardDriveProxyMap = new ObservableMap<string, SiteHealthHardDriveProxy>();
		ObservableMap<string, SiteHealthPowerSupplyProxy> m_powerSupplyProxyMap = new ObservableMap<string, SiteHealthPowerSupplyProxy>();
		ObservableMap<string, SiteHealthCoolingDeviceProxy> m_coolingDeviceProxyMap = new ObservableMap<string, SiteHealthCoolingDeviceProxy>();
		ObservableMap<string, SiteHealthTemperatureProbeProxy> m_temperatureProbeProxyMap = new ObservableMap<string, SiteHealthTemperatureProbeProxy>();
		ObservableMap<string, SiteHealthFcConnUnitProxy> m_fcConnUnitProxyMap = new ObservableMap<string, SiteHealthFcConnUnitProxy>();
        ObservableMap<string, SiteHealthCloudServiceProxy> m_cloudServiceProxyMap = new ObservableMap<string, SiteHealthCloudServiceProxy>();
		IReadOnlyDirectoryViewFactory m_directoryViewViewFactory;
		/// <summary>
		/// Read once from configuration when the object is built, so a later configuration change
		/// does not affect EncryptionModeColumnWidth for this instance.
		/// </summary>
		readonly bool m_bSupportsEncryptionMode = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.EnableEncryptionMode);

		#region Constructor
		/// <summary>
		/// Order matters here. ServerInfo must be set first, because AddRootDevices_ reads its
		/// capabilities and UpdateStatusLabels_ reads IsNotPresent.
		/// </summary>
		public SiteHealthServerProxy(ServerGid serverGid, IReadOnlyDirectoryViewFactory directoryViewViewFactory)
		{
			DirectoryViewViewFactory = directoryViewViewFactory;
			ServerInfo = GuiManager.Instance.SystemCatalog.GetServer(serverGid);
			// Uses the host of the first secure endpoint, or an empty string when the server lists
			// none.
			ServerIp = ServerInfo.SecureEndpoints.FirstOrDefault() == null ? string.Empty : ServerInfo.SecureEndpoints.FirstOrDefault().Host;

			// A server that is not present starts with its panel collapsed.
			m_isServerPanelExpanded = (false == ServerInfo.IsNotPresent);
			IsVisible = true;

			// Keeps this proxy in step with later server info updates. It is removed again in
			// Dispose, using ServerInfo.Id.
			GuiManager.Instance.SystemCatalog.ServerInfoChanged[serverGid] += OnServerInfoChanged_;

			ms_UpTimeTimer = new AutoStartDispatcherTimer(DispatcherPriority.SystemIdle, TimeSpan.FromSeconds(1));
			ms_UpTimeTimer += OnUpTimeTimer_;

			// Each map gets a sort order for its views. Network numbers, power supply, cooling and
			// Fibre Channel indexes use plain ordinal text order, so "10" sorts before "2". Disks
			// and temperature probes use CompareIndex instead, which compares each dotted part as
			// a number.
			NetworkProxyMap.Comparison = (lhs, rhs) =>
			{
				return StringComparer.Ordinal.Compare(lhs.NetworkNumber, rhs.NetworkNumber);
			};
			DeviceProxyMap.Comparison = (lhs, rhs) =>
				{
					return StringComparer.Ordinal.Compare(lhs.Name, rhs.Name);
				};
			HardDriveProxyMap.Comparison = (lhs, rhs) =>
			{
				return CompareIndex(lhs.DiskNumber, rhs.DiskNumber);
			};
			PowerSupplyProxyMap.Comparison = (lhs, rhs) =>
			{
				return StringComparer.Ordinal.Compare(lhs.UnitIndex, rhs.UnitIndex);
			};
			CoolingDeviceProxyMap.Comparison = (lhs, rhs) =>
			{
				return StringComparer.Ordinal.Compare(lhs.UnitIndex, rhs.UnitIndex);
			};
			TemperatureProbeProxyMap.Comparison = (lhs, rhs) =>
			{
				return CompareIndex(lhs.UnitIndex, rhs.UnitIndex);
			};
			FcConnUnitProxyMap.Comparison = (lhs, rhs) =>
			{
				return StringComparer.Ordinal.Compare(lhs.UnitIndex, rhs.UnitIndex);
			};
            CloudServiceProxyMap.Comparison = (lhs, rhs) =>
            {
                // Cloud entries sort by the numeric order of their ClaimingStatus enum values.
                return lhs.ClaimingStatus.CompareTo(rhs.ClaimingStatus);
            };

			// These three service proxies are created before any devices are added, because
			// UpdateStatusLabels_ (called from AddRootDevices_) reads LprProxy and
			// AnalyticsServiceProxy without null checks.
			LprProxy = new SiteHealthLprProxy();
			AnalyticsServiceProxy = new SiteHealthAnalyticsServiceProxy();
			CloudAnalyticsServiceProxy = new SiteHealthCloudAnalyticsServiceProxy();

			// Handling Roots
			var roots = GuiManager.Instance.SystemCatalog.GetRoots(serverGid).Where(rootInfo =>
				{
				// Only these root kinds become device rows. A non-camera root is taken unless its
				// API type is IcrFeatureServer.
				return (
  					(rootInfo.RootType == RootType.Nvr) ||
  					(rootInfo.RootType == RootType.Analog) ||
  					((rootInfo.RootType == RootType.NonCameraType) && (rootInfo.ApiType != DeviceApiType.IcrFeatureServer)) ||
  					(rootInfo.RootType == RootType.VirtualCamerasMotionHawk) ||
  					(rootInfo.RootType == RootType.BlackServerAnalog)
  				);
			});

			// Adds a proxy for each chosen root, then subscribes to root list changes so that
			// later additions and removals follow the same path.
			AddRootDevices_(roots);
			GuiManager.Instance.SystemCatalog.RootInfoListChanged[serverGid] += OnRootInfoListChanged_;
			// Handling Cloud
			var cloudInfo = GuiManager.Instance.SystemCatalog.GetCloudInfo(serverGid);
			// Applies any cloud info the catalog already has. Later changes arrive through the
			// CloudInfoChanged subscription below.
			if (cloudInfo != null)
			{
				OnCloudInfoChanged_(cloudInfo);
			}
            GuiManager.Instance.SystemCatalog.CloudInfoChanged[serverGid] += OnCloudInfoChanged_;

			// Runs the server info handler once by hand. Setting IsConnected there opens the
			// device directory view if the server is already connected, and it also computes the
			// first status.
			OnServerInfoChanged_(ServerInfo);
		}
		#endregion

		#region Public Method
		/// <summary>
		/// Stores the text and refilters the device map asynchronously. The callback is passed
		/// through to the map's SetFilterAsync.
		/// </summary>
		public void FilterDevicesByText(string filter, Action<object> callback = null)
		{
			m_deviceFilterText = filter;
			RefreshDevices_(callback);
		}

		/// <summary>
		/// Stores the status filter and refilters in the same way as the text filter. Both filters
		/// stay in force together.
		/// </summary>
		public void FilterDevicesByStatus(SiteHealthDeviceStatusFilter statusFilter, Action<object> callback = null)
		{
			m_deviceFilterStatus = statusFilter;
			RefreshDevices_(callback);
		}

		/// <summary>
		/// Unhooks everything the object subscribed to and empties every map. After this call
		/// ServerInfo is still set, but DirectoryViewViewFactory is null.
		/// </summary>
		public virtual void Dispose()
		{
			if (m_directoryView != null)
			{
				// The handler is detached before disposal so that no late value reaches
				// DeviceViewValueChanged_.
				m_directoryView.ValueChanged -= DeviceViewValueChanged_;
				m_directoryView.Dispose();
			}

			DirectoryViewViewFactory = null;

			GuiManager.Instance.SystemCatalog.ServerInfoChanged[ServerInfo.Id] -= OnServerInfoChanged_;
			GuiManager.Instance.SystemCatalog.RootInfoListChanged[ServerInfo.Id] -= OnRootInfoListChanged_;
			GuiManager.Instance.SystemCatalog.CloudInfoChanged[ServerInfo.Id] -= OnCloudInfoChanged_;

			// Each device proxy is unsubscribed from its root, entity and entity-list events by
			// its DeviceId, then disposed, before the maps are cleared.
			foreach (SiteHealthDeviceProxyBase proxy in DeviceProxyMap)
			{
				GuiManager.Instance.SystemCatalog.RootInfoChanged[proxy.DeviceId] -= OnRootInfoChanged_;
				GuiManager.Instance.SystemCatalog.EntityInfoChanged[proxy.DeviceId] -= OnEntityInfoChanged_;
				GuiManager.Instance.SystemCatalog.EntityInfoListChanged[proxy.DeviceId] -= OnEntityInfoListChanged_;
				proxy.Dispose();
			}

			NetworkProxyMap.Clear();
			DeviceProxyMap.Clear();
			HardDriveProxyMap.Clear();
			PowerSupplyProxyMap.Clear();
			CoolingDeviceProxyMap.Clear();
			TemperatureProbeProxyMap.Clear();
			FcConnUnitProxyMap.Clear();
			CloudServiceProxyMap.Clear();
			// Detaches the uptime refresh. The timer object itself is left in place.
			ms_UpTimeTimer -= OnUpTimeTimer_;
		}
		#endregion

		#region Private utilities method
		/// <summary>
		/// Turns a typed directory value into text through the value's own ToString. Iota types not
		/// listed here give null, which ViewValueChanged treats as no value and ignores.
		/// </summary>
		private string GetIotaValue_(Iota iota)
		{
			switch (iota.Type)
			{
				case IotaType.Bool:
					return ((iota as IotaBool).Value).ToString();
				case IotaType.Double:
					return ((iota as IotaDouble).Value).ToString();
				case IotaType.Float:
					return ((iota as IotaFloat).Value).ToString();
				case IotaType.String:
					return ((iota as IotaString).Value).ToString();
				case IotaType.S32:
					return ((iota as IotaS32).Value).ToString();
				case IotaType.S64:
					return ((iota as IotaS64).Value).ToString();
				case IotaType.U32:
					return ((iota as IotaU32).Value).ToString();
				case IotaType.U64:
					return ((iota as IotaU64).Value).ToString();
			}
			return null;
		}

		/// <summary>
		/// This function converts (maps) a device status to a device status filter.
		/// </summary>
		/// <param name="deviceStatus">Device status.</param>
		/// <returns>Device status filter.</returns>
		private SiteHealthDeviceStatusFilter DeviceStatusToStatusFilter_(SiteHealthDeviceStatus deviceStatus)
		{
			// Only these device statuses map to an active filter. Every other status maps to
			// NoFilter, which never equals an active filter, so such devices are hidden whenever a
			// status filter is set.
			switch (deviceStatus)
			{
				case SiteHealthDeviceStatus.Removed:
					return SiteHealthDeviceStatusFilter.DeviceRemoved;
				case SiteHealthDeviceStatus.CommunicationError:
				case SiteHealthDeviceStatus.Failed:
					return SiteHealthDeviceStatusFilter.DeviceError;
				case SiteHealthDeviceStatus.FirmwareUpgradeRequied:
					return SiteHealthDeviceStatusFilter.UpdateRequired;
			}
			return SiteHealthDeviceStatusFilter.NoFilter;
		}

		/// <summary>
		/// This function returns true if the device should be shown, false otherwise (meaning the device should be hidden).
		/// </summary>
		/// <param name="deviceProxy">Device proxy.</param>
		/// <returns>True if the device should be shown, false otherwise.</returns>
		/// <remarks>It is invoked by <see cref="DeviceProxyMap"/>.</remarks>
		private bool DeviceFilter_(SiteHealthDeviceProxyBase deviceProxy)
		{
			// A null proxy is always shown, so it is never dropped by either filter.
			if (deviceProxy == null)
			{
				return true;
			}
			if (!DeviceFilterByStatus_(deviceProxy))
			{
				return false;
			}
			return DeviceFilterByText_(deviceProxy);
		}

		/// <summary>
		/// This function returns true if the device should be shown, false otherwise.
		/// </summary>
		/// <param name="deviceProxy">Device proxy.</param>
		/// <returns>True if the device should be shown, false otherwise.</returns>
		private bool DeviceFilterByStatus_(SiteHealthDeviceProxyBase deviceProxy)
		{
			// A device passes when there is no status filter, or when its mapped status equals the
			// filter. UpdateRequired also passes any device flagged RequiresFirmwareUpgrade,
			// whatever its current status. For example, with the filter set to DeviceError, a
			// device in CommunicationError maps to DeviceError and is shown.
			if ((deviceProxy == null) || (m_deviceFilterStatus.Equals(SiteHealthDeviceStatusFilter.NoFilter)) ||
				(m_deviceFilterStatus.Equals(SiteHealthDeviceStatusFilter.UpdateRequired) && deviceProxy.RequiresFirmwareUpgrade) ||
				(DeviceStatusToStatusFilter_(deviceProxy.DeviceStatus).Equals(m_deviceFilterStatus)))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// This function returns true if the device should be shown, false otherwise.
		/// </summary>
		/// <param name="deviceProxy">Device proxy.</param>
		/// <returns>True if the device should be shown, false otherwise.</returns>
		private bool DeviceFilterByText_(SiteHealthDeviceProxyBase deviceProxy)
		{
			// Check for empty filter text
			if ((deviceProxy == null) || string.IsNullOrEmpty(m_deviceFilterText))
			{
				return true;
			}
			// Split the filter text into words
			string[] filterStringWords = m_deviceFilterText.Split(new[] { ' ' });
			// The minimum firmware version is searched only when firmware info exists and names
			// one. Otherwise that field is skipped.
			bool hasMinimumVersion = (deviceProxy.FirmwareVersionsInfo != null) && (!string.IsNullOrEmpty(deviceProxy.FirmwareVersionsInfo.minimumVersion));
			// If device properties don't match each word, then return false so device isn't shown
			foreach (string word in filterStringWords)
			{
				// Every word must match at least one field, and the fields are compared
				// case-insensitively. For example, "axis 10.0" shows a device whose make contains
				// "Axis" and whose IP contains "10.0". Consecutive spaces produce empty words, and
				// IndexOf finds an empty string at position 0, so they match any device.
				string filterText = word.ToLower();
				if ((deviceProxy.Name.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) < 0)
					&& (deviceProxy.Model.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) < 0)
					&& (deviceProxy.MacAddress.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) < 0)
					&& (deviceProxy.Make.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) < 0)
					&& (deviceProxy.SerialNumber.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) < 0)
					&& (deviceProxy.Ip.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) < 0)
					&& (deviceProxy.FirmwareVersion.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) < 0)
					&& (!hasMinimumVersion || deviceProxy.FirmwareVersionsInfo.minimumVersion.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) < 0))
				{
					return false;
				}
			}
			return true;
		}

		private void RefreshDevices_(Action<object> callback = null)
		{
			// Hands DeviceFilter_ to the map as its predicate. The map decides when each device is
			// re-tested, so the result may arrive after this call returns.
			DeviceProxyMap.SetFilterAsync(DeviceFilter_, callback);
		}

		/// <summary>
		/// Finds or creates the adapter proxy for the unit index, then sets the one property named
		/// by the path's last segment. Property names not listed are ignored.
		/// </summary>
		private void PopulateNetworkAdapterData_(string property, string unitIndex, string value)
		{
			SiteHealthNetworkProxy proxy;
			if (!NetworkProxyMap.TryGetValue(unitIndex, out proxy))
			{
				proxy = new SiteHealthNetworkProxy(unitIndex);
				NetworkProxyMap.Add(unitIndex, proxy);
			}

			switch (property)
			{
				case "Name":
					proxy.NetworkName = value;
					break;
				case "OperStatus":
					NetworkOperStatus_t operStatus;
					// A status that fails to parse, or parses as Unknown, becomes Unavailable.
					// Unavailable has no entry in k_operStatusMap, so its text stays empty.
					if (!Enum.TryParse(value, out operStatus) || (operStatus == NetworkOperStatus_t.Unknown))
					{
						operStatus = NetworkOperStatus_t.Unavailable;
					}
					string operStatusResource;
					var operStatusText = "";
					if (k_operStatusMap.TryGetValue(operStatus, out operStatusResource))
					{
						operStatusText = (string)Localization.GetString(operStatusResource);
					}
					proxy.NetworkOperStatus = operStatusText;
					// Text that goes from empty to non-empty, or the reverse, can change the
					// column width, so the width is re-announced.
					RaisePropertyChanged_(() => NetworkOperStatusWidth);
					break;
				case "Ip":
					// An all-zero address is shown as blank.
					proxy.NetworkIp = (value == "0.0.0.0") ? "" : value;
					break;
				case "RxBytesPerSec":
					// Byte rates are multiplied by 8 to give bits per second; 1250 bytes/s becomes
					// 10000. A value that is not a number makes Convert.ToDecimal throw, and that
					// exception is discarded only when the call came through ViewValueAdjustments.
					proxy.NetworkTrafficInbound = Convert.ToDecimal(value) * 8;
					s_logger.Debug("BandwidthUsageUpdate: Server: {0}, Network: {1}, TrafficInbound: {2} Bytes/s", m_serverInfo.Name, NetworkProxyMap[unitIndex].NetworkName, value);
					break;
				case "TxBytesPerSec":
					proxy.NetworkTrafficOutbound = Convert.ToDecimal(value) * 8;
					s_logger.Debug("BandwidthUsageUpdate: Server: {0}, Network: {1}, TrafficOutbound: {2} Bytes/s", m_serverInfo.Name, NetworkProxyMap[unitIndex].NetworkName, value);
					break;
				case "LinkSpeed":
					proxy.NetworkTrafficLinkSpeed = Convert.ToDecimal(value);
					break;
			}
		}

		/// <summary>
		/// The first value for a new disk index creates its proxy and re-announces HasHardDrive.
		/// Text states are shown as localized strings, with the raw value used as the resource key.
		/// </summary>
		private void PopulateHardDriveHealthData_(string property, string unitIndex, string value)
		{
			SiteHealthHardDriveProxy proxy;
			if (!HardDriveProxyMap.TryGetValue(unitIndex, out proxy))
			{
				proxy = new SiteHealthHardDriveProxy(unitIndex);
				HardDriveProxyMap.Add(unitIndex, proxy);
				RaisePropertyChanged_(() => HasHardDrive);
			}
			switch (property)
			{
				case "Name":
					proxy.DiskName = value;
					break;
				case "ProductId":
					proxy.DiskProductId = value;
					break;
				case "SerialNo":
					proxy.DiskSerialNo = value;
					break;
				case "State":
					proxy.DiskState = (string)Localization.GetString(value);
					break;
				case "RollUpStatus":
					proxy.DiskRollUpStatus = (string)Localization.GetString(value);
					break;
				case "SmartAlert":
					proxy.DiskSmartAlertIndication = (string)Localization.GetString(value);
					break;
				case "Health":
					SiteHealthHardwareStatus healthStatus;
					// A health value that does not parse leaves the previous status unchanged.
					if (Enum.TryParse(value, out healthStatus))
					{
						proxy.HealthStatus = healthStatus;
					}
					break;
			}
			// Runs after every disk property, because disk health feeds HardwareUnhealthy_.
			UpdateStatusLabels_();
		}

		/// <summary>
		/// Follows the same create-on-first-value pattern as the disk handler, keyed by power
		/// supply unit index.
		/// </summary>
		private void PopulatePowerSupplyHealthData_(string property, string unitIndex, string value)
		{
			SiteHealthPowerSupplyProxy proxy;
			if (!PowerSupplyProxyMap.TryGetValue(unitIndex, out proxy))
			{
				proxy = new SiteHealthPowerSupplyProxy(unitIndex);
				PowerSupplyProxyMap.Add(unitIndex, proxy);
				RaisePropertyChanged_(() => HasPowerSupply);
			}
			switch (property)
			{
				case "LocationName":
					proxy.LocationName = value;
					break;
				case "Status":
					proxy.Status = (string)Localization.GetString(value);
					break;
				case "Type":
					proxy.Type = (string)Localization.GetString(value);
					break;
				case "SensorState":
					{
						// The sensor state arrives as a comma-separated list of resource keys.
						// Each key is localized, and the results are stacked one per line; "A,B"
						// gives two lines.
						IEnumerable<EagleClr.Detail.ScopedFmt> sensorStates = value.Split(new[] { ',' }).Select(s => Localization.GetString(s));
						proxy.SensorState = string.Join(Environment.NewLine, sensorStates);
					}
					break;
				case "Health":
					SiteHealthHardwareStatus healthStatus;
					if (Enum.TryParse(value, out healthStatus))
					{
						proxy.HealthStatus = healthStatus;
					}
					break;
			}
			UpdateStatusLabels_();
		}

		/// <summary>
		/// Cooling devices follow the same pattern. Their health values count toward the server's
		/// Warning status.
		/// </summary>
		private void PopulateCoolingDeviceHealthData_(string property, string unitIndex, string value)
		{
			SiteHealthCoolingDeviceProxy proxy;
			if (!CoolingDeviceProxyMap.TryGetValue(unitIndex, out proxy))
			{
				proxy = new SiteHealthCoolingDeviceProxy(unitIndex);
				CoolingDeviceProxyMap.Add(unitIndex, proxy);
				RaisePropertyChanged_(() => HasCoolingDevice);
			}
			switch (property)
			{
				case "LocationName":
					proxy.LocationName = value;
					break;
				case "Status":
					proxy.Status = (string)Localization.GetString(value);
					break;
				case "Type":
					proxy.Type = (string)Localization.GetString(value);
					break;
				case "StateSettings":
					proxy.StateSettings = (string)Localization.GetString(value);
					break;
				case "Health":
					SiteHealthHardwareStatus healthStatus;
					if (Enum.TryParse(value, out healthStatus))
					{
						proxy.HealthStatus = healthStatus;
					}
					break;
			}
			UpdateStatusLabels_();
		}

		/// <summary>
		/// Temperature probes follow the same pattern, with one difference in how the location name
		/// is handled.
		/// </summary>
		private void PopulateTemperatureProbeHealthData_(string property, string unitIndex, string value)
		{
			SiteHealthTemperatureProbeProxy proxy;
			if (!TemperatureProbeProxyMap.TryGetValue(unitIndex, out proxy))
			{
				proxy = new SiteHealthTemperatureProbeProxy(unitIndex);
				TemperatureProbeProxyMap.Add(unitIndex, proxy);
				RaisePropertyChanged_(() => HasTemperatureProbe);
			}
			switch (property)
			{
				case "LocationName":
					// The location is localized when a resource exists for it. If the lookup
					// returns empty, the raw location text is shown instead.
					var locationName = (string)Localization.GetString(value);
					if (string.IsNullOrEmpty(locationName))
					{
						proxy.LocationName = value;
					}
					else
					{
						proxy.LocationName = locationName;
					}
					break;
				case "Status":
					proxy.Status = (string)Localization.GetString(value);
					break;
				case "Type":
					proxy.Type = (string)Localization.GetString(value);
					break;
				case "StateSettings":
					proxy.StateSettings = (string)Localization.GetString(value);
					break;
				case "Health":
					SiteHealthHardwareStatus healthStatus;
					if (Enum.TryParse(value, out healthStatus))
					{
						proxy.HealthStatus = healthStatus;
					}
					break;
			}
			UpdateStatusLabels_();
		}

		/// <summary>
		/// Fibre Channel connection units are keyed by unit index. A unit's row is removed only
		/// when its UnitId value is deleted.
		/// </summary>
		private void PopulateFcConnUnitHealthData_(string property, string unitIndex, string value)
		{
			SiteHealthFcConnUnitProxy proxy;
			if (!FcConnUnitProxyMap.TryGetValue(unitIndex, out proxy))
			{
				proxy = new SiteHealthFcConnUnitProxy(unitIndex);
				FcConnUnitProxyMap.Add(unitIndex, proxy);
				RaisePropertyChanged_(() => HasFcConnUnit);
			}
			switch (property)
			{
				case "UnitId":
					proxy.UnitId = value;
					break;
				case "State":
					proxy.State = (string)Localization.GetString(value);
					break;
				case "Status":
					proxy.Status = (string)Localization.GetString(value);
					break;
				case "Name":
					proxy.Name = value;
					break;
				case "Location":
					proxy.Location = value;
					break;
				case "UnitUrl":
					proxy.UnitUrl = value;
					break;
				case "LastUpdated":
					try
					{
						// With RoundtripKind, a timestamp ending in Z stays UTC, so ToLocalTime
						// shifts it to the viewer's zone. Any parse error is logged and leaves the
						// field blank.
						var dtTime = DateTime.Parse(value, null, DateTimeStyles.RoundtripKind);
						proxy.LastUpdated = dtTime.ToLocalTime().ToString();
					}
					catch (Exception)
					{
						s_logger.Error("Invalid LastUpdated time: {0}", value);
						proxy.LastUpdated = string.Empty;
					}
					break;
				case "Health":
					SiteHealthHardwareStatus healthStatus;
					if (Enum.TryParse(value, out healthStatus))
					{
						proxy.HealthStatus = healthStatus;
					}
					break;
			}
			UpdateStatusLabels_();
		}
		/// <summary>
		/// Populates the general server health properties (license usage, load, uptime, services).
		/// </summary>
		/// <param name="property">Property name.</param>
		/// <param name="unitIndex">Unit index.</param>
		/// <param name="value">Property value.</param>
		private void PopulateGeneralHealthData_(string property, string unitIndex, string value)
		{
			// The path's last segment names the field. Unknown names are ignored, and an integer
			// field given non-integer text makes Convert.ToInt32 throw.
			switch (property)
			{
				#region Count and Total of License Usages
				case "ServerCameraUsed":
					ServerLicenseUsage.CameraChannelsUsed = Convert.ToInt32(value);
					break;
				case "ServerCameraTotal":
					ServerLicenseUsage.CameraChannelsTotal = Convert.ToInt32(value);
					break;
				case "ServerFipsCameraUsed":
					ServerLicenseUsage.FipsCameraChannelsUsed = Convert.ToInt32(value);
					break;
				case "ServerFipsCameraTotal":
					ServerLicenseUsage.FipsCameraChannelsTotal = Convert.ToInt32(value);
					break;
				case "ServerAnalyticsUsed":
					ServerLicenseUsage.AnalyticsChannelsUsed = Convert.ToInt32(value);
					break;
				case "ServerAnalyticsTotal":
					ServerLicenseUsage.AnalyticsChannelsTotal = Convert.ToInt32(value);
					break;
				case "ServerFailoverUsed":
					ServerLicenseUsage.FailoverChannelsUsed = Convert.ToInt32(value);
					break;
				case "ServerFailoverTotal":
					ServerLicenseUsage.FailoverChannelsTotal = Convert.ToInt32(value);
					break;
				case "ServerPOSUsed":
					ServerLicenseUsage.PosSourcesUsed = Convert.ToInt32(value);
					break;
				case "ServerPOSTotal":
					ServerLicenseUsage.PosSourcesTotal = Convert.ToInt32(value);
					break;
				case "ServerLPRUsed":
					ServerLicenseUsage.Lpr5ChannelsUsed = Convert.ToInt32(value);
					break;
				case "ServerLPRTotal":
					ServerLicenseUsage.Lpr5ChannelsTotal = Convert.ToInt32(value);
					break;
				case "ServerLPR6Used":
					ServerLicenseUsage.Lpr6ChannelsUsed = Convert.ToInt32(value);
					break;
				case "ServerLPR6Total":
					ServerLicenseUsage.Lpr6ChannelsTotal = Convert.ToInt32(value);
					break;
				case "ServerFaceMatchUsed":
					ServerLicenseUsage.FaceMatchChannelsUsed = Convert.ToInt32(value);
					break;
				case "ServerFaceMatchTotal":
					ServerLicenseUsage.FaceMatchChannelsTotal = Convert.ToInt32(value);
					break;
				case "ServerWeaponDetectionUsed":
					ServerLicenseUsage.WeaponDetectionChannelsUsed = Convert.ToInt32(value);
					break;
				case "ServerWeaponDetectionTotal":
					ServerLicenseUsage.WeaponDetectionChannelsTotal = Convert.ToInt32(value);
					break;
				case "SiteCameraUsed":
					SiteLicenseUsage.CameraChannelsUsed = Convert.ToInt32(value);
					break;
				case "SiteFipsCameraUsed":
					SiteLicenseUsage.FipsCameraChannelsUsed = Convert.ToInt32(value);
					break;
				case "SiteAnalyticsUsed":
					SiteLicenseUsage.AnalyticsChannelsUsed = Convert.ToInt32(value);
					break;
				case "SiteFailoverUsed":
					SiteLicenseUsage.FailoverChannelsUsed = Convert.ToInt32(value);
					break;
				case "SitePOSUsed":
					SiteLicenseUsage.PosSourcesUsed = Convert.ToInt32(value);
					break;
				case "SiteLPRUsed":
					SiteLicenseUsage.Lpr5ChannelsUsed = Convert.ToInt32(value);
					break;
				case "SiteLPR6Used":
					SiteLicenseUsage.Lpr6ChannelsUsed = Convert.ToInt32(value);
					break;
				case "SiteFaceMatchUsed":
					SiteLicenseUsage.FaceMatchChannelsUsed = Convert.ToInt32(value);
					break;
				case "SiteWeaponDetectionUsed":
					SiteLicenseUsage.WeaponDetectionChannelsUsed = Convert.ToInt32(value);
					break;
				case "VideoUsed":
					// VideoUsed writes the same site camera count as SiteCameraUsed, so whichever
					// of the two arrives last is shown.
					SiteLicenseUsage.CameraChannelsUsed = Convert.ToInt32(value);
					break;
				case "VideoTotal":
					SiteLicenseUsage.CameraChannelsTotal = Convert.ToInt32(value);
					break;
				#endregion Count and Total of License Usages
				case "ProcessCPU":
					// The CPU value is shown as received, with a percent sign added; "37" becomes
					// "37%".
					CpuLoad = value + "%";
					break;
				case "PhysicalMemoryUsage":
					MemoryUsage = Convert.ToDecimal(value);
					break;
				case "AvailablePhysicalMemory":
					SystemAvailableMemory = Convert.ToDecimal(value);
					break;
				case "UtcStartTime":
					DateTime UTCtime;
					// On a successful parse the start time is stored and the uptime text is
					// re-announced at once. Unparsable text keeps the earlier start time.
					if (DateTime.TryParse(value, out UTCtime))
					{
						m_utcStartTime = UTCtime;
						RaisePropertyChanged_(() => UptimeRalvibex);
					}
					break;
				case "ModelName":
					ModelName = value;
					// The Has* flags are computed from the backing fields, so they are raised
					// after the name is stored.
					RaisePropertyChanged_(() => HasModelName);
					break;
				case "SystemName":
					SystemName = value;
					RaisePropertyChanged_(() => HasSystemName);
					break;
				case "ServiceTagName":
					ServiceTagName = value;
					RaisePropertyChanged_(() => HasServiceTagName);
					break;
				case "LprVersion":
					LprProxy.LprVersion = Convert.ToDecimal(value);
					break;
				case "LprInstalled":
					LprProxy.IsLprInstalled = Convert.ToBoolean(value);
					break;
				case "LprInstalledVersion":
					LprProxy.InstalledVersion = value;
					break;
				case "LprServiceState":
					LprServiceState lprServiceState;
					// An unparsed LPR state becomes Unknown. The labels are then recomputed,
					// because an installed LPR that is not Started makes the server show Warning.
					if (Enum.TryParse(value, out lprServiceState))
					{
						LprProxy.ServiceState = lprServiceState;
					}
					else
					{
						LprProxy.ServiceState = LprServiceState.Unknown;
					}
					UpdateStatusLabels_();
					break;
				case "AnalyticsServiceState":
					AnalyticsServiceState analyticsServiceState;
					// The analytics state also counts toward Warning when it is QueueFull,
					// Offline, IncorrectGpuMode or IncorrectInstall, so the labels are recomputed
					// here as well.
					if (Enum.TryParse(value, out analyticsServiceState))
					{
						AnalyticsServiceProxy.ServiceState = analyticsServiceState;
					}
					else
					{
						AnalyticsServiceProxy.ServiceState = AnalyticsServiceState.Unknown;
					}
					UpdateStatusLabels_();
					break;
				case "AnalyticsServiceActualGpuArch":
					GpuArchitectureType actualGpuArch;
					if (Enum.TryParse(value, out actualGpuArch))
					{
						AnalyticsServiceProxy.SystemGpuArchitecture = actualGpuArch;
					}
					else
					{
						AnalyticsServiceProxy.SystemGpuArchitecture = GpuArchitectureType.Unknown;
					}
					break;
				case "OsVersion":
					OsType osType;
					if (Enum.TryParse(value, out osType))
					{
						AnalyticsServiceProxy.OsType = osType;
					}
					else
					{
						AnalyticsServiceProxy.OsType = OsType.Unknown;
					}
					break;
				case "AnalyticsServiceInstalledGpuArch":
					GpuArchitectureType installedGpuArch;
					if (Enum.TryParse(value, out installedGpuArch))
					{
						AnalyticsServiceProxy.InstalledGpuArchitecture = installedGpuArch;
					}
					else
					{
						AnalyticsServiceProxy.InstalledGpuArchitecture = GpuArchitectureType.Unknown;
					}
					break;
				case "AnalyticsInstalledVersion":
					AnalyticsServiceProxy.InstalledVersion = value;
					break;
				case "MaxAppearanceSearchLoad":
					AnalyticsServiceProxy.ServiceLoad = Convert.ToDecimal(value);
					// Receiving a load value is what marks analytics statistics as available.
					AnalyticsServiceProxy.IsStatAvailable = true;
					break;
				case "CloudAnalyticsConnectionState":
					CloudAnalyticsConnectionState cloudAnalyticsConnectionState;
					// An Unreachable cloud analytics connection on a visible proxy makes the
					// server show Warning, so the labels are recomputed.
					if (Enum.TryParse(value, out cloudAnalyticsConnectionState))
					{
						CloudAnalyticsServiceProxy.ConnectionState = cloudAnalyticsConnectionState;
					}
					else
					{
						CloudAnalyticsServiceProxy.ConnectionState = CloudAnalyticsConnectionState.Unknown;
					}
					UpdateStatusLabels_();
					break;
			}
		}

		/// <summary>
		/// Determines whether the encryption is supported and the current server version caps allow encrypted connection.
		/// </summary>
		/// <returns><c>true</c> if the encryption is supported and the current server version caps allow </returns>
		private bool IsEncryptionModeVisible_()
		{
			// The configuration switch is checked first. The server's capability is then read from
			// a fresh catalog lookup rather than from the cached ServerInfo.
			if (!m_bSupportsEncryptionMode)
			{
				return false;
			}
			IServerInfo server = GuiManager.Instance.SystemCatalog.GetServer(ServerInfo.Id);
			return (server != null) && server.Caps[ServerCap.EncryptedConnections];
		}

		/// <summary>
		/// Function to be called on directory view value changed events, to populate
		/// local structure to handle SiteHealthServer panel.
		/// </summary>
		/// <param name="path">Path of directory view value.</param>
		/// <param name="iota">Changed value.</param>
		public void ViewValueChanged(string path, Iota iota)
		{
			// Null text (an unsupported Iota type) and empty text are both dropped, so a value
			// cleared to empty never reaches a proxy.
			string value = GetIotaValue_(iota);
			if (string.IsNullOrEmpty(value))
			{
				return;
			}

			// Item1 is the hardware kind, Item2 the property name and Item3 the unit index. All
			// three come from GetHardwareUnitInfo_.
			Tuple<HardwareType_t, string, string> hardwareUnitInfo = GetHardwareUnitInfo_(path);
			switch (hardwareUnitInfo.Item1)
			{
				case HardwareType_t.Network:
					PopulateNetworkAdapterData_(hardwareUnitInfo.Item2, hardwareUnitInfo.Item3, value);
					break;
				case HardwareType_t.HardDrive:
					PopulateHardDriveHealthData_(hardwareUnitInfo.Item2, hardwareUnitInfo.Item3, value);
					break;
				case HardwareType_t.PowerSupply:
					PopulatePowerSupplyHealthData_(hardwareUnitInfo.Item2, hardwareUnitInfo.Item3, value);
					break;
				case HardwareType_t.CoolingDevice:
					PopulateCoolingDeviceHealthData_(hardwareUnitInfo.Item2, hardwareUnitInfo.Item3, value);
					break;
				case HardwareType_t.TemperatureProbe:
					PopulateTemperatureProbeHealthData_(hardwareUnitInfo.Item2, hardwareUnitInfo.Item3, value);
					break;
				case HardwareType_t.FcConnUnit:
					PopulateFcConnUnitHealthData_(hardwareUnitInfo.Item2, hardwareUnitInfo.Item3, value);
					break;
				default:
					PopulateGeneralHealthData_(hardwareUnitInfo.Item2, hardwareUnitInfo.Item3, value);
					break;
			}
		}

		public void ViewValueAdjustments(string path, Iota value)
		{
			try
			{
				// Every exception from ViewValueChanged is swallowed here, including number
				// conversion errors in the populate methods.
				ViewValueChanged(path, value);
			}
			catch (Exception)
			{
				// It is expected that the location manager has deleted an item before the
				// computed view has had a chance to recompute. Attempts to access the deleted
				// values will throw exceptions until the location manager is updated or
				// clients (like this one) delete the computed view. Disregard any possible exception.
			}
		}

		/// <summary>
		/// A unit's row is removed only when its identifying value is deleted: Name for disks and
		/// networks, LocationName for power, cooling and temperature units, UnitId for Fibre
		/// Channel units. Deleting any other property, or any general value, changes nothing.
		/// </summary>
		public void ViewValueDeleted(string path)
		{
			var hardwareUnitInfo = GetHardwareUnitInfo_(path);
			switch (hardwareUnitInfo.Item1)
			{
				case HardwareType_t.HardDrive:
					if (hardwareUnitInfo.Item2 == "Name")
					{
						HardDriveProxyMap.Remove(hardwareUnitInfo.Item3);
						RaisePropertyChanged_(() => HasHardDrive);
					}
					break;
				case HardwareType_t.PowerSupply:
					if (hardwareUnitInfo.Item2 == "LocationName")
					{
						PowerSupplyProxyMap.Remove(hardwareUnitInfo.Item3);
						RaisePropertyChanged_(() => HasPowerSupply);
					}
					break;
				case HardwareType_t.CoolingDevice:
					if (hardwareUnitInfo.Item2 == "LocationName")
					{
						CoolingDeviceProxyMap.Remove(hardwareUnitInfo.Item3);
						RaisePropertyChanged_(() => HasCoolingDevice);
					}
					break;
				case HardwareType_t.TemperatureProbe:
					if (hardwareUnitInfo.Item2 == "LocationName")
					{
						TemperatureProbeProxyMap.Remove(hardwareUnitInfo.Item3);
						RaisePropertyChanged_(() => HasTemperatureProbe);
					}
					break;
				case HardwareType_t.FcConnUnit:
					if (hardwareUnitInfo.Item2 == "UnitId")
					{
						FcConnUnitProxyMap.Remove(hardwareUnitInfo.Item3);
						RaisePropertyChanged_(() => HasFcConnUnit);
					}
					break;
				case HardwareType_t.Network:
					if (hardwareUnitInfo.Item2 == "Name")
					{
						// No change event follows a network removal, unlike the other kinds,
						// because the network map has no Has* flag.
						NetworkProxyMap.Remove(hardwareUnitInfo.Item3);
					}
					break;
			}
		}

		/// <summary>
		/// Replaces any previous view, detaching and disposing it first, then opens a new one on
		/// the listed device setup paths. Values then flow to DeviceViewValueChanged_.
		/// </summary>
		protected virtual void CreateNewDeviceDirectoryView_(ServerGid gid)
		{
			if (m_directoryView != null)
			{
				m_directoryView.ValueChanged -= DeviceViewValueChanged_;
				m_directoryView.Dispose();
			}

			m_directoryView = DirectoryViewViewFactory.CreateReadOnlyView(gid);
			m_directoryView.ValueChanged += DeviceViewValueChanged_;
			m_directoryView.Open(new string[]{
				"/Setup/Devices/*/Compression/*",               // all compression related paths
				"/Setup/Devices/*/Bandwidth/PrimaryAverageBitrate_kbps",
				"/Setup/Devices/*/Retention/RetentionTime_s",
				"/Setup/Devices/*/Retention/ArchiveRetentionTime_s",
				"/Setup/Devices/*/Analytics/AppearanceSearchEnable",
				"/Setup/Analytics/*/Analytics/AppearanceSearchEnable",
				"/Setup/Devices/*/Analytics/FaceMatchEnable",
				"/Setup/Devices/*/Analytics/FacetMatchingEnable"
			}, (view, error) =>
			{
			});
		}

		/// <summary>
		/// This functions calls the SiteHealhDeviceProxy functions which are responsible for parsing paths and populating the property of DeviceInfoProperyListViewModel.
		/// </summary>
		/// <param name="path">DirectoryView path.</param>
		/// <param name="value">Directory view value.</param>
		/// <param name="bIsLastChange">True if it is the last change, false otherwise.</param>
		protected virtual void DeviceViewValueChanged_(string path, Iota value, bool bIsLastChange)
		{
			// Device paths look like "/Setup/Devices/<id>/Retention/RetentionTime_s". Splitting on
			// '/' gives an empty first element, so index 3 holds the device id and the last
			// element is the key, here RetentionTime_s.
			string[] pathWordsArray = path.Split(new[] { '/' });
			var deviceId = pathWordsArray[3];
			// The device is found by its camera id string with a linear scan. Values for unknown
			// ids are dropped, but the labels are still recomputed.
			SiteHealthDeviceProxyBase deviceProxy = DeviceProxyMap.FirstOrDefault(d => (d.CameraIdString == deviceId));
			var key = pathWordsArray[pathWordsArray.Length - 1];
			if (deviceProxy != null)
			{
				deviceProxy.ViewValueChanged(pathWordsArray, value, key);
			}
			UpdateStatusLabels_();
		}

		private void UpdateServerVisibility_()
		{
			// A non-empty server filter must appear, ignoring case, inside the server name. For
			// example, "main" matches "MainServer", while an empty name never matches a non-empty
			// filter.
			bool didNotMatchFilter = false;
			var serverName = m_serverInfo.Name == null ? string.Empty : m_serverInfo.Name.ToLower();
			if (!string.IsNullOrEmpty(m_filterServerString))
			{
				didNotMatchFilter = string.IsNullOrEmpty(serverName) || !serverName.Contains(m_filterServerString.ToLower());
			}

			// With ShowAllServers off, only servers in Warning or Offline stay visible, and the
			// name filter still applies on top.
			var showNotPresentOrUnhealthyServers = m_showAllServers || (ServerStatus == SiteHealthServerStatus.Warning || ServerStatus == SiteHealthServerStatus.Offline);
			IsVisible = !didNotMatchFilter && showNotPresentOrUnhealthyServers;
		}

		/// <summary>
		/// utility method to get the Hardware Unit info from DirectoryView path.
		/// </summary>
		/// <param name="path">DirectoryView path.</param>
		/// <returns>Tuple having HardwareType, property and Unit Index.</returns>
		private Tuple<HardwareType_t, string, string> GetHardwareUnitInfo_(string path)
		{
			// Determine Hardware Type and Unit Index. It is applicable only for Hardware unit properties.
			string[] pathSplit = path.Split(new[] { '/' });
			// For "/Hardware/ArrayDisks/1.2/Health" the split gives ["", "Hardware", "ArrayDisks",
			// "1.2", "Health"], so the property is "Health" and the unit index is "1.2".
			string property = pathSplit[pathSplit.Length - 1];
			string unitIndex = string.Empty;

			// A path with no separator splits into one element. It returns Unknown with an empty
			// unit index and ends up as a general field.
			if (pathSplit.Length >= 2)
			{
				unitIndex = pathSplit[pathSplit.Length - 2];
				if (path.IndexOf(k_networkHealthPathId) >= 0)
				{
					return new Tuple<HardwareType_t, string, string>(HardwareType_t.Network, property, unitIndex);
				}
				else if (path.IndexOf(k_hardDriveHealthPathId) >= 0)
				{
					return new Tuple<HardwareType_t, string, string>(HardwareType_t.HardDrive, property, unitIndex);
				}
				else if (path.IndexOf(k_powerSupplyHealthPathId) >= 0)
				{
					return new Tuple<HardwareType_t, string, string>(HardwareType_t.PowerSupply, property, unitIndex);
				}
				else if (path.IndexOf(k_coolingDeviceHealthPathId) >= 0)
				{
					return new Tuple<HardwareType_t, string, string>(HardwareType_t.CoolingDevice, property, unitIndex);
				}
				else if (path.IndexOf(k_temperatureProbeHealthPathId) >= 0)
				{
					return new Tuple<HardwareType_t, string, string>(HardwareType_t.TemperatureProbe, property, unitIndex);
				}
				else if (path.IndexOf(k_fcConnUnitHealthPathId) >= 0)
				{
					return new Tuple<HardwareType_t, string, string>(HardwareType_t.FcConnUnit, property, unitIndex);
				}
			}
			// Paths that match no hardware fragment, such as server-wide values, come back as
			// Unknown. Their last segment is still used as the general field name.
			return new Tuple<HardwareType_t, string, string>(HardwareType_t.Unknown, property, unitIndex);
		}

		/// <summary>
		/// Drives a Warning status through UpdateStatusLabels_. The first unhealthy kind found ends
		/// the search.
		/// </summary>
		private bool HardwareUnhealthy_()
		{
			// Any health value other than healthy (unknown, warn, error) counts as unhealthy.
			if (HardDriveProxyMap.Any(hd => hd.HealthStatus != SiteHealthHardwareStatus.healthy))
			{
				return true;
			}
			if (PowerSupplyProxyMap.Any(ps => ps.HealthStatus != SiteHealthHardwareStatus.healthy))
			{
				return true;
			}
			if (CoolingDeviceProxyMap.Any(cd => cd.HealthStatus != SiteHealthHardwareStatus.healthy))
			{
				return true;
			}
			// The FcConnUnit check sits inside the temperature probe predicate, so an unhealthy
			// Fibre Channel unit only counts when at least one temperature probe exists.
			if (TemperatureProbeProxyMap.Any(tp => !tp.HealthStatus.Equals(SiteHealthHardwareStatus.healthy) || FcConnUnitProxyMap.Any(fc => fc.HealthStatus != SiteHealthHardwareStatus.healthy)))
			{
				return true;
			}
			return false;
		}

        private bool CloudServiceUnhealthy_()
        {
            SiteHealthCloudServiceProxy proxy;

            // With no cloud info received yet, the cloud service cannot count as unhealthy.
            if (!CloudServiceProxyMap.TryGetValue(k_cloudServiceMapIndex, out proxy)) {
				return false;
			}
			// The cloud service only counts as unhealthy when the server is claimed (status
			// neither Unknown nor still claimable) and acts as a cloud talker with a bad link. A
			// refused claim (Unclaimable) counts as a bad link, and a Claimed status counts only
			// when not connected.
			var claimed = (proxy.ClaimingStatus != CloudStatus.Unknown) &&
				(proxy.ClaimingStatus != CloudStatus.Claimable);
			var badConnection = (proxy.IsCloudTalker) &&
				(!proxy.IsReachable || !proxy.IsAcsReachable || (proxy.ClaimingStatus == CloudStatus.Unclaimable) ||
					((proxy.ClaimingStatus == CloudStatus.Claimed) && (!proxy.IsConnected)));
			return claimed && badConnection;
        }

        private bool CloudAnalyticsServiceUnhealthy_()
        {
            // The analytics cloud link counts only when its proxy is visible and reports
            // Unreachable. The other connection states never count.
            return (CloudAnalyticsServiceProxy != null && CloudAnalyticsServiceProxy.IsVisible && CloudAnalyticsServiceProxy.ConnectionState == CloudAnalyticsConnectionState.Unreachable);
        }

		/// <summary>
		/// This function updates the audit panel status labels using the following data data:
		/// <list type="bullet">
		/// <item><description><see cref="DeviceProxyMap"/></description></item>
		/// <item><description><see cref="LprProxy"/></description></item>
		/// <item><description><see cref="AnalyticsServiceState"/></description></item>
		/// <item><description><see cref="HardwareUnhealthy_"/></description></item>
		/// <item><description><see cref="CloudServiceUnhealthy_"/></description></item>
        /// <item><description><see cref="CloudAnalyticsServiceUnhealthy_"/></description></item>
		/// </list>
		/// </summary>
		protected void UpdateStatusLabels_()
		{
			// Offline takes precedence over everything else and also resets the analytics state to
			// Unknown. The Warning checks run only for a server that is present.
			if (ServerInfo.IsNotPresent)
			{
				ServerStatus = SiteHealthServerStatus.Offline;
				AnalyticsServiceProxy.ServiceState = AnalyticsServiceState.Unknown;
			}

			else if (DeviceProxyMap.Any(d => (d.DeviceStatus == SiteHealthDeviceStatus.CommunicationError ||
				d.DeviceStatus == SiteHealthDeviceStatus.Unknown || d.DeviceStatus == SiteHealthDeviceStatus.Failed
				)
			) || (LprProxy.IsLprInstalled && LprProxy.ServiceState != LprServiceState.Started) ||
				 (AnalyticsServiceProxy.ServiceState == AnalyticsServiceState.QueueFull) ||
				 (AnalyticsServiceProxy.ServiceState == AnalyticsServiceState.Offline) ||
				 (AnalyticsServiceProxy.ServiceState == AnalyticsServiceState.IncorrectGpuMode) ||
				 (AnalyticsServiceProxy.ServiceState == AnalyticsServiceState.IncorrectInstall) ||
				 (HardwareUnhealthy_()) || (CloudServiceUnhealthy_()) || (CloudAnalyticsServiceUnhealthy_()))
			{
				ServerStatus = SiteHealthServerStatus.Warning;
			}
			else
			{
				ServerStatus = SiteHealthServerStatus.Online;
			}
            // The cloud flags are stored on every pass whatever the status, so their tooltip stays
            // current even while the server is Offline.
            CloudServiceUnhealthy = CloudServiceUnhealthy_();
            CloudAnalyticsServiceUnhealthy = CloudAnalyticsServiceUnhealthy_();
			// Visibility depends on the status just computed, so it is re-evaluated last.
			UpdateServerVisibility_();
		}

		/// <summary>
		/// This function is invoked by <see cref="Catalog.ServerInfoChanged"/> event for the specific server.
		/// It update the following members:
		/// <list type="bullet">
		/// <item><description><see cref="ServerInfo"/></description></item>
		/// <item><description><see cref="IsConnected"/></description></item>
		/// <item><description><see cref="ServerIp"/></description></item>
		/// <item><description><see cref="ServerVersion"/></description></item>
		/// </list>
		/// </summary>
		/// <param name="newInfo">The new <see cref="IServerInfo"/></param>
		private void OnServerInfoChanged_(IServerInfo newInfo)
		{
			// Each server info update replaces the cached info. It then refreshes the connection
			// state, which may open the device directory view, and then the IP, the version text
			// and the status.
			ServerInfo = newInfo;
			IsConnected = ServerInfo.IsConnected;
			ServerIp = (newInfo.SecureEndpoints.FirstOrDefault() == null) ? string.Empty : newInfo.SecureEndpoints.FirstOrDefault().Host;
			ServerVersion = newInfo.Version.ToString();

			UpdateStatusLabels_();
		}

		private void OnCloudInfoChanged_(CloudInfo cloudInfo)
		{
			// Updates with no info or no id are ignored, so an existing cloud entry keeps its
			// earlier values.
			if (cloudInfo == null || cloudInfo.Id == null)
			{
				return;
			}
			SiteHealthCloudServiceProxy cloudServiceProxy;
			if (!CloudServiceProxyMap.TryGetValue(k_cloudServiceMapIndex, out cloudServiceProxy))
			{
				cloudServiceProxy = new SiteHealthCloudServiceProxy();
				CloudServiceProxyMap.Add(k_cloudServiceMapIndex, cloudServiceProxy);
			}

			cloudServiceProxy.ClaimingStatus = cloudInfo.Status;
			cloudServiceProxy.IsCloudTalker = cloudInfo.IsCloudTalker;
			cloudServiceProxy.IsReachable = cloudInfo.IsReachable;
			cloudServiceProxy.IsAcsReachable = cloudInfo.IsAcsReachable;
			cloudServiceProxy.IsConnected = cloudInfo.IsConnected;
			cloudServiceProxy.Region = cloudInfo.Region;
			// A last-connected time of DateTime.MinValue is shown as the localized "never" text.
			// Any other time uses its default string form.
			cloudServiceProxy.LastConnectedTime = cloudInfo.LastConnectedTime == DateTime.MinValue ? (string)Localization.GetString("ServerStatusAuditPanelCloudLastConnectedNever") : cloudInfo.LastConnectedTime.ToString();
			cloudServiceProxy.WepVersion = cloudInfo.WepVersion;
            // Links the shared cloud analytics proxy into the cloud entry each time cloud info
            // changes.
            cloudServiceProxy.CloudAnalytics = CloudAnalyticsServiceProxy;
			UpdateStatusLabels_();
		}

		/// <summary>
		/// This member function add and remove the devices to the device list. 
		/// This is called whenever the rootInfoList changes for this server.
		/// </summary>
		/// <param name="addedRoots">List of roots added, empty if no devices were added.</param>
		/// <param name="removedRoots">List of roots removed, empty if no devices were removed.</param>
		private void OnRootInfoListChanged_(IEnumerable<IRootInfo> addedRoots, IEnumerable<DeviceGid> removedRoots)
		{
			// Added roots go through the same path the constructor uses, so they get their proxies
			// and subscriptions in the same way.
			AddRootDevices_(addedRoots);

			foreach (var rootId in removedRoots)
			{
				DeviceProxyMap.Remove(rootId);
				GuiManager.Instance.SystemCatalog.RootInfoChanged[rootId] -= OnRootInfoChanged_;
				GuiManager.Instance.SystemCatalog.EntityInfoChanged[rootId] -= OnEntityInfoChanged_;
				GuiManager.Instance.SystemCatalog.EntityInfoListChanged[rootId] -= OnEntityInfoListChanged_;
				// Removing a root also removes any camera entity proxies under it, and unhooks
				// their change events, by asking the catalog for that root's camera entities.
				foreach (var entityInfo in GuiManager.Instance.SystemCatalog.GetEntities(rootId).Where(e => e.EntityType == EntityInfoType.camera))
				{
					DeviceProxyMap.Remove(entityInfo.Id);
					GuiManager.Instance.SystemCatalog.EntityInfoChanged[entityInfo.Id] -= OnEntityInfoChanged_;
				}
			}
			UpdateStatusLabels_();
		}

		/// <summary>
		/// On root info changed for the device.
		/// </summary>
		/// <param name="rootInfo"> The root info.</param>
		private void OnRootInfoChanged_(IRootInfo rootInfo)
		{
			SiteHealthDeviceProxyBase proxy;
			// Only a root that already has a proxy is updated. The proxy's own UpdateDeviceStatus
			// then recomputes its status from the copied fields.
			if (DeviceProxyMap.TryGetValue(rootInfo.Id, out proxy))
			{
				proxy.DeviceId = rootInfo.Id;
				proxy.IsConnected = rootInfo.IsConnected;
				proxy.IsDisconnected = rootInfo.IsDisconnected;
				proxy.IsError = rootInfo.IsError;
				proxy.Name = rootInfo.Name;
				proxy.Location = rootInfo.Location;
				proxy.Ip = rootInfo.EndpointAddress;
				proxy.MacAddress = rootInfo.PhysicalAddress;
				proxy.SerialNumber = rootInfo.SerialNumber;
				proxy.Make = rootInfo.Manufacturer;
				proxy.Model = rootInfo.Model;
				proxy.FirmwareVersion = rootInfo.Version;
				proxy.ErrorFlags = rootInfo.ConnectionErrors;
				proxy.EncryptionMode = rootInfo.EncryptionMode;
				proxy.UpdateDeviceStatus();
			}
			UpdateStatusLabels_();
		}

		/// <summary>
		/// On entity list changed.
		/// </summary>
		/// <param name="addedEntities">List of entities added, empty if no entities are added.</param>
		/// <param name="removedEntities">List of entities removed, empty if no entities are removed.</param>
		private void OnEntityInfoListChanged_(IEnumerable<IEntityInfo> addedEntities, IEnumerable<DeviceGid> removedEntities)
		{
			foreach (var entityInfo in addedEntities)
			{
				// Only enabled camera entities become rows. Removed entities lose both their row
				// and their change subscription.
				if (entityInfo.IsEnabled && entityInfo.EntityType == EntityInfoType.camera)
				{
					//Adding camera related to root
					AddEntityDevice_(entityInfo);
				}
			}
			foreach (var entityId in removedEntities)
			{
				DeviceProxyMap.Remove(entityId);
				GuiManager.Instance.SystemCatalog.EntityInfoChanged[entityId] -= OnEntityInfoChanged_;
			}
			UpdateStatusLabels_();
		}

		/// <summary>
		/// On entity change function.
		/// </summary>
		/// <param name="entityInfo"> The entityinfo.</param>
		private void OnEntityInfoChanged_(IEntityInfo entityInfo)
		{
			var rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(entityInfo.Id);

			SiteHealthDeviceProxyBase worker;
			// A camera may be held under its own entity id or, for an analog root with a single
			// camera, under its root id, so the root id is tried second. In both cases the proxy's
			// DeviceId is then set to the entity id.
			if (DeviceProxyMap.TryGetValue(entityInfo.Id, out worker) || ((rootInfo != null) && DeviceProxyMap.TryGetValue(rootInfo.Id, out worker)))
			{
				worker.DeviceId = entityInfo.Id;
				worker.Name = entityInfo.Name;
				worker.Location = entityInfo.Location;
				worker.IsConnected = rootInfo.IsConnected;
				worker.IsDisconnected = rootInfo.IsDisconnected;
				worker.IsError = rootInfo.IsError;
				worker.UpdateDeviceStatus();

				if (entityInfo is EntityInfoCamera)
				{
					EntityInfoCamera cameraInfo = entityInfo as EntityInfoCamera;

					// A logical id of uint.MaxValue is shown as blank.
					worker.LogicalId = (cameraInfo.LogicalId == uint.MaxValue ? string.Empty : cameraInfo.LogicalId.ToString());
				}
			}
			UpdateStatusLabels_();
		}

		/// <summary>
		/// This function creates a devices proxy from a root info. It could be overriden to instantiate a different device proxy class.
		/// </summary>
		/// <param name="rootInfo">Root info to generate the instance from.</param>
		/// <param name="shouldSupportsLongFailed">Flag to indicate that the device should support long failed.</param>
		/// <returns>Instance of Device proxy.</returns>
		protected virtual SiteHealthDeviceProxyBase CreateDeviceProxy_(IRootInfo rootInfo, bool shouldSupportsLongFailed)
		{
			// Override point for a different proxy type. The proxy's DeviceId becomes its map key
			// in AddRootDevices_.
			return new SiteHealthDeviceProxy(rootInfo, shouldSupportsLongFailed);
		}

		/// <summary>
		/// Utility function to null check a Map Collection and add root device to the collection.
		/// </summary>
		/// <param name="rootInfos">Enumerable cotaining <see cref="IRootInfos"/>.</param>
		private void AddRootDevices_(IEnumerable<IRootInfo> rootInfos)
		{
			// The long-failed capability is read once per batch from the current server info.
			var isDeviceLongFailedEnabled = ServerInfo.Caps[ServerCap.DeviceLongFails];
			foreach (IRootInfo rootInfo in rootInfos)
			{
				SiteHealthDeviceProxyBase proxy = CreateDeviceProxy_(rootInfo, isDeviceLongFailedEnabled);
				// The indexer replaces any existing proxy with the same id, so adding a root twice
				// keeps one row.
				DeviceProxyMap[proxy.DeviceId] = proxy;

				GuiManager.Instance.SystemCatalog.RootInfoChanged[proxy.DeviceId] += OnRootInfoChanged_;

				// This query is lazy, so each Count(), First() and foreach below asks the catalog
				// again.
				var associatedCamera = GuiManager.Instance.SystemCatalog.GetEntities(rootInfo.Id).Where(e => e.IsEnabled && e.EntityType == EntityInfoType.camera);

				// An analog root with exactly one enabled camera stays a single row keyed by the
				// root. Only that camera's change events are followed, and they update the root's
				// proxy through OnEntityInfoChanged_.
				if ((rootInfo.RootType == RootType.Analog) && (associatedCamera.Count() == 1) && (associatedCamera.First() != null))
				{
					// May not event entity here. 
					GuiManager.Instance.SystemCatalog.EntityInfoChanged[associatedCamera.First().Id] += OnEntityInfoChanged_;
				}

				// An NVR, or any root with more than one enabled camera, also gets one row per
				// camera, plus a list subscription so that later cameras are added or removed.
				if ((rootInfo.RootType == RootType.Nvr) || (associatedCamera.Count() > 1))
				{
					//Entities will be created so ListChangedHandler should be created for them.
					//Later EntityListChangedHandler will be responsible for handling entityList.
					GuiManager.Instance.SystemCatalog.EntityInfoListChanged[rootInfo.Id] += OnEntityInfoListChanged_;

					foreach (var camera in associatedCamera)
					{
						AddEntityDevice_(camera);
					}
				}
			}
			UpdateStatusLabels_();
		}

		/// <summary>
		/// This function creates a device entity proxy from a entity info. It could be overridden to instantiate a different device entity proxy class.
		/// </summary>
		/// <param name="entityInfo"> The entity info.</param>
		/// <param name="rootInfo">Related root info for entity info.</param>
		/// <param name="bSupportsDeviceLongFailed">Flag to indicate device supports DeviceLongFailed.</param>
		/// <returns>Instance of Soft Device entity proxy.</returns>
		protected virtual SiteHealthDeviceProxyBase CreateDeviceEntityProxy_(IEntityInfo entityInfo, IRootInfo rootInfo, bool bSupportsDeviceLongFailed)
		{
			// Override point for a different entity proxy type. The related root comes from a
			// catalog lookup by the entity's id.
			return new SiteHealthDeviceProxy(entityInfo, rootInfo, bSupportsDeviceLongFailed);
		}

		/// <summary>
		/// Utility function to null check a Map Collection and add entity device to the collection.
		/// </summary>
		/// <param name="entityInfo">Entity info object from which entity device proxy is created.</param>
		private void AddEntityDevice_(IEntityInfo entityInfo)
		{
			// Adds or replaces the camera's row under its entity id and follows its change events.
			// The status is then recomputed for this single addition.
			var isDeviceLongFailedEnabled = ServerInfo.Caps[ServerCap.DeviceLongFails];
			var entityDeviceProxy = CreateDeviceEntityProxy_(entityInfo, GuiManager.Instance.SystemCatalog.GetRoot(entityInfo.Id), isDeviceLongFailedEnabled);
			DeviceProxyMap[entityInfo.Id] = entityDeviceProxy;
			GuiManager.Instance.SystemCatalog.EntityInfoChanged[entityInfo.Id] += OnEntityInfoChanged_;
			UpdateStatusLabels_();
		}

		private int CompareIndex(string lhs, string rhs)
		{
			// Equal strings return 0 before any splitting, so identical indexes sort together
			// without warnings.
			if (lhs == rhs)
			{
				return 0;
			}
			string[] lhsSplit = lhs.Split(new[] { '.' });
			string[] rhsSplit = rhs.Split(new[] { '.' });

			// Indexes of different depth are not compared part by part. The shallower one sorts
			// first, so "1" comes before "1.2", and an error is logged.
			if (lhsSplit.Length != rhsSplit.Length)
			{
				s_logger.Error("Cannot compare indexes with different depths: {0}, {1}", lhs, rhs);
				return (lhsSplit.Length <= rhsSplit.Length) ? -1 : 1;
			}

			// The first differing part decides the order numerically. For "2.9" against "2.10",
			// the first parts match and 9 < 10, so "2.9" sorts first, where ordinal text order
			// would put "2.10" first. A part that is not an integer falls back to ordinal order
			// for that part.
			for (int i = 0; i < lhsSplit.Length; ++i)
			{
				if (lhsSplit[i] != rhsSplit[i])
				{
					int lhsIndex;
					if (!int.TryParse(lhsSplit[i], out lhsIndex))
					{
						s_logger.Warning("Non integer index detected: {0}", lhsSplit[i]);
						return StringComparer.Ordinal.Compare(lhsSplit[i], rhsSplit[i]);
					}
					int rhsIndex;
					if (!int.TryParse(rhsSplit[i], out rhsIndex))
					{
						s_logger.Warning("Non integer index detected: {0}", rhsSplit[i]);
						return StringComparer.Ordinal.Compare(lhsSplit[i], rhsSplit[i]);
					}
					// Two parts can differ as text but hold the same number, such as "01" and "1".
					// This line then returns -1, not 0.
					return (lhsIndex <= rhsIndex) ? -1 : 1;
				}
			}
			return StringComparer.Ordinal.Compare(lhs, rhs);
		}
		#endregion

		#region Bindings
		public bool ShowAllServers
		{
			get
			{
				return m_showAllServers;
			}
			set
			{
				// Changing the filter re-runs the visibility check at once, using the current
				// ServerStatus.
				SetValue_(ref m_showAllServers, value, () => ShowAllServers);
				UpdateServerVisibility_();
			}
		}

		public string FilterServerString
		{
			get
			{
				return m_filterServerString;
			}
			set
			{
				// The filter text is compared case-insensitively in UpdateServerVisibility_. Null
				// and empty text both mean no name filter.
				SetValue_(ref m_filterServerString, value, () => FilterServerString);
				UpdateServerVisibility_();
			}
		}

		public bool IsServerPanelExpanded
		{
			get
			{
				return m_isServerPanelExpanded;
			}
			set
			{
				SetValue_(ref m_isServerPanelExpanded, value, () => IsServerPanelExpanded);
			}
		}

		public bool IsConnected
		{
			get
			{
				return m_isConnected;
			}
			set
			{
				// Only a transition from disconnected to connected opens the device directory
				// view. Repeated true assignments, and disconnects, leave the existing view as it
				// is.
				if (!m_isConnected && value)
				{
					// Create it when it's needed. There is no more need to alloc memory for unconnected servers.
					CreateNewDeviceDirectoryView_(ServerInfo.Id);
				}
				// Do this after checking for m_isConnected state, that is in order to open the related device directory 
				SetValue_(ref m_isConnected, value, () => IsConnected);
				UpdateStatusLabels_();
				// While connected, the uptime timer drives UptimeRalvibex. On disconnect the start time
				// is cleared, so UptimeRalvibex shows an empty string.
				if (value)
				{
					// Removing the handler before adding it keeps repeated true assignments from
					// stacking handlers on the timer.
					ms_UpTimeTimer -= OnUpTimeTimer_;
					ms_UpTimeTimer += OnUpTimeTimer_;
				}
				else
				{
					ms_UpTimeTimer -= OnUpTimeTimer_;
					// Fire even when it is not connected to show that the server time refreshed as well.
					m_utcStartTime = DateTime.MinValue;
					RaisePropertyChanged_(() => UptimeRalvibex);
				}
			}
		}

		public string LogicalId
		{
			get
			{
				return m_logicalId;
			}
			private set
			{
				SetValue_(ref m_logicalId, value, () => LogicalId);
			}
		}
		public IServerInfo ServerInfo
		{
			get
			{
				return m_serverInfo;
			}
			private set
			{
				SetValue_(ref m_serverInfo, value, () => ServerInfo);
			}
		}

		public LicenseUsage ServerLicenseUsage
		{
			get
			{
				return m_serverLicenseUsage;
			}
			private set
			{
				SetValue_(ref m_serverLicenseUsage, value, () => ServerLicenseUsage);
			}
		}

		public LicenseUsage SiteLicenseUsage
		{
			get
			{
				return m_siteLicenseUsage;
			}
			private set
			{
				SetValue_(ref m_siteLicenseUsage, value, () => SiteLicenseUsage);
			}
		}

		public bool HasLicenseUsage
		{
			get
			{
				// True when either the server or the site usage object reports usage. No change
				// event for this property is raised here.
				return m_serverLicenseUsage.HasUsage || m_siteLicenseUsage.HasUsage;
			}
		}

		public string CpuLoad
		{
			get
			{
				return m_cpuLoad;
			}
			private set
			{
				SetValue_(ref m_cpuLoad, value, () => CpuLoad);
			}
		}

		public decimal MemoryUsage
		{
			get
			{
				return m_memoryUsage;
			}
			private set
			{
				SetValue_(ref m_memoryUsage, value, () => MemoryUsage);
			}
		}
		public decimal SystemAvailableMemory
		{
			get
			{
				return m_systemAvailableMemory;
			}
			private set
			{
				SetValue_(ref m_systemAvailableMemory, value, () => SystemAvailableMemory);
			}
		}
		public string ServerVersion
		{
			get
			{
				return m_serverVersion;
			}
			private set
			{
				SetValue_(ref m_serverVersion, value, () => ServerVersion);
			}
		}
		public string ServerIp
		{
			get
			{
				return m_serverIp;
			}
			private set
			{
				SetValue_(ref m_serverIp, value, () => ServerIp);
			}
		}

		public string ModelName
		{
			get
			{
				return m_modelName;
			}
			private set
			{
				SetValue_(ref m_modelName, value, () => ModelName);
			}
		}

		public bool HasModelName
		{
			get { return !string.IsNullOrEmpty(m_modelName); }
		}

		public string SystemName
		{
			get
			{
				return m_systemName;
			}
			private set
			{
				SetValue_(ref m_systemName, value, () => SystemName);
			}
		}
		public bool HasSystemName
		{
			get { return !string.IsNullOrEmpty(m_systemName); }
		}
		public string ServiceTagName
		{
			get
			{
				return m_serviceTagName;
			}
			private set
			{
				SetValue_(ref m_serviceTagName, value, () => ServiceTagName);
			}
		}
		public bool HasServiceTagName
		{
			get { return !string.IsNullOrEmpty(m_serviceTagName); }
		}
		public bool IsVisible
		{
			get
			{
				return m_isVisible;
			}
			private set
			{
				SetValue_(ref m_isVisible, value, () => IsVisible);
			}
		}

		/// <summary>
		/// Maps each network operating state to its resource key. States without an entry, such as
		/// Unavailable, get empty status text.
		/// </summary>
		readonly Dictionary<NetworkOperStatus_t, string> k_operStatusMap = new Dictionary<NetworkOperStatus_t,string>()
		{
			{ NetworkOperStatus_t.Up, "NetworkOperStatusUp" },
			{ NetworkOperStatus_t.Down, "NetworkOperStatusDown" },
			{ NetworkOperStatus_t.Testing, "NetworkOperStatusTesting" },
			{ NetworkOperStatus_t.Unknown, "NetworkOperStatusUnknown" },
			{ NetworkOperStatus_t.Dormant, "NetworkOperStatusDormant" },
			{ NetworkOperStatus_t.NotPresent, "NetworkOperStatusNotPresent" },
			{ NetworkOperStatus_t.LowerLayerDown, "NetworkOperStatusLowerLayerDown" }
		};
		public int NetworkOperStatusWidth
		{
			get
			{
				// The status column is 130 units wide while any adapter has status text, and
				// collapses to 0 when none does.
				return NetworkProxyMap.Any(nw => (nw.NetworkOperStatus != "")) ? 130 : 0;
			}
		}
		public bool HasHardDrive
		{
			// These Has* flags are computed from the map counts. They are re-announced when a unit
			// is first created or when its identifying value is deleted.
			get { return HardDriveProxyMap.Count > 0; }
		}

		public bool HasPowerSupply
		{
			get { return PowerSupplyProxyMap.Count > 0; }
		}

		public bool HasCoolingDevice
		{
			get { return CoolingDeviceProxyMap.Count > 0; }
		}

		public bool HasTemperatureProbe
		{
			get { return TemperatureProbeProxyMap.Count > 0; }
		}

		public bool HasFcConnUnit
		{
			get { return FcConnUnitProxyMap.Count > 0; }
		}

		public double EncryptionModeColumnWidth
		{
			get
			{
				// double.NaN lets a WPF column size itself automatically, while 0.0 hides it.
				return IsEncryptionModeVisible_() ? double.NaN : 0.0;
			}
		}

		public SiteHealthServerStatus ServerStatus
		{
			get
			{
				return m_serverStatus;
			}
			private set
			{
				SetValue_(ref m_serverStatus, value, () => ServerStatus);
			}
		}

		public bool CloudServiceUnhealthy
		{
			get
			{
				return m_cloudServiceUnhealthy;
			}
			// Both cloud flag setters also re-announce CloudServiceTooltip, because the tooltip
			// text is derived from the two flags.
			private set
			{
				SetValue_(ref m_cloudServiceUnhealthy, value, () => CloudServiceUnhealthy);
				RaisePropertyChanged_(() => CloudServiceTooltip);
			}
		}

		public bool CloudAnalyticsServiceUnhealthy
		{
			get
			{
				return m_cloudAnalyticsServiceUnhealthy;
			}
			private set
			{
				SetValue_(ref m_cloudAnalyticsServiceUnhealthy, value, () => CloudAnalyticsServiceUnhealthy);
				RaisePropertyChanged_(() => CloudServiceTooltip);
			}
		}

		public string CloudServiceTooltip
		{
			get
			{
                // The cloud service warning wins when both flags are set. With neither set, the
                // tooltip is empty.
                if (CloudServiceUnhealthy)
                {
                    return (string)Localization.GetString("ServerStatusAuditPanelCloudConnectionWarning");
                }
                if (CloudAnalyticsServiceUnhealthy)
                {
                    return (string)Localization.GetString("ServerStatusAuditPanelCloudAnalyticsConnectionWarning");
                }
                return "";
			}
		}

		public ObservableMap<string, SiteHealthNetworkProxy> NetworkProxyMap
		{
			get
			{
				return m_networkProxyMap;
			}
			private set
			{
				SetValue_(ref m_networkProxyMap, value, () => NetworkProxyMap);
			}
		}

		public ObservableMap<DeviceGid,SiteHealthDeviceProxyBase> DeviceProxyMap
		{
			get
			{
				return m_deviceProxyMap;
			}
			private set
			{
				SetValue_(ref m_deviceProxyMap, value, () => DeviceProxyMap);
			}
		}

		public ObservableMap<string, SiteHealthHardDriveProxy> HardDriveProxyMap
		{
			get
			{
				return m_hardDriveProxyMap;
			}
			private set
			{
				SetValue_(ref m_hardDriveProxyMap, value, () => HardDriveProxyMap);
			}
		}

		public ObservableMap<string, SiteHealthPowerSupplyProxy> PowerSupplyProxyMap
		{
			get
			{
				return m_powerSupplyProxyMap;
			}
			private set
			{
				SetValue_(ref m_powerSupplyProxyMap, value, () => PowerSupplyProxyMap);
			}
		}

		public ObservableMap<string, SiteHealthCoolingDeviceProxy> CoolingDeviceProxyMap
		{
			get
			{
				return m_coolingDeviceProxyMap;
			}
			private set
			{
				SetValue_(ref m_coolingDeviceProxyMap, value, () => CoolingDeviceProxyMap);
			}
		}

		public ObservableMap<string, SiteHealthTemperatureProbeProxy> TemperatureProbeProxyMap
		{
			get
			{
				return m_temperatureProbeProxyMap;
			}
			private set
			{
				SetValue_(ref m_temperatureProbeProxyMap, value, () => TemperatureProbeProxyMap);
			}
		}

		public ObservableMap<string, SiteHealthFcConnUnitProxy> FcConnUnitProxyMap
		{
			get
			{
				return m_fcConnUnitProxyMap;
			}
			private set
			{
				SetValue_(ref m_fcConnUnitProxyMap, value, () => FcConnUnitProxyMap);
			}
		}

		public ObservableMap<string, SiteHealthCloudServiceProxy> CloudServiceProxyMap
		{
			get
			{
				return m_cloudServiceProxyMap;
			}
			private set
			{
				SetValue_(ref m_cloudServiceProxyMap, value, () => CloudServiceProxyMap);
			}
		}

		public SiteHealthLprProxy LprProxy
		{
			get
			{
				return m_lprProxy;
			}
			private set
			{
				SetValue_(ref m_lprProxy, value, () => LprProxy);
			}
		}

		public SiteHealthAnalyticsServiceProxy AnalyticsServiceProxy
		{
			get
			{
				return m_analyticsServiceProxy;
			}
			private set
			{
				SetValue_(ref m_analyticsServiceProxy, value, () => AnalyticsServiceProxy);
			}
		}

		public SiteHealthCloudAnalyticsServiceProxy CloudAnalyticsServiceProxy
		{
			get
			{
				return m_cloudAnalyticsServiceProxy;
			}
			private set
			{
				SetValue_(ref m_cloudAnalyticsServiceProxy, value, () => CloudAnalyticsServiceProxy);
			}
		}

		public string UptimeRalvibex
		{
			get
			{
				// The time since start is formatted as days, hours, minutes and seconds into the
				// localized pattern. A start 1 day, 2 hours, 3 minutes and 4 seconds ago gives 1,
				// 2, 3 and 4.
				if (m_utcStartTime != DateTime.MinValue)
				{
					var curTime = DateTime.UtcNow - m_utcStartTime;
					return (string)(EagleClr.Localization.GetString("ServerStatusAuditPanelUpTimeDaysHoursMinutesSeconds") % curTime.Days % curTime.Hours % curTime.Minutes % curTime.Seconds);
				}
				else
				{
					return "";
				}
			}
		}
		#endregion Bindings

		private void OnUpTimeTimer_(object sender, EventArgs e)
		{
			// Raised on every tick so the bound uptime text is read again, with no stored value
			// changing.
			RaisePropertyChanged_(() => UptimeRalvibex);
		}

		/// <summary>
		/// One logger shared by all instances, used for bandwidth debug lines, timestamp errors and
		/// index comparison warnings.
		/// </summary>
		static readonly Logger s_logger = new Logger("GuiClr.Audit.SiteHealthServerProxy");
	}
}
