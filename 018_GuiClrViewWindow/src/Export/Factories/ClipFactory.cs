/*
 * Builds export clips, each a device list plus a time window, from several kinds of input:
 * explicit times, a TimeRange, a named range, a single device instant, the current selection, or a
 * batch of ClipInfo records. Every overload ends in an ExportClip constructor, and the richer
 * overloads delegate to simpler ones. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Export;
using GuiClr.ViewWindow.Export.Clips;

namespace GuiClr.ViewWindow.Export.Factories
{
    // The export's clip, not 022's older GuiClr.ViewWindow.ExportClip that the enclosing namespace finds first.
    using ExportClip = GuiClr.ViewWindow.Export.Clips.ExportClip;

    public class ClipFactory
        : IClipFactory
    {
        public IExportClip Create(
            IExport export, 
            IList<DeviceGid> devices, 
            DateTime startTime, 
            DateTime endTime)
        {
            return new ExportClip(export, devices, startTime, endTime);
        }

        public IExportClip Create(
            IExport export, 
            IList<DeviceGid> devices, 
            TimeRange timeRange)
        {
            return new ExportClip(export, devices, timeRange.StartTime, timeRange.EndTime);
        }

        public IExportClip Create(IExport export, IList<DeviceGid> devices, TimeRange timeRange, string name)
        {
            // A null, empty or whitespace-only name such as "  " falls back to the unnamed
            // TimeRange overload.
            if (!string.IsNullOrWhiteSpace(name))
            {
                var clip = new ExportClip(export, devices, timeRange.StartTime, timeRange.EndTime, name);
                return clip;
            }
            return Create(export, devices, timeRange);
        }

        public IExportClip Create(IExport export, DeviceGid device, DateTime startTime)
        {
            // One instant becomes a one-millisecond window: a start of 10:00:00.000 gives
            // 10:00:00.000 to 10:00:00.001.
            var timeRange = new TimeRange(startTime, startTime.AddMilliseconds(1));
            var dev_list = new List<DeviceGid> { device };
            var exportClipFromDevice = new ExportClip(export, dev_list, timeRange.StartTime, timeRange.EndTime) { SelectedDevice = device };
            return exportClipFromDevice;
        }

        public IExportClip Create(
            IExport export, 
            ISelectionManager selectionManager, 
            IViewWindow activeWindow)
        {
            var sel = selectionManager.SelectedObject;

            // Stays empty when the selected object is not a DeviceGid, so the clip then has no
            // devices.
            var devices = new List<DeviceGid>();
            if (sel is DeviceGid)
            {
                devices.Add((DeviceGid)sel);
            }

            // Only the last tab panel of the active window supplies the time range.
            var tabPanel = activeWindow.TabPanels.LastOrDefault();
            // Fallback, used when there is no tab panel or its timeline has no default selection:
            // a zero-length window at the current time.
            TimeRange? ts = new TimeRange(DateTime.Now, DateTime.Now);
            if (tabPanel != null)
            {
                if (((ITimeline)tabPanel.Playback)?.DefaultSelection != null)
                {
                    ts = ((ITimeline)tabPanel.Playback).DefaultSelection;
                }              
            }

            return Create(export, devices, ts.Value.StartTime, ts.Value.EndTime);
        }

        public IList<IExportClip> Create(
            IExport export, 
            IEnumerable<ClipInfo> clipInfoList)
        {
            // ToList builds all clips immediately, in input order, each through the named
            // overload.
            return clipInfoList.Select(item => Create(export, item.Devices, item.TimeRange, item.Name)).ToList();
        }
    }
}
