/*
 * Builds the parameters for a Mosaic export, saved with the same .264 extension as
 * H264AnnexBFormat. Only the first clip is used. The span covers that clip, or one second from its
 * start when its time range is empty or a single frame is requested. No format options are
 * registered, so rate, period and RawSeg compression are fixed values.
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
    /// Mosaic/H.265 export format
    /// </summary>
    public class MosaicFormat : FormatBase, IVideoFormat, IExportSavedToDisk
    {
        private const string k_extension = ".264";

        public MosaicFormat(IExport export, IPreviewOptions previewoptions = null, IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null)
            : base(export, previewoptions, guiManager, registryHelper)
        {
            // Only the selection mode and extension are set, so this format shows no options.
            SelectionMode = SingleObjectCheckModes.Always;
            Extension = k_extension;
        }

        public override string Name => Localization.GetString("ExportTypeMosaic");

        public override string OptionsDisplayName => Localization.GetString("ExportMosaic");

        public override ExportFormats FormatEnum => ExportFormats.Mosaic;

        public override bool IsValid => true;

        public override ExportParams GetExportParams(IEnumerable<IExportClip> clips)
        {
            var exportParams = new ExportParams();
            exportParams.ShouldPreserveAspectRatio = false;
            exportParams.IsOutputReadOnly = true;
            exportParams.IsDeinterlacingEnabled = true;
            exportParams.IsAutoContrastEnabled = true;
            exportParams.IsCyclic = false;
            exportParams.Channels = 3;

            // An empty clip list gives a null first clip, which is reported as a
            // NullReferenceException naming this format.
            var firstClip = clips.ToList().FirstOrDefault();
            if (firstClip == null)
            {
                throw new NullReferenceException("Clip is null Mosaic Format!");
            }

            exportParams.Type = ExportType.Mosaic;
            exportParams.IsLive = IsLive;
            exportParams.IsSnapshot = IsSingleFrame;

            // For example, a clip from 09:00:00 to 09:10:00 exports that span, while an empty
            // range starting at 09:00:00 exports up to 09:00:01.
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

            // These values are constant for this format, since no rate or quality option exists to
            // change them.
            exportParams.Rate = 1;
            exportParams.Periodic = 0;
            exportParams.Compression = ExportCompression.RawSeg;

            return exportParams;
        }
    }
}
