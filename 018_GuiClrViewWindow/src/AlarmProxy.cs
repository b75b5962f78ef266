using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GuiClr.App;
using GuiClr.Bookmarks;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// View model of one alarm (an armed panel's alert, an alarm popup): the alarm's name,
    /// priority, state and devices, its activation times (live first, then the newest), and the
    /// acknowledgement. It follows the catalog's updates of its alarm until disposed.
    /// </summary>
    public class AlarmProxy : ProxyBase, IDisposable
    {
        /// <summary>
        /// A subclass that reads its own fields from the alarm passes derivedInitializes and calls
        /// OnAlarmInfoChanged_ itself once those fields are set.
        /// </summary>
        public AlarmProxy(
            IAlarmAcknowledgeFactory alarmAcknowledgeFactory,
            IAlarmInfo alarmInfo,
            IAlarmManager alarmManager,
            IBookmarkService bookmarkService,
            IClientSettingsManager clientSettingsManager,
            Export.IExportManager exportManager,
            IGuiManager guiManager,
            IPermissionsManager permissionsManager,
            IStreamGroupVC streamGroupVC,
            ISystemCatalog systemCatalog,
            bool derivedInitializes)
        {
            m_alarmAcknowledgeFactory = alarmAcknowledgeFactory ?? throw new ArgumentNullException(nameof(alarmAcknowledgeFactory));
            m_alarmInfo = alarmInfo ?? throw new ArgumentNullException(nameof(alarmInfo));
            AlarmManager = alarmManager;
            BookmarkService = bookmarkService;
            ClientSettingsManager = clientSettingsManager;
            ExportManager = exportManager;
            GuiManager = guiManager;
            PermissionsManager = permissionsManager;
            StreamGroup = streamGroupVC;
            m_systemCatalog = systemCatalog;
            Id = alarmInfo.Id;

            // The live entry is always offered, ahead of the recorded activations.
            m_activationTimeDisplays.Add(new ActivationTimeDisplay());
            if (m_systemCatalog != null)
                m_systemCatalog.AlarmInfosChanged += OnAlarmInfosChanged_;
            if (!derivedInitializes)
                OnAlarmInfoChanged_(alarmInfo);
        }

        public AlarmGid Id { get; }
        public IAlarmInfo AlarmInfo => m_alarmInfo;
        public string Name => m_alarmInfo.Name;
        public byte Priority => m_alarmInfo.Priority;
        public AlarmState State => m_alarmInfo.State;
        public DateTime TimeOfLastStateChange => m_alarmInfo.TimeOfLastStateChange;
        public bool NoteRequired => m_alarmInfo.NoteRequired;

        /// <summary>
        /// The note sent with the acknowledgement (an alarm may require one).
        /// </summary>
        public string Note
        {
            get { return m_note; }
            set { SetValue_(ref m_note, value, nameof(Note)); }
        }

        public IEnumerable<DeviceGid> Devices
        {
            get { return m_devices; }
            protected set { SetValue_(ref m_devices, value, nameof(Devices)); }
        }

        public ObservableCollection<IActivationTimeDisplay> ActivationTimes => m_activationTimeDisplays;

        public virtual IActivationTimeDisplay SelectedActivationTime
        {
            get { return m_selectedActivationTime; }
            set { SetValue_(ref m_selectedActivationTime, value, nameof(SelectedActivationTime)); }
        }

        public IAlarmManager AlarmManager { get; }
        public IBookmarkService BookmarkService { get; }
        public IClientSettingsManager ClientSettingsManager { get; }
        public Export.IExportManager ExportManager { get; }
        public IGuiManager GuiManager { get; }
        public IPermissionsManager PermissionsManager { get; }
        public IStreamGroupVC StreamGroup { get; }

        /// <summary>
        /// A new acknowledger is made for each acknowledgement.
        /// </summary>
        public void Acknowledge()
        {
            m_alarmAcknowledgeFactory.Create(this).Acknowledge();
        }

        public virtual void Dispose()
        {
            if (m_disposed)
                return;
            m_disposed = true;
            if (m_systemCatalog != null)
                m_systemCatalog.AlarmInfosChanged -= OnAlarmInfosChanged_;
        }

        /// <summary>
        /// Takes the alarm's new state: each activation time not shown yet gets an entry (newest
        /// first after the live one), then the devices are updated.
        /// </summary>
        protected virtual void OnAlarmInfoChanged_(IAlarmInfo alarmInfo)
        {
            m_alarmInfo = alarmInfo;
            foreach (DateTime activationTime in alarmInfo.ActivationTimes ?? Enumerable.Empty<DateTime>())
            {
                if (m_activationTimes.Add(activationTime))
                    CreateAndAddActivationTimeDisplay_(activationTime, alarmInfo);
            }
            var sorted = m_activationTimeDisplays.OrderBy(display => display).ToList();
            for (int index = 0; index < sorted.Count; ++index)
            {
                int oldIndex = m_activationTimeDisplays.IndexOf(sorted[index]);
                if (oldIndex != index)
                    m_activationTimeDisplays.Move(oldIndex, index);
            }
            UpdateDevices_(alarmInfo);
            if (SelectedActivationTime == null)
                SelectedActivationTime = m_activationTimeDisplays.FirstOrDefault();
            RaisePropertyChanged_(nameof(Name), nameof(Priority), nameof(State), nameof(TimeOfLastStateChange), nameof(NoteRequired));
        }

        protected virtual void CreateAndAddActivationTimeDisplay_(DateTime activationTime, IAlarmInfo alarmInfo)
        {
            m_activationTimeDisplays.Add(new ActivationTimeDisplay(activationTime));
        }

        protected virtual void UpdateDevices_(IAlarmInfo alarmInfo)
        {
            Devices = (alarmInfo.AssociatedCameras ?? Enumerable.Empty<DeviceGid>()).ToList();
        }

        private void OnAlarmInfosChanged_(IEnumerable<IAlarmInfo> added, IEnumerable<AlarmGid> removed)
        {
            IAlarmInfo updated = added?.FirstOrDefault(alarm => alarm.Id == Id);
            if (updated != null)
                OnAlarmInfoChanged_(updated);
        }

        protected readonly ObservableCollection<IActivationTimeDisplay> m_activationTimeDisplays = new ObservableCollection<IActivationTimeDisplay>();
        private readonly HashSet<DateTime> m_activationTimes = new HashSet<DateTime>();
        private readonly IAlarmAcknowledgeFactory m_alarmAcknowledgeFactory;
        private readonly ISystemCatalog m_systemCatalog;
        private IAlarmInfo m_alarmInfo;
        private IEnumerable<DeviceGid> m_devices;
        private string m_note;
        private IActivationTimeDisplay m_selectedActivationTime;
        private bool m_disposed;
    }

    /// <summary>
    /// Acknowledges the proxy's alarm on its site through the alarm manager, as a normal
    /// acknowledgement with the note entered in the proxy.
    /// </summary>
    public class AlarmAcknowledge : IAlarmAcknowledge
    {
        public AlarmAcknowledge(AlarmProxy alarmProxy)
        {
            m_alarmProxy = alarmProxy ?? throw new ArgumentNullException(nameof(alarmProxy));
        }

        public void Acknowledge()
        {
            m_alarmProxy.AlarmManager?.AcknowledgeAlarm(m_alarmProxy.Id, m_alarmProxy.Note, AlarmAcknowledgePermission.Normal);
        }

        private readonly AlarmProxy m_alarmProxy;
    }
}
