/*
 * Converts export enums in both directions between the GuiClr.App.Enums types and the matching _t
 * types, for status, compression, coding and export type. Each overload matches members by name in
 * a switch and never relies on the underlying integer values, so the two sides may number their
 * members differently. Any value with no case, including an out-of-range integer cast to the enum,
 * falls back to that enum's Empty or None. The class has only static members and a private
 * constructor.
 */
using System;

namespace GuiClr.ViewWindow
{
    public class TypeConverter
    {
        /// <summary>
        /// Private so the class cannot be instantiated; callers use the static Convert overloads
        /// only.
        /// </summary>
        private TypeConverter()
        {
        }

        #region Public Methods

        /// <summary>
        /// Maps each of the 21 listed App status members to the one of the same name. App's Unknown
        /// has no case here, so it goes to the default and becomes Empty.
        /// </summary>
        public static ExportStatus_t Convert(GuiClr.App.Enums.ExportStatus exportStatus)
        {
            switch (exportStatus)
            {
                case GuiClr.App.Enums.ExportStatus.Empty:
                    return ExportStatus_t.Empty;
                case GuiClr.App.Enums.ExportStatus.Starting:
                    return ExportStatus_t.Starting;
                case GuiClr.App.Enums.ExportStatus.Samples:
                    return ExportStatus_t.Samples;
                case GuiClr.App.Enums.ExportStatus.Images:
                    return ExportStatus_t.Images;
                case GuiClr.App.Enums.ExportStatus.Packets:
                    return ExportStatus_t.Packets;
                case GuiClr.App.Enums.ExportStatus.PacketsSync:
                    return ExportStatus_t.PacketsSync;
                case GuiClr.App.Enums.ExportStatus.FrameCount:
                    return ExportStatus_t.FrameCount;
                case GuiClr.App.Enums.ExportStatus.FrameRate:
                    return ExportStatus_t.FrameRate;
                case GuiClr.App.Enums.ExportStatus.Stopping:
                    return ExportStatus_t.Stopping;
                case GuiClr.App.Enums.ExportStatus.Stopped:
                    return ExportStatus_t.Stopped;
                case GuiClr.App.Enums.ExportStatus.Adding:
                    return ExportStatus_t.Adding;
                case GuiClr.App.Enums.ExportStatus.Finishing:
                    return ExportStatus_t.Finishing;
                case GuiClr.App.Enums.ExportStatus.Finished:
                    return ExportStatus_t.Finished;
                case GuiClr.App.Enums.ExportStatus.Failed:
                    return ExportStatus_t.Failed;
                case GuiClr.App.Enums.ExportStatus.Resources:
                    return ExportStatus_t.Resources;
                case GuiClr.App.Enums.ExportStatus.Memory:
                    return ExportStatus_t.Memory;
                case GuiClr.App.Enums.ExportStatus.VideoFileIncomplete:
                    return ExportStatus_t.VideoFileIncomplete;
                case GuiClr.App.Enums.ExportStatus.VideoAckTimeout:
                    return ExportStatus_t.VideoAckTimeout;
                case GuiClr.App.Enums.ExportStatus.FrameRateTooLow:
                    return ExportStatus_t.FrameRateTooLow;
                case GuiClr.App.Enums.ExportStatus.DiskFull:
                    return ExportStatus_t.DiskFull;
                case GuiClr.App.Enums.ExportStatus.Aborted:
                    return ExportStatus_t.Aborted;
                // Any unlisted value becomes Empty, so the caller cannot tell it apart from a real
                // Empty status.
                default:
                    return ExportStatus_t.Empty;
            }
        }

        /// <summary>
        /// Reverse of the status mapping, with 22 cases: this direction also lists Unknown. A round
        /// trip from ExportStatus_t.Unknown therefore gives App Unknown, then Empty back, not
        /// Unknown.
        /// </summary>
        public static GuiClr.App.Enums.ExportStatus Convert(ExportStatus_t exportStatus)
        {
            switch (exportStatus)
            {
                case ExportStatus_t.Empty:
                    return GuiClr.App.Enums.ExportStatus.Empty;
                case ExportStatus_t.Starting:
                    return GuiClr.App.Enums.ExportStatus.Starting;
                case ExportStatus_t.Samples:
                    return GuiClr.App.Enums.ExportStatus.Samples;
                case ExportStatus_t.Images:
                    return GuiClr.App.Enums.ExportStatus.Images;
                case ExportStatus_t.Packets:
                    return GuiClr.App.Enums.ExportStatus.Packets;
                case ExportStatus_t.PacketsSync:
                    return GuiClr.App.Enums.ExportStatus.PacketsSync;
                case ExportStatus_t.FrameCount:
                    return GuiClr.App.Enums.ExportStatus.FrameCount;
                case ExportStatus_t.FrameRate:
                    return GuiClr.App.Enums.ExportStatus.FrameRate;
                case ExportStatus_t.Stopping:
                    return GuiClr.App.Enums.ExportStatus.Stopping;
                case ExportStatus_t.Stopped:
                    return GuiClr.App.Enums.ExportStatus.Stopped;
                case ExportStatus_t.Adding:
                    return GuiClr.App.Enums.ExportStatus.Adding;
                case ExportStatus_t.Finishing:
                    return GuiClr.App.Enums.ExportStatus.Finishing;
                case ExportStatus_t.Finished:
                    return GuiClr.App.Enums.ExportStatus.Finished;
                case ExportStatus_t.Failed:
                    return GuiClr.App.Enums.ExportStatus.Failed;
                case ExportStatus_t.Resources:
                    return GuiClr.App.Enums.ExportStatus.Resources;
                case ExportStatus_t.Memory:
                    return GuiClr.App.Enums.ExportStatus.Memory;
                case ExportStatus_t.VideoFileIncomplete:
                    return GuiClr.App.Enums.ExportStatus.VideoFileIncomplete;
                case ExportStatus_t.VideoAckTimeout:
                    return GuiClr.App.Enums.ExportStatus.VideoAckTimeout;
                case ExportStatus_t.FrameRateTooLow:
                    return GuiClr.App.Enums.ExportStatus.FrameRateTooLow;
                case ExportStatus_t.DiskFull:
                    return GuiClr.App.Enums.ExportStatus.DiskFull;
                case ExportStatus_t.Aborted:
                    return GuiClr.App.Enums.ExportStatus.Aborted;
                case ExportStatus_t.Unknown:
                    return GuiClr.App.Enums.ExportStatus.Unknown;
                // Unlisted or out-of-range native values become App Empty.
                default:
                    return GuiClr.App.Enums.ExportStatus.Empty;
            }
        }
        /// <summary>
        /// None, VBR and CBR have their own cases. CBRGrainOnly is handled in the default branch,
        /// which yields ExportCompr_t.CBRGrainOnly for it and None for anything else.
        /// </summary>
        public static ExportCompr_t Convert(GuiClr.App.Enums.ExportCompression exportCompression)
        {
            switch (exportCompression)
            {
                case GuiClr.App.Enums.ExportCompression.None:
                    return ExportCompr_t.None;
                case GuiClr.App.Enums.ExportCompression.VBR:
                    return ExportCompr_t.VBR;
                case GuiClr.App.Enums.ExportCompression.CBR:
                    return ExportCompr_t.CBR;
                default:
                    // For example, CBRGrainOnly gives ExportCompr_t.CBRGrainOnly, while an
                    // undefined value such as one cast from an unused integer gives None.
                    return (exportCompression == GuiClr.App.Enums.ExportCompression.CBRGrainOnly) ? ExportCompr_t.CBRGrainOnly : ExportCompr_t.None;
            }
        }

        /// <summary>
        /// Mirrors the overload above: CBRGrainOnly is matched in the default branch, and every
        /// other unlisted value becomes App None.
        /// </summary>
        public static GuiClr.App.Enums.ExportCompression Convert(ExportCompr_t exportCompression)
        {
            switch (exportCompression)
            {
                case ExportCompr_t.None:
                    return GuiClr.App.Enums.ExportCompression.None;
                case ExportCompr_t.VBR:
                    return GuiClr.App.Enums.ExportCompression.VBR;
                case ExportCompr_t.CBR:
                    return GuiClr.App.Enums.ExportCompression.CBR;
                default:
                    return (exportCompression == ExportCompr_t.CBRGrainOnly) ? GuiClr.App.Enums.ExportCompression.CBRGrainOnly : GuiClr.App.Enums.ExportCompression.None;
            }
        }

        /// <summary>
        /// None, Dvs and Dvh have their own cases. Dv1080 is caught in the default branch, and any
        /// other value becomes None.
        /// </summary>
        public static ExportCoding_t Convert(GuiClr.App.Enums.ExportCoding exportCoding)
        {
            switch (exportCoding)
            {
                case GuiClr.App.Enums.ExportCoding.None:
                    return ExportCoding_t.None;
                case GuiClr.App.Enums.ExportCoding.Dvs:
                    return ExportCoding_t.Dvs;
                case GuiClr.App.Enums.ExportCoding.Dvh:
                    return ExportCoding_t.Dvh;
                default:
                    // For example, Dv1080 gives ExportCoding_t.Dv1080, while an undefined value
                    // gives None, not an error.
                    return (exportCoding == GuiClr.App.Enums.ExportCoding.Dv1080) ? ExportCoding_t.Dv1080 : ExportCoding_t.None;
            }
        }

        /// <summary>
        /// Reverse of the coding mapping with the same shape: Dv1080 is matched in the default
        /// branch, and unlisted values become App None.
        /// </summary>
        public static GuiClr.App.Enums.ExportCoding Convert(ExportCoding_t exportCoding)
        {
            switch (exportCoding)
            {
                case ExportCoding_t.None:
                    return GuiClr.App.Enums.ExportCoding.None;
                case ExportCoding_t.Dvs:
                    return GuiClr.App.Enums.ExportCoding.Dvs;
                case ExportCoding_t.Dvh:
                    return GuiClr.App.Enums.ExportCoding.Dvh;
                default:
                    return (exportCoding == ExportCoding_t.Dv1080) ? GuiClr.App.Enums.ExportCoding.Dv1080 : GuiClr.App.Enums.ExportCoding.None;
            }
        }

        /// <summary>
        /// Maps the 16 listed App export types to the native members of the same name, from Empty
        /// through Png.
        /// </summary>
        public static ExportType_t Convert(GuiClr.App.Enums.ExportType exportType)
        {
            switch (exportType)
            {
                case GuiClr.App.Enums.ExportType.Empty:
                    return ExportType_t.Empty;
                case GuiClr.App.Enums.ExportType.Video:
                    return ExportType_t.Video;
                case GuiClr.App.Enums.ExportType.Audio:
                    return ExportType_t.Audio;
                case GuiClr.App.Enums.ExportType.Data:
                    return ExportType_t.Data;
                case GuiClr.App.Enums.ExportType.File:
                    return ExportType_t.File;
                case GuiClr.App.Enums.ExportType.Storage:
                    return ExportType_t.Storage;
                case GuiClr.App.Enums.ExportType.Snapshot:
                    return ExportType_t.Snapshot;
                case GuiClr.App.Enums.ExportType.Bmp:
                    return ExportType_t.Bmp;
                case GuiClr.App.Enums.ExportType.Bin:
                    return ExportType_t.Bin;
                case GuiClr.App.Enums.ExportType.Archive:
                    return ExportType_t.Archive;
                case GuiClr.App.Enums.ExportType.Flight:
                    return ExportType_t.Flight;
                case GuiClr.App.Enums.ExportType.Memory:
                    return ExportType_t.Memory;
                case GuiClr.App.Enums.ExportType.Quicktime:
                    return ExportType_t.Quicktime;
                case GuiClr.App.Enums.ExportType.Jpeg:
                    return ExportType_t.Jpeg;
                case GuiClr.App.Enums.ExportType.Csv:
                    return ExportType_t.Csv;
                case GuiClr.App.Enums.ExportType.Png:
                    return ExportType_t.Png;
                // Any App type without a case here falls back to Empty, so a newly added member
                // would silently become Empty until it gets a case.
                default:
                    return ExportType_t.Empty;
            }
        }

        /// <summary>
        /// Reverse of the type mapping with the same 16 cases, so every listed member survives a
        /// round trip unchanged.
        /// </summary>
        public static GuiClr.App.Enums.ExportType Convert(ExportType_t exportType)
        {
            switch (exportType)
            {
                case ExportType_t.Empty:
                    return GuiClr.App.Enums.ExportType.Empty;
                case ExportType_t.Video:
                    return GuiClr.App.Enums.ExportType.Video;
                case ExportType_t.Audio:
                    return GuiClr.App.Enums.ExportType.Audio;
                case ExportType_t.Data:
                    return GuiClr.App.Enums.ExportType.Data;
                case ExportType_t.File:
                    return GuiClr.App.Enums.ExportType.File;
                case ExportType_t.Storage:
                    return GuiClr.App.Enums.ExportType.Storage;
                case ExportType_t.Snapshot:
                    return GuiClr.App.Enums.ExportType.Snapshot;
                case ExportType_t.Bmp:
                    return GuiClr.App.Enums.ExportType.Bmp;
                case ExportType_t.Bin:
                    return GuiClr.App.Enums.ExportType.Bin;
                case ExportType_t.Archive:
                    return GuiClr.App.Enums.ExportType.Archive;
                case ExportType_t.Flight:
                    return GuiClr.App.Enums.ExportType.Flight;
                case ExportType_t.Memory:
                    return GuiClr.App.Enums.ExportType.Memory;
                case ExportType_t.Quicktime:
                    return GuiClr.App.Enums.ExportType.Quicktime;
                case ExportType_t.Jpeg:
                    return GuiClr.App.Enums.ExportType.Jpeg;
                case ExportType_t.Csv:
                    return GuiClr.App.Enums.ExportType.Csv;
                case ExportType_t.Png:
                    return GuiClr.App.Enums.ExportType.Png;
                // Unlisted native types become App Empty, which the caller cannot tell apart from
                // a genuine Empty.
                default:
                    return GuiClr.App.Enums.ExportType.Empty;
            }
        }
        #endregion
    }
}
