/*
 * Keeps one reference-counted TeachMarkerDeviceView per device. ViewOpen creates the view on first
 * use or raises its count, then attaches the caller's change and delete handlers to its directory
 * view. ViewClose detaches the same handlers and lowers the count, disposing and forgetting the
 * view at zero. Each ViewOpen is meant to be paired with a ViewClose that passes the same
 * handlers.
 */
using System.Collections.Generic;
using EagleClr;
using GuiClr.Directory;
using NetCs;

namespace GuiClr.App
{
    public class TeachMarkerViewFactory : ITeachMarkerViewFactory
    {
        /// <summary>
        /// viewFailHandler is used only when the view is created. Later opens for the same device
        /// keep the first handler. A null deviceGid is not screened here, and Dictionary rejects
        /// null keys with ArgumentNullException.
        /// </summary>
        public ITeachMarkerDeviceView ViewOpen(DeviceGid deviceGid,
                                               ValueChangedHandler changedHandler,
                                               ValueDeletedHandler deletedHandler,
                                               ViewFailHandler viewFailHandler)
        {
            // open device
            if (m_deviceViews.ContainsKey(deviceGid))
                ++m_deviceViewCount[deviceGid];
            else
            {
                // Both dictionaries gain the key together, so their keys always match.
                m_deviceViews[deviceGid] = new TeachMarkerDeviceView(deviceGid, viewFailHandler);
                m_deviceViewCount[deviceGid] = 1;
            }

            // add callbacks
            m_deviceViews[deviceGid].DirectoryView.ValueChanged += changedHandler;
            m_deviceViews[deviceGid].DirectoryView.ValueDeleted += deletedHandler;

            return m_deviceViews[deviceGid];
        }

        public void ViewClose(DeviceGid deviceGid,
                              ValueChangedHandler changedHandler,
                              ValueDeletedHandler deletedHandler)
        {
            // no-op if null device
            if (deviceGid == null)
                return;

            // unexpected condition
            if (!m_deviceViews.ContainsKey(deviceGid))
            {
                // A close for an unknown device returns before the count is touched, so the count
                // is never decremented for a missing key.
                sr_logger.Error("Failed to close view, device not found " + deviceGid.DeviceIdString);
                return;
            }

            // remove callbacks
            m_deviceViews[deviceGid].DirectoryView.ValueChanged -= changedHandler;
            m_deviceViews[deviceGid].DirectoryView.ValueDeleted -= deletedHandler;

            // close device view
            --m_deviceViewCount[deviceGid];
            // When the last holder closes, the view is disposed and removed. The next ViewOpen
            // builds a new view.
            if (m_deviceViewCount[deviceGid] == 0)
            {
                m_deviceViews[deviceGid].Dispose();
                m_deviceViews.Remove(deviceGid);
            }
        }

        // Member variables
        private Dictionary<DeviceGid, TeachMarkerDeviceView>  m_deviceViews     = new Dictionary<DeviceGid, TeachMarkerDeviceView>();
        /// <summary>
        /// Open count per device, kept in step with m_deviceViews.
        /// </summary>
        private Dictionary<DeviceGid, uint>                   m_deviceViewCount = new Dictionary<DeviceGid, uint>();

        // Logger
        private static Logger  sr_logger = new Logger("GuiClr.App.TeachMarkerViewFactory");
    }
}
