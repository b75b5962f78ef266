/*
 * Describes the WAV audio export, which has no format options of its own. GetExportParams produces
 * parameters for the first clip's time span. Several flags are filled in with the same fixed
 * values the image formats use.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using EagleClr;
using EagleCs;

using GuiClr.App;
using GuiClr.App.Export;
using GuiClr.App.Export.Helpers;
using GuiClr.App.Export.Preview;
using GuiClr.App.Helpers;
using GuiClr.App.Enums;

using GuiClr.App.Clips;

namespace GuiClr.ViewWindow.Export.Formats
{
    /// <summary>
    /// An audio-only format; the constructor adds nothing to FormatOptions.
    /// </summary>
    public class WAVFormat : FormatBase
        , IAudioFormat
    {
        private const string k_extension = ".wav";
        /// <summary>
        /// The only setup is the extension and requiring exactly one selected object.
        /// </summary>
        public WAVFormat(IExport export, IPreviewOptions previewoptions = null, IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null) : base(export, previewoptions, guiManager, registryHelper)
        {
            this.Extension = k_extension;

            SelectionMode = SingleObjectCheckModes.MustSelectOne;
        }
        
        public override bool IsValid => true;

        /// <inheritdoc />
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public override string Name => (string)Localization.GetString("ExportTypeWAV");


        /// <inheritdoc />
        /// <summary>
        /// Gets the options display name.
        /// </summary>
        /// <value>
        /// The options display name.
        /// </value>
        public override string OptionsDisplayName => (string)Localization.GetString("ExportWAV");

        /// <inheritdoc />
        /// <summary>
        /// Gets the format enum.
        /// </summary>
        /// <value>
        /// The format enum.
        /// </value>
        public override ExportFormats FormatEnum => ExportFormats.WAV;

        /// <inheritdoc />
        /// <summary>
        /// Gets the export parameters.
        /// </summary>
        /// <param name="clips">The clip.</param>
        public override ExportParams GetExportParams(IEnumerable<IExportClip> clips)
        {
            // The video-related flags carry fixed values. IsLive and IsSnapshot are always false,
            // so audio is never exported live or as a snapshot.
            ExportParams exportParams = new ExportParams
            {
                Type = ExportType.WAV,
                ShouldPreserveAspectRatio = false,
                IsOutputReadOnly = true,
                IsDeinterlacingEnabled = true,
                IsAutoContrastEnabled = true,
                IsCyclic = false,
                Channels = 3,
                Cutoff = 0,
                IsLive = false,
                IsSnapshot = false
            };

            // An empty clip sequence and a null first clip both end in the exception below.
            var exportClip = clips.ToList().FirstOrDefault();
            if (exportClip == null)
            {
                throw new NullReferenceException("Clip for export format is empty.");
            }

            exportParams.StartTime = exportClip.StartTime;
            TimeRange clipRange = exportClip.TimeRange;
            // An empty range exports one second from the clip start, for example T to T plus 1 s;
            // otherwise the whole clip is used.
            exportParams.EndTime = clipRange.IsEmpty ? exportClip.StartTime.AddSeconds(1) : exportClip.EndTime;
            // No image count, rate 1, no period, gaps kept and no compression; these values do not
            // depend on any user option.
            exportParams.Number = 0;
            exportParams.Rate = 1;
            exportParams.Periodic = 0;
            exportParams.ShouldSkipGaps = false;
            exportParams.Compression = ExportCompression.None;
            return exportParams;
        }
    }
}
