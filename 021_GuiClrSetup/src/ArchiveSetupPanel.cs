/*
 * Provides a setup page for a server's scheduled archive settings and shows the state of its
 * archive jobs. When a server whose backup is enabled is selected, the page binds editable values
 * under /Setup/Storage/Backup to typed properties and opens read-only proxies on status values.
 * Proxy change events reformat nanosecond timestamps, counts and strings into display string
 * dependency properties. In parallel, the page tracks at most one enabled, active BackupInfo from
 * the system catalog through a per-id change subscription, which drives the current-job status,
 * progress and footage range. Commands toggle archiving, confirming when jobs would be discarded,
 * and reset the archive cursor through one of two dialog flows chosen by the server's ArchiveCaps.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

using EagleClr;
using Localization = EagleClr.Localization;
using GuiClr.App;
using GuiClr.Res;
using GuiClr.Client;
using GuiClr.Utils;
using GuiClr.Panels;
using GuiClr.Iotas;
using GuiClr.Directory;
using GuiClr.Controls;
using GuiClr.Client.SetupWindows;

namespace GuiClr.Setup
{
    public class ArchiveSetupPanel : DirectorySetupPage
    {
        /// <summary>
        /// A new SetupPageInfo is built on every read, pairing the localized title, icon and
        /// category with the static availability predicate below.
        /// </summary>
        public static ISetupPageInfo Info 
        {
            get
            {
                return new SetupPageInfo<ArchiveSetupPanel>(Localization.GetString("ArchiveSetupPageText"), ResourceLoader.GetSvgSource("SvgIconsSetupScheduledBackups"), Localization.GetString("SetupCategoryServerGeneral"), OnSetupAvailabilityChanged_);
            }
        }

        /// <summary>
        /// Returns true only when every check passes: the gid is a server, the user may set server
        /// state, the server reports ArchiveCaps.Enabled, and it is not storageless. The type test
        /// comes first, so the later steps only see server gids.
        /// </summary>
        protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            if (info.gid.Type != GidType.Server)
                return false;

            var serverId = info.gid as ServerGid;

            if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.SetServerState, serverId))
                return false;

            if (!GuiManager.Instance.SystemCatalog.GetServer(serverId).ArchiveCaps.HasFlag(ArchiveCaps.Enabled))
                return false;

            if (GuiManager.Instance.SystemCatalog.GetServer(serverId).IsStorageless)
                return false;

            return true;
        }

        /// <summary>
        /// Working list of device gids bound to the view. OnDevicesProxyChanged_ replaces it
        /// wholesale from the directory, and OnDevicesChanged_ writes user edits back. Its
        /// CollectionChanged handler is moved to each new instance.
        /// </summary>
        ObservableCollection<Gid> m_devices = new ObservableCollection<Gid>();

        /// <summary>
        /// The single job whose BackupInfoChanged[Id] event this panel is subscribed to, or null.
        /// Every path that clears it also removes that subscription, and Dispose removes any that
        /// is left.
        /// </summary>
        BackupInfo m_scheduledBackup = null;

        /// <summary>
        /// Starts as true, so OK and Apply require a camera until OnBackupEnabledChanged_ delivers
        /// the real directory value.
        /// </summary>
        bool m_bArchiveEnabled = true;

        /// <summary>
        /// Set to m_devices each time the directory list is reloaded. A new collection instance is
        /// assigned, so bound views receive the replacement list.
        /// </summary>
        public System.Collections.IList Devices
        {
            get { return (System.Collections.IList)GetValue(DevicesProperty); }
            set { SetValue(DevicesProperty, value); }
        }

        public static readonly DependencyProperty DevicesProperty =
                DependencyProperty.Register("Devices", typeof(System.Collections.IList), typeof(ArchiveSetupPanel), new UIPropertyMetadata(null));

        /// <summary>
        /// The three CurrentBackup* strings describe the tracked running job.
        /// UpdateCurrentBackupJobInfo_ fills them, or ResetCurrentBackupJobInfo_ sets them to
        /// not-applicable and idle text. They stay null until the first update.
        /// </summary>
        public string CurrentBackupStatus
        {
            get { return (string)GetValue(CurrentBackupStatusProperty); }
            set { SetValue(CurrentBackupStatusProperty, value); }
        }

        public static readonly DependencyProperty CurrentBackupStatusProperty =
                DependencyProperty.Register("CurrentBackupStatus", typeof(string), typeof(ArchiveSetupPanel), new UIPropertyMetadata(null));

        public string CurrentBackupFootageTimeRange
        {
            get { return (string)GetValue(CurrentBackupFootageTimeRangeProperty); }
            set { SetValue(CurrentBackupFootageTimeRangeProperty, value); }
        }

        public static readonly DependencyProperty CurrentBackupFootageTimeRangeProperty =
               DependencyProperty.Register("CurrentBackupFootageTimeRange", typeof(string), typeof(ArchiveSetupPanel), new UIPropertyMetadata(null));

        public string CurrentBackupExecutionStartTime
        {
            get { return (string)GetValue(CurrentBackupExecutionStartTimeProperty); }
            set { SetValue(CurrentBackupExecutionStartTimeProperty, value); }
        }
        
        public static readonly DependencyProperty CurrentBackupExecutionStartTimeProperty =
            DependencyProperty.Register("CurrentBackupExecutionStartTime", typeof(string), typeof(ArchiveSetupPanel), new UIPropertyMetadata(null));

        /// <summary>
        /// Either a queued footage range with its hour count, or just the bracketed hour count. Set
        /// only by OnQueuedBackupFootageTimeChanged_.
        /// </summary>
        public string QueuedBackupFootage
        {
            get { return (string)GetValue(QueuedBackupFootageProperty); }
            set { SetValue(QueuedBackupFootageProperty, value); }
        }

        public static readonly DependencyProperty QueuedBackupFootageProperty =
               DependencyProperty.Register("QueuedBackupFootage", typeof(string), typeof(ArchiveSetupPanel), new UIPropertyMetadata(null));

        /// <summary>
        /// The three LastBackup* strings are refreshed together by UpdateLastBackupJobInfo_
        /// whenever any of the four last-backup proxies changes, or after a cursor reset.
        /// </summary>
        public string LastBackupExecutionStartTime
        {
            get { return (string)GetValue(LastBackupExecutionStartTimeProperty); }
            set { SetValue(LastBackupExecutionStartTimeProperty, value); }
        }
        
        public static readonly DependencyProperty LastBackupExecutionStartTimeProperty =
            DependencyProperty.Register("LastBackupExecutionStartTime", typeof(string), typeof(ArchiveSetupPanel), new UIPropertyMetadata(null));

        public string LastBackupStatus
        {
            get { return (string)GetValue(LastBackupStatusProperty); }
            set { SetValue(LastBackupStatusProperty, value); }
        }
        public static readonly DependencyProperty LastBackupStatusProperty =
            DependencyProperty.Register("LastBackupStatus", typeof(string), typeof(ArchiveSetupPanel), new UIPropertyMetadata(null));

        public string LastBackupFootageTimeRange
        {
            get { return (string)GetValue(LastBackupFootageTimeRangeProperty); }
            set { SetValue(LastBackupFootageTimeRangeProperty, value); }
        }

        public static readonly DependencyProperty LastBackupFootageTimeRangeProperty =
               DependencyProperty.Register("LastBackupFootageTimeRange", typeof(string), typeof(ArchiveSetupPanel), new UIPropertyMetadata(null));


        /// <summary>
        /// Filled by OnLastSuccessfulBackupProxyChanged_ from its two proxies. It shows
        /// not-applicable text when their range is invalid.
        /// </summary>
        public string LastSuccessfulBackupFootageTimeRange
        {
            get { return (string)GetValue(LastSuccessfulBackupFootageTimeRangeProperty); }
            set { SetValue(LastSuccessfulBackupFootageTimeRangeProperty, value); }
        }

        public static readonly DependencyProperty LastSuccessfulBackupFootageTimeRangeProperty =
            DependencyProperty.Register("LastSuccessfulBackupFootageTimeRange", typeof(string), typeof(ArchiveSetupPanel), new UIPropertyMetadata(null));

        /// <summary>
        /// Local day-and-time of the next scheduled run, or not-applicable text when the directory
        /// value is unset or already past.
        /// </summary>
        public string UserNextBackupTime
        {
            get { return (string)GetValue(UserNextBackupTimeProperty); }
            set { SetValue(UserNextBackupTimeProperty, value); }
        }
        public static readonly DependencyProperty UserNextBackupTimeProperty =
               DependencyProperty.Register("UserNextBackupTime", typeof(string), typeof(ArchiveSetupPanel), new UIPropertyMetadata(null));


        /// <summary>
        /// Not a dependency property; it is recomputed on every read. The two times come from the
        /// fixed m_dayStart and m_dayEnd fields, formatted as hour and minute and substituted into
        /// the localized tooltip with %.
        /// </summary>
        public string ArchiveActiveHoursTooltip
        {
            get { return Localization.GetString("ArchiveSetupPageArchiveActiveHoursTooltip") % m_dateTimeFormatter.HourMinute(ref m_dayStart) % m_dateTimeFormatter.HourMinute(ref m_dayEnd); }
        }

        /// <summary>
        /// Holds the period label built from a day count in OnContinuousDurationChanged_.
        /// </summary>
        public string ContinuousDurationHours
        {
            get { return (string)GetValue(ContinuousDurationProperty); }
            set { SetValue(ContinuousDurationProperty, value); }
        }
        public static readonly DependencyProperty ContinuousDurationProperty =
                DependencyProperty.Register("ContinuousDurationHours", typeof(string), typeof(ArchiveSetupPanel), new UIPropertyMetadata(null));

        /// <summary>
        /// Copied from the server info only once a server with backup enabled has been selected.
        /// Until then it keeps its default value, and both commands branch on it.
        /// </summary>
        public ArchiveCaps ArchiveCaps
        {
            get { return m_archiveCaps; }
        }

        /// <summary>
        /// The catalog-wide BackupInfosChanged subscription lasts until Dispose. The initial update
        /// runs with no tracked job, so the current-job fields start as not-applicable and idle.
        /// </summary>
        public ArchiveSetupPanel()
            : base(false)
        {
            GuiManager.Instance.SystemCatalog.BackupInfosChanged += OnBackupInfosChanged_;
            UpdateCurrentBackupJobInfo_();
        }

        /// <summary>
        /// Both catalog subscriptions are removed before base.Dispose: the catalog-wide event and,
        /// if a job is tracked, the per-id one. A handler left on a catalog event would keep this
        /// panel referenced and invoked.
        /// </summary>
        public override void Dispose()
        {
            Gid fake;

            fake = SelectedObject;

            GuiManager.Instance.SystemCatalog.BackupInfosChanged -= OnBackupInfosChanged_;
            UpdateCurrentBackupJobInfo_();

            if (m_scheduledBackup != null)
                GuiManager.Instance.SystemCatalog.BackupInfoChanged[m_scheduledBackup.Id] -= OnBackupInfoChanged_;

            base.Dispose();
        }

        /// <summary>
        /// Uses the argument-taking form so the checkbox state reaches BackupEnabledCommand_ as its
        /// parameter. A new Command is built on every read.
        /// </summary>
        public ICommand BackupEnabledCommand
        {
            get
            {
                return new Command
                (
                  action: null
                , actionWithArgs: BackupEnabledCommand_
                );
            }
        }
        /// <summary>
        /// Parameterless; ResetArchiveCursorCommand_ picks the flow from ArchiveCaps.
        /// </summary>
        public ICommand ResetArchiveCursorCommand
        {
            get
            {
                return new Command
                (
                    action: ResetArchiveCursorCommand_
                );
            }
        }

        /// <summary>
        /// OK is allowed when archiving is off, or when it is on and at least one camera is
        /// selected. For example, enabled with an empty device list gives false. Apply below uses
        /// the same rule.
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
        /// Any previous view is closed first, so switching servers starts from a clean binding
        /// state. A non-server selection leaves the view closed.
        /// </summary>
        protected override void OnSelectObject_()
        {
            base.OnSelectObject_();

            var serverId = SelectedObject as ServerGid;

            CloseView_();

            if (serverId != null)
            {
                // Kept in a field: later status text and error messages read the server name from
                // it, and it may be null.
                serverInfo = GuiManager.Instance.SystemCatalog.GetServer(serverId);

                // check if archive is enabled
                if (serverInfo != null && serverInfo.IsBackupEnabled)
                {
                    // Kept in a field so BackupEnabledCommand_ can push true back into it when the
                    // user cancels disabling.
                    m_bArchiveEnabledDependencyProperty = new BoolDirectoryDependencyProperty();
                    m_bArchiveEnabledDependencyProperty.ValAttribute.ValueChanged += OnBackupEnabledChanged_;

                    // Each call pairs a directory path with a property name and a typed wrapper
                    // for an editable setting.
                    AttachToDirectory_("/Setup/Storage/Backup/Enabled",       "BackupEnabled",       m_bArchiveEnabledDependencyProperty);
                    AttachToDirectory_("/Setup/Storage/Backup/StartTime",     "StartTime",           new TimeDirectoryDependencyProperty());
                    AttachToDirectory_("/Setup/Storage/Backup/EndTime",       "EndTime",             new TimeDirectoryDependencyProperty());
                    AttachToDirectory_("/Setup/Storage/Backup/DeleteOldest",  "DeleteOldest",        new BoolDirectoryDependencyProperty());
                    AttachToDirectory_("/Setup/Storage/Backup/DeleteExpiredArchives",  "DeleteExpiredArchives",        new BoolDirectoryDependencyProperty());


                    // Delay and retention values are cached through value-changed handlers into
                    // m_delaySeconds and m_retentionDays.
                    var delaySecondsPartialProp = new UInt32DirectoryDependencyProperty();
                    delaySecondsPartialProp.ValAttribute.ValueChanged += OnDelaySecondsChanged_;
                    AttachToDirectory_("/Setup/Storage/Backup/DelaySeconds",  "ArchiveDelaySeconds", delaySecondsPartialProp);

                    var retentionDaysPartialProp = new UInt32DirectoryDependencyProperty();
                    retentionDaysPartialProp.ValAttribute.ValueChanged += OnRetentionDaysChanged_;
                    AttachToDirectory_("/Setup/Storage/Backup/ContinuousDurationDaysRetention",  "ContinuousDurationDaysRetention", retentionDaysPartialProp);

                    // Proxies must be attached before InitProxiesOnChangeListeners_ runs, because
                    // it subscribes to the proxy fields that these out parameters fill.
                    AttachProxiesToDirectories_();

                    InitProxiesOnChangeListeners_();

                    OpenView_();
                    
                    // Scans the whole catalog list for this server's enabled, active job. The
                    // following update then fills the current-job fields from it, or resets them
                    // if none is found.
                    InfoSignup_(GuiManager.Instance.SystemCatalog.BackupInfos);
                    
                    UpdateCurrentBackupJobInfo_();

                    // Assigned last. The commands read it through the ArchiveCaps property.
                    m_archiveCaps = serverInfo.ArchiveCaps;
                }
                else
                {                   
                    // The server name falls back to an empty string when the catalog has no info
                    // for the selected server.
                    var serverName = (serverInfo == null) ? "" : serverInfo.Name;
                    // The modal message and Close are deferred through the dispatcher, so they run
                    // after the selection callback has returned.
                    Dispatcher.BeginInvoke((Action)(() =>
                    {
                        DialogManager.ShowModalMessageBox(Localization.GetString("ArchiveDisabledMessage") % serverName);
                        Close();
                    }));
                }
            }
        }

        /// <summary>
        /// Fills each proxy field through an out parameter for its directory path. Only the devices
        /// proxy is written back; the rest are read for display.
        /// </summary>
        void AttachProxiesToDirectories_()
        {
            AttachToDirectory_(out m_devicesProxy,                          "/Setup/Storage/Backup/Devices");
            AttachToDirectory_(out m_lastBackupExecutionStartTimeProxy,     "/Setup/Storage/Backup/LastBackupExecutionStartTime");
            AttachToDirectory_(out m_lastBackupFootageStartTimeProxy,       "/Setup/Storage/Backup/LastBackupFootageStartTime");
            AttachToDirectory_(out m_lastBackupFootageEndTimeProxy,         "/Setup/Storage/Backup/LastBackupFootageEndTime");
            AttachToDirectory_(out m_lastBackupStatusProxy,                 "/Setup/Storage/Backup/LastBackupStatus");
            AttachToDirectory_(out m_lastSuccessfulBackupFootageStartTimeProxy, "/Setup/Storage/Backup/LastSuccessfulBackupFootageStartTime");
            AttachToDirectory_(out m_lastSuccessfulBackupFootageEndTimeProxy,   "/Setup/Storage/Backup/LastSuccessfulBackupFootageEndTime");
            AttachToDirectory_(out m_userNextBackupProxy,                   "/Setup/Storage/Backup/UserNextBackupTime");
            AttachToDirectory_(out m_continuousDurationProxy,               "/Setup/Storage/Backup/ContinuousDurationHours");
            AttachToDirectory_(out m_queuedBackupFootageStartTimeProxy,     "/Setup/Storage/Backup/QueuedBackupFootageStartTime");
            AttachToDirectory_(out m_queuedBackupFootageEndTimeProxy,       "/Setup/Storage/Backup/QueuedBackupFootageEndTime");
            AttachToDirectory_(out m_queuedBackupFootageDurationHrsProxy,   "/Setup/Storage/Backup/QueuedBackupFootageDurationHrs");
        }

        /// <summary>
        /// Several proxies share one handler that recomputes its whole group. A change to any
        /// single part, for example only the end of the last footage range, refreshes the combined
        /// string.
        /// </summary>
        void InitProxiesOnChangeListeners_()
        {
            m_devicesProxy.ValueChanged += OnDevicesProxyChanged_;

            // Backup Summary Proxies
            m_userNextBackupProxy.ValueChanged += OnUserNextBackupProxyChanged_;

            m_lastBackupExecutionStartTimeProxy.ValueChanged += OnLastBackupProxyChanged_;
            m_lastBackupFootageStartTimeProxy.ValueChanged   += OnLastBackupProxyChanged_;
            m_lastBackupFootageEndTimeProxy.ValueChanged     += OnLastBackupProxyChanged_;
            m_lastBackupStatusProxy.ValueChanged             += OnLastBackupProxyChanged_;

            m_lastSuccessfulBackupFootageStartTimeProxy.ValueChanged += OnLastSuccessfulBackupProxyChanged_;
            m_lastSuccessfulBackupFootageEndTimeProxy.ValueChanged   += OnLastSuccessfulBackupProxyChanged_;

            m_continuousDurationProxy.ValueChanged += OnContinuousDurationChanged_;

            m_queuedBackupFootageStartTimeProxy.ValueChanged   += OnQueuedBackupFootageTimeChanged_;
            m_queuedBackupFootageEndTimeProxy.ValueChanged     += OnQueuedBackupFootageTimeChanged_;
            m_queuedBackupFootageDurationHrsProxy.ValueChanged += OnQueuedBackupFootageTimeChanged_;
        }

        /// <summary>
        /// Picks the first info for the selected server that has both the Enabled and Active flags.
        /// If the tracked job already belongs to this server, the method returns and keeps it, even
        /// when the list holds another match. A job from another server is unsubscribed and cleared
        /// first. A subscription is added only when a match is found. The method receives the full
        /// catalog list on selection and only the added infos on catalog changes.
        /// </summary>
        void InfoSignup_(IEnumerable<BackupInfo> infos)
        {
            var serverId = SelectedObject as ServerGid;
            if (serverId == null)
                return;

            if (m_scheduledBackup != null)
            {
                if (m_scheduledBackup.Id.ToServerGid == serverId)
                    return;

                GuiManager.Instance.SystemCatalog.BackupInfoChanged[m_scheduledBackup.Id] -= OnBackupInfoChanged_;
                m_scheduledBackup = null;
            }

            var scheduledBackup = infos.FirstOrDefault(i => i.Id.ToServerGid == serverId &&
                                                            i.State.HasFlag(BackupState.Enabled) &&
                                                            i.State.HasFlag(BackupState.Active));
            if (scheduledBackup != null)
            {
                m_scheduledBackup = scheduledBackup;

                GuiManager.Instance.SystemCatalog.BackupInfoChanged[scheduledBackup.Id] += OnBackupInfoChanged_;
            }
        }
        /// <summary>
        /// Reads the running job's footage bounds. When no job runs, both getters return the error
        /// value, the range check fails, and the field shows not-applicable text.
        /// </summary>
        void UpdateCurrentBackupFootageTimeRange_()
        {
            var startTime = GetCurrentBackupJobFootageStartTimeUtc_();
            var endTime   = GetCurrentBackupJobFootageEndTimeUtc_();
            if (startTime.IsValidUtcDateTimeRange(endTime))
            {
                CurrentBackupFootageTimeRange = FormatUtcTimeRangeAsLocalStr(startTime, endTime);
            }
            else
            {
                CurrentBackupFootageTimeRange = k_defaultErrorString;
            }
        }

        /// <summary>
        /// Reached only through UpdateCurrentBackupJobInfo_ when a job is running, so
        /// m_scheduledBackup is set. Error flags take priority. Otherwise a zero retry count shows
        /// the running text, and a non-zero count shows the retrying text with that count.
        /// </summary>
        void UpdateCurrentBackupJobStatus_()
        {
            if (m_scheduledBackup != null && m_scheduledBackup.HasErrorState())
            {
                CurrentBackupStatus = GetErrorMessageForFailedBackup();
            }
            else if (m_scheduledBackup.RetryCount == 0)
            {
                // PercentComplete is a fraction that is scaled and truncated. For example, 0.457
                // becomes (int)45.7, which is 45.
                var percentComplete = (int)(m_scheduledBackup.PercentComplete * 100);
                CurrentBackupStatus = Localization.GetString("ArchiveSetupPageStatusRunning") % percentComplete;
            }
            else
            {
                var percentComplete = (int)(m_scheduledBackup.PercentComplete * 100);
                CurrentBackupStatus = Localization.GetString("ArchiveSetupPageStatusRetrying") % m_scheduledBackup.RetryCount % percentComplete;
            }
        }

        /// <summary>
        /// ActualExecutionStartTime is in nanoseconds and is converted to local time. An invalid
        /// result shows not-applicable text.
        /// </summary>
        void UpdateCurrentBackupJobExecutionStartTime_()
        {
            CurrentBackupExecutionStartTime = NanoSecondsToLocalDateTimeStr(m_scheduledBackup.ActualExecutionStartTime);
        }

        /// <summary>
        /// The directory string is shown as-is. A missing value or any non-string type shows
        /// not-applicable text.
        /// </summary>
        void UpdateLastBackupJobStatus_()
        {
            var iota = m_lastBackupStatusProxy.Value;
            if (iota == null || !(iota is IotaString))
            {
                LastBackupStatus = Localization.GetString("NotApplicableText");
            }
            else
            {
                IotaString backupStatus = iota as IotaString;
                LastBackupStatus = backupStatus.Value;
            }
        }
        void UpdateLastBackupJobExecutionStartTime_()
        {
            LastBackupExecutionStartTime = ProxyToLocalDateTimeStr(m_lastBackupExecutionStartTimeProxy);
        }
        /// <summary>
        /// ProxyToUtcDateTime returns the error value for unset, zero or out-of-range times, so the
        /// range check below rejects them.
        /// </summary>
        void UpdateLastBackupJobFootageTimeRange_()
        {
            var startTime = ProxyToUtcDateTime(m_lastBackupFootageStartTimeProxy);
            var endTime = ProxyToUtcDateTime(m_lastBackupFootageEndTimeProxy);

            if (startTime.IsValidUtcDateTimeRange(endTime))
            {
                LastBackupFootageTimeRange = FormatUtcTimeRangeAsLocalStr(startTime, endTime);
            }
            else
            {
                LastBackupFootageTimeRange = k_defaultErrorString;
            }
        }
        /// <summary>
        /// Called from the shared last-backup proxy handler and after each cursor reset.
        /// </summary>
        void UpdateLastBackupJobInfo_()
        {
            UpdateLastBackupJobStatus_();
            UpdateLastBackupJobExecutionStartTime_();
            UpdateLastBackupJobFootageTimeRange_();
        }
        /// <summary>
        /// The current-job fields are only formatted while a tracked job has the Active flag.
        /// Otherwise they are reset to not-applicable and idle.
        /// </summary>
        void UpdateCurrentBackupJobInfo_()
        {
            if (IsCurrentJobRunning_())
            {
                UpdateCurrentBackupFootageTimeRange_();
                UpdateCurrentBackupJobStatus_();
                UpdateCurrentBackupJobExecutionStartTime_();
            }
            else
            {
                ResetCurrentBackupJobInfo_();
            }
        }
        void ResetCurrentBackupJobInfo_()
        {
            CurrentBackupFootageTimeRange = Localization.GetString("NotApplicableText");
            CurrentBackupStatus           = Localization.GetString("ArchiveSetupPageStatusIdle");
            CurrentBackupExecutionStartTime    = Localization.GetString("NotApplicableText");
        }
        void ResetLastBackupJobInfo_()
        {
            LastBackupFootageTimeRange      = Localization.GetString("NotApplicableText");
            LastBackupStatus             = Localization.GetString("NotApplicableText");
            LastBackupExecutionStartTime = Localization.GetString("NotApplicableText");
        }


        /// <summary>
        /// The new snapshot replaces the tracked one before the display refresh. A job that has
        /// just turned inactive therefore fails IsCurrentJobRunning_ and shows as idle, and only
        /// then is its subscription dropped and the field cleared.
        /// </summary>
        void OnBackupInfoChanged_(BackupInfo backupInfo)
        {
            m_scheduledBackup = backupInfo;

            UpdateCurrentBackupJobInfo_();
            
            if (!backupInfo.State.HasFlag(BackupState.Active))
            {
                GuiManager.Instance.SystemCatalog.BackupInfoChanged[backupInfo.Id] -= OnBackupInfoChanged_;
                m_scheduledBackup = null;
            }

        }
        /// <summary>
        /// Added infos may bring a new active job for the selected server; InfoSignup_ does nothing
        /// while no server is selected. If the tracked job's gid appears in the removed list, it is
        /// cleared and unsubscribed. The display is refreshed in every case.
        /// </summary>
        void OnBackupInfosChanged_(IEnumerable<BackupInfo> added, IEnumerable<BackupGid> removed)
        {
            InfoSignup_(added);

            if (m_scheduledBackup != null)
            {
                // Yields null when no removed gid equals the tracked id, which leaves tracking
                // unchanged.
                var backupGid = removed.FirstOrDefault(i => i == m_scheduledBackup.Id);
                if (backupGid != null)
                {
                    m_scheduledBackup = null;
                    GuiManager.Instance.SystemCatalog.BackupInfoChanged[backupGid] -= OnBackupInfoChanged_;
                }
            }
            UpdateCurrentBackupJobInfo_();
        }

        /// <summary>
        /// The local time is computed before the validity check so it can also be logged when the
        /// time is rejected. A past or invalid UTC value shows not-applicable text.
        /// </summary>
        void OnUserNextBackupProxyChanged_()
        {
            var nextBackupTimeUtc = ProxyToUtcDateTime(m_userNextBackupProxy);
            var nextBackupTimeLocal = nextBackupTimeUtc.ToLocalTime();

            if (!nextBackupTimeUtc.IsValidDateTime() ||
                nextBackupTimeUtc.IsUtcTimeInThePast())
            {
                ms_logger.Debug("Next backup time from directory is invalid" +
                                    " (either in the past or not set)." +
                                    m_dateTimeFormatter.DayAndTime(ref nextBackupTimeLocal)+
                                    " Will display the default error string");
                UserNextBackupTime = k_defaultErrorString;
            }
            else
            {
                ms_logger.Debug("Next backup time from directory is valid" +
                                    m_dateTimeFormatter.DayAndTime(ref nextBackupTimeLocal) +
                                    " Will update display for next backup time");
                UserNextBackupTime = m_dateTimeFormatter.DayAndTime(ref nextBackupTimeLocal);
            }
        }

        void OnLastBackupProxyChanged_()
        {
            UpdateLastBackupJobInfo_();
        }

        /// <summary>
        /// An invalid range shows the not-applicable text looked up directly, the same text as
        /// k_defaultErrorString.
        /// </summary>
        void OnLastSuccessfulBackupProxyChanged_()
        {
            var startTime = ProxyToUtcDateTime(m_lastSuccessfulBackupFootageStartTimeProxy);
            var endTime = ProxyToUtcDateTime(m_lastSuccessfulBackupFootageEndTimeProxy);

            if (startTime.IsValidUtcDateTimeRange(endTime))
            {
                LastSuccessfulBackupFootageTimeRange = FormatUtcTimeRangeAsLocalStr(startTime, endTime);
            }
            else
            {
                LastSuccessfulBackupFootageTimeRange = Localization.GetString("NotApplicableText");
            }
        }

        /// <summary>
        /// The variables named Local hold UTC values from ProxyToUtcDateTime, and the formatter
        /// converts them to local time. With a valid range and 5 hours, the result is "start - end
        /// [5 &lt;hrs&gt;]". Otherwise only the bracket is shown, for example "[0 &lt;hrs&gt;]"
        /// when nothing is queued.
        /// </summary>
        void OnQueuedBackupFootageTimeChanged_()
        {
            var startTimeLocal = ProxyToUtcDateTime(m_queuedBackupFootageStartTimeProxy);
            var endTimeLocal = ProxyToUtcDateTime(m_queuedBackupFootageEndTimeProxy);
            var footageDurationHrs = ProxyToUInt(m_queuedBackupFootageDurationHrsProxy);

            if(startTimeLocal.IsValidUtcDateTimeRange(endTimeLocal))
            {
                QueuedBackupFootage = FormatUtcTimeRangeAsLocalStr(startTimeLocal, endTimeLocal, footageDurationHrs); 
            } else
            {
                QueuedBackupFootage = FormatDurationHrsAsStr(footageDurationHrs);
            }
        }

        /// <summary>
        /// Non-U32 or missing values leave the previous label in place. Only counts above 1 use the
        /// plural label with the number, so 0 and 1 both show the singular label with no number.
        /// </summary>
        void OnContinuousDurationChanged_()
        {
            var iota = m_continuousDurationProxy.Value;

            if (iota == null || !(iota is IotaU32))
                return;

            var continuousDurationDays = (iota as IotaU32).Value;

            if(continuousDurationDays > 1)
            {
                ContinuousDurationHours = Localization.GetString("ArchiveSetupPagePeriodLabelPlural") % continuousDurationDays;
            }
            else
            {
                ContinuousDurationHours = Localization.GetString("ArchiveSetupPagePeriodLabel");
            }
        }
        /// <summary>
        /// Flags are tested in a fixed order and the first match wins, so a state with several
        /// error flags reports the earliest one. No matching flag gives the unknown-error text. The
        /// server name falls back to the not-applicable text.
        /// </summary>
        string GetErrorMessageForFailedBackup()
        {
            string serverName = (serverInfo == null) ? k_defaultServerName : serverInfo.Name;

            if (m_scheduledBackup.State.HasFlag(BackupState.BackupErrorCheckRetentionDB))
            {
                return Localization.GetString("EventStorageBackupEndedStringNoData") % serverName;
            }
            else if (m_scheduledBackup.State.HasFlag(BackupState.BackupErrorOutOfMemory))
            {
                return Localization.GetString("EventStorageBackupEndedStringNoDiskSpace") % serverName;
            }
            else if (m_scheduledBackup.State.HasFlag(BackupState.BackupErrorTimeOut))
            {
                return Localization.GetString("EventStorageBackupEndedStringTimedOut") % serverName;
            }
            else if (m_scheduledBackup.State.HasFlag(BackupState.BackupErrorBadDestinationPermissions))
            {
                return Localization.GetString("EventStorageBackupEndedStringMissingVolume") % serverName;
            }
            else if (m_scheduledBackup.State.HasFlag(BackupState.BackupErrorWriteError))
            {
                return Localization.GetString("EventStorageBackupEndedStringWriteError") % serverName;
            }

            return Localization.GetString("EventStorageBackupEndedStringUnknownError") % serverName;
        }

        /// <summary>
        /// Returns the error value when no job is running, so IsValidUtcDateTimeRange rejects the
        /// pair. The end-time getter below follows the same rule.
        /// </summary>
        DateTime GetCurrentBackupJobFootageStartTimeUtc_()
        {
            var startTime = GuiClr.Utils.DateTimeOps.k_dateTimeErrorValue;

            if(IsCurrentJobRunning_())
            {
                startTime = m_scheduledBackup.FootageStartTime.NanoSecondsToUtcDateTime();
            }

            return startTime;
        }

        DateTime GetCurrentBackupJobFootageEndTimeUtc_()
        {
            var endTime = GuiClr.Utils.DateTimeOps.k_dateTimeErrorValue;

            if(IsCurrentJobRunning_())
            {
                endTime = m_scheduledBackup.FootageEndTime.NanoSecondsToUtcDateTime();
            }

            return endTime;
        }

        /// <summary>
        /// An information box with OK only. Its result is handed back so the legacy reset treats it
        /// as confirmation.
        /// </summary>
        private bool ShowResetArchiveNoActionDialog_()
        {
            return DialogManager.ShowModalMessageBox(Localization.GetString("ArchiveSetupPageCursorResetExplained") + 
                                                     Localization.GetString("ArchiveSetupPageCursorResetNoAction"), null, 
                                                     DialogManager.Buttons.Ok, 
                                                     DialogManager.Icon.Information);
        }
        
        /// <summary>
        /// A warning with OK and Cancel. The additional prompt can be empty, which leaves only the
        /// explanation.
        /// </summary>
        private bool ShowResetArchiveWarnDialog_()
        {
                return DialogManager.ShowModalMessageBox(Localization.GetString("ArchiveSetupPageCursorResetExplained") + 
                                                         GetResetArchiveWarnDialogAdditionalInfoPrompt_(), 
                                                         null, 
                                                         DialogManager.Buttons.OkCancel, 
                                                         DialogManager.Icon.Warning);
        }

        /// <summary>
        /// In C#, % binds tighter than +. Each localized part therefore receives its own arguments
        /// first: the confirm text gets the end time, and the warn text gets start, end and
        /// duration. The two parts are then concatenated.
        /// </summary>
        private string FormatArchiveWarnDialogAdditionalInfoPrompt_(DateTime resetArchiveWarnStartTime, 
                                                                    DateTime resetArchiveWarnEndTime, 
                                                                    uint footageDurationHrsToReset)
        {
            return Localization.GetString("ArchiveSetupPageCursorResetConfirm") % 
                        m_dateTimeFormatter.DayAndTime(ref resetArchiveWarnEndTime) +
                   Localization.GetString("ArchiveSetupPageCursorResetWarn") % 
                        m_dateTimeFormatter.DayAndTime(ref resetArchiveWarnStartTime) %
                        m_dateTimeFormatter.DayAndTime(ref resetArchiveWarnEndTime) %
                        FormatDurationHrsAsStr(footageDurationHrsToReset);
        }

        /// <summary>
        /// A job counts as running only while one is tracked and its state carries the Active flag.
        /// </summary>
        private bool IsCurrentJobRunning_()
        {
            return m_scheduledBackup != null &&
                   m_scheduledBackup.State.HasFlag(BackupState.Active);
        }

        /// <summary>
        /// The detailed warning is built only when queued hours are above zero, no job is running,
        /// and the queued range is valid. The times are converted to local time before formatting.
        /// In every other case an empty string is returned.
        /// </summary>
        private string GetResetArchiveWarnDialogAdditionalInfoPrompt_()
        {
            var retVal = "";

            var footageDurationHrsToReset = ProxyToUInt(m_queuedBackupFootageDurationHrsProxy);
            if (footageDurationHrsToReset > 0)
            {
                var resetArchiveWarnStartTime = ProxyToUtcDateTime(m_queuedBackupFootageStartTimeProxy);
                var resetArchiveWarnEndTime = ProxyToUtcDateTime(m_queuedBackupFootageEndTimeProxy);

                if (!IsCurrentJobRunning_() &&
                    resetArchiveWarnStartTime.IsValidUtcDateTimeRange(resetArchiveWarnEndTime))
                {
                    retVal = FormatArchiveWarnDialogAdditionalInfoPrompt_(resetArchiveWarnStartTime.ToLocalTime(),
                                                                          resetArchiveWarnEndTime.ToLocalTime(),
                                                                          footageDurationHrsToReset);
                }
            }

            return retVal;
        }

        /// <summary>
        /// A missing or non-U32 duration proxy reads as 0. That leaves a running job as the only
        /// reason to report something to reset.
        /// </summary>
        private bool ExistsBackupJobsToReset_()
        {
            var queuedFootageDurationHrs = ProxyToUInt(m_queuedBackupFootageDurationHrsProxy);
            return IsCurrentJobRunning_() || queuedFootageDurationHrs != 0;
        }


        /// <summary>
        /// Acts only for servers with CrumbContinuous caps and ignores non-bool arguments. Enabling
        /// needs no confirmation. Disabling asks only when jobs are running or queued, and a cancel
        /// pushes true back into the enabled property. The command itself never writes false.
        /// </summary>
        void BackupEnabledCommand_(object bIsChecked)
        {
            if (!ArchiveCaps.HasFlag(ArchiveCaps.CrumbContinuous))
            {
                return;
            }

            if (bIsChecked is bool == false)
                return;

            var enable = (bool)bIsChecked;

            var gid = SelectedObject;

            if (!enable && ExistsBackupJobsToReset_())
            {
                var bUserConfirmsDisable = DialogManager.ShowModalMessageBox(
                                    Localization.GetString("ArchiveSetupPageArchiveDisableWarningText"),
                                    Localization.GetString("MainWindowTitle"), 
                                    DialogManager.Buttons.OkCancel, 
                                    DialogManager.Icon.Question);

                if(!bUserConfirmsDisable)
                {
                    m_bArchiveEnabledDependencyProperty.ValAttribute.SetCurrentValue(true, true);
                }
            }
        }

        /// <summary>
        /// CrumbContinuous servers get the time-range reset dialog; other servers get the legacy
        /// confirm-and-reset flow.
        /// </summary>
        void ResetArchiveCursorCommand_()
        {
            if (ArchiveCaps.HasFlag(ArchiveCaps.CrumbContinuous))
            {
                SetArchiveCursorCommand_();
            }
            else
            {
                LegacyResetArchiveCursorCommand_();
            }
        }

        /// <summary>
        /// The user picks a range in ArchiveResetControl. On OK, the cursor is reset to that
        /// range's StartTime, and the last-job fields are refreshed right away.
        /// </summary>
        void SetArchiveCursorCommand_()
        {
            var serverId = SelectedObject as ServerGid;
            if (serverId == null)
                return;

            var archiveResetControl = new ArchiveResetControl();
            var result = DialogManager.ShowModalMessageBox(archiveResetControl,
                 Localization.GetString("MainWindowTitle"),
                 DialogManager.Buttons.OkCancel,
                 DialogManager.Icon.Warning);

            if (result)
            {
                m_backupManager.ResetCursor(serverId, archiveResetControl.TimeRange.StartTime);

                // Update the UI
                this.OnLastBackupProxyChanged_();
            }
        }

        /// <summary>
        /// The dialog depends on whether anything would be discarded: a warning with the queued
        /// details, or an information box. A true result from either one triggers a reset with no
        /// explicit time.
        /// </summary>
        void LegacyResetArchiveCursorCommand_()
        {
            var serverId = SelectedObject as ServerGid;
            if (serverId == null)
                return;

            var bUserConfirmsReset = false;
            if (ExistsBackupJobsToReset_())
            {
                bUserConfirmsReset = ShowResetArchiveWarnDialog_();
            }
            else
            {
                bUserConfirmsReset = ShowResetArchiveNoActionDialog_();
            }

            if (!bUserConfirmsReset)
                return;

            m_backupManager.ResetCursor(serverId);

            // Update the UI
            this.OnLastBackupProxyChanged_();
        }

        private void OnBackupEnabledChanged_(bool isEnabled)
        {
            // store the enabled state and update the OK and Apply buttons
            m_bArchiveEnabled = isEnabled;
            // Recomputes camera presence from the current device list before the button states are
            // updated.
            UpdateButtonsStateBasedOnDevices_();
        }

        private void OnDelaySecondsChanged_(uint delaySeconds)
        {
            m_delaySeconds = delaySeconds;
        }

        private void OnRetentionDaysChanged_(uint retentionDays)
        {
            m_retentionDays = retentionDays;
        }

        /// <summary>
        /// Only gids of camera type count, so a list holding other device types alone leaves OK and
        /// Apply disabled while archiving is enabled.
        /// </summary>
        private void UpdateButtonsStateBasedOnDevices_()
        {
            m_bAnyCameraEnabled = m_devices.Any(gid => gid.Type == GidType.Camera);
            UpdateButtonStates_();
        }

        /// <summary>
        /// Rebuilds the whole device collection from the directory string array, resolving each
        /// entry against the selected server. Values of another type, or no server selected, leave
        /// the current list untouched.
        /// </summary>
        void OnDevicesProxyChanged_()
        {
            var serverId = SelectedObject as ServerGid;

            var iota = m_devicesProxy.Value;
            if (!(iota is IotaStringArray) || serverId == null)
                return;

            var deviceArray = iota as IotaStringArray;

            if (m_devices != null)
                m_devices.CollectionChanged -= OnDevicesChanged_;

            m_devices = new ObservableCollection<Gid>();
            m_devices.CollectionChanged += OnDevicesChanged_;

            // Raised before the Add calls. OnDevicesChanged_ fires on each Add and returns early,
            // so loading from the directory is not written straight back to it.
            m_bSettingDevices = true;
            foreach (var deviceStr in deviceArray.Value)
                m_devices.Add(DeviceGid.DeviceGidFromString(deviceStr, serverId));

            Devices = m_devices;
            m_bAnyCameraEnabled = m_devices.Any();
            m_bSettingDevices = false;

            UpdateButtonStates_();
        }

        /// <summary>
        /// m_bSettingDevices is true only while the collection is being filled from the directory.
        /// m_bAnyCameraEnabled feeds the OK and Apply availability checks.
        /// </summary>
        bool m_bSettingDevices;
        bool m_bAnyCameraEnabled;
        uint  m_delaySeconds;
        uint  m_retentionDays;

        /// <summary>
        /// Writes user edits back to the directory. Only non-root camera gids are kept, as strings,
        /// so other device types and root entries are dropped from the stored list. Camera presence
        /// is taken from that filtered list.
        /// </summary>
        void OnDevicesChanged_(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (m_devicesProxy == null || m_bSettingDevices)
                return;

            var deviceList = new List<string>();
            foreach (var gid in m_devices)
            {
                if (gid.Type == GidType.Camera)
                {
                    var deviceGid = gid as DeviceGid;
                    if (!deviceGid.IsRoot)
                        deviceList.Add(DeviceGid.StringFromDeviceGid(deviceGid));
                }
            }

            m_bAnyCameraEnabled = deviceList.Any();

            var iota = new IotaStringArray(deviceList);
            m_devicesProxy.Value = iota;


            UpdateButtonStates_();
        }

        /// <summary>
        /// Returns 0 for a null proxy, an unset value or any non-U32 value. Callers treat 0 as
        /// nothing queued.
        /// </summary>
        public uint ProxyToUInt(IotaParameterProxy proxy)
        {
            if (proxy == null)
                return 0;

            var iota = proxy.Value;

            if(iota == null || !(iota is IotaU32))
            {
                return 0;
            }

            return (iota as IotaU32).Value;
        }
        /// <summary>
        /// The input is in nanoseconds. An invalid local result shows not-applicable text instead
        /// of a formatted date.
        /// </summary>
        public string NanoSecondsToLocalDateTimeStr(Int64 time)
        {
            var localDateTime = time.NanoSecondsToLocalDateTime();

            if (!localDateTime.IsValidDateTime())
            {
                return k_defaultErrorString;
            }

            return m_dateTimeFormatter.DayAndTime(ref localDateTime);
        }

        /// <summary>
        /// Expects an S64 nanosecond count. A null proxy, a missing or wrong-typed value, zero, or
        /// a date beyond k_maxDate all return k_dateTimeErrorValue. Callers either compare against
        /// that value or let the range validity check reject it.
        /// </summary>
        public DateTime ProxyToUtcDateTime(IotaParameterProxy proxy)
        {
            if (proxy == null)
                return GuiClr.Utils.DateTimeOps.k_dateTimeErrorValue;

            var iota = proxy.Value;

            if (iota == null || !(iota is IotaS64))
            {
                return GuiClr.Utils.DateTimeOps.k_dateTimeErrorValue;
            }

            var iotaS64 = iota as IotaS64;

            var retVal = iotaS64.Value.NanoSecondsToDateTime();
            if (retVal > k_maxDate || iotaS64.Value == 0)
            {
                return GuiClr.Utils.DateTimeOps.k_dateTimeErrorValue;
            }

            return retVal;
        }

        /// <summary>
        /// Compares with the error value before converting to local time. For example, a stored 0
        /// shows the not-applicable text.
        /// </summary>
        public string ProxyToLocalDateTimeStr(IotaParameterProxy proxy)
        {
             var retVal = ProxyToUtcDateTime(proxy);

            if (retVal == GuiClr.Utils.DateTimeOps.k_dateTimeErrorValue)
            {
                return k_defaultErrorString;
            }

            var localDateTime = retVal.ToLocalTime();
            return m_dateTimeFormatter.DayAndTime(ref localDateTime);
        }

        /// <summary>
        /// Only exactly 1 takes the singular label; 0 and larger counts use the plural. For
        /// example, 3 gives "[3 " plus the plural label plus "]".
        /// </summary>
        public string FormatDurationHrsAsStr(uint durationHrs)
        {
            string footageDurationHrsTranslation = (durationHrs == 1 ? Localization.GetString("ArchiveSetupPageHr") :
                                                                        Localization.GetString("ArchiveSetupPageHrs"));
            return "[" + durationHrs + " " + footageDurationHrsTranslation + "]";
        }

        /// <summary>
        /// Appends the bracketed hour count to the range, separated by a space.
        /// </summary>
        public string FormatUtcTimeRangeAsLocalStr(DateTime startTimeUtc, DateTime endTimeUtc, uint durationHrs)
        {
            var timeRangeStr = FormatUtcTimeRangeAsLocalStr(startTimeUtc, endTimeUtc);
            var footageDurationHrsStr = FormatDurationHrsAsStr(durationHrs);

            return timeRangeStr + " " + footageDurationHrsStr;
        }

        /// <summary>
        /// Both bounds are converted to local time, formatted as day and time, and joined with " -
        /// ".
        /// </summary>
        public string FormatUtcTimeRangeAsLocalStr(DateTime startTimeUtc, DateTime endTimeUtc)
        {
            var startTime = startTimeUtc.ToLocalTime();
            var endTime = endTimeUtc.ToLocalTime();


            var startTimeStr = m_dateTimeFormatter.DayAndTime(ref startTime);
            var endTimeStr = m_dateTimeFormatter.DayAndTime(ref endTime);

            return startTimeStr + " - " + endTimeStr;
        }

        /// <summary>
        /// Set in OnSelectObject_ from the catalog and possibly null. It supplies server names for
        /// messages.
        /// </summary>
        IServerInfo serverInfo;
        BackupManager m_backupManager = new BackupManager();

        IotaParameterProxy m_devicesProxy;

        /// <summary>
        /// Shared by every date formatting call in the page.
        /// </summary>
        GuiClr.Base.Helpers.DateTimeFormatter m_dateTimeFormatter = new GuiClr.Base.Helpers.DateTimeFormatter();
        
        /// <summary>
        /// Used only by the tooltip. The fields are not readonly because they are passed by ref to
        /// the formatter, which C# disallows for readonly fields outside a constructor.
        /// </summary>
        DateTime m_dayStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        DateTime m_dayEnd = new DateTime(1970, 1, 1, 23, 59, 0, DateTimeKind.Utc);

        private IotaParameterProxy m_lastBackupExecutionStartTimeProxy;
        private IotaParameterProxy m_lastBackupFootageStartTimeProxy;
        private IotaParameterProxy m_lastBackupFootageEndTimeProxy;
        private IotaParameterProxy m_lastBackupStatusProxy;

        private IotaParameterProxy m_lastSuccessfulBackupFootageStartTimeProxy;
        private IotaParameterProxy m_lastSuccessfulBackupFootageEndTimeProxy;

        private IotaParameterProxy m_userNextBackupProxy;

        private IotaParameterProxy m_continuousDurationProxy;

        private IotaParameterProxy m_queuedBackupFootageStartTimeProxy;
        private IotaParameterProxy m_queuedBackupFootageEndTimeProxy;
        private IotaParameterProxy m_queuedBackupFootageDurationHrsProxy;

        ArchiveCaps m_archiveCaps;

        private BoolDirectoryDependencyProperty m_bArchiveEnabledDependencyProperty;

        /// <summary>
        /// Upper bound in ProxyToUtcDateTime; later decoded times are treated as invalid.
        /// </summary>
        static readonly DateTime k_maxDate = new DateTime(3900, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Both strings are resolved once, when the type is initialized, and hold the same
        /// not-applicable text.
        /// </summary>
        static readonly string k_defaultErrorString = Localization.GetString("NotApplicableText");
        static readonly string k_defaultServerName = Localization.GetString("NotApplicableText");
    }
}
