using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EagleCs;
using GuiClr.App.Clips;
using GuiClr.App.Enums;

namespace GuiClr.App.Export
{
    /// <summary>
    /// The manager controls the high-level document state of all export items.
    /// Serializes a CSX document of all export items back to the server.
    /// </summary>
    public interface IExportManager : IDisposable
    {
        /// <summary>
        /// True while the popup is open, so a second one is not opened.
        /// </summary>
        bool ClipCreationPopUpHasInstance { get; }

        bool QuickExportPopUpHasInstance { get;  }

        /// <summary>
        /// All export jobs, regardless if they reside in the To-Do TabPanel
        ///  or in the Done TabPanel.
        /// </summary>
        IExportQueue ExportQueue { get; }

        /// <summary>
        /// This doesn't necessarily mean the PanelRegion exists, just that
        ///  the export item lost its connection to the server and can't consider
        ///  the item ever touching the export panel.
        /// </summary>
        ITabPanel ExportTabPanel { get; }

        void FocusOnPanel();

        /// <summary>
        /// Makes a new panel; ExportTabPanel refers to the existing one.
        /// </summary>
        ITabPanel CreateExportPanel();

        /// <summary>
        /// activeObjectTracker passes the current selection on to clip creation.
        /// </summary>
        void ShowClipCreationPopUp(List<DeviceGid> devices, ActiveObjectTracker activeObjectTracker, ITabPanel tabPanel, TimeRange timeRange);

        /// <summary>
        /// The entry point is kept for tracking and for reporting where an error came from.
        /// </summary>
        void ShowQuickExportPopUp(ITabPanel tabPanel, TimeRange timeRange, DeviceGid device, ExportEntryPoint entryPoint);

        /// <summary>
        /// isLive picks a live frame over the recorded frame at the given time.
        /// </summary>
        Task TakeSnapshotAsync(DeviceGid m_device, DateTime time, bool isLive, ImageParams imageParams);
    }
}
