/*
 * Exports a single image as a PDF page. It builds dewarping, resolution, region, overlay and
 * adjustment options plus a note, caps image width at 2048, and turns the first clip into a Pdf
 * ExportParams. The time window follows the same rule as the JPEG format. Count, rate, period and
 * compression are fixed, and the page size and margins come from float constants rounded to whole
 * units. The note is kept outside FormatOptions, so the base's clip, device, save and dispose
 * passes do not reach it.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Enums;
using GuiClr.App.Export;
using GuiClr.App.Export.Preview;
using GuiClr.App.Helpers;
using GuiClr.Utils;
using GuiClr.ViewWindow.Export.FormatOptions;
using System.Collections.Generic;
using System;
using System.Linq;

namespace GuiClr.ViewWindow.Export.Formats
{
    public class PDFFormat :
        FormatBase,
        IDocumentFormat,
        IImageFormat,
        IExportSavedToDisk,
        IInputROIFormat
    {
        private const string k_extension = ".pdf";

        private const float k_bottomMargin = 12.700001f;
        public IEnumerable<uint> PixelArray { get; set; }
        private const float k_height = 279.4f;
        private const float k_leftMargin = 12.700001f;
        private const float k_rightMargin = 12.700001f;
        private const float k_topMargin = 12.700001f;
        /// <summary>
        /// MaxResolutionWidth returns this in place of the base's unlimited int.MaxValue.
        /// </summary>
        private const int k_maxImageWidth = 2048;
        private const float k_mmPerHundredthInch = 0.254f;
        private const float k_width = 215.90001f;

        public Adjustments Adjustments { get; }
        public Dewarping Dewarping { get; }
        public ExportNote ExportNote { get; }
        public ImageRegion ImageRegion { get; }
        public override bool IsValid => true;
        public override string Name => (string)Localization.GetString("ExportTypePDF");
        public override string OptionsDisplayName => (string)Localization.GetString("ExportPDF");
        public ExportOverlays Overlays { get; }
        public IExportResolution Resolution { get; }

        public override ExportFormats FormatEnum => ExportFormats.Pdf;

        public override int MaxResolutionWidth
        {
            get
            {
                return k_maxImageWidth;
            }
        }

        public PDFFormat(
            IExport export,
            IPreviewOptions previewoptions = null,
            IGuiManagerBase guiManager = null,
            IRegistryHelper registryHelper = null)
            : base(export, previewoptions, guiManager, registryHelper)
        {
            Resolution = new ExportResolution(PreviewOptions, m_guiManager, m_registryHelper);
            Dewarping = new Dewarping(PreviewOptions, m_guiManager, m_registryHelper);
            ImageRegion = new ImageRegion(Dewarping, Resolution, PreviewOptions);
            Overlays = new ExportOverlays(PreviewOptions, m_guiManager, m_registryHelper);
            Adjustments = new Adjustments(PreviewOptions, m_guiManager, m_registryHelper);
            // Only read for PageUserText. It is not added to FormatOptions, so the base does not
            // save, dispose or notify it.
            ExportNote = new ExportNote();

            // The order differs from JPEG here: dewarping is added before resolution.
            FormatOptions.Add(Dewarping);
            FormatOptions.Add(Resolution);
            FormatOptions.Add(Overlays);
            FormatOptions.Add(ImageRegion);
            FormatOptions.Add(Adjustments);
            AttachToFormatOptions();

            SelectionMode = SingleObjectCheckModes.MultipleSingleClipsPerDevice;

            // As in the JPEG format, this keeps the analytics overlay flag false in the export
            // parameters.
            Overlays.CanExportAnalytics = false;
            Overlays.ShouldDisplayDrawingToolsToggle = true;

            Extension = k_extension;
        }

        #region - IFormat -
        public override ExportParams GetExportParams(IEnumerable<IExportClip> clips)
        {
            var exportParams = new ExportParams()
            {
                ShouldPreserveAspectRatio = false,
                IsOutputReadOnly = true,
                IsDeinterlacingEnabled = true,
                IsAutoContrastEnabled = true,
                IsCyclic = false,
                Channels = 3
            };

            // Only the first clip is used. An empty sequence throws.
            var clip = clips.ToList().FirstOrDefault();
            if (clip == null)
            {
                throw new NullReferenceException("Clip is null for PDF Format!");
            }

            exportParams.Type = ExportType.Pdf;
            exportParams.IsLive = IsLive;
            exportParams.IsSnapshot = IsSingleFrame;
            // Exports the full clip range in multi-frame mode when the range is non-empty.
            // Otherwise it uses a one-second window from StartTime, so a start of 5.0 s gives an
            // end of 6.0 s.
            if (!clip.TimeRange.IsEmpty && !IsSingleFrame)
            {
                exportParams.StartTime = clip.StartTime;
                exportParams.EndTime = clip.EndTime;
            }
            else
            {
                exportParams.StartTime = clip.StartTime;
                exportParams.EndTime = exportParams.StartTime.AddSeconds(1);
            }
            exportParams.Width = (ushort) Resolution.Width;
            exportParams.Height = (ushort) Resolution.Height;
            exportParams.IsTimestampOverlayEnabled = Overlays.IsShowOverlayTimeChecked;
            exportParams.IsCameraNameOverlayEnabled = Overlays.IsShowOverlayNameChecked;
            exportParams.IsLocationOverlayEnabled = Overlays.IsShowOverlayLocationChecked;
            exportParams.IsAnalyticsOverlayEnabled = Overlays.IsShowOverlayAnalyticsChecked && Overlays.CanExportAnalytics;
            exportParams.IsSessionDebugOverlayEnabled = Overlays.IsSessionDebugEnabled;
            // Unlike the JPEG format, the ROI is not clamped to the unit square before it leaves
            // rotated space.
            exportParams.Roi = GeometryOps.ToUnrotatedSpace(ImageRegion.InputRoi, PreviewOptions.Rotation);
            exportParams.AbsolutePan = ImageRegion.PanelRoi.Nx;
            exportParams.AbsoluteTilt = ImageRegion.PanelRoi.Ny;
            exportParams.AbsoluteZoom = ImageRegion.PanelRoi.Nz;
            // A PDF always requests one image at rate 1 with no period, whatever the clip length.
            exportParams.Number = 1;
            exportParams.Rate = 1;
            exportParams.Periodic = 0;
            exportParams.GammaLevel = Adjustments.DisplayAdjustment.Gamma;
            exportParams.BlackLevel = Adjustments.DisplayAdjustment.BlackLevel;
            exportParams.WhiteLevel = Adjustments.DisplayAdjustment.WhiteLevel;
            exportParams.IsAutoContrastEnabled = Adjustments.DisplayAdjustment.EnableAutoContrast;
            exportParams.Compression = ExportCompression.High;
            exportParams.PageUserText = ExportNote.Note;
            // Convert.ToUInt16 rounds to the nearest integer: 215.90001 becomes 216, 279.4 becomes
            // 279, and each 12.700001 margin becomes 13.
            exportParams.PageWidth = Convert.ToUInt16(k_width);
            exportParams.PageHeight = Convert.ToUInt16(k_height);
            exportParams.PageLeftMargin = Convert.ToUInt16(k_leftMargin);
            exportParams.PageTopMargin = Convert.ToUInt16(k_topMargin);
            exportParams.PageRightMargin = Convert.ToUInt16(k_rightMargin);
            exportParams.PageBottomMargin = Convert.ToUInt16(k_bottomMargin);
            return exportParams;
        }
        #endregion
    }
}
