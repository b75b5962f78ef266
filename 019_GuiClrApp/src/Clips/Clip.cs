using EagleClr;
using EagleCs;
using GuiClr.App.Export;
using GuiClr.Utils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace GuiClr.App.Clips
{
    /// <summary>A clip contains list of devices with same start and end time.</summary>
    public class Clip : ProxyBase, IClip, IPreviewItem, IDisposable, IClipObservable
    {
        #region Private Fields

        private readonly HashSet<DeviceGid> m_devicesCache;

        private readonly HashSet<IClipObserver> m_observers;

        private readonly HashSet<ServerGid> m_serverGidWatchList;

        private bool m_isSelected;
        private bool m_isVisible = true;

        private DeviceGid m_selectedDevice;

        private ISystemCatalog m_systemCatalog;

        private TimeRange m_timeRange;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>Initializes a new instance of the <see cref="Clip" /> class.</summary>
        /// <param name="devices">The devices.</param>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        public Clip(IList<DeviceGid> devices, DateTime startTime, DateTime endTime)
            : this(devices, new TimeRange(startTime, endTime))
        {

        }

        /// <summary>Initializes a new instance of the <see cref="Clip" /> class.</summary>
        /// <param name="device">The device.</param>
        /// <param name="startTime">The start time.</param>
        /// <param name="endTime">The end time.</param>
        public Clip(DeviceGid device, DateTime startTime, DateTime endTime)
            : this(new List<DeviceGid> { device }, new TimeRange(startTime, endTime))
        {

        }
        /// <summary>Initializes a new instance of the <see cref="Clip" /> class.</summary>
        /// <param name="device">The device.</param>
        /// <param name="timeRange">The time range.</param>
        public Clip(DeviceGid device, TimeRange timeRange)
            : this(new List<DeviceGid> { device }, timeRange)
        {

        }

        /// <summary>Initializes a new instance of the <see cref="Clip" /> class.</summary>
        /// <param name="devices">The devices.</param>
        /// <param name="timeRange">The time range.</param>
        /// <param name="systemCatalog">System Catalog</param>
        public Clip(IList<DeviceGid> devices, TimeRange timeRange, ISystemCatalog systemCatalog = null)
        {
            m_systemCatalog = systemCatalog ?? GuiManager.Instance.SystemCatalog;
            m_observers = new HashSet<IClipObserver>();
            m_serverGidWatchList = new HashSet<ServerGid>();
            m_devicesCache = new HashSet<DeviceGid>();
            Devices = new ObservableCollection<DeviceGid>(devices);
            // Subscribing after the collection is built means the initial devices do not trigger
            // server subscriptions; only later additions do.
            Devices.CollectionChanged += OnDevicesCollectionChanged_;
            DateCreated = DateTime.Now;
            // A zero-length range is widened by one second so the clip always has a duration.
            TimeRange = (timeRange.HasDuration) ? timeRange : new TimeRange(timeRange.StartTime, timeRange.EndTime.AddSeconds(1));
            // Selecting the first device raises a device change, but no observer can be attached
            // yet during construction.
            SelectedDevice = Devices.FirstOrDefault();
        }


        #endregion Public Constructors

        #region Public Properties

        /// <summary>Gets the create time.</summary>
        /// <value>The create time.</value>
        public DateTime DateCreated { get; }

        public ObservableCollection<DeviceGid> Devices { get; }

        /// <summary>End time.</summary>
        public DateTime EndTime { get { return m_timeRange.EndTime; } }

        /// <summary>Gets a value indicating whether this instance is selected.</summary>
        /// <value>
        /// <c>true</c> if this instance is selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsSelected
        {
            get { return m_isSelected; }
            set { SetValue_(ref m_isSelected, value, () => IsSelected); }
        }

        /// <summary>Name of the clip.</summary>
        public string Name { get; protected set; }

        /// <summary>Gets or sets the selected device.</summary>
        /// <value>The selected device.</value>
        public DeviceGid SelectedDevice
        {
            get { return m_selectedDevice; }
            set
            {
                // The selection is always stored as the non-replay form of the device id, so
                // comparisons against it must use that form too.
                var convertedValue = value?.ToNonReplayDeviceGid;
                if (SetValue_(ref m_selectedDevice, convertedValue, () => SelectedDevice))
                {
                    NotifyDeviceChange();
                }
            }
        }

        /// <summary>Start time.</summary>
        public DateTime StartTime
        {
            get { return m_timeRange.StartTime; }
            set 
            {
                if (TimeRange.StartTime.Equals(value))
                {
                    return;
                }
                
                // if entire start-end time was selected for clip, changing the start time to later versus end time
                // causes a crash in the playsegment call within ADM (VmsClipDataTask) due to an additional call
                // to ADM's PlaySegment with the same addr and same start-end times.
                if (value >= TimeRange.EndTime)
                {
                    TimeRange = new TimeRange(value, value.AddMilliseconds(1));
                }
                else
                {
                    TimeRange = new TimeRange(value, TimeRange.EndTime);
                }
                // The TimeRange setter already raises StartTime when the range changes; this
                // raises it once more.
                RaisePropertyChanged_(() => StartTime);
            }
        }

        public bool IsVisible { get { return m_isVisible; } set { SetValue_(ref m_isVisible, value, () => IsVisible); } }

        /// <summary>Clones this instance.</summary>
        /// <returns></returns>
        public IClip Clone()
        {
            // The clone shares devices and time range but gets the global system catalog and no
            // observers, selection or cached devices.
            return new Clip(Devices.ToList(), TimeRange);
        }

        /// <summary>Gets or sets the duration.</summary>
        /// <value>The duration.</value>
        public TimeRange TimeRange
        {
            get { return m_timeRange; }
            set
            {
                // Observers and the StartTime binding are notified only when the value actually
                // differs.
                if (SetValue_(ref m_timeRange, value, () => TimeRange))
                {
                    NotifyTimeRangeChange();
                    RaisePropertyChanged_(() => StartTime);
                }
            }
        }

        public void Attach(IClipObserver observer)
        {
            m_observers?.Add(observer);
        }

        public void Detach(IClipObserver observer)
        {
            m_observers?.Remove(observer);
        }

        public void NotifyDeviceChange()
        {
            // Observers are called in hash set order; attaching the same observer twice has no
            // effect.
            foreach (IClipObserver observer in m_observers)
            {
                observer.ClipDeviceUpdate();
            }
        }

        public void NotifyTimeRangeChange()
        {
            foreach (IClipObserver observer in m_observers)
            {
                observer.ClipTimeRangeUpdate();
            }
        }
        /// <summary>Disposes of this instance.</summary>
        public virtual void Dispose()
        {
            // Handlers are removed for every server watched, so each subscription made in
            // SubscribeToDeviceServerChanges_ is undone here.
            foreach (var serverId in m_serverGidWatchList)
            {
                m_systemCatalog.ServerInfoChanged[serverId] -= OnServerInfoChanged_;
            }
            m_systemCatalog = null;
            m_serverGidWatchList.Clear();
            m_devicesCache.Clear();
            m_observers.Clear();
            // The handler is removed before clearing so Clear does not run the change handler and
            // resubscribe to servers.
            if (Devices != null)
            {
                Devices.CollectionChanged -= OnDevicesCollectionChanged_;
                Devices.Clear();
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Remembers the current devices while a server is offline so they can be restored when it
        /// reconnects.
        /// </summary>
        private void CacheDevices_()
        {
            m_devicesCache.Clear();
            m_devicesCache.UnionWith(Devices);
        }
        private void LoadDevicesCache_()
        {
            // Nothing was cached, so there is nothing to restore.
            if (!m_devicesCache.Any())
            {
                return;
            }

            // If devices are still present the cache is stale and is dropped instead of adding
            // duplicates.
            if (Devices.Any())
            {
                m_devicesCache.Clear();
                return;
            }
                        
            // Each Add raises CollectionChanged, so the selection ends on the last restored
            // device.
            foreach (var cachedDevice in m_devicesCache)
            {
                Devices.Add(cachedDevice);
            }

            m_devicesCache.Clear();
        }

        private void OnDevicesCollectionChanged_(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A device without a server id stops the handler, leaving the selection unchanged.
            if (!SubscribeToDeviceServerChanges_())
            {
                return;
            }
            // The most recently added device becomes selected; on an empty list this sets null.
            SelectedDevice = Devices.LastOrDefault();
            RaisePropertyChanged_(() => Devices);
        }

        private void OnServerInfoChanged_(IServerInfo serverInfo )
        {
            if ( serverInfo == null )
                return;

            // Going offline caches the devices; coming back online restores them.
            if (!serverInfo.IsConnected)
            {
                CacheDevices_();
            }

            if (serverInfo.IsConnected)
            {
                LoadDevicesCache_();
            }
        }

        private bool SubscribeToDeviceServerChanges_()
        {
            // An empty list needs no subscription and still lets the handler run.
            if (!Devices.Any())
            {
                return true;
            }
            // Only the last device's server is checked, which matches a single-item add.
            var serverGid = Devices.LastOrDefault()?.ToServerGid;
            if (serverGid == null)
            {
                return false;
            }
            if (m_serverGidWatchList.Contains(serverGid))
            {
                return true;
            }
            // Removing before adding keeps at most one handler per server even if one was already
            // attached elsewhere.
            m_systemCatalog.ServerInfoChanged[serverGid] -= OnServerInfoChanged_;
            m_systemCatalog.ServerInfoChanged[serverGid] += OnServerInfoChanged_;
            m_serverGidWatchList.Add(serverGid);
            return true;
        }

        #endregion Private Methods
        public IClip SelectedClip => this;
    }
}
