/*
 * Describes the PGM image export format. The constructor builds an export-rate option and an
 * image-count option, registers both in FormatOptions, and sets leftmost single-object selection
 * and the ".pgm" extension. GetExportParams later reads those same two options. It combines them
 * with the first clip to fill an ExportParams. That request is for video with auto contrast and
 * three channels. It also asks for deinterlacing, read-only output, low compression and every
 * overlay turned off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Enums;
using GuiClr.App.Export;
using GuiClr.App.Export.Formats;
using GuiClr.App.Export.Preview;
using GuiClr.App.Helpers;
using GuiClr.ViewWindow.Export.FormatOptions;

namespace GuiClr.ViewWindow.Export.Formats
{
    public class PGMFormat : FormatBase, IImageFormat
    {
        private const string k_extension = ".pgm";

        #region Constructors

        public PGMFormat(IExport export, IPreviewOptions previewoptions = null, IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null)
            : base(export, previewoptions, guiManager, registryHelper)
        {
            // Both option objects are kept in properties and also added to FormatOptions, so the
            // values a user sets there are the ones GetExportParams later reads.
            ImageRate = new ExportRate(m_guiManager, m_registryHelper);
            ImageCount = new ImageCount(m_guiManager, m_registryHelper);
            FormatOptions.Add(ImageRate);
            FormatOptions.Add(ImageCount);
            SelectionMode = SingleObjectCheckModes.Leftmost;
            Extension = k_extension;
        }
        #endregion
        #region Properties
        public IEnumerable<uint> PixelArray { get; set; }

        /// <summary>
        /// PGM offers no resolution option; callers read a null resolution as none.
        /// </summary>
        public IExportResolution Resolution => null;

        public override string Name
        {
            get { return (string)Localization.GetString("ExportTypePGM"); }
        }

        public override string OptionsDisplayName
        {
            get { return (string)Localization.GetString("ExportPGM"); }
        }

        public override ExportFormats FormatEnum
        {
            get { return ExportFormats.PGM; }
        }

        public ImageCount ImageCount { get; }

        public ExportRate ImageRate { get; }

        /// <summary>
        /// No option combination is rejected; this format reports valid unconditionally.
        /// </summary>
        public override bool IsValid
        {
            get { return true; }
        }

        #endregion

        #region Methods
        public override ExportParams GetExportParams(IEnumerable<IExportClip> clips)
        {
            var ep = new ExportParams { ShouldPreserveAspectRatio = false, IsOutputReadOnly = true, IsDeinterlacingEnabled = true };
            ep.IsAutoContrastEnabled = true;
            ep.IsCyclic = false;
            ep.Channels = 3;
            // Only the first clip is used and any others are ignored; an empty sequence yields
            // null and raises the exception below.
            var clip = clips.ToList().FirstOrDefault();
            if (clip == null)
                throw new NullReferenceException("Clip is null PGM Format!");

            ep.Type = ExportType.Video;
            ep.IsLive = IsLive;
            ep.IsSnapshot = IsSingleFrame;

            // With a non-empty range and multi-frame mode the clip's full span is exported.
            // Otherwise a one-second window from the clip start is used, so a start of 10:00:00
            // gives an end of 10:00:01.
            if (!clip.TimeRange.IsEmpty && !IsSingleFrame)
            {
                ep.StartTime = clip.StartTime;
                ep.EndTime = clip.EndTime;
            }
            else
            {
                ep.StartTime = clip.StartTime;
                ep.EndTime = ep.StartTime.AddSeconds(1);
            }
            // These values are cast to ushort, so they keep their value only within 0–65535.
            ep.Rate = (ushort)ImageRate.Rate;
            ep.Periodic = (ushort)ImageRate.Periodic;
            ep.Number = (ushort)ImageCount.Value;
            ep.IsTimestampOverlayEnabled = false;
            ep.IsCameraNameOverlayEnabled = false;
            ep.IsLocationOverlayEnabled = false;
            ep.IsAnalyticsOverlayEnabled = false;
            ep.Compression = ExportCompression.Low;
            return ep;

        }


        #endregion

    }

}
