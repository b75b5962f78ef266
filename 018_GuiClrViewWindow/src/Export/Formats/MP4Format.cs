/*
 * Builds the parameters for an MP4 export encoded as AVC. Only the first clip is used, with its
 * full span, or one second from its start when its time range is empty or a single frame is
 * requested. A single quality option is registered in FormatOptions, and GetExportParams converts
 * its value into the compression setting. Rate and period are not set here, so they keep the
 * ExportParams defaults.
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
    /// MP4 / AVC1 export format export format
    /// </summary>
    public class MP4Format : FormatBase, IVideoFormat, IExportSavedToDisk, IQualityFormat
    {
        private const string k_extension = ".mp4";

        public MP4Format(IExport export, IPreviewOptions previewoptions = null, IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null, IExportQuality exportQuality = null)
            : base(export, previewoptions, guiManager, registryHelper)
        {
            SelectionMode = SingleObjectCheckModes.Always;
            // A caller-supplied quality object replaces the default one created from the GUI
            // manager and registry helper.
            Quality = exportQuality ?? new ExportQuality(m_guiManager, m_registryHelper);

            FormatOptions.Add(Quality);
            // Called once Quality is in FormatOptions.
            AttachToFormatOptions();

            Extension = k_extension;
        }

        public override string Name => Localization.GetString("ExportTypeMP4");

        public override string OptionsDisplayName => Localization.GetString("ExportMP4");

        public override ExportFormats FormatEnum => ExportFormats.MP4;

        public override bool IsValid => true;

        /// <summary>
        /// FormatOptions keeps the instance added at construction, while GetExportParams reads
        /// whatever Quality holds at the time of the call.
        /// </summary>
        public IExportQuality Quality { get; set; }

        public override ExportParams GetExportParams(IEnumerable<IExportClip> clips)
        {
            var exportParams = new ExportParams();
            exportParams.ShouldPreserveAspectRatio = false;
            exportParams.IsOutputReadOnly = true;
            exportParams.IsDeinterlacingEnabled = true;
            exportParams.IsAutoContrastEnabled = true;
            exportParams.IsCyclic = false;
            exportParams.Channels = 3;

            // FirstOrDefault returns null for an empty clip list, which raises a
            // NullReferenceException naming this format.
            var firstClip = clips.ToList().FirstOrDefault();
            if (firstClip == null)
            {
                throw new NullReferenceException("Clip is null MP4 Format!");
            }

            exportParams.Type = ExportType.MP4;
            exportParams.IsLive = IsLive;
            exportParams.IsSnapshot = IsSingleFrame;

            // A clip with an empty time range, or a single-frame request, exports one second from
            // the clip's start instead of the clip's span.
            if (!firstClip.TimeRange.IsEmpty && !IsSingleFrame)
            {
                exportParams.StartTime = firstClip.StartTime;
                exportParams.EndTime = firstClip.EndTime;
            }
            else
            {
                exportParams.StartTime = firstClip.StartTime;
                exportParams.EndTime = exportParams.StartTime.AddSeconds(1);
            }

            exportParams.Coding = ExportCoding.AVC;
            // The cast relies on each Quality value sharing its numeric value with the matching
            // ExportCompression member.
            exportParams.Compression = (GuiClr.App.Enums.ExportCompression)Quality.Quality;

            return exportParams;
        }
    }
}
