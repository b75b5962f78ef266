/*
 * Describes the TIFF export format. The constructor builds seven image options, registers every
 * one in FormatOptions and attaches to them. It then takes single-frame mode from ImageCount.
 * GetExportParams reads the options' current values for the first clip into one ExportParams.
 * SnapshotModeUpdate refreshes IsSingleFrame before the base class handles the change. Unlike PNG
 * there is no quality option, and no compression value is set.
 */
namespace GuiClr.ViewWindow.Export.Formats
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using EagleClr;
    using EagleCs;

    using GuiClr.ViewWindow.Export.FormatOptions;

    using GuiClr.App;
    using GuiClr.App.Export;
    using GuiClr.App.Export.Helpers;
    using GuiClr.App.Export.Preview;
    using GuiClr.App.Enums;
    using GuiClr.App.Helpers;

    using GuiClr.App.Clips;
    using GuiClr.Utils;

    /// <summary>
    /// Represents a single Tiff file exported.
    /// </summary>
    public class TIFFFormat : FormatBase, IImageFormat
    {
        /// <summary>
        /// Assigned to Extension at the end of the constructor.
        /// </summary>
        private const string k_extension = ".tiff";

        /// <summary>
        /// Initializes a new instance of the <see cref="TIFFFormat"/> class.
        /// </summary>
        /// <param name="export">The export.</param>
        /// <param name="previewoptions">The previewoptions.</param>
        /// <param name="guiManager">The gui manager.</param>
        /// <param name="registryHelper">The registry helper.</param>
        public TIFFFormat(IExport export, IPreviewOptions previewoptions = null, IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null) : base(export, previewoptions, guiManager, registryHelper)
        {
            Resolution = new ExportResolution(this.PreviewOptions, this.m_guiManager, this.m_registryHelper);
            Dewarping = new Dewarping(this.PreviewOptions, this.m_guiManager, this.m_registryHelper);
            // Needs Dewarping and Resolution created first, and gets null for the gui manager and
            // registry helper.
            this.ImageRegion = new ImageRegion(this.Dewarping, this.Resolution, this.PreviewOptions, null, null);
            this.ImageRate = new ExportRate(this.m_guiManager, this.m_registryHelper);
            this.Overlays = new ExportOverlays(this.PreviewOptions, this.m_guiManager, this.m_registryHelper);
            this.ImageCount = new ImageCount(this.m_guiManager, this.m_registryHelper);
            this.Adjustments = new Adjustments(this.PreviewOptions, this.m_guiManager, this.m_registryHelper);

            // All seven options, ImageRate included, are registered in FormatOptions.
            FormatOptions.Add(Resolution);
            FormatOptions.Add(Overlays);
            FormatOptions.Add(ImageRegion);
            FormatOptions.Add(ImageCount);
            FormatOptions.Add(Dewarping);
            FormatOptions.Add(ImageRate);
            FormatOptions.Add(Adjustments);

            AttachToFormatOptions();
            // IsSingleFrame starts from ImageCount's mode and is refreshed in SnapshotModeUpdate.
            IsSingleFrame = ImageCount.IsSingleFrameMode;
            SelectionMode = SingleObjectCheckModes.MustSelectOne;
            Overlays.CanExportAnalytics = false;
            Overlays.ShouldDisplayDrawingToolsToggle = true;
            this.Extension = k_extension;
        }

        /// <inheritdoc/>
        public IEnumerable<uint> PixelArray { get; set; }

        /// <inheritdoc/>
        public Adjustments Adjustments { get; }

        /// <inheritdoc/>
        public ImageCount ImageCount { get; }

        /// <inheritdoc/>
        public ExportRate ImageRate { get; }

        /// <inheritdoc/>
        public Dewarping Dewarping { get; }

        /// <inheritdoc/>
        public ImageRegion ImageRegion { get; }

        /// <inheritdoc/>
        public override bool IsValid => true;

        /// <inheritdoc/>
        public override string Name => (string)Localization.GetString("ExportTypeTIFF");

        /// <inheritdoc/>
        public override string OptionsDisplayName => (string)Localization.GetString("ExportTiff");

        /// <inheritdoc/>
        public override ExportFormats FormatEnum => ExportFormats.TIFF;

        /// <inheritdoc/>
        public ExportOverlays Overlays { get; }

        #region Implementation of IImageFormat

        /// <inheritdoc/>
        public IExportResolution Resolution { get; }
        #endregion

        /// <inheritdoc/>
        public override void SnapshotModeUpdate()
        {
            // Refreshed before the base call so base logic sees the current ImageCount mode.
            IsSingleFrame = ImageCount.IsSingleFrameMode;
            base.SnapshotModeUpdate();
        }

        /// <inheritdoc/>
        public override ExportParams GetExportParams(IEnumerable<IExportClip> clips)
        {

            // Starts from a default ExportParams; the fixed settings are filled in after the clip
            // check.
            ExportParams exportParams = new ExportParams();
            // First throws on an empty sequence, so the null check below is reached only for a
            // null first clip.
            var exportClip = clips.First();
            if (exportClip == null)
            {
                throw new NullReferenceException("Clip is null for TIFF Format!");
            }

            // Fixed settings for every TIFF export; auto contrast is replaced later from
            // Adjustments.
            exportParams.ShouldPreserveAspectRatio = false;
            exportParams.IsOutputReadOnly = true;
            exportParams.IsDeinterlacingEnabled = true;
            exportParams.IsAutoContrastEnabled = true;
            exportParams.IsCyclic = false;
            exportParams.Channels = 3;

            exportParams.Type = ExportType.TIFF;

            exportParams.IsLive = IsLive;
            exportParams.IsSnapshot = IsSingleFrame;
            // The region chosen in the rotated preview is mapped back to unrotated coordinates;
            // pan, tilt and zoom come from the panel region.
            exportParams.Roi = ImageRegion.InputRoi.ToUnrotatedSpace(PreviewOptions.Rotation);
            exportParams.AbsolutePan = ImageRegion.PanelRoi.Nx;
            exportParams.AbsoluteTilt = ImageRegion.PanelRoi.Ny;
            exportParams.AbsoluteZoom = ImageRegion.PanelRoi.Nz;
            // Multi-frame exports of a non-empty clip cover the whole clip. Otherwise the window
            // is one second from the start, for example T to T plus 1 s.
            if (!exportClip.TimeRange.IsEmpty && !IsSingleFrame)
            {
                exportParams.StartTime = exportClip.StartTime;
                exportParams.EndTime = exportClip.EndTime;
            }
            else
            {
                exportParams.StartTime = exportClip.StartTime;
                exportParams.EndTime = exportParams.StartTime.AddSeconds(1);
            }
            exportParams.Width = (ushort)Resolution.Width;
            exportParams.Height = (ushort)Resolution.Height;
            // Image count, rate and period are narrowed to ushort.
            exportParams.Number = (ushort)ImageCount.Value;
            exportParams.IsTimestampOverlayEnabled = Overlays.IsShowOverlayTimeChecked;
            exportParams.IsCameraNameOverlayEnabled = Overlays.IsShowOverlayNameChecked;
            exportParams.IsLocationOverlayEnabled = Overlays.IsShowOverlayLocationChecked;
            // This is always false while CanExportAnalytics keeps the false value set in the
            // constructor.
            exportParams.IsAnalyticsOverlayEnabled = Overlays.IsShowOverlayAnalyticsChecked && Overlays.CanExportAnalytics;
            exportParams.IsSessionDebugOverlayEnabled = Overlays.IsSessionDebugEnabled;
            exportParams.Rate = (ushort)ImageRate.Rate;
            exportParams.Periodic = (ushort)ImageRate.Periodic;
            exportParams.GammaLevel = Adjustments.DisplayAdjustment.Gamma;
            exportParams.BlackLevel = Adjustments.DisplayAdjustment.BlackLevel;
            exportParams.WhiteLevel = Adjustments.DisplayAdjustment.WhiteLevel;
            // Auto contrast follows the user's display adjustment, overriding the true set
            // earlier.
            exportParams.IsAutoContrastEnabled = Adjustments.DisplayAdjustment.EnableAutoContrast;
            return exportParams;
        }
    }
}
