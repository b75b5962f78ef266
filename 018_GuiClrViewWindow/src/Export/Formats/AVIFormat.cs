/*
 * Builds the parameters for a generic AVI export from the user's option objects and the clips'
 * recorded sizes. The constructor creates the resolution, overlay, image-region, blurring and
 * dewarping options and registers them in FormatOptions, and GetExportParamsAsync reads them back
 * when an export starts. The output size comes from the Resolution option. When a single clip has
 * no valid resolution, it is loaded from that clip first; for several clips, the largest width and
 * largest height across them are used instead. The size is then clamped to 2048 by 1280 once the
 * user confirms a dialog. GetExportParams runs the async path to completion on the UI thread by
 * pumping a dispatcher frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.App.Export;
using GuiClr.App.Export.Formats;
using GuiClr.App.Export.Helpers;
using GuiClr.App.Export.Preview;
using GuiClr.App.Clips;
using GuiClr.App.Helpers;
using GuiClr.Utils;
using GuiClr.ViewWindow.Export.FormatOptions;
using GuiClr.ViewWindow.Export.Factories;
using GuiClr.Controls;


namespace GuiClr.ViewWindow.Export.Formats
{
    /// <summary>
    /// AVI ExportFormats class
    /// </summary>
    public class AVIFormat : FormatBase, IVideoFormat, IExportSavedToDisk
        , IExportParamAsyncLoading, IInputROIFormat, IBlurringFormat
    {
        /// <summary>
        /// Creates the loaders that fetch a clip's recorded resolution; every loader made here is
        /// disposed once its sizes have been read.
        /// </summary>
        private IResolutionLoaderFactory m_resolutionLoaderFactory;

        private const string k_extension = ".avi";
       
        // .Net decoder (DirectD3D9 engine) can't handle images larger than 2048x2048
        private const int k_maxAviImageHeight = 1280; // while not necessary for that decoder limit, for legacy behavior we ensure the short dimension never exceeds 1280
        private const int k_maxAviImageWidth = 2048;
         
        public AVIFormat(IExport export, IResolutionLoaderFactory resolutionLoaderFactory, IPreviewOptions previewOptions = null, IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null)
            : base(export, previewOptions, guiManager, registryHelper)
        {
            // A null factory falls back to a new ResolutionLoaderFactory, so callers pass one only
            // to substitute their own loader source.
            m_resolutionLoaderFactory = resolutionLoaderFactory ?? new ResolutionLoaderFactory();

            // ExportBlurring is created before Overlays, which keeps a reference to it, and
            // Dewarping and Resolution are created before ImageRegion, which is built from both;
            // reordering these lines would hand null properties to those constructors.
            ExportBlurring = new ExportBlurring(PreviewOptions, m_guiManager, m_registryHelper);
            Overlays = new ExportOverlays(PreviewOptions, m_guiManager, m_registryHelper) {ExportBlurring = ExportBlurring, CanExportAnalytics = true};
            Dewarping = new Dewarping(PreviewOptions, m_guiManager, m_registryHelper);
            Resolution = new ExportResolution(PreviewOptions, m_guiManager, m_registryHelper);
            ImageRegion = new ImageRegion(Dewarping, Resolution, PreviewOptions, guiManager, registryHelper);

            FormatOptions.Add(Resolution);
            FormatOptions.Add(Overlays);
            FormatOptions.Add(ImageRegion);
            FormatOptions.Add(ExportBlurring);
            FormatOptions.Add(Dewarping);
            // Called only once FormatOptions holds all five options, so it covers the full list.
            AttachToFormatOptions();

            PreviewOptions.ShowClientSettingsOverlays = true;
            SelectionMode = SingleObjectCheckModes.Always;
            Extension = k_extension;
        }

        public override string Name => Localization.GetString("ExportTypeAvi2");

        public override string OptionsDisplayName => Localization.GetString("ExportAVI");

        public override ExportFormats FormatEnum => ExportFormats.AVI;

        public ImageRegion ImageRegion { get; }

        public override bool IsValid => true;

        public Dewarping Dewarping { get; }

        public ExportBlurring ExportBlurring { get; }

        public ExportOverlays Overlays { get; }

        public IExportResolution Resolution { get; }


        /// <summary>
        /// Fixed settings are filled first, then the size is resolved and clamped, and finally the
        /// overlay, blurring and region choices are copied from the options. The time span runs
        /// from the earliest clip start to the latest clip end, so clips spanning 10 s to 20 s and
        /// 30 s to 50 s give 10 s to 50 s.
        /// </summary>
        public async Task<ExportParams> GetExportParamsAsync(IEnumerable<IExportClip> clips)
        {
            var exportParams = new ExportParams
            {
                ShouldPreserveAspectRatio = false,
                IsOutputReadOnly = true,
                IsDeinterlacingEnabled = true,
                IsAutoContrastEnabled = true,
                IsCyclic = false,
                Channels = 3,
                Type = ExportType.Generic,
                IsLive = false,
                IsSnapshot = false,
                StartTime = clips.Min(c => c.StartTime),
                EndTime = clips.Max(c => c.EndTime)
            };

            int width;
            int height;

            // Only a single clip with no valid resolution triggers a load, and the loaded size is
            // written into the Resolution option itself, so the option keeps that value after this
            // call.
            if (clips.ToList().Count == 1 && !Resolution.HasValidResolution)
            {
                var resolutionLoader = m_resolutionLoaderFactory.CreateResolutionLoader();
                var resolution = await resolutionLoader.RequestResolutionAsync(clips.First());

                // The loader is released as soon as the one size has been read.
                resolutionLoader.Dispose();
                Resolution.Width = resolution.Width;
                Resolution.Height = resolution.Height;
            }

            width = Resolution.Width;
            height = Resolution.Height;

            // Save the recorded resolution in case of multiple clips
            if (clips.ToList().Count > 1)
            {
                // With several clips the Resolution option is bypassed and the collage size is
                // used instead, without changing the option; for example, 1920x1080 and 1280x1440
                // clips give 1920x1440.
                var flattenSize = await FlattenResolution_(clips);
                width = (int)flattenSize.Width;
                height = (int)flattenSize.Height;
            }

            // Either dimension over its limit asks the user first; on Cancel the oversized width
            // and height pass through unchanged.
            if (width > k_maxAviImageWidth || height > k_maxAviImageHeight)
            {
                var mb = DialogManager.ShowModalMessageBox(Localization.GetString("ExportWMPIncompatibleResQuery"),
                    Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OKCancel, DialogManager.Icon.Information);
                if (mb)
                {
                    //Temporary fix. ImageRegion changed values for width and height, but not AspectRatio.
                    //Solution would be register Resolution.Change to update values in ImageRegion.
                    ImageRegion.AspectRatio = (double)width / height;
                    // The frame is too tall but not too wide, so height is fixed at 1280 and width
                    // is scaled; for example, 1920x1440 (ratio 1.333) becomes 1706x1280 after
                    // truncation.
                    if (height > k_maxAviImageHeight && width <= k_maxAviImageWidth)
                    {
                        height = k_maxAviImageHeight;
                        width = (int) (k_maxAviImageHeight*ImageRegion.AspectRatio);
                    }
                    else
                    {
                        // Otherwise width is capped first; for example, 3840x2160 (ratio 1.778)
                        // gives height (int)(2048 / 1.778) = 1152, which fits, so the result is
                        // 2048x1152.
                        width = k_maxAviImageWidth;
                        height = (int) (k_maxAviImageWidth/ImageRegion.AspectRatio);
                        // A ratio below 1.6 still leaves height over 1280, so height is capped and
                        // width rescaled again; for example, 2560x2560 becomes 2048x2048 and then
                        // 1280x1280.
                        if (height > k_maxAviImageHeight)
                        {
                            height = k_maxAviImageHeight;
                            width = (int) (k_maxAviImageHeight*ImageRegion.AspectRatio);
                        }
                    }
                }
            }

            exportParams.Width = (UInt16)width;
            exportParams.Height = (UInt16)height;

            exportParams.IsTimestampOverlayEnabled = Overlays.IsShowOverlayTimeChecked;
            exportParams.IsCameraNameOverlayEnabled = Overlays.IsShowOverlayNameChecked;
            exportParams.IsLocationOverlayEnabled = Overlays.IsShowOverlayLocationChecked;
            // Analytics is exported only when the checkbox is set and the format allows it; the
            // constructor sets CanExportAnalytics to true for this format.
            exportParams.IsAnalyticsOverlayEnabled = Overlays.IsShowOverlayAnalyticsChecked && Overlays.CanExportAnalytics;
            exportParams.IsSessionDebugOverlayEnabled = Overlays.IsSessionDebugEnabled;

            exportParams.IsBlurredExport = ExportBlurring.IsChecked;
            // Blurred object IDs come from the export's own clip list through ExportReference, not
            // from the clips argument.
            exportParams.BlurredObjectIds = ExportBlurring.BlurringObjectIDs(ExportReference.GetClips());

            // This format has no rate option, so rate and period stay at these fixed values.
            exportParams.Rate = 1;
            exportParams.Periodic = 0;

            // Without an available image region, Roi keeps its ExportParams default. Otherwise the
            // region is mapped from the rotated preview back into the source's unrotated space.
            if (ImageRegion.IsAvailable)
            {
                exportParams.Roi = ImageRegion.InputRoi.ToUnrotatedSpace(PreviewOptions.Rotation);
            }

            // Pan, tilt and zoom are copied from PanelRoi whether or not the image region is
            // available.
            exportParams.AbsolutePan = ImageRegion.PanelRoi.Nx;
            exportParams.AbsoluteTilt = ImageRegion.PanelRoi.Ny;
            exportParams.AbsoluteZoom = ImageRegion.PanelRoi.Nz;

            return exportParams;
        }

        /// <summary>
        /// Must be invoked from the UI thread
        /// </summary>
        public override ExportParams GetExportParams(IEnumerable<IExportClip> clips)
        {
            // The UI thread keeps running its queue while it waits, so an awaited call that resumes
            // on that thread, and the message box, can finish.
            var task = GetExportParamsAsync(clips);
            var frame = new System.Windows.Threading.DispatcherFrame();
            // The continuation runs on any completion, including a fault or cancellation, and ends
            // the nested loop.
            task.ContinueWith(_ => frame.Continue = false);
            System.Windows.Threading.Dispatcher.PushFrame(frame);
            // Result returns the finished parameters or rethrows the failure wrapped in an
            // AggregateException.
            return task.Result;
        }

        /// <summary>
        /// Callers cannot await this method. RecordedResolution is set only after every clip's
        /// resolution has loaded, so reading it right after the call can still return the previous
        /// value.
        /// </summary>
        public async void UpdateResolution(IEnumerable<IClip> clips)
        {
            var flattenSize = await FlattenResolution_(clips);
            Resolution.RecordedResolution = new System.Windows.Size(flattenSize.Width, flattenSize.Height);
        }

        /// <summary>
        /// For multiple clips, the collage can span a rectangle larger than any of the clips. Here we compute that initial rectangle;
        /// the caller resizes it down to accommodate our D3D11 limits.
        /// </summary>
        private async Task<System.Windows.Size> FlattenResolution_(IEnumerable<IClip> clips)
        {
            // Starting at zero means an empty clip list yields a 0x0 size.
            int width = 0;
            int height = 0;
            var resolutionLoader = m_resolutionLoaderFactory.CreateResolutionLoader();
            // Clips are queried one after another with the same loader. Width and height are
            // maximised independently, so the result can match no single clip.
            foreach (var clip in clips)
            {
                var resolution = await resolutionLoader.RequestResolutionAsync(clip);
                width = Math.Max(width, resolution.Width);
                height = Math.Max(height, resolution.Height);
            }

            // The loader is released only after every clip has been queried.
            resolutionLoader.Dispose();

            return new System.Windows.Size(width, height);
        }
    }
}
