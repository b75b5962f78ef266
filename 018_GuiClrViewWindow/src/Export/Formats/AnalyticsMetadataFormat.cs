/*
 * Builds the parameters for exporting a clip's analytics metadata to a CSV file. Only the first
 * clip passed in is used. Its start time begins the export, and its end time ends it, unless its
 * time range is empty or a single frame is requested; in that case the span is one second. No
 * format options are registered, so every other value is fixed, and compression is RawSeg.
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
    /// Analytics Metadata export format
    /// </summary>
    public class AnalyticsMetadataFormat : FormatBase, IDocumentFormat
    {
        private const string k_extension = ".csv";

        public AnalyticsMetadataFormat(IExport exportReference, IPreviewOptions previewoptions = null, IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null)
            : base(exportReference, previewoptions, guiManager, registryHelper)
        {
            // Only the selection mode and extension are set; this format adds nothing to
            // FormatOptions.
            SelectionMode = SingleObjectCheckModes.Always;
            Extension = k_extension;
        }

        public override ExportFormats FormatEnum => ExportFormats.AnalyticMetadata;

        public override bool IsValid => true;

        public override string Name => Localization.GetString("ExportTypeAnalyticsMetadata");

        public override string OptionsDisplayName => Localization.GetString("ExportAnalytics");

        public override ExportParams GetExportParams(IEnumerable<IExportClip> clips)
        {
            var exportParams = new ExportParams();
            exportParams.ShouldPreserveAspectRatio = false;
            exportParams.IsOutputReadOnly = true;
            exportParams.IsDeinterlacingEnabled = true;
            exportParams.IsAutoContrastEnabled = true;
            exportParams.IsCyclic = false;
            exportParams.Channels = 3;

            // FirstOrDefault yields null for an empty list, and that case is reported as a
            // NullReferenceException naming this format.
            var firstClip = clips.ToList().FirstOrDefault();
            if (firstClip == null)
            {
                throw new NullReferenceException("Clip is null Analytics Metadata Format!");
            }
            exportParams.Type = ExportType.AnalyticMetadata;
            exportParams.IsLive = IsLive;
            exportParams.IsSnapshot = IsSingleFrame;

            // For example, a clip from 12:00:00 to 12:05:00 exports that whole span, while the
            // same clip with IsSingleFrame set exports 12:00:00 to 12:00:01.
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

            exportParams.Rate = 1;
            exportParams.Periodic = 0;
            exportParams.Compression = ExportCompression.RawSeg;

            return exportParams;
        }
    }
}
