using System;
using System.Collections.Generic;
using System.Linq;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Enums;
using GuiClr.App.Export;
using GuiClr.App.Export.Formats;
using GuiClr.Forms;
using GuiClr.ViewWindow.Export.Factories;
using GuiClr.ViewWindow.Export.Formats;
using IDialogService = GuiClr.App.IDialogService;
using TimeRange = EagleCs.TimeRange;

namespace GuiClr.ViewWindow.Export.Items
{
    /// <summary>
    ///     The logic class for SingleExport.
    /// </summary>
    public class SingleClipExport : ExportBase, ISingleClipExport
    {
        /// <summary> Constructor. </summary>
        /// <param name="devices">     The devices to export.</param>
        /// <param name="timeRange">   The time range of the export.</param>
        /// <param name="alertManager">Manager for alert.</param>
        /// <param name="clipFactory"> The clip factory.</param>
        public SingleClipExport(
            IList<DeviceGid> devices,
            TimeRange timeRange,
            IAlertManager alertManager,
            IClipFactory clipFactory,
            ExportFormats initialFormat,
            ExportEntryPoint entryPoint,
            IDefaultNameFactory nameFactory,
            IExportAlertFactory exportAlertFactory,
            IExportJobProxy exportJobProxy,
            ISupportedFormatsFactory supportedFormatsFactory,
            IExportJobFactory exportJobFactory,
            IDialogService dialogService,
            IDiscBurnManager discBurnManager)
                : base(
                    alertManager,
                    entryPoint,
                    nameFactory,
                    exportAlertFactory,
                    GuiManager.Instance,
                    exportJobProxy,
                    supportedFormatsFactory,
                    exportJobFactory,
                    dialogService,
                    discBurnManager)
        {
            // Export item for exactly one clip, built either from a device list and time range or
            // as a JPEG snapshot.
            IExportClip clip = clipFactory.Create(this, devices, timeRange);
            InitializeClip_(clip);
            // Unlike the multiclip item, this picks from all formats rather than only the
            // supported ones. If the enum is not present, Format is null.
            Format = m_allFormats.SingleOrDefault(item => item.FormatEnum == initialFormat);
        }

        /// <summary>
        ///     Constructor for snapshots.
        /// </summary>
        /// <param name="startTime">        The start time.</param>
        /// <param name="clipFactory">      The clip factory.</param>
        /// <param name="isLiveSnapShot">   True if is live snap shot, false if not.</param>
        /// <param name="imageParams">      Options for controlling the image.</param>
        public SingleClipExport(
            DeviceGid device,
            DateTime startTime,
            IClipFactory clipFactory,
            bool isLiveSnapShot,
            ImageParams imageParams,
            ExportEntryPoint entryPoint,
            IDefaultNameFactory nameFactory,
            IExportAlertFactory exportAlertFactory,
            IExportJobProxy exportJobProxy,
            ISupportedFormatsFactory supportedFormatsFactory,
            IExportJobFactory exportJobFactory,
            IDialogService dialogService,
            IDiscBurnManager discBurnManager)
                : base(
                    GuiManager.Instance.AlertManager,
                    entryPoint,
                    nameFactory,
                    exportAlertFactory,
                    GuiManager.Instance,
                    exportJobProxy,
                    supportedFormatsFactory,
                    exportJobFactory,
                    dialogService,
                    discBurnManager)
        {
            IExportClip clip = clipFactory.Create(this, device, startTime);
            InitializeClip_(clip);

            // Single() throws unless exactly one JPEG format exists among all formats.
            var jpegFormat = m_allFormats.OfType<JPEGFormat>().Single();
            jpegFormat.IsLive = isLiveSnapShot;
            // The adjustments are copied into both the export settings and the preview options, so
            // the preview matches the output. Auto contrast is set only on the export side.
            jpegFormat.Adjustments.DisplayAdjustment.Gamma = imageParams.gammaLevel;
            jpegFormat.Adjustments.DisplayAdjustment.BlackLevel = imageParams.blackLevel;
            jpegFormat.Adjustments.DisplayAdjustment.WhiteLevel = imageParams.whiteLevel;
            jpegFormat.Adjustments.DisplayAdjustment.EnableAutoContrast =
                imageParams.enableAutoContrast;

            jpegFormat.ImageRegion.InputRoi = imageParams.roi;

            jpegFormat.PreviewOptions.InputRoi = imageParams.roi;
            jpegFormat.PreviewOptions.PanelRoi = imageParams.panelRoi;
            jpegFormat.PreviewOptions.DisplayAdjustment.Gamma = imageParams.gammaLevel;
            jpegFormat.PreviewOptions.DisplayAdjustment.BlackLevel = imageParams.blackLevel;
            jpegFormat.PreviewOptions.DisplayAdjustment.WhiteLevel = imageParams.whiteLevel;

            // The format is assigned only after it is fully configured, so anything reacting to
            // the format change sees the final settings.
            Format = jpegFormat;
            // The item-level InputRoi is set to the same region as the format's InputRoi.
            InputRoi = imageParams.roi;
        }

        /// <summary>
        ///     Don't allow drag and drop for this single export until we come up with a semantic for it
        /// </summary>
        public override bool AllowDrop => false;

        public override IEnumerable<IExportClip> GetClips()
        {
            // This always holds one entry, which is null if no clip is selected.
            return new List<IExportClip> {SelectedClip};
        }

        /// <summary>
        /// This is left empty because the only clip is selected at construction.
        /// </summary>
        public override void SelectDefaultClip()
        {
        }

        /// <summary> Helper funciton for initializing an export clip.</summary>
        /// <param name="clip">The export clip to initialize.</param>
        private void InitializeClip_(IExportClip clip)
        {
            // Supported formats are refreshed before the clip is assigned as the selection, then
            // the clip is attached.
            RefreshSupportedFormats_();
            SelectedClip = clip;
            AttachToClip();
        }
    }
}
