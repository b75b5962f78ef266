/*
 * Builds the parameters for an H.264 Annex B export saved with the .264 extension. Only the first
 * clip is used. The span covers that clip, or one second from its start when its time range is
 * empty or a single frame is requested. No format options are registered, so every value comes
 * from fixed settings, the clip, and the IsLive and IsSingleFrame flags.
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
    /// AnnexB H.264 export format
    /// </summary>
    public class H264AnnexBFormat : FormatBase, IVideoFormat, IExportSavedToDisk
    {
        private const string k_extension = ".264";

        public H264AnnexBFormat(IExport export, IPreviewOptions previewoptions = null, IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null)
            : base(export, previewoptions, guiManager, registryHelper)
        {
            SelectionMode = SingleObjectCheckModes.Always;
            Extension = k_extension;
        }

        public override ExportFormats FormatEnum => ExportFormats.H264AnnexB;

        public override bool IsValid => true;

        public override string Name => Localization.GetString("ExportTypeH264AnnexB");

        public override string OptionsDisplayName => Localization.GetString("ExporH264");

        public override ExportParams GetExportParams(IEnumerable<IExportClip> clips)
        {
            var exportParams = new ExportParams();
            exportParams.ShouldPreserveAspectRatio = false;
            exportParams.IsOutputReadOnly = true;
            exportParams.IsDeinterlacingEnabled = true;
            exportParams.IsAutoContrastEnabled = true;
            exportParams.IsCyclic = false;
            exportParams.Channels = 3;

            // An empty clip list makes FirstOrDefault return null, which is reported as a
            // NullReferenceException naming this format.
            var firstClip = clips.ToList().FirstOrDefault();
            if (firstClip == null)
            {
                throw new NullReferenceException("Clip is null H264 Annex B Format!");
            }

            exportParams.Type = ExportType.H264AnnexB;
            exportParams.IsLive = IsLive;
            exportParams.IsSnapshot = IsSingleFrame;

            // An empty time range or a single-frame request falls back to one second; for example,
            // a start of 08:00:00 gives an end of 08:00:01.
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

            // Rate, period and RawSeg compression are fixed, since this format offers no options
            // to change them.
            exportParams.Rate = 1;
            exportParams.Periodic = 0;
            exportParams.Compression = ExportCompression.RawSeg;

            return exportParams;
        }
    }
}
