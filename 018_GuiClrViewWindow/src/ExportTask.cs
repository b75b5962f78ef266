/*
 * Runs an export tab that turns one or more clips, each a device list with a time range, into an
 * export job in a chosen format. Construction loads the format list and the stored defaults, then
 * builds the first clip from the given cameras or the current selection. It wires timeline and
 * image-panel events so playback selection, current time, crop region and overlay choices follow
 * the selected clip and format. Starting an export checks clips and password, gathers every
 * setting into ExportParams through GetParams_, asks for a file or disc target and hands the job
 * to an ExportJobProxy, whose close event restores the tab. Snapshot and live modes create their
 * job at construction and only refresh its parameters when exporting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Collections.ObjectModel;
using EagleClr;
using GuiClr.Search.Thumbnails;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.App.Export;
using Convert = System.Convert;
using DateTimeOps = EagleClr.DateTimeOps;
using Exception = System.Exception;
using IotaBool = GuiClr.Iotas.IotaBool;
using Localization = EagleClr.Localization;
using GuiClr.Base.Helpers;
using GuiClr.Controls;
using GuiClr.ImagePanel;
using GuiClr.Directory;
using GuiClr.SavedViews;
using GuiClr.Utils;
using EagleCs;
using System.Windows.Forms;
using System.IO;
using GuiClr.Forms;
using System.Reflection;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Holds every export setting as a bindable property; Initialize_ makes this object the view's
    /// DataContext, so most setters go through SetValue_ to notify bindings.
    /// </summary>
    public class ExportTask : TabPanel
    {
        #region Fields
        /// <summary>
        /// Tracker currently in use; in Default mode it starts as the tab's own and
        /// OnActiveChanged_ later swaps it for the parent window's tracker or null.
        /// </summary>
        private ActiveObjectTracker m_activeObjectTracker;
        /// <summary>
        /// The tracker this tab created, kept apart so Dispose releases only it and never a tracker
        /// borrowed from the parent window.
        /// </summary>
        private ActiveObjectTracker m_ownActiveObjectTracker;
        /// <summary>
        /// Default follows the timeline; Live and Snapshot are the snapshot modes tested by
        /// IsSnapshotExport_ and build their job at construction.
        /// </summary>
        private ExportMode m_mode;
        /// <summary>
        /// In Default mode it is rebuilt for each export and disposed when the export closes; in
        /// snapshot modes SetupSnapshotMode_ creates it once and it is reused with fresh
        /// parameters.
        /// </summary>
        private ExportJob m_exportJob;
        private ExportJobProxy m_exportJobProxy;
        /// <summary>
        /// Clip whose devices and time range the timeline, crop and analytics controls edit; while
        /// set it carries the OnSelectedClipPropertyChanged_ subscription.
        /// </summary>
        private ExportClipProxy m_selectedClip;
        private SetupAnalyticCaps m_analyticCaps;
        private Command m_burnToDiscCommand;
        private Command m_startExportCommand;
        private Command m_changeImageRegionCommand;
        private Command m_printerSettingsCommand;
        private Command m_addExportNotesCommand;
        private Command m_addClipCommand;
        private ExportFormatProxy m_selectedFormat;
        /// <summary>
        /// Stored as an int for binding; GetParams_ casts it to ExportCoding only for EncodedMp4.
        /// </summary>
        private int m_encoder;
        private int m_compression;
        /// <summary>
        /// Pixel size of the image the panel shows; while empty, UpdateDefaultResolution_ falls
        /// back to k_defaultResolution.
        /// </summary>
        private Rect m_displayResolution;
        private int m_resolutionWidth;
        private int m_resolutionHeight;
        /// <summary>
        /// Width over height of the exported region, passed to ExportJobProxy; set by
        /// UpdateAspectRatio_ and overwritten by GetParams_ when an MP4 size is scaled down.
        /// </summary>
        private double m_aspectRatio;
        private bool m_bShowOverlayLocation;
        private bool m_bShowOverlayName;
        private bool m_bShowOverlayTime;
        private bool m_bShowOverlayAnalytics;
        private bool m_bIsBlurringAvailable;
        private bool m_bIsBlurringChecked;
        /// <summary>
        /// Bit set of preview overlays; each checkbox setter adds or removes its flag through
        /// ToggleOverlays_.
        /// </summary>
        private ImageOverlayTypes m_overlays;
        private bool m_bIsExportPlayer;
        /// <summary>
        /// Split size in megabytes; 0 means no splitting, and SplitFileAmount clamps every other
        /// value.
        /// </summary>
        private long m_splitFileAmount;
        private bool m_bSkipGaps;
        private ExportImageRate m_exportRate;
        private int m_periodicMinutes;
        private int m_periodicSeconds;
        private int m_imageCount;
        private Rotation m_rotation;
        private System.Drawing.Printing.PrinterSettings m_printerSettings;
        private System.Drawing.Printing.PageSettings m_pageSettings;
        private string m_printerName;
        private string m_paperSize;
        private string m_note;
        private bool m_bIsExporting;
        private bool m_bIsPasswordProtectionChecked;
        private int m_exportPasswordStrength;
        private string m_exportConfirmPassword;
        private string m_exportPassword;
        private PasswordStrengthEvaluator m_exportPasswordStrengthEvaluator;
        /// <summary>
        /// Full device list stashed when a format without MultiDevice meets a multi-device clip, so
        /// choosing a MultiDevice format again restores it; any change to the clip's Devices clears
        /// it.
        /// </summary>
        private List<DeviceGid> m_previousMultiDevices;

        /// <summary>
        /// Registry value names read by SetDefaultValues_ and CreateDefaultExportFormats_ and
        /// written back by SaveRegistryValues_ each time an export starts, so the next tab opens
        /// with the last choices.
        /// </summary>
        private const string k_regKeyFormat = "ExportFormat";
        private const string k_regKeyCutOffMb = "ExportCutoffMB";
        private const string k_regKeyEncoder = "ExportEncoder";
        private const string k_regKeySkipGaps = "ExportSkipGaps";
        private const string k_regKeyCompression = "ExportCompression";
        private const string k_regKeyWidth = "ExportWidth";
        private const string k_regKeyHeight = "ExportHeight";
        private const string k_regKeyOverlayTime = "ExportOverlayTime";
        private const string k_regKeyOverlayName = "ExportOverlayName";
        private const string k_regKeyOverlayLocation = "ExportOverlayLocation";
        private const string k_regKeyOverlayAnalytics = "ExportOverlayAnalytics";
        private const string k_regKeyCopyPlayer = "ExportCopyPlayer";
        private const string k_regKeyImageCount = "ExportImageCount";
        private const string k_regPasswordProtect = "ExportPasswordProtect";
        /// <summary>
        /// A split size of 0 turns splitting off; GetParams_ sets Cutoff only for a positive size.
        /// </summary>
        private const int k_unlimitedSplitFileSize = 0;
        private const long k_cd90MinSize = 827326464L;
        /// <summary>
        /// Smallest split size in MB that SplitFileAmount accepts; a non-zero request below it is
        /// raised to it.
        /// </summary>
        private const int k_defaultMinSplitSize = 20;
        /// <summary>
        /// Converts the MB split size into the byte Cutoff: 700 MB gives 700 × 1048576 = 734003200
        /// bytes.
        /// </summary>
        private const int k_bytesPerMb = 1048576;
        /// <summary>
        /// PageSettings reports sizes in hundredths of an inch; multiplying by this gives
        /// millimetres, so 850 becomes 215.9 mm.
        /// </summary>
        private const float k_mmPerHundredthInch = 0.254f;
        /// <summary>
        /// Width caps used by GetParams_: PDF output is scaled down to 2048 pixels wide, WAV to
        /// 320, and the MP4 formats must fit within 2048 by 1280.
        /// </summary>
        private const int k_maxPdfImageWidth = 2048;
        private const int k_maxWavImageWidth = 320;
        private const int k_maxAviImageWidth = 2048;
        private const int k_maxAviImageHeight = 1280;
        /// <summary>
        /// Longest password, in characters, that ValidateExportPassword_ accepts.
        /// </summary>
        private const int k_maxPasswordLength = 512;
        /// <summary>
        /// Fixed PDF page and margins in millimetres; GetParams_ rounds them to whole millimetres,
        /// so 215.9 becomes 216, 279.4 becomes 279 and 12.7 becomes 13.
        /// </summary>
        private const float k_pdfWidth = 215.90001f;
        private const float k_pdfHeight = 279.4f;
        private const float k_pdfLeftMargin = 12.700001f;
        private const float k_pdfTopMargin = 12.700001f;
        private const float k_pdfRightMargin = 12.700001f;
        private const float k_pdfBottomMargin = 12.700001f;

        /// <summary>
        /// Read-only watch on the first device's DetectionBoxEnable setting; OpenDirectoryView_
        /// replaces it when the selected device changes.
        /// </summary>
        private ReadOnlyDirectoryView m_directoryView;
        /// <summary>
        /// Size the export has before per-format caps; UpdateDefaultResolution_ keeps it equal to
        /// the display size scaled by the crop region.
        /// </summary>
        private Size m_recordedResolution;
        private DisplayAdjustmentProxy m_displayAdjustments;
        /// <summary>
        /// Pan, tilt and zoom view taken from ImageParams and applied to the panel on load when
        /// dewarping is available.
        /// </summary>
        private PanelRoi m_panelRoi;
        private GuiClr.ImagePanel.ImagePanel m_imagePanel;
        private IPlayback m_snapshotPreviewPlayback;

        private ExportTaskView m_ui = new ExportTaskView();
        private ObservableCollection<ExportClipProxy> m_clips = new ObservableCollection<ExportClipProxy>();
        private List<ExportFormatProxy> m_formats = new List<ExportFormatProxy>();
        /// <summary>
        /// Full-frame size used to turn a normalised crop into pixels; it stays 16 by 16 until
        /// UpdateDefaultResolution_ copies the display resolution in.
        /// </summary>
        private int m_initialWidth = 16;
        private int m_initialHeight = 16;
        /// <summary>
        /// Crop region in normalised 0..1 coordinates of the rotated image; (0, 0, 1, 1) is the
        /// whole frame.
        /// </summary>
        private Rect m_roi = new Rect(0, 0, 1, 1);
        /// <summary>
        /// Search hits whose object ids are blurred; only the search-results constructor fills it.
        /// </summary>
        private List<IStarringResultItem> m_blurredResults = new List<IStarringResultItem>();
        /// <summary>
        /// Debug switch that adds the extra image formats and lets EncoderFilter pass every
        /// encoder.
        /// </summary>
        private bool m_bDebugEnabled = ConfigItems.GetBoolConfigItem("CmnClient/Gui", "EnableExportDebugOptions", false);
        /// <summary>
        /// Config switches deciding whether CondensedMp4 and EncodedMp4 are offered in Default
        /// mode.
        /// </summary>
        private bool m_bFfmpegAviEnabled = ConfigItems.GetBoolConfigItem("CmnClient/Gui", "EnableFfmpegAviExport", true);
        private bool m_bLegacyAviEnabled = ConfigItems.GetBoolConfigItem("CmnClient/Gui", "EnableLegacyAviExport", false);
        private string k_defaultPlayerDirectory = "PlayerInstaller";
        /// <summary>
        /// Resolution used while no display resolution is known.
        /// </summary>
        private readonly Size k_defaultResolution = new Size(2048, 1028);
        private Rect k_defaultRoiRect = new Rect(0, 0, 1, 1);
        /// <summary>
        /// Last DetectionBoxEnable value the watched device reported; it starts true so analytics
        /// stay possible until the device says otherwise.
        /// </summary>
        private bool m_bDetectionBoxesEnabledOnDevice = true;
        private readonly int k_exportTimePaddingSeconds = ConfigItems.GetIntConfigItem("CmnClient/Gui", "ExportTimePaddingSeconds", 5);
        private readonly bool k_bAllowAviMultiClip = ConfigItems.GetBoolConfigItem("CmnClient/Gui", "AllowAviMultiClip", true);
        #endregion

        #region Public methods
        /// <summary>
        /// Builds one clip per search result, ordered by start time and padded on both sides,
        /// through the clip-list constructor. With results present, CondensedMp4 gains MultiClip
        /// and BlurredExport so blurring can be offered, the results are kept for their object ids,
        /// and playback jumps to the first result's timestamp before the blur overlay and panel
        /// blur list are refreshed.
        /// </summary>
        public ExportTask(IEnumerable<IStarringResultItem> blurredResults) : this(CreateClipsFromSearchResults_(blurredResults))
        {
            if(blurredResults != null && blurredResults.Any())
            {
                m_formats.Where(f => f.Type == ExportType.CondensedMp4)
                    .ToList()
                    .ForEach(f => f.Options |= ExportOptions.MultiClip | ExportOptions.BlurredExport);
                m_blurredResults = blurredResults.ToList();
                Playback.SetCurrentTime(m_blurredResults.First().Timestamp, SetTimeType.Default, true);
                UpdateBlurringOverlay_();
            }
        }

        /// <summary>
        /// Chains to the main constructor with no devices and no times, so its first clip may come
        /// from the current selection, then selects the Avi format, which allows many clips. A
        /// non-empty list replaces that first clip with one proxy per clip after failover
        /// duplicates are removed from each clip's devices.
        /// </summary>
        public ExportTask(IEnumerable<Clip> clips) : this(ExportMode.Default, Enumerable.Empty<DeviceGid>(), DateTime.MinValue, DateTime.MinValue)
        {
            SelectedFormat = Formats.FirstOrDefault(f => f.Type == ExportType.Avi);

            if(clips.Any())
            {
                foreach(var clip in clips)
                {
                    RemoveFailOverCamerasFromList_(clip.Devices);
                }

                GenerateExportClipProxies_(clips);
            }
        }

        public ExportTask(ExportMode mode, IEnumerable<DeviceGid> devices, DateTime startTime, DateTime endTime, ImageParams imageParams = null)
        {
            // Order matters: Mode is set before Initialize_ because the format list depends on it,
            // and the password evaluator must exist first because choosing a non-Avi format resets
            // the password, which feeds the evaluator.
            Mode = mode;
            m_exportPasswordStrengthEvaluator = new PasswordStrengthEvaluator();
            Initialize_();

            m_burnToDiscCommand = new Command(BurnToDisc_);
            m_startExportCommand = new Command(StartExport_);
            m_changeImageRegionCommand = new Command(ChangeImageRegion_);
            m_printerSettingsCommand = new Command(PrinterSettings_);
            m_addExportNotesCommand = new Command(AddExportNotes_);
            m_addClipCommand = new Command(AddClip_);
            m_displayAdjustments = new DisplayAdjustmentProxy();

            // Empty strings rather than null, so the mismatch and "is set" checks compare two
            // empty values.
            ExportPassword = string.Empty;
            ExportConfirmPassword = string.Empty;
            IsPasswordProtectionChecked = false;

            // Only Default mode owns an activity tracker; snapshot modes leave it null.
            if(m_mode == ExportMode.Default)
            {
                m_activeObjectTracker = new ActiveObjectTracker();
                m_ownActiveObjectTracker = m_activeObjectTracker;
            }

            // Works on a copy, so removals never touch the caller's collection.
            List<DeviceGid> deviceGids = devices.ToList();
            RemoveFailOverCamerasFromList_(deviceGids);
            if(!deviceGids.Any())
            {
                // don't allow selecting from list, so just get current selection
                var selection = GuiManager.Instance.SelectionManager.SelectedObject;
                // When the selection is not a DeviceGid the list stays empty and the clip is
                // created without devices.
                if(selection != null && selection is DeviceGid)
                {
                    deviceGids.Add(selection as DeviceGid);
                }
            }

            // need to make sure the list only contains cameras that have recorded data or failover, if live
            for(int i = deviceGids.Count - 1; i >= 0; --i)
            {
                // Walking from the end lets RemoveAt drop entries without shifting the ones still
                // to be checked.
                DeviceGid deviceGid = deviceGids.ElementAt(i);
                if(deviceGid == null)
                {
                    deviceGids.RemoveAt(i);
                    continue;
                }

                IEntityInfo inf = GuiManager.Instance.SystemCatalog.GetEntity(deviceGid);
                EntityInfoCamera cam = (inf != null && inf.EntityType == EntityInfoType.Camera) ? inf as EntityInfoCamera : null;
                // A camera without recorded data is kept only in Live mode; null entries and
                // non-camera entities are dropped in every mode.
                if(cam == null || (!cam.HasRecordedData && m_mode != ExportMode.Live))
                {
                    deviceGids.RemoveAt(i);
                }
            }

            // if we have multiple devices, remove all except first if clip does not support multiple devices
            if(deviceGids.Count > 1 && m_selectedFormat != null && !m_selectedFormat.Options.HasFlag(ExportOptions.MultiDevice))
            {
                // The full list is stashed for the SelectedFormat setter: three cameras under the
                // PDF format become one, and switching to Avi later puts all three back.
                m_previousMultiDevices = new List<DeviceGid>(deviceGids);
                deviceGids = new List<DeviceGid>(deviceGids.Take(1));
            }

            ExportClipProxy clipProxy = null;
            if(deviceGids.Any())
            {
                // Clip numbers are 1-based, so the first clip is 1.
                clipProxy = new ExportClipProxy(m_clips.Count + 1, deviceGids, this);
            }
            else
            {
                clipProxy = new ExportClipProxy(m_clips.Count + 1, this);
            }

            // The field is set directly rather than through SelectedClip, so the clip's handler is
            // attached here by hand.
            clipProxy.PropertyChanged += OnSelectedClipPropertyChanged_;
            m_clips.Add(clipProxy);
            m_selectedClip = clipProxy;

            // Needs m_selectedClip, since it reads the selected clip's first device.
            OpenDirectoryView_();

            // Only Default mode follows the timeline; snapshot modes get a fixed one-second range
            // from SetupSnapshotMode_.
            if(m_mode == ExportMode.Default)
            {
                SetupTimelineSelection_(startTime, endTime);
            }

            // Turns on the Time flag in the preview overlay set.
            ToggleOverlays_(ImageOverlayTypes.Time, true);
            // With ImageParams the adjustments and crop come from the caller; without them the
            // crop is reset to the full frame.
            SetupImageParams_(imageParams);
            CheckAnalyticsAvailability_();
            // Snapshot modes build and run their job immediately, using the original devices
            // argument.
            if(IsSnapshotExport_)
            {
                SetupSnapshotMode_(startTime, devices);
            }
        }

        /// <summary>
        /// Undoes every subscription made during construction and export, disposes the job proxy,
        /// job, directory view and all clips, releases only the tracker this tab created, then lets
        /// TabPanel finish.
        /// </summary>
        public override void Dispose()
        {
            if(m_ownActiveObjectTracker != null)
            {
                m_ownActiveObjectTracker.Dispose();
            }

            Playback.SelectionChanged -= OnPlaybackSelectionChanged_;


            Playback.CurrentTimeChanged -= OnPlaybackCurrentTimeChanged_;
            if(m_exportJobProxy != null)
            {
                m_exportJobProxy.PercentChanged -= OnPercentChanged_;
                m_exportJobProxy.OnClose -= CloseExportProgress_;
                m_exportJobProxy.Dispose();
            }

            if(m_exportJob != null)
            {
                m_exportJob.Dispose();
                m_exportJob = null;
            }

            if(m_selectedClip != null)
            {
                m_selectedClip.PropertyChanged -= OnSelectedClipPropertyChanged_;
            }

            if(m_directoryView != null)
            {
                m_directoryView.ValueChanged -= OnDirectoryValueChanged_;
                m_directoryView.Dispose();
            }

            if(m_imagePanel != null)
            {
                m_imagePanel.InputRoiChanged -= OnInputRoiChanged_;
            }

            if(m_clips.Any())
            {
                foreach (ExportClipProxy clip in m_clips)
                {
                    clip.Dispose();
                }
            }

            base.Dispose();
        }

        /// <summary>
        /// Disposes and removes every clip, then tells the view that the clip list and
        /// CanStartExport changed.
        /// </summary>
        public void ClearClips()
        {
            foreach (ExportClipProxy clip in m_clips)
            {
                clip.Dispose();
            }

            m_clips.Clear();
            RaisePropertyChanged_(() => CanStartExport);
            RaisePropertyChanged_(() => Clips);
        }
        #endregion

        #region Properties
        public override FrameworkElement TabContent
        {
            get { return m_ui; }
        }

        public ExportMode Mode
        {
            get { return m_mode; }
            private set { SetValue_(ref m_mode, value, () => Mode); }
        }

        /// <summary>
        /// Creates a burn manager on each read and reports whether at least one disc burner is
        /// present.
        /// </summary>
        public bool CanDiscExport
        {
            get { return new DiscBurnManager().GetNumberOfBurners() > 0; }
        }

        /// <summary>
        /// True when every clip has at least one device; an empty clip list also gives true, since
        /// no clip fails the test.
        /// </summary>
        public bool CanStartExport
        {
            get
            {
                if (m_clips != null)
                {
                    return !m_clips.Any(clip => !clip.Devices.Any());
                }

                return false;
            }
        }

        public ActiveObjectTracker ActiveObjectTracker
        {
            get { return m_activeObjectTracker; }
            set { SetValue_(ref m_activeObjectTracker, value, () => ActiveObjectTracker); }
        }

        /// <summary>
        /// The setter copies the sequence into a new list, so later changes to the source do not
        /// reach the tab.
        /// </summary>
        public IEnumerable<ExportFormatProxy> Formats
        {
            get { return m_formats; }
            set
            {
                m_formats = value.ToList();
                RaisePropertyChanged_(new string[] { "Formats" });
            }
        }

        public ExportFormatProxy SelectedFormat
        {
            get { return m_selectedFormat; }
            set
            {
                // The clip handler is detached while the new format reshapes the clip, so
                // renumbering below does not reach OnSelectedClipPropertyChanged_; previousDevices
                // snapshots the devices before anything changes.
                List<DeviceGid> previousDevices = null;
                if (m_selectedClip != null)
                {
                    m_selectedClip.PropertyChanged -= OnSelectedClipPropertyChanged_;
                    previousDevices = new List<DeviceGid>(m_selectedClip.Devices);
                }

                // The value must not be null, because the lines below read
                // m_selectedFormat.Options unchecked. IsAveFormat and SystemTreeCheckMode are
                // notified too, since both derive from the format.
                SetValue_(ref m_selectedFormat, value, new string[] { "SelectedFormat", "IsAveFormat", "SystemTreeCheckMode" });

                // Avi always carries time, name and location overlays; any other format drops the
                // password, which only Avi exports use.
                if (IsAveFormat)
                {
                    IsShowOverlayTimeChecked = true;
                    IsShowOverlayLocationChecked = true;
                    IsShowOverlayNameChecked = true;
                }
                else
                {
                    ResetPassword_();
                    IsPasswordProtectionChecked = false;
                }

                // formats without multi-clip support keep only the selected clip
                if (!m_selectedFormat.Options.HasFlag(ExportOptions.MultiClip) && m_clips.Count > 1)
                {
                    // Iterates a copy because clips are removed inside the loop: with clips 1, 2
                    // and 3 and clip 2 selected, 1 and 3 are removed and disposed and clip 2 is
                    // renumbered 1.
                    foreach (ExportClipProxy clip in m_clips.ToList())
                    {
                        if (clip.Number != m_selectedClip.Number)
                        {
                            m_clips.Remove(clip);
                            clip.Dispose();
                        }
                    }

                    m_selectedClip.Number = 1;
                }

                // Blurring stays checked only for formats carrying BlurredExport, which the
                // search-results constructor adds to CondensedMp4.
                if (!m_selectedFormat.Options.HasFlag(ExportOptions.BlurredExport))
                {
                    IsBlurringChecked = false;
                }

                if (m_selectedClip != null)
                {
                    m_selectedClip.PropertyChanged += OnSelectedClipPropertyChanged_;
                    // For range formats the clip's range becomes the timeline selection, unless it
                    // is empty.
                    if (m_selectedFormat.Options.HasFlag(ExportOptions.TimeRange))
                    {
                        if (!m_selectedClip.TimeRange.IsEmpty)
                        {
                            Playback.SetSelection(m_selectedClip.TimeRange, true);
                        }
                    }
                }

                // Single-instant formats, those with the Time option, clear the timeline selection
                // instead.
                if (m_selectedFormat.Options.HasFlag(ExportOptions.Time))
                {
                    Playback.SetSelection(null, true);
                }

                // Formats that cannot crop return to the full frame.
                if (!m_selectedFormat.Options.HasFlag(ExportOptions.ImageRegion))
                {
                    ResetInputRoi_();
                }

                // Choosing a MultiDevice format puts a stashed device list back on the selected
                // clip; choosing any other format stashes the clip's devices when it had more than
                // one, ready for the next switch back.
                if (m_selectedFormat.Options.HasFlag(ExportOptions.MultiDevice))
                {
                    if (m_selectedClip != null && m_previousMultiDevices != null)
                    {
                        List<DeviceGid> multiDevices = m_previousMultiDevices;
                        m_previousMultiDevices = null;
                        m_selectedClip.Devices.Clear();
                        foreach (DeviceGid device in multiDevices)
                        {
                            m_selectedClip.Devices.Add(device);
                        }
                    }

                    m_previousMultiDevices = null;
                }
                else if (m_selectedClip != null && previousDevices != null && previousDevices.Count > 1)
                {
                    m_previousMultiDevices = previousDevices;
                }

                // The analytics overlay stays on only when the format can export analytics, it was
                // already on, and the device has detection boxes enabled; once it turns off, later
                // format changes keep it off until the user checks it again.
                IsShowOverlayAnalyticsChecked = SelectedFormat.Options.HasFlag(ExportOptions.CanExportAnalytics) && m_bShowOverlayAnalytics && m_bDetectionBoxesEnabledOnDevice;
                RaisePropertyChanged_(() => CanStartExport);
                RaisePropertyChanged_(() => SystemTreeCheckMode);
                RaisePropertyChanged_(() => IsAnalyticsEnabled);
                RaisePropertyChanged_(() => IsDewarpingAvailable);
                RaisePropertyChanged_(() => IsBlurringAvailable);
            }
        }

        /// <summary>
        /// True only when the selected format's type is Avi.
        /// </summary>
        public bool IsAveFormat
        {
            get { return m_selectedFormat != null && m_selectedFormat.Type == ExportType.Avi; }
        }

        public bool IsExporting
        {
            get { return m_bIsExporting; }
        }

        /// <summary>
        /// Scans the player installer folder on each read through GetPlayerFile_.
        /// </summary>
        public bool IsPlayerAvailableToExport
        {
            get { return !string.IsNullOrEmpty(GetPlayerFile_()); }
        }

        /// <summary>
        /// Only Default mode with a MultiDevice format lifts the one-object limit on the system
        /// tree; every other case, including no format, allows one object.
        /// </summary>
        public SingleObjectCheckModes SystemTreeCheckMode
        {
            get
            {
                if (m_mode != ExportMode.Default)
                {
                    return SingleObjectCheckModes.SingleObject;
                }

                if (m_selectedFormat == null || !m_selectedFormat.Options.HasFlag(ExportOptions.MultiDevice))
                {
                    return SingleObjectCheckModes.SingleObject;
                }

                return SingleObjectCheckModes.None;
            }
        }

        public int Encoder
        {
            get { return m_encoder; }
            set { SetValue_(ref m_encoder, value, () => Encoder); }
        }

        public IPlayback SnapshotPreviewPlayback
        {
            get { return m_snapshotPreviewPlayback; }
            set { SetValue_(ref m_snapshotPreviewPlayback, value, () => SnapshotPreviewPlayback); }
        }

        /// <summary>
        /// Returns a new translator on each read. With debug options on it passes values through;
        /// otherwise a value whose text parses as Default or VC1 comes back as that number, and
        /// anything else, including text that is not an integer, becomes int.MinValue.
        /// </summary>
        public ObjectTranslator EncoderFilter
        {
            get
            {
                return new ObjectTranslator(obj =>
                {
                    if (m_bDebugEnabled)
                    {
                        return obj;
                    }

                    int encoder;
                    if (!int.TryParse(obj.ToString(), out encoder))
                    {
                        return int.MinValue;
                    }

                    switch (encoder)
                    {
                        case (int)ExportCoding.Default:
                        case (int)ExportCoding.VC1:
                            return encoder;
                        default:
                            return int.MinValue;
                    }
                });
            }
        }

        public int Compression
        {
            get { return m_compression; }
            set { SetValue_(ref m_compression, value, () => Compression); }
        }

        public double AspectRatio
        {
            get { return m_aspectRatio; }
            set { SetValue_(ref m_aspectRatio, value, () => AspectRatio); }
        }

        /// <summary>
        /// Width over height of RecordedResolution, or 1 when that size is empty or not positive;
        /// 1920 by 1080 gives about 1.78.
        /// </summary>
        public double SensorAspectRatio
        {
            get
            {
                if (m_recordedResolution.IsEmpty || m_recordedResolution.Width <= 0 || m_recordedResolution.Height <= 0)
                {
                    return 1;
                }

                return m_recordedResolution.Width / m_recordedResolution.Height;
            }
        }

        public Rect DisplayResolution
        {
            get { return m_displayResolution; }
            set
            {
                // Equal values return early; a new size recomputes the recorded size, resolution
                // fields and aspect ratio for the current crop.
                if (m_displayResolution == value)
                {
                    return;
                }

                SetValue_(ref m_displayResolution, value, () => DisplayResolution);
                UpdateDefaultResolution_(m_roi);
            }
        }

        public Size RecordedResolution
        {
            get { return m_recordedResolution; }
            set { SetValue_(ref m_recordedResolution, value, () => RecordedResolution); }
        }

        public int ResolutionWidth
        {
            get { return m_resolutionWidth; }
            set { SetValue_(ref m_resolutionWidth, value, () => ResolutionWidth); }
        }

        public int ResolutionHeight
        {
            get { return m_resolutionHeight; }
            set { SetValue_(ref m_resolutionHeight, value, () => ResolutionHeight); }
        }

        public bool IsShowOverlayTimeChecked
        {
            get { return m_bShowOverlayTime; }
            set
            {
                // Mirrors the checkbox into the Timestamp overlay flag.
                SetValue_(ref m_bShowOverlayTime, value, () => IsShowOverlayTimeChecked);
                ToggleOverlays_(ImageOverlayTypes.Timestamp, value);
            }
        }

        public bool IsShowOverlayNameChecked
        {
            get { return m_bShowOverlayName; }
            set
            {
                SetValue_(ref m_bShowOverlayName, value, () => IsShowOverlayNameChecked);
                ToggleOverlays_(ImageOverlayTypes.Name, value);
            }
        }

        public bool IsShowOverlayLocationChecked
        {
            get { return m_bShowOverlayLocation; }
            set
            {
                SetValue_(ref m_bShowOverlayLocation, value, () => IsShowOverlayLocationChecked);
                ToggleOverlays_(ImageOverlayTypes.Location, value);
            }
        }

        public bool IsShowOverlayAnalyticsChecked
        {
            get { return m_bShowOverlayAnalytics; }
            set
            {
                // Changing this also updates the SessionActivityVisualization overlay flag.
                SetValue_(ref m_bShowOverlayAnalytics, value, () => IsShowOverlayAnalyticsChecked);
                UpdateAnalyticsActivityOverlay_();
            }
        }

        public bool IsAnalyticsEnabled
        {
            get
            {
                // The AnalyticsExport app capability enables analytics outright; otherwise the
                // device needs Detection capability and detection boxes switched on.
                if (GuiManager.Instance.HasCap(AppCaps_t.AnalyticsExport))
                {
                    return true;
                }

                return m_analyticCaps.HasFlag(SetupAnalyticCaps.Detection) && m_bDetectionBoxesEnabledOnDevice;
            }
        }

        public bool IsBlurringAvailable
        {
            // Requires a format carrying BlurredExport and at least one search result;
            // SelectedFormat is read without a null check, so a format must be selected.
            get { return SelectedFormat.Options.HasFlag(ExportOptions.BlurredExport) && m_blurredResults != null && m_blurredResults.Any(); }
        }

        public bool IsBlurringChecked
        {
            get { return m_bIsBlurringChecked; }
            set
            {
                SetValue_(ref m_bIsBlurringChecked, value, () => IsBlurringChecked);
                UpdateBlurringOverlay_();
            }
        }

        public bool IsExportPlayerChecked
        {
            get { return m_bIsExportPlayer; }
            set { SetValue_(ref m_bIsExportPlayer, value, () => IsExportPlayerChecked); }
        }

        public bool IsDewarpingAvailable
        {
            // Dewarping applies when the selected device's lens supports export and the format
            // allows image regions.
            get { return IsFisheyeEnabled_ && m_selectedFormat != null && m_selectedFormat.Options.HasFlag(ExportOptions.ImageRegion); }
        }

        private bool IsSnapshotExport_
        {
            // Live and Snapshot both count as snapshot exports; only Default uses the timeline.
            get { return m_mode == ExportMode.Live || m_mode == ExportMode.Snapshot; }
        }

        private bool IsFisheyeEnabled_
        {
            // Looks the selected clip's selected device up in the catalog on each read; false when
            // there is none or it is not a camera.
            get
            {
                EntityInfoCamera camera = null;
                if (m_selectedClip != null && m_selectedClip.SelectedDevice != null)
                {
                    camera = GuiManager.Instance.SystemCatalog.GetEntity(m_selectedClip.SelectedDevice) as EntityInfoCamera;
                }

                return camera != null && DeviceTypesOps.LensSupportsExport(camera.LensType);
            }
        }

        public bool IsPasswordProtectionChecked
        {
            get { return m_bIsPasswordProtectionChecked; }
            set
            {
                // Checking the box recomputes strength from the current password and refreshes the
                // mismatch flag; unchecking it, or a null password, sets strength to 0. Strength
                // is the evaluator's value times 100, truncated, so 0.734 becomes 73.
                SetValue_(ref m_bIsPasswordProtectionChecked, value, () => IsPasswordProtectionChecked);
                if (IsPasswordProtectionChecked && ExportPassword != null)
                {
                    m_exportPasswordStrengthEvaluator.Password = ExportPassword;
                    ExportPasswordStrength = (int)(m_exportPasswordStrengthEvaluator.PasswordStrength * 100f);
                    RaisePropertyChanged_(() => IsPasswordMismatch);
                    return;
                }

                ExportPasswordStrength = 0;
            }
        }

        public string ExportPassword
        {
            get { return m_exportPassword; }
            set
            {
                // Every change re-evaluates strength, even with protection unchecked, and
                // refreshes the mismatch and "is set" flags.
                SetValue_(ref m_exportPassword, value, new string[] { "ExportPassword" });
                m_exportPasswordStrengthEvaluator.Password = m_exportPassword;
                ExportPasswordStrength = (int)(m_exportPasswordStrengthEvaluator.PasswordStrength * 100f);
                RaisePropertyChanged_(() => IsPasswordMismatch);
                RaisePropertyChanged_(() => IsExportPasswordSet);
            }
        }

        public string ExportConfirmPassword
        {
            get { return m_exportConfirmPassword; }
            set
            {
                SetValue_(ref m_exportConfirmPassword, value, new string[] { "ExportConfirmPassword" });
                RaisePropertyChanged_(() => IsExportConfirmPasswordSet);
                RaisePropertyChanged_(() => IsPasswordMismatch);
            }
        }

        public bool IsPasswordMismatch
        {
            // Plain string inequality, so two empty fields count as matching.
            get { return ExportPassword != ExportConfirmPassword; }
        }

        public bool IsExportPasswordSet
        {
            get { return !string.IsNullOrEmpty(ExportPassword); }
        }

        public bool IsExportConfirmPasswordSet
        {
            get { return !string.IsNullOrEmpty(ExportConfirmPassword); }
        }

        public int ExportPasswordStrength
        {
            get { return m_exportPasswordStrength; }
            set { SetValue_(ref m_exportPasswordStrength, value, () => ExportPasswordStrength); }
        }

        public long SplitFileAmount
        {
            get { return m_splitFileAmount; }
            set
            {
                // Clamps to 0 or 20..65535 MB: 70000 becomes 65535, 5 or -3 become 20, 0 stays 0
                // for no splitting, and 700 is kept.
                if (value > ushort.MaxValue)
                {
                    SetValue_(ref m_splitFileAmount, ushort.MaxValue, () => SplitFileAmount);
                    return;
                }

                if (value < k_defaultMinSplitSize && value != k_unlimitedSplitFileSize)
                {
                    SetValue_(ref m_splitFileAmount, k_defaultMinSplitSize, () => SplitFileAmount);
                    return;
                }

                SetValue_(ref m_splitFileAmount, value, () => SplitFileAmount);
            }
        }

        public bool IsSkipGapsChecked
        {
            get { return m_bSkipGaps; }
            set { SetValue_(ref m_bSkipGaps, value, () => IsSkipGapsChecked); }
        }

        public ExportImageRate ExportImageRate
        {
            get { return m_exportRate; }
            set { SetValue_(ref m_exportRate, value, () => this.ExportImageRate); }
        }

        public int PeriodicMinutes
        {
            get { return m_periodicMinutes; }
            set { SetValue_(ref m_periodicMinutes, value, () => PeriodicMinutes); }
        }

        public int PeriodicSeconds
        {
            get { return m_periodicSeconds; }
            set { SetValue_(ref m_periodicSeconds, value, () => PeriodicSeconds); }
        }

        public ImageOverlayTypes Overlays
        {
            get
            {
                // Adds SessionId to the tab's own flags whenever the client-wide image panel
                // overlays include it, so it cannot be turned off from this tab.
                return m_overlays | (GuiManager.Instance.ClientSettingsManager.ImagePanelOverlays.HasFlag(ImageOverlayTypes.SessionId) ? ImageOverlayTypes.SessionId : ImageOverlayTypes.None);
            }
        }

        public int ImageCount
        {
            get { return m_imageCount; }
            set { SetValue_(ref m_imageCount, value, () => ImageCount); }
        }

        public IEnumerable<ExportClipProxy> Clips
        {
            get { return m_clips; }
        }

        public ExportClipProxy SelectedClip
        {
            get { return m_selectedClip; }
            set
            {
                // Moves the property-change subscription to the new clip, then refreshes
                // analytics, blur ids and the timeline for it.
                if (m_selectedClip != null)
                {
                    m_selectedClip.PropertyChanged -= OnSelectedClipPropertyChanged_;
                }

                SetValue_(ref m_selectedClip, value, () => SelectedClip);

                if (m_selectedClip != null)
                {
                    m_selectedClip.PropertyChanged += OnSelectedClipPropertyChanged_;
                }

                CheckAnalyticsAvailability_();
                UpdateBlurringOverlay_();
                SetClipInfoInUI_();
            }
        }

        public string PrinterName
        {
            get { return m_printerName; }
        }

        public string PaperSize
        {
            get { return m_paperSize; }
        }

        public string Note
        {
            get { return m_note; }
            set { SetValue_(ref m_note, value, () => Note); }
        }

        public ExportJobProxy ExportJobProxy
        {
            get { return m_exportJobProxy; }
        }

        public Command BurnToDiscCommand
        {
            get { return m_burnToDiscCommand; }
        }

        public Command StartExportCommand
        {
            get { return m_startExportCommand; }
        }

        public Command ChangeImageRegionCommand
        {
            get { return m_changeImageRegionCommand; }
        }

        public Command PrinterSettingsCommand
        {
            get { return m_printerSettingsCommand; }
        }

        public Command AddExportNotesCommand
        {
            get { return m_addExportNotesCommand; }
        }

        public Command AddClipCommand
        {
            get { return m_addClipCommand; }
        }

        public ICommand DisplayAdjustmentsCommand
        {
            // Builds a new Command on each read.
            get { return new Command(ShowDisplayAdjustments_); }
        }

        public Rotation Rotation
        {
            get { return m_rotation; }
            set
            {
                // A sideways rotation swaps width and height in UpdateDefaultResolution_, so a
                // change recomputes the resolution for the current crop.
                if (m_rotation == value)
                {
                    return;
                }

                SetValue_(ref m_rotation, value, () => Rotation);
                UpdateDefaultResolution_(m_roi);
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Pads each result by the ExportTimePaddingSeconds setting, 5 by default, on both sides: a
        /// hit from 10:00:00 to 10:00:20 becomes 09:59:55 to 10:00:25. Results are ordered by start
        /// time, one clip each.
        /// </summary>
        private static IEnumerable<Clip> CreateClipsFromSearchResults_(IEnumerable<IResultItem> results)
        {
            int exportTimePaddingSeconds = ConfigItems.GetIntConfigItem("CmnClient/Gui", "ExportTimePaddingSeconds", 5);
            foreach (IResultItem result in results.OrderBy(r => r.StartTime))
            {
                Clip clip = new Clip(result.DeviceId, new TimeRange(result.StartTime.AddSeconds(-exportTimePaddingSeconds), result.EndTime.AddSeconds(exportTimePaddingSeconds)));
                yield return clip;
            }
        }

        /// <summary>
        /// Groups entries by DeviceIdString and removes each entry of a group of two or more whose
        /// root has a FailoverLevel above 0, as long as the list still holds more than one entry.
        /// For a primary and a failover entry of one camera only the primary remains; a root that
        /// cannot be found compares as not above 0 and is kept.
        /// </summary>
        private void RemoveFailOverCamerasFromList_(IList<DeviceGid> devices)
        {
            List<DeviceGid> duplicates = devices.GroupBy(item => item.DeviceIdString)
                                                .Where(g => g.Count() > 1)
                                                .SelectMany(y => y)
                                                .ToList();
            foreach (DeviceGid device in duplicates)
            {
                if (GuiManager.Instance.SystemCatalog.GetRoot(device)?.FailoverLevel > 0 && devices.Count() > 1)
                {
                    devices.Remove(device);
                }
            }
        }

        /// <summary>
        /// Turns off global time synchronisation for this tab, loads format and registry defaults,
        /// binds the view to this object and defers panel setup until the view has loaded.
        /// </summary>
        private void Initialize_()
        {
            Text = Localization.GetString("ExportTitle");
            SetGlobalSynchronization(false);
            SetGlobalSynchronizationEnable(false);
            SetDefaultValues_();
            m_ui.DataContext = this;
            m_ui.Loaded += OnUiLoaded_;
            Playback.ShowArchiveData = true;
        }

        /// <summary>
        /// Runs once and detaches itself, since the image panel exists only after loading. It
        /// applies the stored pan, tilt and zoom when dewarping is available, or the crop for
        /// formats with image regions, then copies the display adjustments onto the panel.
        /// </summary>
        private void OnUiLoaded_(object sender, RoutedEventArgs routedEventArgs)
        {
            if (m_ui != null)
            {
                m_ui.Loaded -= OnUiLoaded_;
            }

            m_imagePanel = GetCurrentImagePanel_("imgPanel");
            if (m_imagePanel != null)
            {
                m_imagePanel.InputRoiChanged += OnInputRoiChanged_;
                if (IsDewarpingAvailable)
                {
                    m_imagePanel.Roi = m_panelRoi;
                }
                else if (m_selectedFormat != null && m_selectedFormat.Options.HasFlag(ExportOptions.ImageRegion))
                {
                    m_imagePanel.InputRoi = m_roi;
                }

                m_imagePanel.ImageProperties.BlackLevel = m_displayAdjustments.BlackLevel;
                m_imagePanel.ImageProperties.Gamma = m_displayAdjustments.Gamma;
                m_imagePanel.ImageProperties.WhiteLevel = m_displayAdjustments.WhiteLevel;
                m_imagePanel.ImageProperties.EnableAutoContrast = m_displayAdjustments.EnableAutoContrast;
            }
        }

        /// <summary>
        /// The first size is m_initialWidth and m_initialHeight times the crop;
        /// UpdateDefaultResolution_ then replaces it from the display resolution, or with the 2048
        /// by 1028 default while none is known.
        /// </summary>
        private void SetupImageParams_(ImageParams imageParams)
        {
            if (imageParams != null)
            {
                m_displayAdjustments.BlackLevel = imageParams.blackLevel;
                m_displayAdjustments.Gamma = imageParams.gammaLevel;
                m_displayAdjustments.WhiteLevel = imageParams.whiteLevel;
                m_displayAdjustments.EnableAutoContrast = imageParams.enableAutoContrast;

                RecordedResolution = new Size(m_initialWidth * imageParams.roi.Width, m_initialHeight * imageParams.roi.Height);
                ResolutionWidth = (int)RecordedResolution.Width;
                ResolutionHeight = (int)RecordedResolution.Height;

                // Applies the levels to whatever image panel the focused tab shows, if any.
                var imagePanel = GetCurrentImagePanel_();
                if (imagePanel != null)
                {
                    imagePanel.ImageProperties.BlackLevel = imageParams.blackLevel;
                    imagePanel.ImageProperties.Gamma = imageParams.gammaLevel;
                    imagePanel.ImageProperties.WhiteLevel = imageParams.whiteLevel;
                }

                UpdateDefaultResolution_(imageParams.roi);
                // Kept for OnUiLoaded_, which applies it when dewarping is available.
                m_panelRoi = imageParams.panelRoi;
                return;
            }

            ResetInputRoi_();
        }

        /// <summary>
        /// Builds a one-second range from startTime, such as 12:00:00 to 12:00:01, puts it on the
        /// clip, and creates and immediately runs a snapshot ExportJob for that one clip. The job
        /// stays in m_exportJob so BeginExporting_ can reuse it with new parameters, and a separate
        /// preview playback is placed at the same instant.
        /// </summary>
        private void SetupSnapshotMode_(DateTime startTime, IEnumerable<DeviceGid> devices)
        {
            ExportParams exportParams = GetParams_();
            if (IsAveFormat)
            {
                IsShowOverlayTimeChecked = true;
                IsShowOverlayLocationChecked = true;
                IsShowOverlayNameChecked = true;
            }

            DateTime snapshotStart = DateTime.MinValue;
            DateTime snapshotEnd = DateTime.MinValue;
            if (IsSnapshotExport_)
            {
                snapshotStart = startTime;
                snapshotEnd = startTime.AddSeconds(1);
            }

            exportParams.StartTime = snapshotStart;
            exportParams.EndTime = snapshotEnd;

            if (m_selectedClip != null)
            {
                m_selectedClip.TimeRange = new TimeRange(snapshotStart, snapshotEnd);
            }
            else
            {
                // Fallback when no clip exists yet: a clip built from the raw devices argument.
                m_selectedClip = new ExportClipProxy(1, devices, new TimeRange(snapshotStart, snapshotEnd), this);
            }

            m_exportJob = new ExportJob(exportParams, new List<ExportClipProxy> { m_selectedClip });
            m_exportJob.Snapshot();

            PlaybackDefaults = new PlaybackDefaults(startTime, new TimeRange(startTime, snapshotEnd), null);
            SnapshotPreviewPlayback = new TabPanelPlayback(null);
            SnapshotPreviewPlayback.SetCurrentTime(startTime, SetTimeType.Default, false);
            Playback.SetCurrentTime(startTime, SetTimeType.Default, false);
        }

        /// <summary>
        /// An empty range clears the timeline selection for range formats; otherwise playback jumps
        /// to the start and, for range formats, the range becomes the selection. Dispose removes
        /// the two playback subscriptions made here.
        /// </summary>
        private void SetupTimelineSelection_(DateTime startTime, DateTime endTime)
        {
            TimeRange range = new TimeRange(startTime, endTime);

            if (m_selectedClip != null)
            {
                m_selectedClip.TimeRange = range;
            }

            if (range.IsEmpty)
            {
                if (m_selectedFormat != null && m_selectedFormat.Options.HasFlag(ExportOptions.TimeRange))
                {
                    Playback.Selection = default(TimeRange);
                }
            }
            else
            {
                Playback.SetCurrentTime(range.StartTime, SetTimeType.Absolute, true);
                if (m_selectedFormat != null && m_selectedFormat.Options.HasFlag(ExportOptions.TimeRange))
                {
                    Playback.SetSelection(range, false);
                }
            }

            Playback.SelectionChanged += OnPlaybackSelectionChanged_;
            Playback.CurrentTimeChanged += OnPlaybackCurrentTimeChanged_;
        }

        /// <summary>
        /// With dewarping, panning the panel changes the visible region, so the view is turned into
        /// a rectangle using the sensor aspect ratio and the resolution is recomputed.
        /// </summary>
        private void OnInputRoiChanged_()
        {
            if (m_imagePanel != null && IsDewarpingAvailable)
            {
                UpdateDefaultResolution_(SavedViewsOps.PanelRoiToRect(m_imagePanel.Roi, (float)SensorAspectRatio, (float)SensorAspectRatio));
            }
        }

        /// <summary>
        /// Opens the panel's adjustment dialog and keeps its image properties as the tab's
        /// adjustments.
        /// </summary>
        private void ShowDisplayAdjustments_()
        {
            var imagePanel = GetCurrentImagePanel_();
            if (imagePanel == null)
            {
                return;
            }

            imagePanel.ShowDisplayAdjustments(false);
            m_displayAdjustments = imagePanel.ImageProperties as DisplayAdjustmentProxy;
        }

        /// <summary>
        /// Searches the active window's focused panel, which need not be this tab, for an
        /// ImagePanel; a name picks one such as imgPanel or previewImgPanel. Returns null when
        /// nothing is focused.
        /// </summary>
        private GuiClr.ImagePanel.ImagePanel GetCurrentImagePanel_(string name = null)
        {
            ITabPanel focusedPanel = GuiManager.Instance.ActiveWindow.FocusedPanel;
            if (focusedPanel == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(name))
            {
                return ControlOps.FindChild<GuiClr.ImagePanel.ImagePanel>(focusedPanel.TabContent);
            }

            return ControlOps.FindChild<GuiClr.ImagePanel.ImagePanel>(focusedPanel.TabContent, name);
        }

        // Inherited from TabPanel
        protected override void OnActiveChanged_()
        {
            if(m_mode == ExportMode.Default)
            {
                // When the tab is inactive or has no parent view window, tracking is cleared.
                // Otherwise the parent's tracker is used.
                ActiveObjectTracker = (!Active || ParentViewWindow == null) ? null : ParentViewWindow.ActiveObjectTracker;
            }
        }

        /// <summary>
        /// Passes at once when protection is off. Checks in order that both fields are filled,
        /// equal and at most 512 characters long; the first failure shows its message, clears both
        /// fields and returns false.
        /// </summary>
        private bool ValidateExportPassword_()
        {
            if (!IsPasswordProtectionChecked)
            {
                return true;
            }

            string errorString = string.Empty;
            if (string.IsNullOrEmpty(ExportPassword) || string.IsNullOrEmpty(ExportConfirmPassword))
            {
                errorString = "BackupSettingsEmpty";
            }
            else if (ExportPassword != ExportConfirmPassword)
            {
                errorString = "BackupSettingsNoMatch";
            }
            else if (ExportPassword.Length > k_maxPasswordLength)
            {
                errorString = "ExportPasswordLengthError";
            }

            if (!string.IsNullOrEmpty(errorString))
            {
                DialogManager.ShowModalMessageBox(Localization.GetString(errorString), null, DialogManager.Buttons.Ok, DialogManager.Icon.Error);
                ResetPassword_();
                return false;
            }

            return true;
        }

        private void ResetPassword_()
        {
            ExportPassword = string.Empty;
            ExportConfirmPassword = string.Empty;

            RaisePropertyChanged_(() => ExportPassword);
            RaisePropertyChanged_(() => ExportConfirmPassword);
        }

        /// <summary>
        /// Reacts to three clip changes: a new selected device reopens the detection-box watch,
        /// rechecks analytics, resets the crop and refreshes blurring; a new time range becomes the
        /// timeline selection for range formats; and a Devices change drops the stashed
        /// multi-device list. Dewarping availability is refreshed after any change.
        /// </summary>
        private void OnSelectedClipPropertyChanged_(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == GetPropertyName<ExportClipProxy, DeviceGid>(c => c.SelectedDevice))
            {
                OpenDirectoryView_();
                CheckAnalyticsAvailability_();
                ResetInputRoi_();
                RaisePropertyChanged_(() => CanStartExport);
                UpdateBlurringOverlay_();
            }

            if (e.PropertyName == GetPropertyName<ExportClipProxy, TimeRange>(c => c.TimeRange) && m_selectedClip != null)
            {
                if (!m_selectedClip.TimeRange.IsEmpty && m_selectedFormat != null && m_selectedFormat.Options.HasFlag(ExportOptions.TimeRange))
                {
                    Playback.SetSelection(m_selectedClip.TimeRange, true);
                }
            }

            // any change to the devices on the clip makes multi-device undesired
            if (e.PropertyName == GetPropertyName<ExportClipProxy, ObservableCollection<DeviceGid>>(c => c.Devices))
            {
                m_previousMultiDevices = null;
            }

            RaisePropertyChanged_(() => IsDewarpingAvailable);
        }

        /// <summary>
        /// Returns the panel and resolution to the full frame; the resolution is recomputed even
        /// when no panel is loaded yet.
        /// </summary>
        private void ResetInputRoi_()
        {
            if(m_imagePanel != null)
            {
                m_imagePanel.InputRoi = k_defaultRoiRect;
            }

            UpdateDefaultResolution_(k_defaultRoiRect);
        }

        /// <summary>
        /// Works only when the selected clip has devices: the old watch is detached and disposed,
        /// and a new one on the first device's DetectionBoxEnable path is opened only if that
        /// device's cluster is in the catalog. Errors from Open are ignored, so the detection flag
        /// keeps its last value.
        /// </summary>
        private void OpenDirectoryView_()
        {
            if (SelectedClip.Devices.Any())
            {
                if (m_directoryView != null)
                {
                    m_directoryView.ValueChanged -= OnDirectoryValueChanged_;
                    m_directoryView.Dispose();
                }

                string deviceId = SelectedClip.Devices.First().DeviceIdString;
                string[] paths = { "Setup/Devices/" + deviceId + "/Analytics/DetectionBoxEnable" };
                ClusterGid clusterGid = SelectedClip.Devices.First().ToClusterGid;

                if (GuiManager.Instance.SystemCatalog.GetCluster(clusterGid) != null)
                {
                    m_directoryView = new ReadOnlyDirectoryView(clusterGid);
                    m_directoryView.Open(paths, (o, err) => { });
                    m_directoryView.ValueChanged += OnDirectoryValueChanged_;
                }
            }
        }

        /// <summary>
        /// Fisheye lenses use the sensor ratio; otherwise the crop is applied to the full frame, so
        /// 1920 by 1080 with a 0.5 by 0.25 crop gives 960 / 270, about 3.56.
        /// </summary>
        private void UpdateAspectRatio_(Rect roi)
        {
            if(IsFisheyeEnabled_)
            {
                AspectRatio = SensorAspectRatio;
                return;
            }

            double width = m_initialWidth * roi.Width;
            double height = m_initialHeight * roi.Height;
            AspectRatio = width / height;
        }

        /// <summary>
        /// Keeps the IsPrivacyEnabled overlay flag in step with the checkbox, then gives the
        /// focused panel the blurred object ids only when blurring is both checked and available,
        /// and null otherwise.
        /// </summary>
        private void UpdateBlurringOverlay_()
        {
            ToggleOverlays_(ImageOverlayTypes.IsPrivacyEnabled, IsBlurringChecked);

            var imagePanel = GetCurrentImagePanel_();
            if(imagePanel != null)
            {
                if(IsBlurringChecked && IsBlurringAvailable)
                {
                    imagePanel.SetBlurringObjectIDs(GetBlurredObjectIdsForSelectedClip_());
                }
                else
                {
                    imagePanel.SetBlurringObjectIDs(null);
                }

                UpdateAnalyticsActivityOverlay_();
            }
        }

        /// <summary>
        /// Rebuilds the clip list numbered from 1 and selects the first clip, which runs the
        /// SelectedClip refresh.
        /// </summary>
        private void GenerateExportClipProxies_(IEnumerable<Clip> clips)
        {
            m_clips.Clear();
            int clipNumber = 1;
            foreach (Clip clip in clips)
            {
                m_clips.Add(new ExportClipProxy(clipNumber++, clip.Devices, clip.TimeRange, this));
            }

            SelectedClip = m_clips.FirstOrDefault();
        }

        /// <summary>
        /// Moves playback to a clip with duration and sets or clears the timeline selection by
        /// format, then widens the view so the clip shows beside what was visible. A 10:00–11:00
        /// view and an 11:30–11:40 clip give 10:00–11:40; a 09:00–09:10 clip gives 09:00–11:00.
        /// </summary>
        private void SetClipInfoInUI_()
        {
            if(m_selectedClip == null)
            {
                return;
            }

            if(m_selectedClip.TimeRange.HasDuration)
            {
                Playback.SetCurrentTime(m_selectedClip.StartTime, SetTimeType.Absolute, false);

                if(m_selectedFormat != null)
                {
                    if(m_selectedFormat.Options.HasFlag(ExportOptions.TimeRange))
                    {
                        Playback.SetSelection(m_selectedClip.TimeRange, false);
                    }
                    
                    if (m_selectedFormat.Options.HasFlag(ExportOptions.Time))
                    {
                        Playback.SetSelection(null, false);
                    }
                }
            }

            DateTime timelineStart = DateTimeOps.ToUniversalTime(Playback.View.StartTime);
            DateTime timelineEnd = DateTimeOps.ToUniversalTime(Playback.View.EndTime);
            DateTime clipStart = DateTimeOps.ToUniversalTime(m_selectedClip.StartTime);
            DateTime clipEnd = DateTimeOps.ToUniversalTime(m_selectedClip.EndTime);

            // Don't show a huge amount of blank space, just shift the view to match.
            if(!Playback.View.IsEmpty)
            {
                if(clipStart >= timelineEnd)
                {
                    Playback.SetView(new TimeRange(timelineStart, clipEnd), false);
                }
                else if(clipEnd <= timelineStart)
                {
                    Playback.SetView(new TimeRange(clipStart, timelineEnd), false);
                }
                else if(clipStart <= timelineStart && clipEnd >= timelineStart)
                {
                    Playback.SetView(new TimeRange(clipStart, timelineEnd), false);
                }
                else if(clipEnd >= timelineEnd && clipStart >= timelineStart)
                {
                    Playback.SetView(new TimeRange(timelineStart, clipEnd), false);
                }
            }

        }

        /// <summary>
        /// The new clip takes the next number and, when a clip is selected, a one-second range
        /// starting where that clip ends, so after 10:00–10:05 it covers 10:05:00 to 10:05:01.
        /// </summary>
        private void AddClip_()
        {
            ExportClipProxy newClip = new ExportClipProxy(m_clips.Count + 1, this);
            if (m_selectedClip != null)
            {
                DateTime start = m_selectedClip.TimeRange.EndTime;
                newClip.TimeRange = new TimeRange(start, start.AddSeconds(1));
            }

            m_clips.Add(newClip);
            SelectedClip = newClip;
            RaisePropertyChanged_(() => CanStartExport);
        }

        /// <summary>
        /// Returns a new command that passes its parameter, the clip number, to DeleteClip_.
        /// </summary>
        public Command DeleteClip
        {
            get
            {
                return new Command(null, DeleteClip_, null);
            }
        }

        /// <summary>
        /// Ignores the request when one clip or none is left, or the number is below 1; the
        /// parameter must be a boxed int. Later clips shift down before removal, so deleting 2 of
        /// 1, 2, 3 turns 3 into 2 and selects it, while deleting the last clip selects the new last
        /// one. The removed clip's devices lose selection tracking.
        /// </summary>
        public void DeleteClip_(object clipNumber)
        {
            int clipNum = (int) clipNumber;
            if(m_clips.Count <= 1 || clipNum < 1)
            {
                return;
            }

            ExportClipProxy deletedClip = m_clips.FirstOrDefault(c => c.Number == clipNum);
            if(deletedClip != null)
            {
                int deletedNumber = deletedClip.Number;
                foreach (ExportClipProxy clip in m_clips)
                {
                    if (clip.Number > deletedNumber)
                    {
                        clip.Number--;
                    }
                }

                // Turn off previously targeted selection tracking
                foreach(var device in deletedClip.Devices)
                {
                    ActiveObjectTracker?.SetActive(device, TrackingType.Selection, false);
                }

                m_clips.Remove(deletedClip);
                deletedClip.Dispose();

                // Select the clip that's in this one's place or just get the last one in the list.
                SelectedClip = m_clips.FirstOrDefault(c => c.Number == deletedNumber) ?? m_clips.Last();
            }
            RaisePropertyChanged_(() => CanStartExport);
        }

        /// <summary>
        /// Shows the Windows Forms print dialog limited to printer choice and setup, then reads the
        /// printer and its default page settings back however the dialog closed, updating the bound
        /// printer name and paper size.
        /// </summary>
        private void PrinterSettings_()
        {
            PrintDialog printDialog = new PrintDialog();
            if(m_printerSettings == null)
            {
                m_printerSettings = new System.Drawing.Printing.PrinterSettings();
            }

            m_printerSettings.PrinterName = m_printerName;
            printDialog.AllowCurrentPage = false;
            printDialog.AllowPrintToFile = false;
            printDialog.AllowSelection = false;
            printDialog.AllowSomePages = false;
            printDialog.UseEXDialog = false;
            printDialog.PrinterSettings = m_printerSettings;
            printDialog.ShowDialog();

            m_printerSettings = printDialog.PrinterSettings;
            m_pageSettings = m_printerSettings.DefaultPageSettings;

            SetValue_(ref m_printerName, m_printerSettings.PrinterName, () => PrinterName);
            SetValue_(ref m_paperSize, m_pageSettings.PaperSize.PaperName, () => PaperSize);
        }

        /// <summary>
        /// Opens a modal bound to this tab; when it returns false, Note goes back to its earlier
        /// value so edits made through the binding are dropped.
        /// </summary>
        private void AddExportNotes_()
        {
            string oldNote = m_note;
            if (!DialogManager.ShowModal(this))
            {
                Note = oldNote;
            }
        }

        /// <summary>
        /// With no devices the caps stay as they were; with any device Detection is set and the
        /// dependent properties are refreshed.
        /// </summary>
        private void CheckAnalyticsAvailability_()
        {
            if (SelectedClip.Devices == null || SelectedClip.Devices.Count == 0)
            {
                return;
            }

            m_analyticCaps = SetupAnalyticCaps.Detection;
            RaisePropertyChanged_(() => IsAnalyticsEnabled);
            RaisePropertyChanged_(() => IsShowOverlayAnalyticsChecked);
        }

        private void OnDirectoryValueChanged_(string path, Iotas.Iota value, bool bIsLastChange)
        {
            // Only works if we're watching one device's detection boxes.
            if (path.Contains("DetectionBoxEnable") && value is IotaBool)
            {
                IotaBool detectionBoxIota = (value as IotaBool);
                m_bDetectionBoxesEnabledOnDevice = detectionBoxIota.Value;
                RaisePropertyChanged_(() => IsAnalyticsEnabled);
                IsShowOverlayAnalyticsChecked = SelectedFormat.Options.HasFlag(ExportOptions.CanExportAnalytics) && m_bShowOverlayAnalytics && m_bDetectionBoxesEnabledOnDevice;
            }
        }

        /// <summary>
        /// Scales the display size by the crop and swaps the sides when sideways: 1920 by 1080 with
        /// a 0.5 by 0.5 crop gives 960 by 540, or 540 by 960 sideways. It also stores the full
        /// display size and the crop for UpdateAspectRatio_ and GetParams_. While no display size
        /// is known it only sets the 2048 by 1028 default, leaving the resolution fields and crop
        /// unchanged.
        /// </summary>
        private void UpdateDefaultResolution_(Rect roi)
        {
            if(m_displayResolution.IsEmpty)
            {
                RecordedResolution = k_defaultResolution;
                return;
            }

            Size resolution = new Size(m_displayResolution.Width * roi.Width, m_displayResolution.Height * roi.Height);

            if(m_rotation.IsSideways())
            {
                resolution = resolution.FlipSideways();
            }

            RecordedResolution = resolution;
            m_initialWidth = Convert.ToInt32(m_displayResolution.Width);
            m_initialHeight = Convert.ToInt32(m_displayResolution.Height);
            ResolutionWidth = (int)RecordedResolution.Width;
            ResolutionHeight = (int)RecordedResolution.Height;
            m_roi = roi;
            UpdateAspectRatio_(roi);
        }

        /// <summary>
        /// For single-instant formats the clip follows the playhead: it moves to start at the new
        /// time keeping its duration, or, with none, spans half the visible timeline, so 5 minutes
        /// for a 10-minute view.
        /// </summary>
        private void OnPlaybackCurrentTimeChanged_(DateTime time)
        {
            if(m_selectedClip != null && m_selectedFormat != null && m_selectedFormat.Options.HasFlag(ExportOptions.Time))
            {
                if (m_selectedClip.TimeRange.HasDuration)
                {
                    m_selectedClip.TimeRange = new TimeRange(time, time + m_selectedClip.TimeRange.Duration);
                }
                else
                {
                    m_selectedClip.TimeRange = new TimeRange(time, time + TimeSpan.FromSeconds(Playback.View.Duration.TotalSeconds / 2));
                }
            }
        }

        /// <summary>
        /// Range formats copy a non-null timeline selection into the clip; clearing the selection
        /// leaves the clip unchanged.
        /// </summary>
        private void OnPlaybackSelectionChanged_(TimeRange? range)
        {
            if (m_selectedClip != null && m_selectedFormat != null && m_selectedFormat.Options.HasFlag(ExportOptions.TimeRange))
            {
                if (range != null)
                {
                    m_selectedClip.TimeRange = range.Value;
                }
            }
        }

        /// <summary>
        /// File export; the SelectedClip notification afterwards makes the view rebind to the clip.
        /// </summary>
        public void StartExport_()
        {
            BeginExporting_(true);
            RaisePropertyChanged_(() => SelectedClip);
        }

        public void BurnToDisc_()
        {
            BeginExporting_(false);
        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure: every clip needs a device, no
        /// camera may appear twice by id, the password must pass and GetParams_ must succeed. It
        /// then asks for a file or disc target, finds the player for Avi, saves the settings,
        /// prepares the job and starts it through a new ExportJobProxy, and the tab cannot close
        /// until CloseExportProgress_ runs.
        /// </summary>
        private void BeginExporting_(bool isFileExport)
        {
            if (!CanStartExport)
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("ExportInvalidClipError"), Localization.GetString("MainWindowTitle"),
                        DialogManager.Buttons.Ok, DialogManager.Icon.Error);
                return;
            }

            // After Distinct, two entries that still share a DeviceIdString, such as a camera and
            // its failover entry in different clips, cancel the export.
            IEnumerable<DeviceGid> deviceIds = m_clips.SelectMany(clip => clip.Devices).Distinct();
            // Make sure we only have one of each camera here.
            foreach (DeviceGid device in deviceIds)
            {
                if(deviceIds.Count(other => device.DeviceIdString == other.DeviceIdString) > 1)
                {
                    DialogManager.ShowModalMessageBox(Localization.GetString("ExportMultipleDevicesError"), Localization.GetString("MainWindowTitle"),
                        DialogManager.Buttons.Ok, DialogManager.Icon.Error);
                    return;
                }
            }

            if (!ValidateExportPassword_())
            {
                return;
            }

            ExportParams exportParams = GetParams_();

            if (exportParams == null)
            {
                return;
            }

            // Cleared so that only a disc export, through ValidateCdParams_, supplies a recorder
            // id.
            exportParams.DiscRecorderId = "";

            // Printer output, the Image type, needs neither a file nor a disc.
            if(m_selectedFormat.Type != ExportType.Image)
            {
                if (isFileExport)
                {
                    string selectedDir = SaveFile_();
                    if (string.IsNullOrEmpty(selectedDir))
                    {
                        return;
                    }

                    exportParams.Filename = selectedDir;

                    // Remembers the folder so the next save dialog opens there.
                    RegistryHelper.SetRegistryValue(RegistryHelper.s_lastExportImportPath, Path.GetDirectoryName(selectedDir));
                }
                else if (!ValidateCdParams_(exportParams))
                {
                    return;
                }
            }

            // With the box checked, the player installer goes with Avi exports as an accompanying
            // file.
            if(m_selectedFormat.Type == ExportType.Avi && m_bIsExportPlayer)
            {
                string playerFile = GetPlayerFile_();
                if (string.IsNullOrEmpty(playerFile))
                {
                    DialogManager.ShowModalMessageBox(Localization.GetString("ExportErrorPlayerExeInvalid"), Localization.GetString("ExportErrorPlayerExeInvalid"), DialogManager.Buttons.Ok, DialogManager.Icon.Error);
                    return;
                }
                exportParams.AccompanyFile = playerFile;
            }

            // Settings are stored before the job starts, whatever its outcome.
            SaveRegistryValues_();

            // Default mode gets a fresh job for each export and disposes the previous one;
            // snapshot modes reuse the job from SetupSnapshotMode_ and only receive the new
            // parameters.
            if (m_mode == ExportMode.Default)
            {
                if (m_exportJob != null)
                {
                    m_exportJob.Dispose();
                }
                m_exportJob = new ExportJob(exportParams, m_clips);
            }

            if (m_exportJob == null)
            {
                return;
            }

            if (m_mode != ExportMode.Default)
            {
                m_exportJob.SetParams(exportParams);
            }

            // The preview panel mirrors the editing panel: adjustments, either the dewarp view or
            // the crop, blur ids and overlays.
            var imagePanel = GetCurrentImagePanel_("previewImgPanel");
            if(imagePanel != null)
            {
                if (m_displayAdjustments != null)
                {
                    imagePanel.ImageProperties = m_displayAdjustments;
                }

                if(m_imagePanel != null)
                {
                    if(IsDewarpingAvailable)
                    {
                        imagePanel.Roi = m_imagePanel.Roi;
                    }
                    else
                    {
                        imagePanel.InputRoi = m_imagePanel.InputRoi;
                    }
                }

                if (IsBlurringChecked && IsBlurringAvailable)
                {
                    imagePanel.SetBlurringObjectIDs(GetBlurredObjectIdsForSelectedClip_());
                }
                else
                {
                    imagePanel.SetBlurringObjectIDs(null);
                }

                imagePanel.Overlays = Overlays;
            }

            // Adjustments come from the preview panel when one exists, otherwise a default set.
            DisplayAdjustmentProxy displayAdjustments = imagePanel !=  null ? imagePanel.ImageProperties as DisplayAdjustmentProxy : new DisplayAdjustmentProxy();
            m_exportJobProxy = new ExportJobProxy(isFileExport, m_exportJob, exportParams.Roi, displayAdjustments, AspectRatio);

            RaisePropertyChanged_(() => ExportJobProxy);
            m_exportJobProxy.PercentChanged += OnPercentChanged_;
            m_exportJobProxy.OnClose += CloseExportProgress_;
            // Progress text reaches the tab title through OnPercentChanged_, and the OnClose
            // handler undoes the state set below.
            m_exportJobProxy.Start();

            SetValue_(ref m_bIsExporting, true, () => IsExporting);
            CanClose = false;
        }

        /// <summary>
        /// Shows the progress string as the tab title.
        /// </summary>
        private void OnPercentChanged_(string percentageString)
        {
            Text = percentageString;
        }

        /// <summary>
        /// Restores the title, allows closing and drops the proxy, and in Default mode the job too;
        /// snapshot jobs are kept so the tab can export again.
        /// </summary>
        private void CloseExportProgress_()
        {
            SetValue_(ref m_bIsExporting, false, () => IsExporting);
            CanClose = true;
            Text = Localization.GetString("ExportTitle");

            if (m_exportJobProxy != null)
            {
                m_exportJobProxy.PercentChanged -= OnPercentChanged_;
                m_exportJobProxy.OnClose -= CloseExportProgress_;
                m_exportJobProxy.Dispose();
                m_exportJobProxy = null;
                RaisePropertyChanged_(() => ExportJobProxy);
            }

            if (m_mode == ExportMode.Default)
            {
                m_exportJob.Dispose();
                m_exportJob = null;
            }
        }

        /// <summary>
        /// Builds ExportParams for the selected format from the tab's state: time span, pixel size,
        /// crop, overlays, image levels, blur ids, image count, rate, split size, coding,
        /// compression, password and page layout. It returns null only when printer output has no
        /// usable printer handles, after showing an error. The MP4 size prompt can change
        /// AspectRatio as a side effect.
        /// </summary>
        private ExportParams GetParams_()
        {
            ExportType type = m_selectedFormat.Type;

            ExportParams exportParams = new ExportParams
            {
                ShouldPreserveAspectRatio = false,
                IsOutputReadOnly = true,
                IsDeinterlacingEnabled = true,
                IsAutoContrastEnabled = true,
                IsCyclic = false,
                Channels = 3,
                Cutoff = 0
            };

            // Any non-Default mode is a snapshot; Live also marks it live.
            exportParams.IsLive = (m_mode == ExportMode.Live);
            exportParams.IsSnapshot = (m_mode != ExportMode.Default);

            if (m_mode == ExportMode.Default)
            {
                // Range formats span from the earliest clip start to the latest clip end, so clips
                // 10:00–10:05 and 10:20–10:30 give 10:00–10:30; single-instant formats take one
                // second from the playhead.
                if (m_selectedFormat.Options.HasFlag(ExportOptions.TimeRange))
                {
                    exportParams.StartTime = m_clips.Select(c => c.StartTime).Min();
                    exportParams.EndTime = m_clips.Select(c => c.EndTime).Max();
                }
                else
                {
                    exportParams.StartTime = Playback.CurrentTime;
                    exportParams.EndTime =  exportParams.StartTime.AddSeconds(1);
                }
            }

            double width, height;

            // PDF caps the width and keeps the ratio: 4096 by 2160 becomes 2048 by 1080.
            if (type == ExportType.Pdf && ResolutionWidth > k_maxPdfImageWidth)
            {
                width = k_maxPdfImageWidth;
                height = (int)(ResolutionHeight * ((double)k_maxPdfImageWidth / ResolutionWidth));
            }
            else if(type == ExportType.Wav && ResolutionWidth > k_maxWavImageWidth)
            {
                width = (int)Math.Min(ResolutionWidth, k_maxWavImageWidth);
                height = (int)(ResolutionHeight * ((double)k_maxPdfImageWidth / ResolutionWidth));
            }
            else
            {
                width = ResolutionWidth;
                height = ResolutionHeight;
            }

            // Oversized MP4 output is shrunk only if the user agrees, keeping the ratio and
            // setting the limiting side to its cap: 3000 by 1500 becomes 2048 by 1024, and 1920 by
            // 1600 becomes 1536 by 1280. Declining keeps the size.
            if (type == ExportType.EncodedMp4 || type == ExportType.CondensedMp4)
            {
                if (width > k_maxAviImageWidth || height > k_maxAviImageHeight)
                {
                    if (DialogManager.ShowModalMessageBox(Localization.GetString("ExportWMPIncompatibleResQuery"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OkCancel, DialogManager.Icon.Question))
                    {
                        AspectRatio = width / height;
                        if (height > k_maxAviImageHeight && width <= k_maxAviImageWidth)
                        {
                            height = k_maxAviImageHeight;
                            width = k_maxAviImageHeight * AspectRatio;
                        }
                        else
                        {
                            width = k_maxAviImageWidth;
                            height = k_maxAviImageWidth / AspectRatio;
                            if (height > k_maxAviImageHeight)
                            {
                                height = k_maxAviImageHeight;
                                width = k_maxAviImageHeight * AspectRatio;
                            }
                        }
                    }
                }
            }

            exportParams.Width = (ushort)width;
            exportParams.Height = (ushort)height;
            // The crop is mapped back to the unrotated sensor frame and clipped to the unit
            // square.
            exportParams.Roi = m_roi.ToUnrotatedSpace(m_rotation).ClipToUnit();

            // Pan, tilt and zoom of the editing panel's view are passed on when the panel is
            // loaded.
            if(m_imagePanel != null)
            {
                exportParams.AbsolutePan = m_imagePanel.Roi.Nx;
                exportParams.AbsoluteTilt = m_imagePanel.Roi.Ny;
                exportParams.AbsoluteZoom = m_imagePanel.Roi.Nz;
            }

            exportParams.IsTimestampOverlayEnabled = m_bShowOverlayTime;
            exportParams.IsCameraNameOverlayEnabled = m_bShowOverlayName;
            exportParams.IsLocationOverlayEnabled = m_bShowOverlayLocation;
            exportParams.IsAnalyticsOverlayEnabled = m_bShowOverlayAnalytics;
            exportParams.IsSessionDebugOverlayEnabled = GuiManager.Instance.ClientSettingsManager.ImagePanelOverlays.HasFlag(ImageOverlayTypes.SessionId);

            // Raw and GIF output carry no burned-in overlays, whatever the checkboxes say.
            if (type == ExportType.Raw || type == ExportType.Gif)
            {
                exportParams.IsTimestampOverlayEnabled = false;
                exportParams.IsCameraNameOverlayEnabled = false;
                exportParams.IsLocationOverlayEnabled = false;
                exportParams.IsAnalyticsOverlayEnabled = false;
            }

            exportParams.ShouldSkipGaps = m_bSkipGaps;

            // Image levels come from the focused panel when there is one, replacing the
            // auto-contrast default set above.
            var imagePanel = GetCurrentImagePanel_();
            if (imagePanel != null)
            {
                exportParams.GammaLevel = imagePanel.ImageProperties.Gamma;
                exportParams.BlackLevel = imagePanel.ImageProperties.BlackLevel;
                exportParams.WhiteLevel = imagePanel.ImageProperties.WhiteLevel;
                exportParams.IsAutoContrastEnabled = imagePanel.ImageProperties.EnableAutoContrast; 
            }

            exportParams.IsBlurredExport = IsBlurringChecked;
            // Blur ids are collected and sent even when IsBlurredExport is false.
            exportParams.BlurredObjectIds = GetBlurredObjectIdsForSelectedClip_();

            // Image count: Avi uses 0 in Default mode and 1 otherwise; JPEG, WMP, Raw, MP4 and GIF
            // use ImageCount, or 1 for snapshots; PDF and printer output use 1; every other type
            // 0.
            if (type == ExportType.Avi)
            {
                exportParams.Number = (ushort)((m_mode == ExportMode.Default)? 0 : 1);
            }
            else if (type == ExportType.Jpg || type == ExportType.Wmp || type == ExportType.Raw ||
                     type == ExportType.Mp4 || type == ExportType.Gif)
            {
                if(IsSnapshotExport_)
                {
                    exportParams.Number = 1;
                }
                else
                {
                    // Convert.ToUInt16 throws OverflowException for counts outside 0..65535.
                    exportParams.Number = Convert.ToUInt16(m_imageCount);
				}
            }
            else if(type == ExportType.Pdf || type == ExportType.Image)
            {
                exportParams.Number = 1;
            }
            else
            {
                exportParams.Number = 0;
            }

            if (type == ExportType.Avi || type == ExportType.EncodedMp4 || type == ExportType.Wav)
            {
                exportParams.Rate = 1;
            }
            exportParams.Rate = 1;
            exportParams.Periodic = 0;

            // Full keeps rate 1; Half, Quarter and Eighth set 2, 4 and 8; Periodic keeps rate 1
            // and sets the interval in seconds, so 2 minutes 30 seconds gives 150.
            switch (m_exportRate)
            {
                case ExportImageRate.Periodic:
                    exportParams.Periodic = Convert.ToUInt16(m_periodicMinutes * 60 + m_periodicSeconds);
                    break;
                case ExportImageRate.Half:
                    exportParams.Rate = 2;
                    break;
                case ExportImageRate.Quarter:
                    exportParams.Rate = 4;
                    break;
                case ExportImageRate.Eighth:
                    exportParams.Rate = 8;
                    break;
            }
            // Only Avi and EncodedMp4 receive the split size, converted to bytes.
            if (type == ExportType.Avi || type == ExportType.EncodedMp4)
            {
                if (m_splitFileAmount > 0)
                {
                    exportParams.Cutoff = Convert.ToUInt64(m_splitFileAmount * k_bytesPerMb);
                }
            }

            exportParams.Type = m_selectedFormat.Type;
            // EncodedMp4 takes the chosen encoder, Avi an explicit Unknown, and other types keep
            // the default.
            if (type == ExportType.EncodedMp4)
            {
                exportParams.Coding = (ExportCoding)m_encoder;
            }
            else if (type == ExportType.Avi)
            {
                exportParams.Coding = ExportCoding.Unknown;
            }

            // A password is sent only for Avi with protection checked.
            if (type == ExportType.Avi && IsPasswordProtectionChecked)
            {
                exportParams.Password = ExportPassword;
            }

            // The chosen compression applies to EncodedMp4 and WMP; JPEG is fixed at Excellent and
            // Raw, MP4, GIF and WAV at High.
            if (type == ExportType.EncodedMp4 || type == ExportType.Wmp)
            {
                exportParams.Compression = (ExportCompression)m_compression;
            }
            else if (type == ExportType.Jpg)
            {
                exportParams.Compression = ExportCompression.Excellent;
            }
            else if (type == ExportType.Raw || type == ExportType.Mp4 || 
                    type == ExportType.Gif || type == ExportType.Wav)
            {
                exportParams.Compression = ExportCompression.High;
            }

            exportParams.PageUserText = m_note;

            // Printer output needs the printer's DEVMODE and DEVNAMES handles; if either cannot be
            // obtained an error is shown, and null tells BeginExporting_ to stop.
            if (type == ExportType.Image)
            {
                if (m_printerSettings != null)
                {
                    IntPtr hDevMode = m_printerSettings.GetHdevmode();
                    IntPtr hDevNames = m_printerSettings.GetHdevnames();

                    if (hDevMode == IntPtr.Zero || hDevNames == IntPtr.Zero)
                    {
                        DialogManager.ShowModalMessageBox(Localization.GetString("ExportPageNoPrinterError"),
                            Localization.GetString("MainWindowTitle"), DialogManager.Buttons.Ok, DialogManager.Icon.Error);
                        return null;
                    }

                    exportParams.DevMode = hDevMode;
                    exportParams.DevNames = hDevNames;

                }

                // Page size and hard margins are converted from hundredths of an inch to whole
                // millimetres: 850 by 1100 becomes 216 by 279.
                if (m_pageSettings != null)
                {
                    exportParams.PageWidth = Convert.ToUInt16(m_pageSettings.Bounds.Width * k_mmPerHundredthInch);
                    exportParams.PageHeight = Convert.ToUInt16(m_pageSettings.Bounds.Height * k_mmPerHundredthInch);
                    exportParams.PageLeftMargin = Convert.ToUInt16(m_pageSettings.HardMarginX * k_mmPerHundredthInch);
                    exportParams.PageTopMargin = Convert.ToUInt16(m_pageSettings.HardMarginY * k_mmPerHundredthInch);
                    exportParams.PageRightMargin = Convert.ToUInt16(m_pageSettings.HardMarginX * k_mmPerHundredthInch);
                    exportParams.PageBottomMargin = Convert.ToUInt16(m_pageSettings.HardMarginY * k_mmPerHundredthInch);
                }
            }

            // PDF uses the fixed page from the k_pdf constants whatever printer is set.
            if (type == ExportType.Pdf)
            {
                exportParams.PageWidth = Convert.ToUInt16(k_pdfWidth);
                exportParams.PageHeight = Convert.ToUInt16(k_pdfHeight);
                exportParams.PageLeftMargin = Convert.ToUInt16(k_pdfLeftMargin);
                exportParams.PageTopMargin = Convert.ToUInt16(k_pdfTopMargin);
                exportParams.PageRightMargin = Convert.ToUInt16(k_pdfRightMargin);
                exportParams.PageBottomMargin = Convert.ToUInt16(k_pdfBottomMargin);
            }

            return exportParams;
        }

        /// <summary>
        /// Collects object ids for the devices of every clip, not only the selected one, by
        /// matching search results on device id; returns an empty list when no clip is selected.
        /// </summary>
        private List<uint> GetBlurredObjectIdsForSelectedClip_()
        {
            List<uint> blurredObjectIds = new List<uint>();

            if (m_selectedClip != null)
            {
                IEnumerable<DeviceGid> devicesInClips = m_clips.SelectMany(clip => clip.Devices).Distinct();

                if (devicesInClips != null && m_blurredResults != null)
                {
                    blurredObjectIds = m_blurredResults.Where(res => devicesInClips.Contains(res.DeviceId))
                                            .Select(res => res.ObjectId)
                                            .ToList();
                }
            }

            return blurredObjectIds;
        }

        /// <summary>
        /// Offers a save dialog starting in the last export folder or the desktop and proposing the
        /// default name plus the format's extension; returns the chosen path, or an empty string on
        /// cancel or for printer output.
        /// </summary>
        private string SaveFile_()
        {
            if(m_selectedFormat.Type == ExportType.Image)
            {
                return string.Empty;
            }
            GuiClr.Forms.SaveFileDialog saveDialog = new GuiClr.Forms.SaveFileDialog();
            string explorerPath = RegistryHelper.GetRegistryValue(RegistryHelper.s_lastExportImportPath, Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            string fileName = GetDefaultFileName_() + m_selectedFormat.Extension;

            saveDialog.InitialDir = explorerPath;
            saveDialog.Filter = m_selectedFormat.Filter;
            saveDialog.FileName = fileName;
            saveDialog.SearchPattern = "-*";
            saveDialog.Extension = m_selectedFormat.Extension;

            if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return saveDialog.FileName;
            }

            return string.Empty;
        }

        /// <summary>
        /// Shows the disc-burn dialog; false for printer output, on cancel or with no recorder
        /// chosen. The extension is added unless the name already ends with it, compared without
        /// case, so Export.AVI stays as it is for .avi.
        /// </summary>
        private bool ValidateCdParams_(ExportParams exportParams)
        {
            if(m_selectedFormat.Type == ExportType.Image)
            {
                return false;
            }

            ExportUsingDiscBurn burn = new ExportUsingDiscBurn(new DiscBurnManager());
            burn.FileExt = m_selectedFormat.Extension;
            burn.SelectedFileName = GetDefaultFileName_();

            if (!DialogManager.ShowModal(burn))
            {
                return false;
            }

            IDiscRecorder rec = burn.SelectedRecorder;
            if (rec == null)
            {
                return false;
            }

            string discRecorderId = rec.Id;
            string fileName = burn.SelectedFileName;
            if (!fileName.ToLower().EndsWith(m_selectedFormat.Extension.ToLower()))
            {
                fileName += m_selectedFormat.Extension;
            }

            exportParams.Filename = fileName;
            exportParams.DiscRecorderId = discRecorderId;

            return true;
        }

        /// <summary>
        /// Joins the localised default name with a file-system-safe form of the current local time.
        /// </summary>
        private string GetDefaultFileName_()
        {
            DateTimeFormatter formatter = new DateTimeFormatter();
            DateTime now = DateTime.Now;
            string filesystemAwareTimestamp = formatter.FileSystemAwareTimeStamp(ref now);
            string defaultDiscFileName = Localization.GetString("ExportDiscBurnDialogDefaultName") + filesystemAwareTimestamp;
            return defaultDiscFileName;
        }

        /// <summary>
        /// Looks beside the running assembly, in the configured installer folder (PlayerInstaller
        /// by default), for files starting with the installer base name and returns the one that
        /// sorts last by culture-aware string comparison, not numeric order. An unknown assembly
        /// location, no match or any exception gives an empty string.
        /// </summary>
        private string GetPlayerFile_()
        {
            string result = string.Empty;
            Assembly o = System.Reflection.Assembly.GetExecutingAssembly();
            if (string.IsNullOrEmpty(o.Location))
            {
                return string.Empty;
            }

            string path = System.IO.Path.GetDirectoryName(o.Location);

            try
            {
                string subdirectory = System.IO.Path.Combine(path, ConfigItems.GetStringConfigItem("CmnClient/Gui",
                    "DefaultUpgradePlayerPkgDir", k_defaultPlayerDirectory));
                string defaultExeName = Customization.GetPlayerInstallerExeBaseName + "*";
                
                string[] files = System.IO.Directory.GetFiles(subdirectory, defaultExeName);
                foreach (string file in files)
                {
                    string test = Path.Combine(subdirectory, file);
                    if (test.CompareTo(result) > 0)
                    {
                        result = test;
                    }
                }
            }
            catch(Exception)
            {
                return string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Creates the formats first so a format is selected before stored values apply; each value
        /// falls back to its default when nothing is stored. The export-player option is on only
        /// when an installer is found and the stored choice allows it, and printer name and paper
        /// size are filled only for a valid printer.
        /// </summary>
        private void SetDefaultValues_()
        {
            CreateDefaultExportFormats_();

            RecordedResolution = new Size(GuiClr.Base.Helpers.RegistryHelper.GetRegistryValue(k_regKeyWidth, (int)k_defaultResolution.Width), 
                GuiClr.Base.Helpers.RegistryHelper.GetRegistryValue(k_regKeyHeight, (int)k_defaultResolution.Height));
            this.Encoder = GuiClr.Base.Helpers.RegistryHelper.GetRegistryValue(k_regKeyEncoder, (int)ExportCoding.VC1);
            this.Compression = GuiClr.Base.Helpers.RegistryHelper.GetRegistryValue(k_regKeyCompression, (int)ExportCompression.Excellent);
            this.SplitFileAmount = GuiClr.Base.Helpers.RegistryHelper.GetRegistryValue(k_regKeyCutOffMb, k_unlimitedSplitFileSize);
            this.IsShowOverlayTimeChecked = GuiClr.Base.Helpers.RegistryHelper.GetRegistryValue(k_regKeyOverlayTime, true);
            this.IsShowOverlayNameChecked = GuiClr.Base.Helpers.RegistryHelper.GetRegistryValue(k_regKeyOverlayName, false);
            this.IsShowOverlayLocationChecked = GuiClr.Base.Helpers.RegistryHelper.GetRegistryValue(k_regKeyOverlayLocation, false);
            this.IsShowOverlayAnalyticsChecked = GuiClr.Base.Helpers.RegistryHelper.GetRegistryValue(k_regKeyOverlayAnalytics, false);
            this.IsExportPlayerChecked = IsPlayerAvailableToExport && GuiClr.Base.Helpers.RegistryHelper.GetRegistryValue(k_regKeyCopyPlayer, true);
            this.IsPasswordProtectionChecked = GuiClr.Base.Helpers.RegistryHelper.GetRegistryValue(k_regPasswordProtect, false);
            // Set on the field, so no change notification is raised.
            this.m_exportRate = ExportImageRate.Full;
            this.IsSkipGapsChecked = GuiClr.Base.Helpers.RegistryHelper.GetRegistryValue(k_regKeySkipGaps, true);
            this.ImageCount = GuiClr.Base.Helpers.RegistryHelper.GetRegistryValue(k_regKeyImageCount, 1);

            if (m_printerSettings == null)
            {
                m_printerSettings = new System.Drawing.Printing.PrinterSettings();
            }
            if (!m_printerSettings.IsValid)
            {
                return;
            }

            if (m_pageSettings == null)
            {
                m_pageSettings = m_printerSettings.DefaultPageSettings;
            }

            SetValue_(ref m_printerName, m_printerSettings.PrinterName, () => PrinterName);
            SetValue_(ref m_paperSize, m_pageSettings.PaperSize.PaperName, () => PaperSize);
        }

        /// <summary>
        /// Each proxy pairs a type with the option flags the rest of the class tests, such as
        /// TimeRange, MultiClip and ImageRegion. List order is also the fallback order: the Avi
        /// format is added first unconditionally, so it is chosen when the stored type is not
        /// offered.
        /// </summary>
        private void CreateDefaultExportFormats_()
        {
            ExportFormatProxy standardAviMp4 = new ExportFormatProxy(ExportType.Avi, 
                                                    ExportOptions.MultiClip          |
                                                    ExportOptions.ExportControlCenterPlayer  |
                                                    ExportOptions.SplitFile          |
                                                    ExportOptions.TimeRange          |
                                                    ExportOptions.ImageRate          |
                                                    ExportOptions.BurnToDisc         |
                                                    ExportOptions.MultiDevice        |
                                                    ExportOptions.PasswordProtect);
            ExportFormatProxy encodedMp4 = new ExportFormatProxy(ExportType.EncodedMp4, 
                                                    ExportOptions.SplitFile          |
                                                    ExportOptions.SkipGaps           |
                                                    ExportOptions.TimeRange          |
                                                    ExportOptions.ImageRate          |
                                                    ExportOptions.Encoder            |
                                                    ExportOptions.Quality            |
                                                    ExportOptions.Resolution         |
                                                    ExportOptions.Overlays           |
                                                    ExportOptions.ImageRegion        |
                                                    ExportOptions.ImageProperties    |
                                                    ExportOptions.BurnToDisc         |
                                                    ExportOptions.CanExportAnalytics);
            ExportFormatProxy previewImageButton = new ExportFormatProxy(ExportType.Jpg, 
                                                        ExportOptions.TimeRange          |
                                                        ExportOptions.ImageRate          |
                                                        ExportOptions.Resolution         |
                                                        ExportOptions.Overlays           |
                                                        ExportOptions.ImageCountCap      |
                                                        ExportOptions.ImageRegion        |
                                                        ExportOptions.ImageProperties);
            ExportFormatProxy standardWmPlayer = new ExportFormatProxy(ExportType.Wmp, 
                                                    ExportOptions.TimeRange          |
                                                    ExportOptions.ImageRate          |
                                                    ExportOptions.Quality            |
                                                    ExportOptions.Resolution         |
                                                    ExportOptions.Overlays           |
                                                    ExportOptions.ImageCountCap      |
                                                    ExportOptions.ImageRegion        |
                                                    ExportOptions.ImageProperties);
            ExportFormatProxy standardMp4Player = new ExportFormatProxy(ExportType.Mp4,
                                                    ExportOptions.TimeRange          |
                                                    ExportOptions.ImageRate          |
                                                    ExportOptions.Resolution         |
                                                    ExportOptions.Overlays           |
                                                    ExportOptions.ImageCountCap      |
                                                    ExportOptions.ImageRegion        |
                                                    ExportOptions.ImageProperties);
            ExportFormatProxy printerFriendly = new ExportFormatProxy(ExportType.Image, 
                                                    ExportOptions.Time               |
                                                    ExportOptions.Overlays           |
                                                    ExportOptions.PrinterSettings    |
                                                    ExportOptions.ExportNotes        |
                                                    ExportOptions.ImageRegion        |
                                                    ExportOptions.ImageProperties);
            ExportFormatProxy forensicFriendlyReport = new ExportFormatProxy(ExportType.Pdf, 
                                                        ExportOptions.Time               |
                                                        ExportOptions.Overlays           |
                                                        ExportOptions.ExportNotes        |
                                                        ExportOptions.ImageRegion        |
                                                        ExportOptions.ImageProperties);
            ExportFormatProxy audioTrack = new ExportFormatProxy(ExportType.Wav, ExportOptions.TimeRange);
            ExportFormatProxy condensedMp4 = new ExportFormatProxy(ExportType.CondensedMp4,
                                                        ExportOptions.TimeRange             |
                                                        ExportOptions.Resolution            |
                                                        ExportOptions.Overlays              |
                                                        ExportOptions.ImageRegion           |
                                                        ExportOptions.BurnToDisc            |
                                                        ExportOptions.CanExportAnalytics);
            ExportFormatProxy singleGif = new ExportFormatProxy(ExportType.Gif,
                                                            ExportOptions.TimeRange          |
                                                            ExportOptions.ImageRate          |
                                                            ExportOptions.ImageCountCap);
            ExportFormatProxy singleBmp = new ExportFormatProxy(ExportType.Bmp,
                                                            ExportOptions.TimeRange);
            ExportFormatProxy singlePng = new ExportFormatProxy(ExportType.Png,
                                                            ExportOptions.TimeRange);
            ExportFormatProxy singleTiff = new ExportFormatProxy(ExportType.Tiff,
                                                            ExportOptions.TimeRange);
            ExportFormatProxy multiClipMp4 = new ExportFormatProxy(ExportType.MultiClipMp4, 
                                                        ExportOptions.TimeRange          |
                                                        ExportOptions.MultiDevice);

            m_formats.Add(standardAviMp4);
            // EncodedMp4 and CondensedMp4 are offered only in Default mode and only with their
            // config switches on.
            if (m_mode == ExportMode.Default)
            {
                if (m_bLegacyAviEnabled)
                {
                    m_formats.Add(encodedMp4);
                }

                if (m_bFfmpegAviEnabled)
                {
                    m_formats.Add(condensedMp4);
                }
            }
            m_formats.Add(previewImageButton);
            m_formats.Add(standardWmPlayer);
            m_formats.Add(standardMp4Player);
            // The extra formats appear only with export debug options on.
            if (m_bDebugEnabled)
            {
                m_formats.Add(singleGif);
                m_formats.Add(singleBmp);
                m_formats.Add(singlePng);
                m_formats.Add(singleTiff);
                m_formats.Add(multiClipMp4);
            }

            if (m_printerSettings == null)
            {
                m_printerSettings = new System.Drawing.Printing.PrinterSettings();
            }
            // The printer format needs a valid printer.
            if (m_printerSettings.IsValid)
            {
                m_formats.Add(printerFriendly);
            }
            
            m_formats.Add(forensicFriendlyReport);
            // The audio format is offered only in Default mode.
            if (m_mode == ExportMode.Default)
            {
                m_formats.Add(audioTrack);
            }

            int regFormat = GuiClr.Base.Helpers.RegistryHelper.GetRegistryValue(k_regKeyFormat, (int)ExportType.Avi);

            // Snapshot modes always start with the WMP format; Default mode restores the stored
            // type.
            if (IsSnapshotExport_)
            {
                SelectedFormat = standardWmPlayer;
            }
            else
            {
                SelectedFormat = m_formats.FirstOrDefault(f => (int)f.Type == regFormat) ?? m_formats.FirstOrDefault();
            }

            RaisePropertyChanged_(() => Formats);
        }

        private void UpdateAnalyticsActivityOverlay_()
        {
            ToggleOverlays_(ImageOverlayTypes.SessionActivityVisualization, IsShowOverlayAnalyticsChecked);
        }

        /// <summary>
        /// Adds or clears the given flags in m_overlays: with Time and Name set, clearing Name
        /// leaves Time, and clearing a flag that is not set changes nothing.
        /// </summary>
        private void ToggleOverlays_(ImageOverlayTypes overlay, bool isAdded)
        {
            if (!isAdded)
            {
                m_overlays &= ~overlay;
            }
            else
            {
                m_overlays |= overlay;
            }

            RaisePropertyChanged_(() => Overlays);
        }

        /// <summary>
        /// Opens the crop dialog on a snapshot of the selected device. For a fisheye camera in a
        /// snapshot mode the dialog uses the snapshot job's Uuid, so m_exportJob must exist;
        /// otherwise it uses this tab. On OK the resolution is recomputed from the new crop,
        /// swapped when sideways, and applied to the panel when one is loaded.
        /// </summary>
        private void ChangeImageRegion_()
        {
            CameraRoiForm form = new CameraRoiForm();
            
            if(SelectedClip != null)
            {
                form.Device = SelectedClip.SelectedDevice;
            }
            form.StreamMode = StreamMode.Snapshot;
            // If this is a snapshot export, not from the timeline, and a fisheye device is still selected in the control center, then we need to ExportJob.
            if(IsSnapshotExport_ && IsFisheyeEnabled_)
            {
                form.ExportJob = m_exportJob.Uuid;
            }
            else
            {
                form.ParentTabPanel = this;
            }
            
            form.ROI = m_roi;
            form.Caption = Localization.GetString("ExportRoiFormCaption");

            if (DialogManager.ShowModal(form))
            {
                Size resolution = new Size(m_displayResolution.Width * form.ROI.Width, m_displayResolution.Height * form.ROI.Height);

                if(m_rotation.IsSideways())
                {
                    resolution = resolution.FlipSideways();
                }

                RecordedResolution = resolution;
                m_roi = form.ROI;

                if(m_imagePanel != null)
                {
                    m_imagePanel.InputRoi = m_roi;
                    UpdateDefaultResolution_(m_roi);
                }
            }
        }

        /// <summary>
        /// Writes the current choices under the k_reg names; the analytics overlay is written only
        /// when analytics are enabled, so a stored value is left as it is in sessions where
        /// analytics are not available.
        /// </summary>
        private void SaveRegistryValues_()
        {
            if (m_selectedFormat != null)
            {
                RegistryHelper.SetRegistryValue(k_regKeyFormat, (int)m_selectedFormat.Type);
            }
            RegistryHelper.SetRegistryValue(k_regKeyCompression, Compression);
            RegistryHelper.SetRegistryValue(k_regKeyEncoder, Encoder);
            RegistryHelper.SetRegistryValue(k_regKeyCutOffMb,Convert.ToInt32(m_splitFileAmount));
            RegistryHelper.SetRegistryValue(k_regKeyCopyPlayer, m_bIsExportPlayer);
            RegistryHelper.SetRegistryValue(k_regKeySkipGaps, m_bSkipGaps);
            RegistryHelper.SetRegistryValue(k_regPasswordProtect, m_bIsPasswordProtectionChecked);
            RegistryHelper.SetRegistryValue(k_regKeyOverlayTime, m_bShowOverlayTime);
            RegistryHelper.SetRegistryValue(k_regKeyOverlayName, m_bShowOverlayName);
            RegistryHelper.SetRegistryValue(k_regKeyOverlayLocation, m_bShowOverlayLocation);
            if (IsAnalyticsEnabled)
            {
                RegistryHelper.SetRegistryValue(k_regKeyOverlayAnalytics, m_bShowOverlayAnalytics);
            }
            RegistryHelper.SetRegistryValue(k_regKeyWidth, ResolutionWidth);
            RegistryHelper.SetRegistryValue(k_regKeyHeight, ResolutionHeight);
            RegistryHelper.SetRegistryValue(k_regKeyImageCount, ImageCount);
        }
        #endregion

    }
}
