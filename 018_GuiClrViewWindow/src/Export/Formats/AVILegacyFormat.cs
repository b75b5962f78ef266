/*
 * Builds parameters for the AVI export type that also carries encoder, quality, frame rate,
 * file-size cutoff, gap skipping and display adjustment settings. The constructor creates each
 * option object and registers it in FormatOptions, and GetExportParams reads all of them
 * synchronously when an export starts. The output size comes straight from the Resolution option.
 * After the user confirms a dialog, it is clamped to 2048 wide and 1280 high with the aspect ratio
 * kept. No clip resolutions are loaded here, and blurred objects are taken from the selected clip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.App.Export;
using GuiClr.App.Export.Formats;
using GuiClr.App.Export.Preview;
using GuiClr.App.Clips;
using GuiClr.App.Helpers;
using GuiClr.Utils;
using GuiClr.ViewWindow.Export.FormatOptions;
using GuiClr.Controls;


namespace GuiClr.ViewWindow.Export.Formats
{
    /// <summary>
    /// AVI ExportFormats class to export AVI's (old format that doesn't
    // save audio nor faststart, and ignores some encoding params)
    /// </summary>
    public class AVILegacyFormat : FormatBase, IVideoFormat, IExportSavedToDisk
        , IInputROIFormat, IBlurringFormat, IQualityFormat
    {
        private const string k_extension = ".avi";

        // .Net decoder (DirectD3D9 engine) can't handle images larger than 2048x2048
        private const int k_maxAviImageHeight = 1280; // while not necessary for that decoder limit, for legacy behavior we ensure the short dimension never exceeds 1280
        private const int k_maxAviImageWidth = 2048;

        public AVILegacyFormat(IExport export, IPreviewOptions previewoptions = null, IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null)
            : base(export, previewoptions, guiManager, registryHelper)
        {
            // ExportBlurring must exist before Overlays, which references it, and Dewarping and
            // Resolution before ImageRegion, which is built from both; reordering these lines
            // passes null properties to those constructors.
            ExportBlurring = new ExportBlurring(PreviewOptions, m_guiManager, m_registryHelper);
            Overlays = new ExportOverlays(PreviewOptions, m_guiManager, m_registryHelper) {ExportBlurring = ExportBlurring, CanExportAnalytics = true};
            Dewarping = new Dewarping(PreviewOptions, m_guiManager, m_registryHelper);
            Resolution = new ExportResolution(PreviewOptions, m_guiManager, m_registryHelper);
            ImageRegion = new ImageRegion(Dewarping, Resolution, PreviewOptions, guiManager, registryHelper);
            SkipGaps = new SkipGaps(guiManager, registryHelper);
            ImageRate = new ExportRate(m_guiManager, m_registryHelper);
            Adjustments = new Adjustments(PreviewOptions, m_guiManager, m_registryHelper);
            MaximumFileSize = new MaximumFileSize(m_guiManager, m_registryHelper);
            Encoder = new Encoder(m_guiManager, m_registryHelper);
            Quality = new ExportQuality(m_guiManager, m_registryHelper);

            FormatOptions.Add(Resolution);
            FormatOptions.Add(Overlays);
            FormatOptions.Add(ImageRegion);
            FormatOptions.Add(ExportBlurring);
            FormatOptions.Add(Dewarping);
            FormatOptions.Add(SkipGaps);
            FormatOptions.Add(ImageRate);
            FormatOptions.Add(Adjustments);
            FormatOptions.Add(MaximumFileSize);
            FormatOptions.Add(Encoder);
            FormatOptions.Add(Quality);

            PreviewOptions.ShowClientSettingsOverlays = true;
            SelectionMode = SingleObjectCheckModes.Always;
            Extension = k_extension;
        }

        public Adjustments Adjustments { get; }

        public override string OptionsDisplayName => Localization.GetString("ExportAVI");

        public Dewarping Dewarping { get; }

        public Encoder Encoder { get; }

        public ExportBlurring ExportBlurring { get; }
        public override ExportFormats FormatEnum => ExportFormats.AVILegacy;

        public ExportRate ImageRate { get; }

        public ImageRegion ImageRegion { get; }

        public override bool IsValid => true;

        public MaximumFileSize MaximumFileSize { get; }

        public override string Name => Localization.GetString("ExportTypeAVI");

        public ExportOverlays Overlays { get; }

        /// <summary>
        /// Gets and sets the export quality
        /// </summary>
        public IExportQuality Quality { get; }

        /// <summary>
        /// Gets and sets export resolution
        /// </summary>
        public IExportResolution Resolution { get; }

        public SkipGaps SkipGaps { get; }

        /// <summary>
        /// Fixed defaults are set in the initializer, then size, overlays, gap skipping, blurring,
        /// region, cutoff, rate, adjustments, coding and compression are filled in that order.
        /// Later assignments override the initializer's rate, period and auto-contrast values.
        /// </summary>
        public override ExportParams GetExportParams(IEnumerable<IExportClip> clips)
        {
            var ret = new ExportParams
            {
                ShouldPreserveAspectRatio = false,
                IsOutputReadOnly = true,
                IsDeinterlacingEnabled = true,
                IsAutoContrastEnabled = true,
                IsCyclic = false,
                Channels = 3,
                Type = ExportType.AVI,
                IsLive = false,
                IsSnapshot = false
            };

            // The span runs from the earliest clip start to the latest clip end across all clips
            // passed in.
            ret.StartTime = clips.Min(c => c.StartTime);
            ret.EndTime = clips.Max(c => c.EndTime);

            int width = Resolution.Width;
            int height = Resolution.Height;
            // Either dimension over its limit asks the user; on Cancel the requested size is
            // exported unchanged.
            if (width > k_maxAviImageWidth || height > k_maxAviImageHeight)
            {
                var mb= DialogManager.ShowModalMessageBox(Localization.GetString("ExportWMPIncompatibleResQuery"),
                    Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OKCancel, DialogManager.Icon.Information);
                if (mb) {
                    //Temporary fix. ImageRegion changed values for width and height, but not AspectRatio. 
                    //Solution would be register Resolution.Change to update values in ImageRegion.
                    ImageRegion.AspectRatio = (double)width / height;
                    // The frame is too tall but within width, so height becomes 1280 and width is
                    // scaled; for example, 1600x1600 (ratio 1.0) becomes 1280x1280.
                    if (height > k_maxAviImageHeight && width <= k_maxAviImageWidth)
                    {
                        height = k_maxAviImageHeight;
                        width = (int)(k_maxAviImageHeight * ImageRegion.AspectRatio);
                    }
                    else
                    {
                        // Width is capped first; for example, 3000x1000 (ratio 3.0) gives height
                        // (int)(2048 / 3.0) = 682, which fits, so the result is 2048x682.
                        width = k_maxAviImageWidth;
                        height = (int)(k_maxAviImageWidth / ImageRegion.AspectRatio);
                        // For ratios under 1.6 the capped width still gives too tall a frame; for
                        // example, 2400x2400 becomes 2048x2048 and then 1280x1280.
                        if (height > k_maxAviImageHeight)
                        {
                            height = k_maxAviImageHeight;
                            width = (int)(k_maxAviImageHeight * ImageRegion.AspectRatio);
                        }
                    }
                }
            }

            ret.Width = (UInt16)width;
            ret.Height = (UInt16)height;

            ret.IsTimestampOverlayEnabled = Overlays.IsShowOverlayTimeChecked;
            ret.IsCameraNameOverlayEnabled = Overlays.IsShowOverlayNameChecked;
            ret.IsLocationOverlayEnabled = Overlays.IsShowOverlayLocationChecked;
            ret.IsAnalyticsOverlayEnabled = Overlays.IsShowOverlayAnalyticsChecked && Overlays.CanExportAnalytics;
            ret.IsSessionDebugOverlayEnabled = Overlays.IsSessionDebugEnabled;
            // Gap skipping comes from the SkipGaps option, which AVIFormat does not have.
            ret.ShouldSkipGaps = SkipGaps.IsChecked;

            ret.IsBlurredExport = ExportBlurring.IsChecked;
            // Blur IDs come from ExportReference.SelectedClip rather than from the clips argument.
            ret.BlurredObjectIds = ExportBlurring.BlurringObjectIDs(ExportReference.SelectedClip);
            
            // These values are overwritten by the ExportRate values further down, so only those
            // reach the result.
            ret.Rate = 1;
            ret.Periodic = 0;

            // Roi is set unconditionally here and mapped from the rotated preview back to
            // unrotated source coordinates.
            ret.Roi = ImageRegion.InputRoi.ToUnrotatedSpace(PreviewOptions.Rotation);
            ret.AbsolutePan = ImageRegion.PanelRoi.Nx;
            ret.AbsoluteTilt = ImageRegion.PanelRoi.Ny;
            ret.AbsoluteZoom = ImageRegion.PanelRoi.Nz;

            ret.Cutoff = MaximumFileSize.Cutoff;

            // Rate and period are narrowed to ushort from the ExportRate option.
            ret.Rate = (ushort)ImageRate.Rate;
            ret.Periodic = (ushort)ImageRate.Periodic;

            ret.GammaLevel = Adjustments.DisplayAdjustment.Gamma;
            ret.BlackLevel = Adjustments.DisplayAdjustment.BlackLevel;
            ret.WhiteLevel = Adjustments.DisplayAdjustment.WhiteLevel;
            // This replaces the true set in the initializer with the user's auto-contrast choice.
            ret.IsAutoContrastEnabled = Adjustments.DisplayAdjustment.EnableAutoContrast;

            ret.Coding = Encoder.Coding;

            // The cast assumes each Quality value has the same numeric value as the matching
            // ExportCompression member.
            ret.Compression = (GuiClr.App.Enums.ExportCompression)Quality.Quality;

            return ret;
        }
    }
}
