/*
 * Exports JPEG images. The constructor builds resolution, dewarping, region, rate, overlay, count,
 * adjustment and quality options over the shared preview options, adds them to the base list and
 * attaches to them. GetExportParams turns the first clip and those option values into an
 * ExportParams of type Jp. GetExportParamsAsync wraps it: when the resolution option has no valid
 * size yet, it asks a ResolutionLoader for the clip's resolution before filling in width and
 * height. SnapshotModeUpdate keeps IsSingleFrame in step with the image count option, which
 * decides whether one frame or the clip's whole range is exported.
 */
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Enums;
using GuiClr.App.Export;
using GuiClr.App.Export.Preview;
using GuiClr.App.Helpers;
using GuiClr.Utils;
using GuiClr.ViewWindow.Export.FormatOptions;
using GuiClr.ViewWindow.Export.Helpers;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;
using System.Linq;
using EagleClr;

namespace GuiClr.ViewWindow.Export.Formats
{
    public class JPEGFormat :
        FormatBase,
        IImageFormat,
        IExportSavedToDisk,
        IExportParamAsyncLoading,
        IInputROIFormat,
        IQualityFormat
    {
        private const string k_extension = ".jpg";

        public IEnumerable<uint> PixelArray { get; set; }
        public override string Name => (string)Localization.GetString("ExportTypeJPEG");
        public override string OptionsDisplayName => (string)Localization.GetString("ExportJPEG");
        public override ExportFormats FormatEnum => ExportFormats.Jpeg;

        public IExportQuality Quality { get; } 
        public Adjustments Adjustments { get; }
        public ImageCount ImageCount { get; }
        public ExportRate ImageRate { get; }
        public ImageRegion ImageRegion { get; }
        public Dewarping Dewarping { get; }

        public override bool IsValid => true;
        public ExportOverlays Overlays { get; }
        public IExportResolution Resolution { get; }

        public JPEGFormat(
            IExport export, 
            IPreviewOptions previewoptions = null, 
            IGuiManagerBase guiManager = null, 
            IRegistryHelper registryHelper = null)
            : base(export, previewoptions, guiManager, registryHelper)
        {
            Resolution = new ExportResolution(PreviewOptions, m_guiManager, m_registryHelper);
            Dewarping = new Dewarping(PreviewOptions, m_guiManager, m_registryHelper);
            // ImageRegion is built from the Dewarping and Resolution instances above, so those two
            // must be created first.
            ImageRegion = new ImageRegion(Dewarping, Resolution, PreviewOptions);
            ImageRate = new ExportRate(m_guiManager, m_registryHelper);
            Overlays = new ExportOverlays(PreviewOptions, m_guiManager, m_registryHelper);
            ImageCount = new ImageCount(m_guiManager, m_registryHelper);
            Adjustments = new Adjustments(PreviewOptions, m_guiManager, m_registryHelper);
            Quality = new ExportQuality(m_guiManager, m_registryHelper);

            // The base passes clip, device and save calls to the options in the order they are
            // added here.
            FormatOptions.Add(Resolution);
            FormatOptions.Add(Dewarping);
            FormatOptions.Add(ImageRate);
            FormatOptions.Add(Overlays);
            FormatOptions.Add(ImageRegion);
            FormatOptions.Add(ImageCount);
            FormatOptions.Add(Adjustments);
            FormatOptions.Add(Quality);
            AttachToFormatOptions();

            // Seeds IsSingleFrame from the count option. SnapshotModeUpdate repeats this when the
            // mode changes.
            IsSingleFrame = ImageCount.IsSingleFrameMode;

            SelectionMode = SingleObjectCheckModes.MultipleSingleClipsPerDevice;
            // Analytics export is turned off here, so IsAnalyticsOverlayEnabled in GetExportParams
            // stays false unless something sets CanExportAnalytics back to true.
            Overlays.CanExportAnalytics = false;
            Overlays.ShouldDisplayDrawingToolsToggle = true;

            Extension = k_extension;
        }

        public override void SnapshotModeUpdate()
        {
            IsSingleFrame = ImageCount.IsSingleFrameMode;

            base.SnapshotModeUpdate();
        }

        #region - IFormat -

        public async Task<ExportParams> GetExportParamsAsync(IEnumerable<IExportClip> clips)
        {
            // GetExportParams already throws when there is no clip, so the check below only guards
            // the clip used for the resolution request.
            ExportParams exportParams = GetExportParams(clips);

            var clip = clips.ToList().FirstOrDefault();
            if (clip == null)
            {
                throw new NullReferenceException("Clip is null for JPEG Format!");
            }

            // The loaded size is written back into the Resolution option. Later synchronous
            // GetExportParams calls then see it, and the loader is skipped for as long as the
            // resolution stays valid.
            if (!Resolution.HasValidResolution)
            {
                var imageRequestor = new ImageRequestVC();
                var directoryViewFactory = new ReadOnlyDirectoryViewFactory();
                var resolutionLoader = new ResolutionLoader(imageRequestor, directoryViewFactory);
                var resolution = await resolutionLoader.RequestResolutionAsync(clip);
                // The loader is disposed right after the request. If the await throws, this line
                // does not run.
                resolutionLoader.Dispose();

                Resolution.Width = resolution.Width;
                Resolution.Height = resolution.Height;
            }

            // Width and height are set again because the parameters were built before the
            // resolution may have been loaded.
            exportParams.Width = (ushort) Resolution.Width;
            exportParams.Height = (ushort) Resolution.Height;

            return exportParams;
        }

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

            // Only the first clip is used, and any further clips are ignored. An empty sequence
            // throws.
            var clip = clips.ToList().FirstOrDefault();
            if (clip == null)
            {
                throw new NullReferenceException("Clip is null for JPEG Format!");
            }

            exportParams.Type = ExportType.Jp;
            exportParams.IsLive = IsLive;
            exportParams.IsSnapshot = IsSingleFrame;
            // A clip with a non-empty range in multi-frame mode exports its full span. Otherwise
            // the export covers one second from the start: a start of 12.0 s gives an end of 13.0
            // s.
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
            // With CanExportAnalytics false, this is false even when the analytics box is checked.
            exportParams.IsAnalyticsOverlayEnabled = Overlays.IsShowOverlayAnalyticsChecked && Overlays.CanExportAnalytics;
            exportParams.IsSessionDebugOverlayEnabled = Overlays.IsSessionDebugEnabled;
            // The region is clamped to the unit square and then mapped out of the preview's
            // rotation, so the ROI sent is in unrotated coordinates.
            exportParams.Roi = GeometryOps.ToUnrotatedSpace(GeometryOps.ClipToUnit(ImageRegion.InputRoi), PreviewOptions.Rotation);
            exportParams.AbsolutePan = ImageRegion.PanelRoi.Nx;
            exportParams.AbsoluteTilt = ImageRegion.PanelRoi.Ny;
            exportParams.AbsoluteZoom = ImageRegion.PanelRoi.Nz;
            // The count, rate and period values are narrowed to ushort for the export parameters.
            exportParams.Number = (ushort) ImageCount.Value;
            exportParams.Rate = (ushort) ImageRate.Rate;
            exportParams.Periodic = (ushort) ImageRate.Periodic;
            exportParams.GammaLevel = Adjustments.DisplayAdjustment.Gamma;
            exportParams.BlackLevel = Adjustments.DisplayAdjustment.BlackLevel;
            exportParams.WhiteLevel = Adjustments.DisplayAdjustment.WhiteLevel;
            // Replaces the true set in the initializer with the adjustment option's own
            // auto-contrast choice.
            exportParams.IsAutoContrastEnabled = Adjustments.DisplayAdjustment.EnableAutoContrast;
            // The quality value is cast straight to the compression enum, so it maps by numeric
            // value.
            exportParams.Compression = (GuiClr.App.Enums.ExportCompression)Quality.Quality;
            return exportParams;
        }
        #endregion
    }
}
