/*
 * Holds the state of a clip-export dialog: a file name, a set of device ids, a time range and the
 * stream mode of the tab it was opened from. AddClip fills the name, the permitted devices and the
 * time range. Each change to the device set recomputes m_lastDevices, the non-root DeviceGid
 * entries, and the commit command checks these before queueing the export. Closed detaches from
 * the tab, clears each device's active flag and unhooks the set.
 */
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Containers;
using GuiClr.WpfBase.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Linq.Expressions;

namespace GuiClr.ViewWindow.Export.ClipCreation
{
    public class ClipCreationViewModel : ExportTabActivity<ClipCreationViewModel, DefaultFactory<ClipCreationViewModel>>, IClipCreation
    {
        private ActiveObjectTracker m_activeObjectTracker;
        private StreamMode m_streamMode;
        private string m_name;
        /// <summary>
        /// Created here so the constructor can subscribe to it; the Devices setter replaces it and
        /// moves the subscription.
        /// </summary>
        private ObservableSet<Gid> m_gids = new ObservableSet<Gid>();
        /// <summary>
        /// Starts empty, so committing before any device change shows the no-devices error.
        /// </summary>
        private IEnumerable<DeviceGid> m_lastDevices = Enumerable.Empty<DeviceGid>();

        public ClipCreationViewModel()
        {
            m_gids.CollectionChanged += OnDevicesChanged_;
        }

        /// <summary>
        /// The name of the exported file
        /// </summary>
        public string Name
        {
            set => SetValue_(ref m_name, value, () => Name);
            get => m_name;
        }

        public ActiveObjectTracker ActiveObjectTracker
        {
            set => SetValue_(ref m_activeObjectTracker, value, () => ActiveObjectTracker);
            get => m_activeObjectTracker;
        }

        /// <summary>
        /// The devices to export
        /// </summary>
        public ObservableSet<Gid> Devices
        {
            // Copies the given ids into a new set rather than keeping the caller's set, so value
            // must not be null. The ids are added before the handler is attached, so a Reset is
            // raised by hand to recompute m_lastDevices for the new contents.
            set
            {
                if (null != m_gids)
                {
                    m_gids.CollectionChanged -= OnDevicesChanged_;
                }

                var gids = new ObservableSet<Gid>();
                foreach (var gid in value)
                {
                    gids.Add(gid);
                }

                SetValue_(ref m_gids, gids, () => Devices);
                m_gids.CollectionChanged += OnDevicesChanged_;
                OnDevicesChanged_(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
            get => m_gids;
        }

        /// <summary>
        /// The command performed when the 'OK' button is pressed
        /// </summary>
        public System.Windows.Input.ICommand CommitCommand => new Command(OnCommit_);

        /// <summary>
        /// Resets the dialog for a new clip. Example: of three devices where one lacks
        /// ExportPrivilege, two are added, and each addition passes through OnDevicesChanged_. The
        /// time range is rebuilt from its start and end.
        /// </summary>
        public void AddClip(IEnumerable<DeviceGid> devices, EagleCs.TimeRange timeRange)
        {
            Name = EagleClr.Localization.GetString("ExportDefaultName");
            Devices.Clear();
            var permissionsManager = GuiManager.Instance.PermissionsManager;

            // Add devices for which the current user has permission to export
            var allowedGids = devices.Where(item => permissionsManager.IsAllowed(Privilege.ExportPrivilege, item)).ToList();
            foreach (DeviceGid gid in allowedGids)
            {
                Devices.Add(gid);
            }

            TimeRange = new EagleCs.TimeRange(timeRange.StartTime, timeRange.EndTime);
        }

        /// <summary>
        /// Clears the active flag using the stream mode captured by AttachTab, or the enum's
        /// default if no tab was ever attached.
        /// </summary>
        public override void Closed()
        {
            DetachTab_();

            if (null != ActiveObjectTracker)
            {
                // Unset all of our mutated devices
                foreach (Gid gid in Devices)
                {
                    ActiveObjectTracker.SetActive(gid, m_streamMode, false);
                }
            }

            base.Closed();

            if (null != m_gids)
            {
                m_gids.CollectionChanged -= OnDevicesChanged_;
            }
        }

        public void AttachTab(GuiClr.App.ITabPanel originTab)
        {
            // Any tab that is already attached is detached first. A null tab, or one without a
            // ParentWindowTimeline, is not attached and leaves m_streamMode unchanged.
            if (null != m_originTab)
            {
                DetachTab_();
            }

            if (null != originTab && null != originTab.ParentWindowTimeline)
            {
                m_originTab = originTab;
                m_streamMode = originTab.Playback.StreamMode;

                m_originTab.ParentWindowTimeline.SelectionChanged += TimelineSelectionChanged_;

                m_originTab.ActiveChanged += OriginTab_ActiveChanged_;
            }
        }

        private void OnDevicesChanged_(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (m_bPopulating)
            {
                return;
            }

            // A query over the set, so its contents are read each time m_lastDevices is
            // enumerated, not once here.
            m_lastDevices = Devices.Cast<Gid>().Where(id => id is DeviceGid && !((DeviceGid)id).IsRoot).Select(id => (DeviceGid)id);
            foreach (var device in m_lastDevices)
            {
                Devices.Add(device);
            }
        }

        /// <summary>
        /// The time range is checked first, then the devices; either failure shows a warning and
        /// keeps the dialog open. The dialog closes with true only after AddAsync completes.
        /// </summary>
        private async void OnCommit_()
        {
            if (null == TimeRange)
            {
                GuiClr.Controls.DialogManager.ShowModalMessageBox(EagleClr.Localization.GetString("ExportNoTimeRangeError"), null, GuiClr.Controls.DialogManager.Buttons.Ok, GuiClr.Controls.DialogManager.Icon.Exclamation);
                return;
            }

            if (!m_lastDevices.Any())
            {
                GuiClr.Controls.DialogManager.ShowModalMessageBox(EagleClr.Localization.GetString("ExportNoDevicesError"), null, GuiClr.Controls.DialogManager.Buttons.Ok, GuiClr.Controls.DialogManager.Icon.Exclamation);
                return;
            }

            GuiManager.Instance.DataTrackingFacade.RecordEvent(GuiClr.WpfBase.Enums.DataTrackingActions.Exported, new List<DataTrackingTags> { GuiClr.WpfBase.Enums.DataTrackingTags.Clip }, DataTrackingCategories.ClipExport);

            await GuiManager.Instance.ExportManager.ExportQueue.AddAsync(m_lastDevices.ToList(), TimeRange.Value.StartTime, TimeRange.Value.EndTime, ExportEntryPoint.Export, ExportFormats.Clip);
            RequestClose_(true);
        }
    }
}
