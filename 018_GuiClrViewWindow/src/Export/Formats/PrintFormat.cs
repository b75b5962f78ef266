/*
 * Describes the print export, which renders one frame onto a printed page. The constructor builds
 * the image options, registers five of them in FormatOptions and attaches to them. PrinterSettings
 * and Note stay outside that list. GetExportParams combines image options, printer page settings
 * and the note text into one ExportParams. It takes its time window from the export's selected
 * clip rather than from the clips it is passed.
 */
using System;
using System.Collections.Generic;

using EagleClr;
using EagleCs;

using GuiClr.App;
using GuiClr.App.Export;
using GuiClr.App.Export.Helpers;
using GuiClr.App.Export.Preview;
using GuiClr.App.Helpers;
using GuiClr.App.Enums;

using GuiClr.App.Clips;
using GuiClr.Utils;
using GuiClr.ViewWindow.Export.FormatOptions;

namespace GuiClr.ViewWindow.Export.Formats
{
    /// <summary>
    /// Acts as both a document format and an image format.
    /// </summary>
    public class PrintFormat : FormatBase
        , IDocumentFormat
        , IImageFormat
    {
        /// <summary>
        /// Resolution uses the base class's stored gui manager and helper, while the other options
        /// take the constructor arguments directly.
        /// </summary>
        public PrintFormat(IExport export, IPreviewOptions previewOptions = null, IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null) : base(export, previewOptions, guiManager, registryHelper)
        {
            this.Resolution = new ExportResolution(this.PreviewOptions, this.m_guiManager, this.m_registryHelper);
            this.Dewarping = new Dewarping(this.PreviewOptions, guiManager, registryHelper);
            this.Overlays = new ExportOverlays(this.PreviewOptions, guiManager, registryHelper);
            // Built after Dewarping and Resolution, which it takes as arguments.
            this.ImageRegion = new ImageRegion(this.Dewarping, this.Resolution, this.PreviewOptions, guiManager, registryHelper);
            this.DisplayAdjustments = new Adjustments(this.PreviewOptions, guiManager, registryHelper);
            // Neither PrinterSettings nor Note is added to FormatOptions; both are read directly
            // when parameters are built.
            this.PrinterSettings = new PrinterSettings();
            this.Note = new ExportNote();

            FormatOptions.Add(Resolution);
            FormatOptions.Add(Dewarping);
            FormatOptions.Add(Overlays);
            FormatOptions.Add(ImageRegion);
            FormatOptions.Add(DisplayAdjustments);

            AttachToFormatOptions();

            SelectionMode = SingleObjectCheckModes.MustSelectOne;
            Overlays.CanExportAnalytics = false;
            Overlays.ShouldDisplayDrawingToolsToggle = true;
            // Printing is always single-frame, and this class does not override SnapshotModeUpdate
            // to change that.
            this.IsSingleFrame = true;
        }

        #region Implementation of IImageFormat
        /// <inheritdoc/>
        public IEnumerable<uint> PixelArray { get; set; }

        /// <inheritdoc/>
        public override bool IsValid => true;
        #endregion

        /// <inheritdoc/>
        public IExportResolution Resolution { get; set; }

        /// <inheritdoc/>
        public Dewarping Dewarping { get; set; }

        /// <inheritdoc/>
        public ExportOverlays Overlays { get; set; }

        /// <inheritdoc/>
        public ImageRegion ImageRegion { get; set; }

        /// <inheritdoc/>
        public Adjustments DisplayAdjustments { get; set; }

        #region Implementation of IDocumentFormat

        /// <inheritdoc/>
        public PrinterSettings PrinterSettings { get; set; }
        #endregion

        #region Implementation of IDocumentFormat

        /// <inheritdoc/>
        public ExportNote Note { get; set; }

        #endregion
        /// <inheritdoc/>
        public override string Name => (string)Localization.GetString("ExportTypePrint");

        /// <inheritdoc/>
        public override string OptionsDisplayName => (string)Localization.GetString("ExportPrint");

        /// <inheritdoc/>
        public override ExportFormats FormatEnum => ExportFormats.Print;

        /// <inheritdoc/>
        public override ExportParams GetExportParams(IEnumerable<IExportClip> clips)
        {
            // Most values are fixed for printing; IsAutoContrastEnabled is later replaced from the
            // display adjustments.
            ExportParams exportParams = new ExportParams
            {
                ShouldPreserveAspectRatio = false,
                IsOutputReadOnly = true,
                IsDeinterlacingEnabled = true,
                IsAutoContrastEnabled = true,
                IsCyclic = false,
                Channels = 3,
                Cutoff = 0,
                Type = ExportType.Print,
                IsLive = IsLive,
                IsSnapshot = IsSingleFrame

            };

            // The clips argument is ignored; the selected clip is used instead. A clip without
            // duration gets a one-second window from its start, for example T to T plus 1 s.
            if (ExportReference.SelectedClip.TimeRange.HasDuration)
            {
                exportParams.StartTime = ExportReference.SelectedClip.StartTime;
                exportParams.EndTime = ExportReference.SelectedClip.EndTime;
            }
            else
            {
                exportParams.StartTime = ExportReference.SelectedClip.StartTime;
                exportParams.EndTime = ExportReference.SelectedClip.StartTime.AddSeconds(1);
            }
            exportParams.Width = (ushort)Resolution.Width;
            exportParams.Height = (ushort)Resolution.Height;
            // Printing always asks for exactly one image at rate 1 with no period.
            exportParams.Number = 1;
            exportParams.Rate = 1;
            exportParams.Periodic = 0;
            exportParams.Roi = ImageRegion.InputRoi.ToUnrotatedSpace(PreviewOptions.Rotation);
            exportParams.AbsolutePan = ImageRegion.PanelRoi.Nx;
            exportParams.AbsoluteTilt = ImageRegion.PanelRoi.Ny;
            exportParams.AbsoluteZoom = ImageRegion.PanelRoi.Nz;
            exportParams.IsTimestampOverlayEnabled = Overlays.IsShowOverlayTimeChecked;
            exportParams.IsCameraNameOverlayEnabled = Overlays.IsShowOverlayNameChecked;
            exportParams.IsLocationOverlayEnabled = Overlays.IsShowOverlayLocationChecked;
            // The constructor sets CanExportAnalytics to false, so this stays false unless that
            // flag is later set to true.
            exportParams.IsAnalyticsOverlayEnabled = Overlays.IsShowOverlayAnalyticsChecked && Overlays.CanExportAnalytics;
            exportParams.IsSessionDebugOverlayEnabled = Overlays.IsSessionDebugEnabled;
            exportParams.ShouldSkipGaps = false;
            exportParams.GammaLevel = DisplayAdjustments.DisplayAdjustment.Gamma;
            exportParams.BlackLevel = DisplayAdjustments.DisplayAdjustment.BlackLevel;
            exportParams.WhiteLevel = DisplayAdjustments.DisplayAdjustment.WhiteLevel;
            exportParams.IsAutoContrastEnabled = DisplayAdjustments.DisplayAdjustment.EnableAutoContrast;
            // Printer device mode and device names come from PrinterSettings, together with page
            // size and margins in the units it uses.
            exportParams.DevMode = PrinterSettings.GetHdevMode();
            exportParams.DevNames = PrinterSettings.GetHdevNames();
            exportParams.PageWidth = PrinterSettings.PageWidth;
            exportParams.PageHeight = PrinterSettings.PageHeight;
            exportParams.PageLeftMargin = PrinterSettings.PageLeftMargin;
            exportParams.PageTopMargin = PrinterSettings.PageTopMargin;
            exportParams.PageRightMargin = PrinterSettings.PageRightMargin;
            exportParams.PageBottomMargin = PrinterSettings.PageBottomMargin;
            // The user's note is printed as the page's user text.
            exportParams.PageUserText = Note.Note;
            return exportParams;
        }
    }
}
