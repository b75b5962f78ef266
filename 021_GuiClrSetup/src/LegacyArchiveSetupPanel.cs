/*
 * Server setup page for scheduled backups: it binds the selected server's backup settings to UI
 * properties, keeps the device list in sync in both directions, shows the last and next backup
 * times, and reports the progress of the server's scheduled backup. Selecting a server attaches
 * the directory properties and proxies, opens the view, and then scans the catalog's backup infos.
 * Catalog events choose which backup is tracked, and its per-backup events refresh Status. OK and
 * Apply depend on two shared flags, the archive-enabled state and whether a camera is listed.
 * Dispose removes the catalog subscriptions taken in the constructor and in InfoSignup_.
 */
namespace GuiClr.Setup
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    using GuiClr.App;
    using GuiClr.Client.SetupWindows;
    using GuiClr.Controls;
    using GuiClr.Directory;
    using GuiClr.Iotas;
    using GuiClr.Res;

    using EagleClr;
    using Localization = EagleClr.Localization;

    public class LegacyArchiveSetupPanel : DirectorySetupPage
    {
        /// <summary>
        /// Builds the page descriptor from a localized title, an SVG icon, a category and the
        /// availability callback below.
        /// </summary>
        public static ISetupPageInfo Info
        {
            get
            {
                var svgSource = ResourceLoader.GetSvgSource("SvgIconsSetupScheduledBackups");
                var res = (string)Localization.GetString("BackupSetupPageText");
                return new SetupPageInfo<LegacyArchiveSetupPanel>(res, svgSource, (string)Localization.GetString("SetupCategoryServerGeneral"), OnSetupAvailabilityChanged_);
            }
        }

        /// <summary>
        /// Shows the page only for a server gid when the user has editServerSettings on it, the
        /// server lacks the syncRequestAgent archive capability, and it isn't storageless; the
        /// first failed check returns false.
        /// </summary>
        protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            if (info.gid.Type != GidType.server)
            {
                return false;
            }

            var serverGid = (ServerGid)info.gid;
            if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.editServerSettings, serverGid))
            {
                return false;
            }

            if (GuiManager.Instance.SystemCatalog.GetServer(serverGid).ArchiveCaps.HasFlag(ArchiveCaps.syncRequestAgent))
            {
                return false;
            }

            if (GuiManager.Instance.SystemCatalog.GetServer(serverGid).IsStorageless)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Device list shown in the UI; OnDevicesProxyChanged_ replaces it with a new collection on
        /// each proxy update.
        /// </summary>
        private ObservableCollection<Gid> m_devices = new ObservableCollection<Gid>();

        public static readonly DependencyProperty StatusProperty 
            = DependencyProperty.Register("Status", typeof (string), typeof (LegacyArchiveSetupPanel)
                , new UIPropertyMetadata(null));

        /// <summary>
        /// Backup whose per-id change event this page is subscribed to; while it is non-null that
        /// subscription exists, so Dispose and removal must unsubscribe it.
        /// </summary>
        BackupInfo m_scheduledBackup;
        /// <summary>
        /// Starts true, so until the Enabled value says otherwise OK and Apply need at least one
        /// camera in the list.
        /// </summary>
        bool m_bArchiveEnabled = true;
        readonly GuiClr.Base.Helpers.DateTimeFormatter m_dateTimeFormatter = new GuiClr.Base.Helpers.DateTimeFormatter();

        IotaParameterProxy m_devicesProxy;
        /// <summary>
        /// True while OnDevicesProxyChanged_ fills the collection, so OnDevicesChanged_ doesn't
        /// write each Add back to the proxy.
        /// </summary>
        bool m_bSettingDevices;
        bool m_bAnyCameraEnabled = false;

        IotaParameterProxy m_lastBackupProxy;
        IotaParameterProxy m_nextBackupProxy;

        /// <summary>
        /// Subscribes to catalog list changes before any server is selected; UpdateStatus_ then
        /// sets the idle text because no backup is tracked yet.
        /// </summary>
        public LegacyArchiveSetupPanel()
            : base(false)
        {
            GuiManager.Instance.SystemCatalog.BackupInfosChanged += OnBackupInfosChanged_;
            UpdateStatus_();
        }

        public override void Dispose()
        {
            GuiManager.Instance.SystemCatalog.BackupInfosChanged -= OnBackupInfosChanged_;
            if( m_scheduledBackup != null ) {
                GuiManager.Instance.SystemCatalog.BackupInfoChanged[m_scheduledBackup.Id] -= OnBackupInfoChanged_;
            }
            base.Dispose();
        }

        /// <summary>
        /// Example: archiving enabled with an empty device list gives false; disabling archiving
        /// allows OK whatever the list holds.
        /// </summary>
        protected override bool IsOkCommandAvailable_()
        {
            return !m_bArchiveEnabled || m_bAnyCameraEnabled;
        }

        protected override bool IsApplyCommandAvailable_()
        {
            return !m_bArchiveEnabled || m_bAnyCameraEnabled;
        }

        /// <summary>
        /// Closes any previous view first; a backup-enabled server gets its settings attached and
        /// tracked, otherwise the user is told and the page closes.
        /// </summary>
        protected override void OnSelectObject_()
        {
            base.OnSelectObject_();

            var gid = SelectedObject as ServerGid;

            CloseView_();
            if (gid != null)
            {
                var info = GuiManager.Instance.SystemCatalog.GetServer(gid);
                if (info != null && info.IsBackupEnabled)
                { 
                    var boolProperty = new BoolDirectoryDependencyProperty();
                    // Keeps m_bArchiveEnabled and the button states in step with the Enabled
                    // setting.
                    boolProperty.ValAttribute.ValueChanged += OnBackupEnabledChanged_;

                    AttachToDirectory_("/Setup/Storage/Backup/Enabled", "BackupEnabled", boolProperty);
                    AttachToDirectory_("/Setup/Storage/Backup/Period", "Period", new UInt32DirectoryDependencyProperty());
                    AttachToDirectory_("/Setup/Storage/Backup/Duration", "Duration", new UInt32DirectoryDependencyProperty());
                    AttachToDirectory_("/Setup/Storage/Backup/ExecuteTime", "ExecuteTime", new TimeDirectoryDependencyProperty());
                    AttachToDirectory_("/Setup/Storage/Backup/StartDate", "StartDate", new UInt32DirectoryDependencyProperty());
                    AttachToDirectory_("/Setup/Storage/Backup/DeleteOldest", "DeleteOldest", new BoolDirectoryDependencyProperty());
                    
                    AttachToDirectory_(out m_devicesProxy, "/Setup/Storage/Backup/Devices");

                    AttachToDirectory_(out m_lastBackupProxy, "/Setup/Storage/Backup/LastBackupTime");
                    AttachToDirectory_(out m_nextBackupProxy, "/Setup/Storage/Backup/NextBackupTime");

                    // The handlers read these proxy fields, so the proxies must be attached before
                    // the subscriptions.
                    m_devicesProxy.ValueChanged += OnDevicesProxyChanged_;

                    m_nextBackupProxy.ValueChanged += OnNextBackupProxyChanged_;
                    m_lastBackupProxy.ValueChanged += OnLastBackupProxyChanged_;

                    OpenView_();

                    // Looks among the backups already known for one that belongs to this server.
                    InfoSignup_(GuiManager.Instance.SystemCatalog.BackupInfos);
                }
                else
                {
                    // A missing server info leaves the name empty in the message.
                    string serverName = info == null ? "" : info.Name;

                    // The message box and Close are queued on the dispatcher, so they run after
                    // the selection handling has returned.
                    Dispatcher.BeginInvoke(
                         (Action)(() =>
                         {
                             DialogManager.ShowModalMessageBox((Localization.GetString("BackupDisabledMessage") % serverName));
                             Close();
                         }));
                }
            }
            else
            {
                CloseView_();
            }
        }

        /// <summary>
        /// Returns early when no server is selected or a backup is already tracked; otherwise
        /// subscribes to every info on the selected server that has the scheduled flag, and the
        /// last match stays in m_scheduledBackup.
        /// </summary>
        void InfoSignup_(IEnumerable<BackupInfo> infos)
        {
            var key = SelectedObject as ServerGid;
            if( key == null ) {
                return;
            }

            if( m_scheduledBackup != null ) {
                return;
            }

            foreach( var info in infos ) {
                if( info.Id.ToServerGid == key && info.State.HasFlag(BackupState.scheduled) ) {
                    m_scheduledBackup = info;
                    GuiManager.Instance.SystemCatalog.BackupInfoChanged[info.Id] += OnBackupInfoChanged_;
                    UpdateStatus_();
                }
            }
        }

        /// <summary>
        /// New infos go through the same signup; if the tracked backup's id is among the removed
        /// ids, tracking ends and its handler is detached.
        /// </summary>
        void OnBackupInfosChanged_( IEnumerable<BackupInfo> added, IEnumerable<BackupGid> removed )
        {
            InfoSignup_(added);

            if( m_scheduledBackup != null ) {
                var key = removed.FirstOrDefault(i => i == m_scheduledBackup.Id);
                if( key != null ) {
                    m_scheduledBackup = null;
                    GuiManager.Instance.SystemCatalog.BackupInfoChanged[key] -= OnBackupInfoChanged_;
                }
            }
        }

        /// <summary>
        /// Keeps the backup only while it has the running flag; the first update without that flag
        /// detaches the handler and clears the field, so UpdateStatus_ shows idle.
        /// </summary>
        void OnBackupInfoChanged_( BackupInfo info )
        {
            m_scheduledBackup = info;
            if( !info.State.HasFlag(BackupState.running) ) {
                GuiManager.Instance.SystemCatalog.BackupInfoChanged[info.Id] -= OnBackupInfoChanged_;
                m_scheduledBackup = null;
            }
            UpdateStatus_();
        }

        /// <summary>
        /// Shows idle unless the tracked backup is running. PercentComplete is a fraction scaled by
        /// 100 and truncated, so 0.456 gives 45. A nonzero RetryCount selects the retry text with
        /// the count and then the percent.
        /// </summary>
        void UpdateStatus_()
        {
            if( m_scheduledBackup == null || !m_scheduledBackup.State.HasFlag(BackupState.running) ) {
                Status = (string)Localization.GetString("BackupSetupPageStatusIdle");
                return;
            }

            if( m_scheduledBackup.RetryCount == 0 ) {
                var percentRounded1 = (int)((m_scheduledBackup.PercentComplete*100));
                Status = (string)(Localization.GetString("BackupSetupPageStatusRunning") % percentRounded1);
            }
            else {
                var percentRounded2 = (int)((m_scheduledBackup.PercentComplete*100));
                Status = (string)(Localization.GetString("BackupSetupPageStatusRetrying") % m_scheduledBackup.RetryCount % percentRounded2);
            }
        }

        public string Status
        {
            get
            {
                return (string)GetValue(StatusProperty);
            }
            set
            {
                SetValue(StatusProperty, value);
            }
        }


        void OnBackupEnabledChanged_(bool isEnabled)
        {
            m_bArchiveEnabled = isEnabled;
            UpdateButtonsStateBasedOnDevices_();
        }

        void UpdateButtonsStateBasedOnDevices_()
        {
            // Only camera gids count here, so a list holding other device types still blocks OK
            // and Apply while archiving is enabled.
            m_bAnyCameraEnabled = m_devices.Any(gid => gid.Type == GidType.device_camera);
            UpdateButtonStates_();
        }

        public static readonly DependencyProperty DevicesProperty
            = DependencyProperty.Register("Devices", typeof(IList), typeof(LegacyArchiveSetupPanel)
               , new UIPropertyMetadata(null));

        /// <summary>
        /// Ignores values that aren't string arrays or arrive with no server selected. It swaps the
        /// change handler from the old collection to a new one, parses each string relative to the
        /// server, and publishes the result through Devices.
        /// </summary>
        void OnDevicesProxyChanged_()
        {
            var context = SelectedObject as ServerGid;
            var iota = m_devicesProxy.Value;
            if (!(iota is IotaStringArray) || context == null)
            {
                return;
            }

            var value = (IotaStringArray)iota;

            if (m_devices != null)
            {
                m_devices.CollectionChanged -= OnDevicesChanged_;
            }

            m_devices = new ObservableCollection<Gid>();
            m_devices.CollectionChanged += OnDevicesChanged_;

            m_bSettingDevices = true;
            foreach (var str in value.Value)
            {
                m_devices.Add(DeviceGid.DeviceGidFromString(str, context));
            }
            Devices = m_devices;

            // Here any entry counts, not only cameras as in UpdateButtonsStateBasedOnDevices_.
            m_bAnyCameraEnabled = m_devices.Any();

            m_bSettingDevices = false;
            UpdateButtonStates_();
        }

        /// <summary>
        /// Writes UI edits back to the proxy as strings. Only non-root camera gids are kept; other
        /// types are dropped.
        /// </summary>
        void OnDevicesChanged_(Object sender, NotifyCollectionChangedEventArgs e)
        {
            if (m_devicesProxy == null || m_bSettingDevices)
            {
                return;
            }

            var result = new List<string>();
            foreach (var gid in m_devices)
            {
                if (gid.Type == GidType.device_camera)
                {
                    var cameraGid = (DeviceGid)gid;

                    //backup list doesn't ever contains roots
                    if (!cameraGid.IsRoot)
                    {
                        result.Add(DeviceGid.StringFromDeviceGid(cameraGid));
                    }
                }
            }

            // Based on the filtered list, so a list of only roots or non-cameras counts as having
            // no camera.
            m_bAnyCameraEnabled = result.Any();

            var strIota = new IotaStringArray(result);
            m_devicesProxy.Value = strIota;
            UpdateButtonStates_();
        }

        public IList Devices
        {
            get
            {
                return (IList)GetValue(DevicesProperty);
            }
            set
            {
                SetValue(DevicesProperty, value);
            }
        }

        public static readonly DependencyProperty LastBackupTimeProperty
            = DependencyProperty.Register("LastBackupTime", typeof(string), typeof(LegacyArchiveSetupPanel)
                                          , new UIPropertyMetadata(null));

        public string LastBackupTime
        {
            get
            {
                return (string)GetValue(LastBackupTimeProperty);
            }
            set
            {
                SetValue(LastBackupTimeProperty, value);
            }
        }

        public static readonly DependencyProperty NextBackupTimeProperty
            = DependencyProperty.Register("NextBackupTime", typeof(string), typeof(LegacyArchiveSetupPanel)
                                         , new UIPropertyMetadata(null));

        public string NextBackupTime
        {
            get
            {
                return (string)GetValue(NextBackupTimeProperty);
            }
            set
            {
                SetValue(NextBackupTimeProperty, value);
            }
        }

        void OnNextBackupProxyChanged_()
        {
            NextBackupTime = GetBackupTime_(m_nextBackupProxy);
        }

        void OnLastBackupProxyChanged_()
        {
            LastBackupTime = GetBackupTime_(m_lastBackupProxy);
        }

        /// <summary>
        /// Converted backup times later than this are shown as invalid.
        /// </summary>
        static readonly DateTime k_maxDate = new DateTime(3900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// Expects a 64-bit nanosecond value. A null proxy, a missing or non-S64 value, zero, or a
        /// time past k_maxDate each give the invalid label; otherwise the time is converted to
        /// local and formatted as day and time.
        /// </summary>
        string GetBackupTime_(IotaParameterProxy proxy)
        {
            if (proxy == null)
            {
                return (string)Localization.GetString("BackupSetupPageInvalidBackupLabel");
            }

            var iota = proxy.Value;
            if (iota == null || !(iota is IotaS64))
            {
                return (string)Localization.GetString("BackupSetupPageInvalidBackupLabel");
            }
            var s64Iota = (IotaS64)iota;

            var time = DateTimeOps.NanoSecondsToDateTime(s64Iota.Value);
            if (time > k_maxDate || s64Iota.Value == 0)
            {
                return (string)Localization.GetString("BackupSetupPageInvalidBackupLabel");
            }

            time = DateTimeOps.ToLocalTime(time);
            return m_dateTimeFormatter.DayAndTime(ref time);
        }
    }
}
