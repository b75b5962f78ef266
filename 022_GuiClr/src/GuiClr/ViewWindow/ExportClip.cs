/*
 * Holds an export clip's device list and optional time range, with each time assignment routed
 * through the base class's SetValue_ under the name Time.
 */
using EagleCs;
using GuiClr.App;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace GuiClr.ViewWindow
{
    public class ExportClip : ProxyBase
    {
        /// <summary>
        /// Returns the backing collection itself rather than a copy, so callers' edits change it
        /// directly.
        /// </summary>
        public IList<DeviceGid> Devices
        {
            get => m_devices;
        }

        public TimeRange? Time
        {
            set => SetValue_(ref m_timeRange, value, "Time");
            get => m_timeRange;
        }

        /// <summary>
        /// Does nothing here; subclasses can override it to react to collection changes.
        /// </summary>
        protected virtual void OnCheckedDevicesChanged_(
            object sender,
            NotifyCollectionChangedEventArgs e
        ) { }

        private int m_num;
        private ObservableCollection<DeviceGid> m_devices;
        private DeviceGid m_selectedDevice;
        private TimeRange? m_timeRange;
    }
}
