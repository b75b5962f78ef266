/*
 * Drives a backup panel in which the user checks devices, picks a time range on the playback
 * timeline and starts a server-side backup whose progress is shown in a bound view. The view binds
 * to this object through DataContext and to its properties, and commands; each setter goes through
 * SetValue_ and raises change notices so the bindings refresh. A backup runs in three steps:
 * StartArchive_ asks the backup manager for a backup; OnBackupResult_ receives its id and
 * subscribes to per-backup catalog updates; OnBackupStateChanged_ turns each update into a
 * progress value, icon and text. m_bIsArchiving and BackupState together decide whether Start is
 * offered and whether the progress area shows. Dispose detaches every handler and cancels an
 * unanswered request.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EagleClr;
using EagleCs;
using GuiClr.App;
using GuiClr.Bookmarks;
using GuiClr.Controls;
using GuiClr.Panels;
using GuiClr.Res;
using GuiClr.ViewWindow;
using Point = System.Drawing.Point;
using String = System.String;
using Localization = EagleClr.Localization;

namespace GuiClr.ViewWindow
{
    public class ArchiveTask : TabPanel
    {
        public ArchiveTask() :
            this(GuiManager.Instance.SystemCatalog, GuiManager.Instance.ClientSettingsManager)
        {
        }

        public ArchiveTask(ISystemCatalog systemCatalog, IClientSettingsManager clientSettingsManager) :
            base(null, null)
        {
            // Binding the view to this object lets its bindings read the properties and commands
            // declared below.
            m_ui.DataContext = this;
            Text = Localization.GetString("BackupPanelTitle");
            m_catalog = systemCatalog;
            m_clientSettingsManager = clientSettingsManager;

            // The panel opts out of global synchronization, so its timeline selection is its own.
            SetGlobalSynchronization(false);
            SetGlobalSynchronizationEnable(false);
            // Start with a default range instead of null; StartArchive_ reads a selection that is
            // cleared later as a default range too.
            Playback.Selection = new TimeRange();
            Playback.SelectionChanged += OnTimelineSelectionChanged_;
            m_imageOverlays = m_clientSettingsManager.ImagePanelOverlays;

            m_clientSettingsManager.OverlaysChanged += UpdateOverlays_;

            m_abortCommand = new Command(Abort_);
            m_onProgressCloseCommand = new Command(OnProgressClose_);
            m_startArchiveCommand = new Command(StartArchive_);

            // Queued on the dispatcher so the server check and any Close() run after the
            // constructor has returned, not while the panel is still being built.
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(
                (System.Windows.Forms.MethodInvoker)DelayedInit_);
        }

        public bool CanArchive
        {
            // False while a backup runs or when no device is checked, so Start cannot be pressed
            // twice for one backup.
            get { return m_checkedDevices.Any() && !m_bIsArchiving; }
        }

        public bool HasCheckedDevices
        {
            get { return m_checkedDevices.Any(); }
        }

        public bool IsDeleteOldestEnabled
        {
            get { return m_bIsDeleteOldestEnabled; }
            // Defaults to true; StartArchive_ passes the current value to the backup request.
            set { SetValue_(ref m_bIsDeleteOldestEnabled, value, () => IsDeleteOldestEnabled); }
        }

        public ImageSource Image
        {
            get { return m_image; }
            private set { SetValue_(ref m_image, value, () => Image); }
        }
        private ImageSource m_image;

        public String ProgressText
        {
            get { return m_progressText; }
            private set { SetValue_(ref m_progressText, value, () => ProgressText); }
        }
        private String m_progressText;

        public int ProgressValue
        {
            get { return m_progressValue; }
            private set { SetValue_(ref m_progressValue, value, () => ProgressValue); }
        }
        private int m_progressValue = 0;
        private const int k_completePercentage = 100;

        private IAsyncOperation m_backupOp;
        private BackupInfo m_backupInfo;
        private BackupGid m_backupGid;
        private bool m_bIsArchiving;

        public BackupState BackupState
        {
            get { return m_backupState; }
            set
            {
                // ShowProgress is derived from BackupState, so its notice is raised here as well.
                SetValue_(ref m_backupState, value);
                RaisePropertyChanged_(() => ShowProgress);
            }
        }
        private BackupState m_backupState = BackupState.None;

        public bool ShowProgress
        {
            // Setting the state back to None, as OnProgressClose_ does, hides the progress area.
            get { return (BackupState != BackupState.None); }
        }

        public ImageOverlayTypes ImageOverlays
        {
            get { return m_imageOverlays; }
            private set { SetValue_(ref m_imageOverlays, value); }
        }

        public TimeRange TimeRange
        {
            // Falls back to a default range when the timeline has no selection, so callers never
            // get null.
            get { return Playback.Selection ?? new TimeRange(); }
            set
            {
                Playback.Selection = value;
                RaisePropertyChanged_(() => TimeRange);
            }
        }

        public ActiveObjectTracker ActiveObjectTracker
        {
            get { return m_activeObjectTracker; } 
            set
            {
                // The handler is moved from the old tracker to the new one, so object changes are
                // received only from the current tracker.
                if (ActiveObjectTracker != null)
                {
                    ActiveObjectTracker.PlaybackObjectsChanged -= ChangedObjects_;
                }
                SetValue_(ref m_activeObjectTracker, value, () => ActiveObjectTracker);
                if (ActiveObjectTracker != null)
                {
                    ActiveObjectTracker.PlaybackObjectsChanged += ChangedObjects_;
                }
            }
        }

        private void ChangedObjects_(IEnumerable<Gid> added, IEnumerable<Gid> removed)
        {
            // The new device list is built from m_checkedObjects plus the added devices minus the
            // removed ones. Example: checked {D1}, added {D2, S1}, removed {D1} gives D1, D2 and
            // then D2; S1 is skipped because it is not a device, and Distinct drops repeats.
            var items = m_checkedObjects.ToList();
            items.AddRange(added.Where(gid => (gid.Type == GidType.Device)));
            items.RemoveAll(item => removed.Contains(item));
            // A new collection replaces the old one rather than being edited in place, which is
            // why the notices below are raised for everything that reads it.
            m_checkedDevices = new System.Collections.ObjectModel.ObservableCollection<DeviceGid>
                (items.Distinct().Where(gid => (gid.Type == GidType.Device)).OfType<DeviceGid>());

            RaisePropertyChanged_(() => HasCheckedDevices);
            RaisePropertyChanged_(() => CheckedDevices);
            RaisePropertyChanged_(() => CanArchive);
        }

        public IList<Gid> CheckedObjects
        {
            get { return m_checkedObjects; }
        }
        private System.Collections.ObjectModel.ObservableCollection<Gid> m_checkedObjects =
            new System.Collections.ObjectModel.ObservableCollection<Gid>();

        public IList<DeviceGid> CheckedDevices
        {
            get { return m_checkedDevices; }
        }

        private BackupManager m_backupManager = new BackupManager();
        private ArchiveTaskView m_ui = new ArchiveTaskView();
        private System.Collections.ObjectModel.ObservableCollection<DeviceGid> m_checkedDevices =
            new System.Collections.ObjectModel.ObservableCollection<DeviceGid>();
        private ImageOverlayTypes m_imageOverlays;
        private ActiveObjectTracker m_activeObjectTracker;
        private bool m_bIsDeleteOldestEnabled = true;

        public override System.Windows.FrameworkElement TabContent
        {
            get { return m_ui; }
        }

        private ISystemCatalog m_catalog;
        private IClientSettingsManager m_clientSettingsManager;

        public Command AbortCommand
        {
            get { return m_abortCommand; }
        }
        private Command m_abortCommand;

        public Command OnProgressCloseCommand
        {
            get { return m_onProgressCloseCommand; }
        }
        private Command m_onProgressCloseCommand;

        public Command StartArchiveCommand
        {
            get { return m_startArchiveCommand; }
        }
        private Command m_startArchiveCommand;

        protected override void OnActiveChanged_()
        {
            // Clearing the tracker when the tab is inactive, or has no parent window, detaches
            // ChangedObjects_ until the tab becomes active again.
            ActiveObjectTracker = Active && ParentViewWindow != null ? ParentViewWindow.ActiveObjectTracker : null;
        }

        private void DelayedInit_()
        {
            // The panel stays open only if at least one server is authenticated, connected, not
            // storageless and has backup enabled; otherwise the user is told and the panel closes.
            if (!m_catalog.Servers.Any(s => s.IsAuthenticated
                    && s.IsBackupEnabled
                    && s.IsConnected && !s.IsStorageless))
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("BackupAllServersDisabledMessage"),
                    Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Information);
                Close();
            }
        }
        
        private void UpdateOverlays_()
        {
            ImageOverlays = m_clientSettingsManager.ImagePanelOverlays;
        }

        private void OnTimelineSelectionChanged_(TimeRange? range)
        {
            RaisePropertyChanged_(() => TimeRange);
        }

        private void StartArchive_()
        {
            if (! m_checkedObjects.Any()) return;
            // The target server is the first checked server; when none is checked, it is the
            // server of the first checked device.
            ServerGid server = m_checkedObjects.FirstOrDefault(s => s.Type == GidType.Server) as ServerGid;
            if (server == null)
            {
                Gid device = m_checkedObjects.FirstOrDefault(d => d.Type == GidType.Device);
                if (device != null)
                {
                    server = (device as DeviceGid).ToServerGid;
                }
            }
            
            var serverInfo = m_catalog.GetServer(server);
            // The chosen server's backup setting is checked before any state is reset, so a
            // refusal leaves the previous progress display untouched.
            if (!serverInfo.IsBackupEnabled)
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("BackupDisabledMessage") % serverInfo.Name, 
                    Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Information);
                return;
            }

            // Clears the previous run's percentage, text and icon before the new backup starts.
            ProgressValue = 0;
            ProgressText = "";
            Image = null;
            // Only devices are passed to the backup, not servers. The result arrives in
            // OnBackupResult_, which may run before Backup returns.
            m_bIsArchiving = true;
            // The device list is copied, so later check changes do not alter the list this backup
            // was started with.
            m_backupOp = m_backupManager.Backup(m_checkedDevices.ToList(), TimeRange.StartTime, 
                TimeRange.EndTime, IsDeleteOldestEnabled, OnBackupResult_);
            RaisePropertyChanged_(() => CanArchive);
        }

        private void OnBackupResult_(BackupGid backupId, Error error)
        {
            // A result has arrived, so there is no pending request left for Dispose to cancel.
            m_backupOp = null;

            if (backupId == null)
            {
                // Refused: no backup runs, so the failure is shown and Start is offered again.
                m_bIsArchiving = false;
                Image = ResourceLoader.GetImageSource("Error");
                ProgressText = Localization.GetString("BackupPanelProgressUnknownErrorLabel");
                BackupState = BackupState.UnknownError;
                RaisePropertyChanged_(() => CanArchive);
                return;
            }

            // The id is kept so that Abort_ can stop this backup and Dispose can remove the
            // subscription made below with the same key.
            m_backupGid = backupId;
            m_backupInfo = m_catalog.GetBackupInfo(m_backupGid);
            // State changes for this one backup, keyed by its id, are routed to
            // OnBackupStateChanged_.
            m_catalog.BackupInfoChanged[m_backupGid] += OnBackupStateChanged_;
        }

        private void OnBackupStateChanged_(BackupInfo info)
        {
            m_backupInfo = info;

            // A null update is ignored and leaves the displayed state as it was.
            if (m_backupInfo == null)
            {
                return;
            }

            BackupState = m_backupInfo.State;

            // The state is a flag set; once Running is gone, the first flag matched in the order
            // below picks the message. A user abort is tested first, so an aborted backup that
            // also has NoData reads as aborted. Only when none of the listed flags is set is it
            // shown as done at 100 percent.
            if (!m_backupInfo.State.HasFlag(BackupState.Running))
            {
                // backup is no longer running
                m_bIsArchiving = false;
                if (m_backupInfo.State.HasFlag(BackupState.AbortedByUser))
                {
                    Image = ResourceLoader.GetImageSource("OK");
                    ProgressText = Localization.GetString("BackupPanelProgressUserAbortedLabel");
                }
                else if (m_backupInfo.State.HasFlag(BackupState.NoData))
                {
                    Image = ResourceLoader.GetImageSource("Error");
                    ProgressText = Localization.GetString("BackupPanelProgressNoDataLabel");
                }
                else if (m_backupInfo.State.HasFlag(BackupState.NoDiskSpace))
                {
                    Image = ResourceLoader.GetImageSource("Error");
                    ProgressText = Localization.GetString("BackupPanelProgressNoDiskSpaceLabel");
                }
                else if (m_backupInfo.State.HasFlag(BackupState.CriticalTimeout))
                {
                    Image = ResourceLoader.GetImageSource("Error");
                    ProgressText = Localization.GetString("BackupPanelProgressTimedOutLabel");
                }
                else if (m_backupInfo.State.HasFlag(BackupState.Deferred))
                {
                    Image = ResourceLoader.GetImageSource("Error");
                    ProgressText = Localization.GetString("BackupPanelMissingSecondaryVolume");
                }
                else if (m_backupInfo.State.HasFlag(BackupState.DatabaseWriteError))
                {
                    Image = ResourceLoader.GetImageSource("Error");
                    ProgressText = Localization.GetString("BackupPanelProgressWriteErrorLabel");
                }
                else if (m_backupInfo.State.HasFlag(BackupState.UnknownError))
                {
                    Image = ResourceLoader.GetImageSource("Error");
                    ProgressText = Localization.GetString("BackupPanelProgressUnknownErrorLabel");
                }
                else
                {
                    Image = ResourceLoader.GetImageSource("OK");
                    ProgressText = Localization.GetString("BackupPanelProgressDoneLabel");
                    ProgressValue = k_completePercentage;
                }
            }
            else
            {
                m_bIsArchiving = true;
                // PercentComplete is scaled by 100 and rounded, so 0.42 becomes 42, and that
                // integer also fills the running label.
                ProgressValue = Convert.ToInt32(m_backupInfo.PercentComplete * 100);
                ProgressText = Localization.GetString("BackupPanelProgressRunningLabel") % ProgressValue;
            }
            // Every update may start or end the running state, so Start availability is
            // re-evaluated each time.
            RaisePropertyChanged_(() => CanArchive);
        }

        private void Abort_()
        {
            // Until OnBackupResult_ has supplied an id there is nothing to abort, and the command
            // does nothing.
            if (m_backupGid != null)
            {
                m_backupManager.Abort(m_backupGid);
            }
        }

        private void OnProgressClose_()
        {
            BackupState = BackupState.None;
        }
        
        public override void Dispose()
        {
            base.Dispose();

            // Still set only while the backup request has not been answered; cancelling it stops
            // OnBackupResult_ from arriving after disposal.
            if (m_backupOp != null)
            {
                m_backupOp.Cancel();
            }
            if (m_backupGid != null)
            {
                m_catalog.BackupInfoChanged[m_backupGid] -= OnBackupStateChanged_;
            }
            if (m_activeObjectTracker != null)
            {
                m_activeObjectTracker.PlaybackObjectsChanged -= ChangedObjects_;
            }

            m_clientSettingsManager.OverlaysChanged -= UpdateOverlays_;
            Playback.SelectionChanged -= OnTimelineSelectionChanged_;
            // The system tree in the view is disposed here too, since the view is owned by this
            // panel.
            m_ui.m_systemTree.Dispose();
        }
    }
}
