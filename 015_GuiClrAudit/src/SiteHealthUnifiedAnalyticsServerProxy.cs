namespace GuiClr.Audit
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using GuiClr.App;

    /// <summary>
    /// This class inherits SiteHealthServerProxy which provides
    /// proxy objects for device entities for a server. It also watches the analytics
    /// stream settings of the devices.
    /// </summary>
    public class SiteHealthUnifiedAnalyticsServerProxy : SiteHealthServerProxy
    {
        /// <summary>
        /// Segment that marks a path of the analytics stream shape, compared against the seventh
        /// segment after splitting on '/'.
        /// </summary>
        private const string k_streams = "Streams";
        /// <summary>
        /// Index of the device id in a ten-segment stream path, counting the empty segment that the
        /// leading '/' produces.
        /// </summary>
        private const int k_deviceIndexForAinvr = 7;
        /// <summary>
        /// Index of the property name in a ten-segment stream path; for the analytics paths opened
        /// below this is the segment after the feature name.
        /// </summary>
        private const int k_propertyNameIndexforAinvr = 5;
        /// <summary>
        /// Index of the device id in a "/Setup/Devices/{id}/..." path, where index 0 is the empty
        /// string before the leading '/'.
        /// </summary>
        private const int k_deviceIndexForLegacy = 3;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="serverGid"></param>
        /// <param name="directoryViewViewFactory"></param>
        public SiteHealthUnifiedAnalyticsServerProxy(ServerGid serverGid, IReadOnlyDirectoryViewFactory directoryViewViewFactory)
            : base(serverGid, directoryViewViewFactory)
        {
        }

        /// <summary>
        /// Is used to create object for SiteHealthUnifiedAnalyticsDeviceProxy.
        /// <param name="rootInfo">rootinfo</param>
        /// <param name="shouldSupportsLongFailed">checks device status for long duration failed</param>
        /// </summary>.
        protected override SiteHealthDeviceProxyBase CreateDeviceProxy_(IRootInfo rootInfo, bool shouldSupportsLongFailed)
        {
            // Every device under this server gets the analytics-aware proxy, so stream settings
            // can be routed to it.
            return new SiteHealthUnifiedAnalyticsDeviceProxy(rootInfo, shouldSupportsLongFailed);
        }

        /// <summary>
        /// Is used to create object for SiteHealthUnifiedAnalyticsDeviceProxy.
        /// <param name="entityInfo">entity info</param>
        /// <param name="rootInfo">rootinfo</param>
        /// <param name="bSupportsDeviceLongFailed">checks device status for long duration failed</param>
        /// </summary>
        protected override SiteHealthDeviceProxyBase CreateDeviceEntityProxy_(IEntityInfo entityInfo, IRootInfo rootInfo, bool bSupportsDeviceLongFailed)
        {
            return new SiteHealthUnifiedAnalyticsDeviceProxy(entityInfo, rootInfo, bSupportsDeviceLongFailed);
        }

        /// <summary>
        /// Is used to  Create New Device Directory View
        /// <param name="gid">Server gid</param>
        /// </summary>
        protected override void CreateNewDeviceDirectoryView_(ServerGid gid)
        {
            // Unhook and dispose any previous view before replacing it, otherwise the old view
            // would keep raising change events into this proxy.
            if (m_directoryView != null)
            {
                m_directoryView.ValueChanged -= DeviceViewValueChanged_;
                m_directoryView.ValueDeleted -= DeviceViewValueDeleted_;
                m_directoryView.Dispose();
            }

            // Subscribe before Open so that values delivered while the view opens are not missed.
            m_directoryView = DirectoryViewViewFactory.CreateReadOnlyView(gid);
            m_directoryView.ValueChanged += DeviceViewValueChanged_;
            m_directoryView.ValueDeleted += DeviceViewValueDeleted_;
            m_directoryView.Open(
                new List<string>()
                                    {
                                        "/Setup/Devices/*/Compression/*",  
                                        "/Setup/Devices/*/Bandwidth/PrimaryAverageBitrate_kbps",
                                        "/Setup/Devices/*/Retention/RetentionTime_s",
                                        "/Setup/Devices/*/Retention/ArchiveRetentionTime_s",
                                        "/Setup/ExternalAnalyticsScattered/*/Features/*/Streams/*/*/Enabled",
                                        "/Setup/AnalyticsScattered/*/Features/*/Streams/*/*/Enabled",
                                        "/Setup/CloudAnalyticsScattered/*/Features/*/Streams/*/*/Enabled"
                                    },
                (view, error) =>
                {
                    // Open errors are ignored, so a view that fails to open just produces no
                    // updates.
                    return;
                }
                );
        }

        /// <summary>
        /// Called when the device view value changed.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="value">The value.</param>
        /// <param name="bIsLastChange">if set to <c>true</c> [b is last change].</param>
        protected override void DeviceViewValueChanged_(string path, GuiClr.Iotas.Iota value, bool bIsLastChange)
        {
            // "/Setup/Devices/12/Retention/RetentionTime_s" splits into ["", "Setup", "Devices",
            // "12", "Retention", "RetentionTime_s"].
            string[] parts = path.Split('/');

            // Anything shorter than four segments has no device id at index 3.
            if (parts.Length < 4)
            {
                return;
            }

            string tempDeviceId = string.Empty;
            string tempPropertyName = string.Empty;

            // Analytics stream paths such as
            // "/Setup/AnalyticsScattered/a/Features/f/Streams/s/x/Enabled" have ten segments with
            // "Streams" at index 6; the device id is taken from index 7 and the property name from
            // index 5.
            if (parts.Length == 10 && parts[6] == k_streams)
            {
                // this is for ainvr
                tempDeviceId = parts[k_deviceIndexForAinvr];
                tempPropertyName = parts[k_propertyNameIndexforAinvr];
            }
            else
            {
                // Device settings paths carry the id at index 3 and the property name in the last
                // segment.
                tempDeviceId = parts[k_deviceIndexForLegacy];
                tempPropertyName = parts[parts.Length - 1];
            }

           // Devices with no matching proxy are skipped, but the status labels are still
           // refreshed.
           SiteHealthDeviceProxyBase deviceProxy = DeviceProxyMap.FirstOrDefault(d => d.CameraIdString == tempDeviceId);

            if (deviceProxy != null)
            {
                deviceProxy.ViewValueChanged(parts, value, tempPropertyName);
            }

            UpdateStatusLabels_();
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources for current object.
        /// </summary>
        public override void Dispose()
        {
            // The base class disposes its own state first; this class then releases the view it
            // created itself.
            base.Dispose();
            if (m_directoryView != null)
            {
                m_directoryView.ValueChanged -= DeviceViewValueChanged_;
                m_directoryView.ValueDeleted -= DeviceViewValueDeleted_;
                m_directoryView.Dispose();
            }
        }

        /// <summary>
        /// Devices the view value deleted_.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="bIsLastValue">if set to <c>true</c> [is last value].</param>
        private void DeviceViewValueDeleted_(string path, bool bIsLastValue)
        {
            // A deletion is forwarded as a change with a null value, so device proxies must accept
            // null.
            DeviceViewValueChanged_(path, null, bIsLastValue);
            UpdateStatusLabels_();
        }
    }
}
