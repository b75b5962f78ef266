/*
 * Describes the PNG export format and turns the user's choices into export parameters. The
 * constructor builds the option objects and registers all but ImageRate in FormatOptions. It
 * attaches to them, then applies defaults and the single-frame state. GetExportParams later reads
 * the options' current values into one ExportParams for the first clip. SnapshotModeUpdate keeps
 * IsSingleFrame in step with ImageCount between those two stages.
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

    using GuiClr.ViewWindow.Export.Enums;
    using GuiClr.Utils;

    /// <summary>
    /// Represents a single PNG file exported.
    /// </summary>
    public class PNGFormat : FormatBase, IImageFormat, IQualityFormat
    {
        /// <summary>
        /// Assigned to Extension at the end of the constructor.
        /// </summary>
        private const string k_extension = ".png";

        /// <summary>
        /// Initializes a new instance of the <see cref="PNGFormat"/> class.
        /// </summary>
        /// <param name="export">The export.</param>
        /// <param name="previewoptions">The previewoptions.</param>
        /// <param name="guiManager">The gui manager.</param>
        /// <param name="registryHelper">The registry helper.</param>
        public PNGFormat(IExport export, IPreviewOptions previewoptions = null, IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null) : base(export, previewoptions, guiManager, registryHelper)
        {
            // Resolution and Dewarping must exist before ImageRegion, which takes both as
            // arguments.
            Resolution = new ExportResolution(this.PreviewOptions, this.m_guiManager, this.m_registryHelper);
            Dewarping = new Dewarping(this.PreviewOptions, this.m_guiManager, this.m_registryHelper);
            // Unlike the other options, ImageRegion gets null for the gui manager and registry
            // helper.
            this.ImageRegion = new ImageRegion(this.Dewarping, this.Resolution, this.PreviewOptions, null, null);
            this.ImageRate = new ExportRate(this.m_guiManager, this.m_registryHelper);
            this.Overlays = new ExportOverlays(this.PreviewOptions, this.m_guiManager, this.m_registryHelper);
            this.ImageCount = new ImageCount(this.m_guiManager, this.m_registryHelper);
            this.Adjustments = new Adjustments(this.PreviewOptions, this.m_guiManager, this.m_registryHelper);
            this.Quality = new ExportQuality(this.m_guiManager, this.m_registryHelper);

            // Seven options are registered; ImageRate is built but not added here, yet
            // GetExportParams still reads its Rate and Periodic.
            FormatOptions.Add(Dewarping);
            FormatOptions.Add(Resolution);
            FormatOptions.Add(Overlays);
            FormatOptions.Add(ImageRegion);
            FormatOptions.Add(ImageCount);
            FormatOptions.Add(Adjustments);
            FormatOptions.Add(Quality);

            // Called only after the list is complete, so every registered option is in
            // FormatOptions when it runs.
            AttachToFormatOptions();

            // Defaults go first, then IsSingleFrame is copied from ImageCount's current mode.
            SetDefaults_();
            IsSingleFrame = ImageCount.IsSingleFrameMode;
            SelectionMode = SingleObjectCheckModes.MustSelectOne;
            // With this false, the analytics overlay flag in GetExportParams is always false
            // unless something later sets it back to true.
            Overlays.CanExportAnalytics = false;
            Overlays.ShouldDisplayDrawingToolsToggle = true;
            this.Extension = k_extension;
        }

        /// <inheritdoc/>
        public IEnumerable<uint> PixelArray { get; set; }

        /// <inheritdoc/>
        public IExportQuality Quality { get; }

        /// <inheritdoc/>
        public Adjustments Adjustments { get; }

        /// <inheritdoc/>
        public ImageCount ImageCount { get; }

        /// <inheritdoc/>
        public ExportRate ImageRate { get; }

        /// <inheritdoc/>
        public ImageRegion ImageRegion { get; }

        /// <inheritdoc/>
        public Dewarping Dewarping { get; }

        /// <inheritdoc/>
        public override bool IsValid => true;

        /// <inheritdoc/>
        public ExportOverlays Overlays { get; }

        #region Implementation of IImageFormat

        /// <inheritdoc/>
        public IExportResolution Resolution { get; }
        #endregion

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public override string Name => (string)Localization.GetString("ExportTypePNG");


        /// <summary>
        /// Gets the options display name.
        /// </summary>
        /// <value>
        /// The options display name.
        /// </value>
        public override string OptionsDisplayName => (string)Localization.GetString("ExportPNG");

        /// <summary>
        /// Gets the format enum.
        /// </summary>
        /// <value>
        /// The format enum.
        /// </value>
        public override ExportFormats FormatEnum => ExportFormats.PNG;
        /// <inheritdoc/>
        public override void SnapshotModeUpdate()
        {
            // IsSingleFrame is refreshed before the base call so the base logic sees the current
            // ImageCount mode.
            IsSingleFrame = ImageCount.IsSingleFrameMode;
            base.SnapshotModeUpdate();
        }

        /// <summary>
        /// Gets the export parameters.
        /// </summary>
        /// <param name="clips">The clip.</param>
        public override ExportParams GetExportParams(IEnumerable<IExportClip> clips)
        {

            // These are fixed settings for every PNG export; IsAutoContrastEnabled is overwritten
            // below from the display adjustments.
            ExportParams exportParams = new ExportParams
            {
                ShouldPreserveAspectRatio = false,
                IsOutputReadOnly = true,
                IsDeinterlacingEnabled = true,
                IsAutoContrastEnabled = true,
                IsCyclic = false,
                Channels = 3
            };

            // Only the first clip is used. FirstOrDefault returns null for an empty sequence, so
            // both an empty input and a null first clip end in the exception.
            var exportClip = clips.ToList().FirstOrDefault();
            if (exportClip == null)
            {
                throw new NullReferenceException("Clip is null for PNG Format!");
            }

            exportParams.Type = ExportType.PNG;

            exportParams.IsLive = IsLive;
            exportParams.IsSnapshot = IsSingleFrame;
            // Multi-frame exports of a clip with a non-empty range span the whole clip. Otherwise
            // the window is one second from the clip start; a snapshot at time T, for example,
            // exports T to T plus 1 s.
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
            // Width and Height are narrowed to ushort for the parameter block.
            exportParams.Width = (ushort)Resolution.Width;
            exportParams.Height = (ushort)Resolution.Height;
            exportParams.IsTimestampOverlayEnabled = Overlays.IsShowOverlayTimeChecked;
            exportParams.IsCameraNameOverlayEnabled = Overlays.IsShowOverlayNameChecked;
            exportParams.IsLocationOverlayEnabled = Overlays.IsShowOverlayLocationChecked;
            exportParams.IsAnalyticsOverlayEnabled = Overlays.IsShowOverlayAnalyticsChecked && Overlays.CanExportAnalytics;
            exportParams.IsSessionDebugOverlayEnabled = Overlays.IsSessionDebugEnabled;
            // The region chosen in the rotated preview is mapped back into unrotated source
            // coordinates using the preview's rotation.
            exportParams.Roi = ImageRegion.InputRoi.ToUnrotatedSpace(PreviewOptions.Rotation);
            // Pan, tilt and zoom come from the panel region's Nx, Ny and Nz values.
            exportParams.AbsolutePan = ImageRegion.PanelRoi.Nx;
            exportParams.AbsoluteTilt = ImageRegion.PanelRoi.Ny;
            exportParams.AbsoluteZoom = ImageRegion.PanelRoi.Nz;
            
            // Count, rate and period are narrowed to ushort like the dimensions.
            exportParams.Number = (ushort)ImageCount.Value;
            exportParams.Rate = (ushort)ImageRate.Rate;
            exportParams.Periodic = (ushort)ImageRate.Periodic;
            exportParams.GammaLevel = Adjustments.DisplayAdjustment.Gamma;
            exportParams.BlackLevel = Adjustments.DisplayAdjustment.BlackLevel;
            exportParams.WhiteLevel = Adjustments.DisplayAdjustment.WhiteLevel;
            exportParams.IsAutoContrastEnabled = Adjustments.DisplayAdjustment.EnableAutoContrast;
            // The quality value is cast to ExportCompression by its underlying value, so the
            // members of the two enums must line up.
            exportParams.Compression = (GuiClr.App.Enums.ExportCompression)Quality.Quality;
            return exportParams;
        }

        /// <summary>
        /// Sets the default export options param.
        /// </summary>
        private void SetDefaults_()
        {
            // Every new PNG format starts at low compression until the user changes Quality.
            this.Quality.Quality = Compression.Low;
        }
    }
}
