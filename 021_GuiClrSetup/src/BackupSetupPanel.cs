/*
 * A setup page for a server's scheduled backups. The static Info entry offers the page only for
 * server gids where the user holds ServerUpdate. When a server with backup enabled is selected,
 * the page binds the settings under /Setup/Storage/Backup. The device list and the last and next
 * backup times are read through proxies that this class handles itself. A server with backup
 * disabled gets a message box and the page closes. Catalog backup events track one scheduled
 * BackupInfo for the selected server, and that drives the Status text, which is either idle or
 * running with a percentage.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Windows;

using EagleClr;
using Localization = EagleClr.Localization;

using GuiClr.Client.SetupWindows;
using GuiClr.ControlTemplates;
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.Iotas;
using GuiClr.Res;
using GuiClr.App;

namespace GuiClr.Setup {
	public class BackupSetupPanel : DirectorySetupPage {
		/// <summary>
		/// Builds a new page descriptor on each read: the localized title, SVG icon, category and
		/// the availability callback below.
		/// </summary>
		public static ISetupPageInfo Info {
			get {
				return new SetupPageInfo<BackupSetupPanel>(
					Localization.GetString("BackupSetupPageText"),
					ResourceLoader.GetSvgSource("SvgIconsSetupScheduledBackups"),
					Localization.GetString("SetupCategoryServerGeneral"),
					OnSetupAvailabilityChanged_);
			}
		}

		/// <summary>
		/// Any gid that is not a server is rejected before the cast, so sg is a ServerGid by the
		/// time the permission check runs.
		/// </summary>
		protected static bool OnSetupAvailabilityChanged_(
			ref SetupAvailabilityInfo info) {
			if (info.gid.Type != GidType.Server) { return false; }
			ServerGid sg = info.gid as ServerGid;
			if (!GuiManager.Instance.PermissionsManager.IsAllowed(
				Privilege.ServerUpdate, sg)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Localized text written only by UpdateStatus_.
		/// </summary>
		public static readonly DependencyProperty StatusProperty =
			DependencyProperty.Register("Status", typeof(string),
			typeof(BackupSetupPanel), new UIPropertyMetadata(null));

		/// <summary>
		/// Bound to the collection that OnDevicesProxyChanged_ rebuilds each time the Devices
		/// parameter changes.
		/// </summary>
		public static readonly DependencyProperty DevicesProperty =
			DependencyProperty.Register("Devices", typeof(IList),
			typeof(BackupSetupPanel), new UIPropertyMetadata(null));

		/// <summary>
		/// Formatted local time from GetBackupTime_, or the invalid-backup label.
		/// </summary>
		public static readonly DependencyProperty LastBackupTimeProperty =
			DependencyProperty.Register("LastBackupTime", typeof(string),
			typeof(BackupSetupPanel), new UIPropertyMetadata(null));

		public static readonly DependencyProperty NextBackupTimeProperty =
			DependencyProperty.Register("NextBackupTime", typeof(string),
			typeof(BackupSetupPanel), new UIPropertyMetadata(null));

		/// <summary>
		/// Subscribes before computing status; with no tracked backup yet, the first Status is the
		/// idle text.
		/// </summary>
		public BackupSetupPanel() : base(false) {
			GuiManager.Instance.SystemCatalog.BackupInfosChanged +=
				OnBackupInfosChanged_;
			UpdateStatus_();
		}

		/// <summary>
		/// Both subscriptions are removed: the catalog-wide one and the per-backup one, which is
		/// keyed by the tracked backup's Id.
		/// </summary>
		public override void Dispose() {
			var sg = SelectedObject;
			GuiManager.Instance.SystemCatalog.BackupInfosChanged -=
				OnBackupInfosChanged_;
			if (m_scheduledBackup != null) {
				GuiManager.Instance.SystemCatalog.BackupInfoChanged[
					m_scheduledBackup.Id] -= OnBackupInfoChanged_;
			}
			base.Dispose();
		}

		protected override void OnSelectObject_() {
			base.OnSelectObject_();
			ServerGid serverGid = SelectedObject as ServerGid;
			// The view is closed before any attachment for the new selection, so a non-server
			// selection or a disabled server leaves nothing open.
			this.CloseView_();
			if (serverGid != null) {
				IServerInfo si = GuiManager.Instance.SystemCatalog.GetServer(
					serverGid);
				// Parameters are attached only when the server's info is found and backup is
				// enabled; a missing info takes the message path.
				if (si != null && si.IsBackupEnabled) {
					this.AttachToDirectory_("/Setup/Storage/Backup/Enabled",
						"BackupEnabled", new BoolDirectoryDependencyProperty());
					this.AttachToDirectory_("/Setup/Storage/Backup/Period",
						"Period", new UInt32DirectoryDependencyProperty());
					this.AttachToDirectory_("/Setup/Storage/Backup/Duration",
						"Duration", new UInt32DirectoryDependencyProperty());
					this.AttachToDirectory_("/Setup/Storage/Backup/ExecuteTime",
						"ExecuteTime", new TimeDirectoryDependencyProperty());
					this.AttachToDirectory_("/Setup/Storage/Backup/StartDate",
						"StartDate", new UInt32DirectoryDependencyProperty());
					this.AttachToDirectory_(
						"/Setup/Storage/Backup/DeleteOldest", "DeleteOldest",
						new BoolDirectoryDependencyProperty());
					// These three are kept as fields because their changes are converted here
					// instead of being bound directly.
					this.AttachToDirectory_(
						out m_devicesProxy, "/Setup/Storage/Backup/Devices");
					this.AttachToDirectory_(
						out m_lastBackupProxy,
						"/Setup/Storage/Backup/LastBackupTime");
					this.AttachToDirectory_(
						out m_nextBackupProxy,
						"/Setup/Storage/Backup/NextBackupTime");
					this.m_devicesProxy.ValueChanged +=
						this.OnDevicesProxyChanged_;
					this.m_nextBackupProxy.ValueChanged +=
						this.OnNextBackupProxyChanged_;
					this.m_lastBackupProxy.ValueChanged +=
						this.OnLastBackupProxyChanged_;
					// The view opens only after every attachment; InfoSignup_ then looks for a
					// scheduled backup among the catalog's current infos.
					this.OpenView_();
					this.InfoSignup_(GuiManager.Instance.SystemCatalog.
						BackupInfos);
				} else {
					// With no server info the name is empty; the % operator formats the name into
					// the localized message.
					string serverName = (si == null) ? "" : si.Name;
					// Queued on the dispatcher, so the modal box and Close run after
					// OnSelectObject_ has returned.
					Dispatcher.BeginInvoke(new Action(() => {
						DialogManager.ShowModalMessageBox(Localization.
							GetString("BackupDisabledMessage") % serverName);
						this.Close();
					}));
				}
			} else {
				this.CloseView_();
			}
		}

		/// <summary>
		/// Returns early if the tracked backup already belongs to the selected server. Otherwise it
		/// drops the old subscription and resets status, then takes scheduled backups for this
		/// server from infos. Each match replaces m_scheduledBackup, so the last match in
		/// enumeration order is the one kept.
		/// </summary>
		private void InfoSignup_(IEnumerable<BackupInfo> infos) {
			ServerGid serverGid = SelectedObject as ServerGid;
			if (serverGid == null) { return; }
			if (m_scheduledBackup != null) {
				if (m_scheduledBackup.Id.ToServerGid == serverGid) { return; }
				GuiManager.Instance.SystemCatalog.BackupInfoChanged[
					m_scheduledBackup.Id] -= OnBackupInfoChanged_;
				m_scheduledBackup = null;
				UpdateStatus_();
			}
			foreach (var i in infos) {
				if (i.Id.ToServerGid == serverGid &&
					i.State.HasFlag(BackupState.Scheduled)) {
					m_scheduledBackup = i;
					GuiManager.Instance.SystemCatalog.BackupInfoChanged[
						i.Id] += OnBackupInfoChanged_;
					UpdateStatus_();
				}
			}
		}

		/// <summary>
		/// Added infos go through the same matching as the initial scan; a removed id that equals
		/// the tracked backup's clears it and its subscription.
		/// </summary>
		private void OnBackupInfosChanged_(IEnumerable<BackupInfo> added,
			IEnumerable<BackupGid> removed) {
			InfoSignup_(added);
			if (m_scheduledBackup != null) {
				foreach (var r in removed) {
					if (m_scheduledBackup.Id == r) {
						m_scheduledBackup = null;
						GuiManager.Instance.SystemCatalog.BackupInfoChanged[
							r] -= OnBackupInfoChanged_;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Each update replaces the stored info. As soon as its state lacks Running, the handler
		/// unsubscribes and drops the backup, so Status falls back to idle.
		/// </summary>
		private void OnBackupInfoChanged_(BackupInfo info) {
			m_scheduledBackup = info;
			if (!info.State.HasFlag(BackupState.Running)) {
				GuiManager.Instance.SystemCatalog.BackupInfoChanged[
					info.Id] -= OnBackupInfoChanged_;
				m_scheduledBackup = null;
			}
			UpdateStatus_();
		}

		private void UpdateStatus_() {
			if (m_scheduledBackup == null ||
				!m_scheduledBackup.State.HasFlag(BackupState.Running)) {
				Status = Localization.GetString(
					"BackupSetupPageStatusIdle");
			} else {
				// PercentComplete is scaled as a fraction: 0.42 gives 42, and the int cast
				// truncates, so 0.999 shows 99.
				int pct = (int)(m_scheduledBackup.PercentComplete * 100);
				Status = Localization.GetString(
					"BackupSetupPageStatusRunning") % pct;
			}
		}

		public string Status {
			get { return (string)GetValue(StatusProperty); }
			set {
				SetValue(StatusProperty, value);
			}
		}

		/// <summary>
		/// Non-string-array values and a missing server selection are ignored. The old collection's
		/// handler is detached before replacement so that edits to a stale list are not written
		/// back.
		/// </summary>
		private void OnDevicesProxyChanged_() {
			ServerGid serverGid = SelectedObject as ServerGid;
			Iota ioDevices = m_devicesProxy.Value;
			if (!(ioDevices is IotaStringArray) || serverGid == null) { return; }
			IotaStringArray devices = ioDevices as IotaStringArray;
			if (m_devices != null) {
				m_devices.CollectionChanged -= OnDevicesChanged_;
			}
			m_devices = new ObservableCollection<Gid>();
			m_devices.CollectionChanged += OnDevicesChanged_;
			// While this flag is set, the adds below do not echo back into the proxy through
			// OnDevicesChanged_.
			m_bSettingDevices = true;
			foreach (var dev in devices.Value) {
				m_devices.Add(DeviceGid.DeviceGidFromString(dev, serverGid));
			}
			Devices = m_devices;
			m_bSettingDevices = false;
		}

		/// <summary>
		/// This starting empty collection has no handler attached; writes back begin only after the
		/// first proxy value arrives.
		/// </summary>
		private ObservableCollection<Gid> m_devices =
			new ObservableCollection<Gid>();

		/// <summary>
		/// Any change rewrites the whole array. Only Device gids that are not root are kept,
		/// converted back to their string form.
		/// </summary>
		private void OnDevicesChanged_(object sender,
			NotifyCollectionChangedEventArgs e) {
			if (m_devicesProxy == null || m_bSettingDevices) { return; }
			List<string> addrs = new List<string>();
			foreach (var d in m_devices) {
				if (d.Type == GidType.Device) {
					DeviceGid dg = d as DeviceGid;
					if (!dg.IsRoot) {
						addrs.Add(DeviceGid.StringFromDeviceGid(dg));
					}
				}
			}
			IotaStringArray devices = new IotaStringArray(addrs);
			m_devicesProxy.Value = devices;
		}

		public IList Devices {
			get { return (IList)GetValue(DevicesProperty); }
			set {
				SetValue(DevicesProperty, value);
			}
		}

		public string LastBackupTime {
			get { return (string)GetValue(LastBackupTimeProperty); }
			set {
				SetValue(LastBackupTimeProperty, value);
			}
		}

		public string NextBackupTime {
			get { return (string)GetValue(NextBackupTimeProperty); }
			set {
				SetValue(NextBackupTimeProperty, value);
			}
		}

		private void OnNextBackupProxyChanged_() {
			NextBackupTime = GetBackupTime_(m_nextBackupProxy);
		}

		private void OnLastBackupProxyChanged_() {
			LastBackupTime = GetBackupTime_(m_lastBackupProxy);
		}

		/// <summary>
		/// Returns the invalid label for a missing proxy, a value that is not IotaS64, or a
		/// converted time outside the UTC bounds below (both bounds inclusive). The nanosecond
		/// count is range-checked in UTC before it is converted to local time for display.
		/// </summary>
		private string GetBackupTime_(IotaParameterProxy proxy) {
			if (proxy == null) {
				return Localization.GetString(
					"BackupSetupPageInvalidBackupLabel");
			}
			Iota value = proxy.Value;
			if (value == null || !(value is IotaS64)) {
				return Localization.GetString(
					"BackupSetupPageInvalidBackupLabel");
			}
			IotaS64 v64 = value as IotaS64;
			DateTime date = DateTimeOps.NanoSecondsToDateTime(v64.Value);
			if (date > k_maxDate || date < k_minDate) {
				return Localization.GetString(
					"BackupSetupPageInvalidBackupLabel");
			}
			date = DateTimeOps.ToLocalTime(date);
			return m_dateTimeFormatter.DayAndTime(ref date);
		}

		private BackupInfo m_scheduledBackup;
		private IotaParameterProxy m_devicesProxy;
		private bool m_bSettingDevices;
		private IotaParameterProxy m_lastBackupProxy;
		private IotaParameterProxy m_nextBackupProxy;
		/// <summary>
		/// Bounds used by GetBackupTime_ to reject out-of-range nanosecond values.
		/// </summary>
		private static readonly DateTime k_minDate = new DateTime(1999, 1, 1,
			0, 0, 0, DateTimeKind.Utc);
		private static readonly DateTime k_maxDate = new DateTime(3900, 1, 1,
			0, 0, 0, DateTimeKind.Utc);
		private GuiClr.Base.Helpers.DateTimeFormatter m_dateTimeFormatter = new GuiClr.Base.Helpers.DateTimeFormatter();
	}
}
