/*
 * Builds a single-clip export for a live snapshot whose export job is created and told to take its
 * snapshot as soon as the object is constructed. The job starts with the clips and the parameters
 * of the format that is current at that moment. The format list is narrowed to image formats, each
 * marked live and single-frame. When export starts, the same job receives the final parameters and
 * goes to the job proxy along with the region of interest and the preview options. Dispose
 * releases the base first and then the job.
 */
using GuiClr.App.Enums;
using GuiClr.ViewWindow.Export.Factories;
using GuiClr.ViewWindow.Export.Formats;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Export;
using GuiClr.App.Export.Formats;
using GuiClr.Forms;
using System.Collections.Generic;
using System.Linq;
using EagleClr;
using EagleCs;

namespace GuiClr.ViewWindow.Export.Items
{
    public class LiveSnapshotExport : SingleClipExport
    {
        /// <summary>
        /// Created in the constructor and reused by StartExportJob_, so the snapshot is taken
        /// before any export is requested. Released in Dispose.
        /// </summary>
        private ExportJob m_exportJob;

        public LiveSnapshotExport(
            DeviceGid device,
            System.DateTime startTime,
            IClipFactory clipFactory,
            ImageParams imageParams,
            IDefaultNameFactory nameFactory,
            IExportAlertFactory exportAlertFactory,
            IExportJobProxy exportJobProxy,
            ISupportedFormatsFactory supportedFormatsFactory,
            IExportJobFactory exportJobFactory,
            IDialogService dialogService,
            IDiscBurnManager discBurnManager)
            : base(device, startTime, clipFactory, true, imageParams, ExportEntryPoint.DrawingTool, nameFactory, exportAlertFactory, exportJobProxy, supportedFormatsFactory, exportJobFactory, dialogService, discBurnManager)
        {
            var clips = GetClips();
            // These params come from the format as it is at construction. StartExportJob_ replaces
            // them through SetParams before the job starts.
            m_exportJob = new ExportJob(Format.GetExportParams(clips), clips);
            m_exportJob.Snapshot();
        }

        protected override void RefreshSupportedFormats_()
        {
            GetClips();
            // Each flag comes from one type test. An image format becomes visible, live and
            // single-frame; any other format has all three flags cleared.
            m_allFormats.ToList().ForEach(item =>
            {
                var result = item is IImageFormat;
                item.IsVisible = result;
                item.IsLive = result;
                item.IsSingleFrame = result;
            });

            UpdateSupportedFormatsClip();

            // Raised only after every format's flags and the clip are updated, so bindings read
            // the finished list.
            RaisePropertyChanged_(() => SupportedFormats);
        }

        public override void Dispose()
        {
            base.Dispose();
            // The null check and the reset to null below let a second Dispose call skip the job.
            m_exportJob?.Dispose();
            m_exportJob = null;
        }

        protected override void StartExportJob_(ExportParams exportParams, IEnumerable<IExportClip> clips)
        {
            // The params must be set on the job before it is handed to StartLiveSnapshot, so the
            // job carries the user's final choices rather than those from construction.
            m_exportJob.SetParams(exportParams);
            ExportJobProxy.StartLiveSnapshot(m_exportJob, 
                exportParams.Roi, 
                Format.PreviewOptions.DisplayAdjustment,
                Format.PreviewOptions.AspectRatio);
        }
    }
}
