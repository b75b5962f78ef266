/*
 * Carries the settings for one export as a mutable property bag, plus ExportProgress, which
 * reports how far an export has got. ExportParams does no validation or work of its own: its
 * constructor fills each stored property with a default, and callers overwrite what they need
 * before handing the object on. The only computed member is IsMetric, which follows the current
 * region rather than a stored value. ExportProgress either starts as an in-progress record at zero
 * or takes all four values at once.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using static GuiClr.App.Enums.ExportType;

namespace GuiClr.App.Export
{
    /// <summary>
    /// Class to hold all the params necessary to perform an export
    /// </summary>
    /// 
    public class ExportParams
    {
        /// <summary>
        /// Every settable property gets a value here, so a fresh instance never holds a null
        /// string. Strings start empty, most numbers start at zero, and Type starts at Ave, which
        /// the using static import of ExportType brings in.
        /// </summary>
        public ExportParams()
        {
            Cutoff = 0;
            Volume = 0;
            Type = Ave;
            Width = 320;
            Height = 240;
            // Rect takes x, y, width and height, so with x=0, y=0, width=1 and height=1 both Right
            // and Bottom are 1.
            Roi = new Rect(0.0, 0.0, 1.0, 1.0);
            AbsolutePan = 0.0f;
            AbsoluteTilt = 0.0f;
            AbsoluteZoom = 1.0f;
            Coding = Enums.ExportCoding.Default;
            Compression = Enums.ExportCompression.High;
            Channels = 3;
            Rate = 1;
            Periodic = 0;
            Number = 0;
            IsSnapshot = false;
            IsLive = false;
            IsCyclic = false;
            IsTimestampOverlayEnabled = false;
            IsCameraNameOverlayEnabled = false;
            IsLocationOverlayEnabled = false;
            IsAnalyticsOverlayEnabled = false;
            IsSessionDebugOverlayEnabled = false;
            IsAnnotationOverlayEnabled = false;
            ShouldSkipGaps = true;
            IsDeinterlacingEnabled = true;
            ShouldPreserveAspectRatio = true;
            GammaLevel = 0.45f;
            WhiteLevel = 0.98f;
            BlackLevel = 0.005f;
            IsAutoContrastEnabled = true;
            IsOutputReadOnly = false;
            PageWidth = 0;
            PageHeight = 0;
            PageLeftMargin = 0;
            PageTopMargin = 0;
            PageRightMargin = 0;
            PageBottomMargin = 0;
            // StartTime and EndTime read DateTime.Now in two separate calls, so EndTime may be a
            // tick later than StartTime. Both are local time, and a caller that needs a real range
            // must set both.
            StartTime = DateTime.Now;
            EndTime = DateTime.Now;
            IsBlurredExport = false;
            DurationLimit = TimeSpan.Zero;
            Filename = "";
            DiscRecorderId = "";
            AccompanyFile = "";
            IncludeIdentityData = false;
            Password = "";
            // BlurredObjectIds and PixelArray default to null rather than to an empty sequence, so
            // code that enumerates them must check for null first.
            BlurredObjectIds = null;
            // DevNames and DevMode hold raw pointers and start as IntPtr.Zero; this class only
            // stores them and never allocates or frees the memory they point to.
            DevNames = IntPtr.Zero;
            PageUserText = "";
            DevMode = IntPtr.Zero;
            Version = "";
            PixelArray = null;
        }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public string Filename { get; set; }

        public ulong Cutoff { get; set; }

        public uint Volume { get; set; }

        public Enums.ExportType Type { get; set; }

        public ushort Width { get; set; }

        public ushort Height { get; set; }

        public Rect Roi { get; set; }

        public float AbsolutePan { get; set; }

        public float AbsoluteTilt { get; set; }

        public float AbsoluteZoom { get; set; }

        public Enums.ExportCoding Coding { get; set; }

        public Enums.ExportCompression Compression { get; set; }

        public ushort Channels { get; set; }

        public ushort Rate { get; set; }

        public ushort Periodic { get; set; }

        public ushort Number { get; set; }

        public bool IsSnapshot { get; set; }

        public bool IsLive { get; set; }

        public bool IsCyclic { get; set; }

        public bool IsTimestampOverlayEnabled { get; set; }

        public bool IsCameraNameOverlayEnabled { get; set; }

        public bool IsLocationOverlayEnabled { get; set; }

        public bool IsAnalyticsOverlayEnabled { get; set; }

        public bool IsSessionDebugOverlayEnabled { get; set; }

        public bool IsAnnotationOverlayEnabled { get; set; }

        public bool ShouldSkipGaps { get; set; }

        public bool IsDeinterlacingEnabled { get; set; }

        public bool ShouldPreserveAspectRatio { get; set; }

        public bool IsAutoContrastEnabled { get; set; }

        public float GammaLevel { get; set; }

        public float WhiteLevel { get; set; }

        public float BlackLevel { get; set; }

        public bool IsOutputReadOnly { get; set; }

        public string DiscRecorderId { get; set; }

        public string AccompanyFile { get; set; }

        public bool IncludeIdentityData { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// Has no setter and no backing field: each read asks RegionInfo.CurrentRegion, so the
        /// value follows the region of the current culture rather than anything set on this object.
        /// </summary>
        public bool IsMetric
        {
            get { return RegionInfo.CurrentRegion.IsMetric; }
        }

        public bool IsBlurredExport { get; set; }

        public IEnumerable<UInt32> BlurredObjectIds { get; set; }

        public UInt16 PageWidth { get; set; }

        public UInt16 PageHeight { get; set; }

        public UInt16 PageLeftMargin { get; set; }

        public UInt16 PageTopMargin { get; set; }

        public UInt16 PageRightMargin { get; set; }

        public UInt16 PageBottomMargin { get; set; }

        public string PageUserText { get; set; }

        public IntPtr DevNames { get; set; }

        public IntPtr DevMode { get; set; }

        public String Version { get; set; }

        public TimeSpan DurationLimit { get; set; }

        public IEnumerable<uint> PixelArray { get; set; }

    }

    /// <summary>
    /// Class to hold the progress of an export
    /// </summary>
    public class ExportProgress
    {
        /// <summary>
        /// The default progress is 0 percent, with nothing counted or written and Status set to
        /// InProgress.
        /// </summary>
        public ExportProgress()
        {
            Percent = 0.0;
            Count = 0;
            Written = 0;
            Status = Enums.ExportStatus.InProgress;
        }

        /// <summary>
        /// Assigns all four values as given, with no range checks, so Percent is not clamped.
        /// </summary>
        public ExportProgress(double percent, uint count, ulong written, Enums.ExportStatus status)
        {
            Percent = percent;
            Count = count;
            Written = written;
            Status = status;
        }

        public double Percent { get; set; }

        public uint Count { get; set; }

        public ulong Written { get; set; }

        public Enums.ExportStatus Status { get; set; }
    }
}
