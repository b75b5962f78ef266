/*
 * Adds result actions that reuse the stored device and time range. One reruns a classified-object
 * search for a single device in the current pixel search panel. The other opens a new recorded
 * view holding the result's devices, and a variant opens that view with no devices. Each acts only
 * when the panel involved has the expected type and otherwise does nothing.
 */
using System;
using System.Linq;
using EagleClr;
using GuiClr.App;

namespace GuiClr.Search
{
    public class ResultCommandFindIndividual : ResultCommand
    {
        protected ClassifiedObjectSearchParams m_searchCriteria;

        public ResultCommandFindIndividual(DeviceGid deviceId, DateTime startTime, DateTime endTime, ClassifiedObjectSearchParams searchParams, TabPanel parentPanel)
            : base(deviceId, startTime, endTime, parentPanel)
        {
            m_searchCriteria = searchParams;

            Text = Localization.GetString("SearchResultActionIndividualClassifiedObjectSearchText");
        }

        protected override void Execute_()
        {
            // Acts only on a pixel search panel. The checked objects are cleared first so the new
            // search covers just this device.
            if (m_panel is PixelSearchPanel pixelSearchPanel)
            {
                pixelSearchPanel.CheckedObjects.Clear();
                pixelSearchPanel.CheckedObjects.Add(m_gid);

                pixelSearchPanel.TimeRange = new EagleCs.TimeRange(m_startTime, m_endTime);
                pixelSearchPanel.SelectedSearchMode = MotionSearchModes.ClassifiedObject;

                // JoinResults is set on the stored criteria object itself before cloning, so the
                // panel gets its own copy with this setting.
                m_searchCriteria.JoinResults = false;
                pixelSearchPanel.ClassifiedObjectSearchParameters = m_searchCriteria.Clone();

                pixelSearchPanel.Search();
            }
        }
    }

    public class ResultCommandAddToNewView : ResultCommand
    {
        private readonly TimeSpan k_minimumDuration = new TimeSpan(0, 0, 0, 1);

        private System.Collections.Generic.IEnumerable<DeviceGid> m_deviceGids;

        public ResultCommandAddToNewView(DeviceGid deviceId, DateTime startTime, DateTime endTime, TabPanel parentPanel)
            : this(new System.Collections.Generic.List<GuiClr.App.DeviceGid>() { deviceId }, startTime, endTime, parentPanel)
        {
        }
        public ResultCommandAddToNewView(System.Collections.Generic.IEnumerable<DeviceGid> deviceIds, DateTime startTime, DateTime endTime, TabPanel parentPanel)
            : base(deviceIds.FirstOrDefault(), startTime, endTime, parentPanel)
        {
            m_deviceGids = deviceIds;

            Text = Localization.GetString("SearchResultActionAddToNewView");
        }

        protected override void Execute_()
        {
            // Nothing is opened if the created panel does not implement IViewPanel.
            if (GuiManager.Instance.CreateViewPanel() is IViewPanel viewPanel)
            {
                viewPanel.ViewMode = StreamMode.Recorded;

                var clientRefObjects = new ClientRefObjects();

                // Each device becomes one ClientRefObject in the collection that is added to the
                // view as its children.
                foreach (var searchResult in m_deviceGids)
                {
                    clientRefObjects.objects.Add(new ClientRefObject(searchResult));
                }

                viewPanel.AddChildren(clientRefObjects, null);

                m_panel.ParentViewWindow.AddPanelWithFocus(viewPanel);
            }
        }
    }

    public class ResultCommandOpenNewRecordedView : ResultCommandAddToNewView
    {
        /// <summary>
        /// Passes an empty device list, so the new recorded view is opened with no devices added.
        /// </summary>
        public ResultCommandOpenNewRecordedView(DateTime startTime, DateTime endTime, TabPanel parentPanel)
            : base(new System.Collections.Generic.List<GuiClr.App.DeviceGid>(), startTime, endTime, parentPanel)
        {
            Text = Localization.GetString("SearchResultActionOpenNewRecordedView");
        }
    }
}
