using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

using EagleCs;

namespace GuiClr.App
{
    /// <summary>
    /// Specifies a base class for defining a time period on one or more video channels.
    /// </summary>
    public class Clip : ProxyBase, IDisposable
    {
        /// <summary>
        /// Specifies one or more device objects associated with this Clip instance.
        /// </summary>
        protected ObservableCollection<DeviceGid> m_devices;
        /// <summary>
        /// Specifies the time period associated with this Clip instance.
        /// </summary>
        private TimeRange m_timeRange;

        /// <summary>
        /// Initializes an instance of the Clip class.
        /// </summary>
        /// <param name="device">The device object to be inspected.</param>
        /// <param name="timeRange">The time range specified to do inspection.</param>
        public Clip(DeviceGid device, TimeRange timeRange) : this(new List<DeviceGid>() { device }, timeRange)
        {
        }

        /// <summary>
        /// Initializes an instance of the Clip class.
        /// </summary>
        /// <param name="devices">The devices to be inspected.</param>
        /// <param name="timeRange">The time range specified to do inspection.</param>
        public Clip(IEnumerable<DeviceGid> devices, TimeRange timeRange)
        {
            // The devices are copied into a new collection, so later changes to the caller's
            // sequence are not seen here.
            m_devices = new ObservableCollection<DeviceGid>(devices);
            TimeRange = timeRange;

            // Subscribed after the initial fill, so the starting devices never raise
            // OnDevicesCollectionChanged_.
            m_devices.CollectionChanged += OnDevicesCollectionChanged_;
        }

        /// <summary>
        /// Disposes the Clip instance.
        /// </summary>
        public virtual void Dispose()
        {
            // Unsubscribe before clearing so the clear does not reach OnDevicesCollectionChanged_
            // overrides during teardown.
            m_devices.CollectionChanged -= OnDevicesCollectionChanged_;
            m_devices.Clear();
        }

        /// <summary>
        /// Gets the list of devices being inspected.
        /// </summary>
        public ObservableCollection<DeviceGid> Devices
        {
            get { return m_devices; }
        }

        /// <summary>
        /// Gets the start time of the Clip.
        /// </summary>
        public DateTime StartTime
        {
            // StartTime and EndTime read the current range, so they follow every TimeRange
            // assignment.
            get { return m_timeRange.StartTime; }
        }

        /// <summary>
        /// Gets the end time of the Clip.
        /// </summary>
        public DateTime EndTime
        {
            get { return m_timeRange.EndTime; }
        }

        /// <summary>
        /// Gets or sets the time range associated with the Clip instance.
        /// </summary>
        public TimeRange TimeRange
        {
            get { return m_timeRange; }
            set { SetValue_(ref m_timeRange, value, () => TimeRange); }
        }

        /// <summary>
        /// Empty hook for derived clips; it runs for any change to Devices after construction.
        /// </summary>
        protected virtual void OnDevicesCollectionChanged_(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
        }
    }
}
