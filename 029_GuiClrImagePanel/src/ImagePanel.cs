/*
 * Shows the video of one camera or export job through an ImagePanelVC, with render output, digital
 * and mechanical PTZ layers, analytics and text overlays, toolbars and an optional chain of
 * decorator controls around them. Changes to the device, export job, stream mode or playback all
 * lead to StartStream_, which picks a stream group for the mode and starts the VC on it. The VC's
 * status, metadata, audio, recording and histogram events are turned into bindable properties and
 * PropertyChanged notifications. Catalog, link and privilege subscriptions are rebuilt whenever
 * the device changes, and Dispose undoes what the constructor wires up. Audio input and output are
 * each held by at most one panel at a time through two static fields.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Helpers;
using GuiClr.Configs;
using GuiClr.Controls;
using GuiClr.ImagePanel.Analytics;
using GuiClr.SavedViews;
using GuiClr.Utils;
using Point = System.Windows.Point;
using Rect = System.Windows.Rect;
using BitmapRotation = System.Windows.Media.Imaging.Rotation;
using DateTimeFormatter = GuiClr.Base.Helpers.DateTimeFormatter;
using DateTimeOps = EagleClr.DateTimeOps;

namespace GuiClr.ImagePanel
{
    [ContentProperty("Children")]
    public partial class ImagePanel : ChildPanelElement, IImagePanel
    {
        /// <summary>
        /// Formats both timestamp strings in UpdateTimestamp_ and is disposed together with the
        /// panel.
        /// </summary>
        private readonly DateTimeFormatter m_dateTimeFormatter = new DateTimeFormatter();
        /// <summary>
        /// Largest movement, in device-independent pixels on each axis, allowed between right
        /// button down and up for the release to still open the context menu; a drift of 5 or more
        /// on either axis opens nothing.
        /// </summary>
        private const double k_contextMenuMoveArea = 5;
        /// <summary>
        /// Caps the width of the modal box that ShowDisplayAdjustments uses when it is not asked
        /// for a popup.
        /// </summary>
        private const double k_displayAdjustmentDialogMaxWidth = 300;

        /// <summary>
        /// Video controller that owns the stream; it is created, reference-counted and initialized
        /// in the constructor, and Dispose releases it with DecreaseRefCount. Many properties here
        /// only forward to it.
        /// </summary>
        protected ImagePanelVC m_vc;
        /// <summary>
        /// Stream group chosen by StartStream_ for the current mode; it stays null when no group
        /// applies, and UpdateFocusedStream_ reports the focused stream to it.
        /// </summary>
        private IStreamGroupSource m_groupSource;
        protected DeviceGid m_device;
        /// <summary>
        /// When set, StartStream_ starts the export job instead of the device stream.
        /// </summary>
        private Uuid m_exportJob;
        private string m_name;
        private string m_location;
        private RecordingMode m_recordingMode;
        private string m_licensePlates;
        /// <summary>
        /// Overlay flags currently in effect; NotifyMotionVC_ compares new flags against this
        /// before overwriting it, so it must hold the previous value at that point.
        /// </summary>
        private ImageOverlayTypes m_overlays;
        /// <summary>
        /// Copied from the camera entity info; gates snapshots in playback and all appearance
        /// search checks.
        /// </summary>
        protected bool m_bHasRecordedData;
        /// <summary>
        /// When set from the camera's ZoomToCenterOnly capability, Zoom(x, y, z) replaces the point
        /// with the centre 0.5, 0.5.
        /// </summary>
        private bool m_bRestrictZoomToCenter;
        private readonly MechanicalPtz m_mechanicalPtz;
        private MotionRegionPanel m_motionRegionPanel;
        private ImagePanelTimeStampHandler m_imagePanelTimeStampHandler;
        protected BoundingBoxOverlay m_boundingBoxOverlay;
        protected BoundingBoxBlurringOverlay m_boundingBoxBlurringOverlay;
        protected DistanceOverlay m_distanceOverlay;
        protected DimmingOverlay m_dimmingOverlay;
        protected AnalyticsOverlayBase m_analyticsOverlay;
        protected AnalyticsOverlayView m_analyticsOverlayView;
        protected IMetadata m_metadata;
        /// <summary>
        /// Source region reported by the latest metadata; RemoveMetadata_ resets it to Rect.Empty.
        /// </summary>
        private Rect m_sourceRoi;
        /// <summary>
        /// Where the last mouse button went down, relative to this panel, for the click test in
        /// OnPreviewMouseUp.
        /// </summary>
        private Point m_mouseDownPoint;
        private bool m_bIsDisposed;
        /// <summary>
        /// Mirror of the client setting; when true, timestamps are shown in the device root's time
        /// zone rather than local time.
        /// </summary>
        private bool m_bDeviceTimeZones;
        /// <summary>
        /// Input ROI set while the rotation was Rotate0, kept for the next metadata update;
        /// OnMetadataChanged_ then rotates it by the rotation that metadata reports and clears it.
        /// </summary>
        protected Rect? m_applyRotatedRoiOnUpdate;
        /// <summary>
        /// The one callout popup shared by display adjustments, infrared LED configuration and
        /// stream properties; opening one kind closes whichever is open.
        /// </summary>
        private CalloutPopup m_popup;
        /// <summary>
        /// Last PTZ entity seen by UpdatePtzControls_; Dispose unsubscribes from it and disposes
        /// it.
        /// </summary>
        private EntityInfoPtz m_ptzInf;
        private bool m_allowUnusualFilter;

        /// <summary>
        /// Linked text sources keyed by link id, so a re-sent link replaces the old entry and
        /// removals work by id alone.
        /// </summary>
        private readonly Dictionary<LinkGid, Link> m_ttxLinks = new Dictionary<LinkGid, Link>();
        /// <summary>
        /// Linked digital outputs keyed by link id; HasLinkedDigitalOutput and ShowDigitalOutputs
        /// read it.
        /// </summary>
        private readonly Dictionary<LinkGid, Link> m_digitalOutputLinks = new Dictionary<LinkGid, Link>();

        /// <summary>
        /// Door links keyed by link id; UpdateDoorLinks_ fills it with links whose access control
        /// root is connected, and OnDoorLinksUpdated_ then adds and removes entries by id.
        /// </summary>
        private readonly Dictionary<LinkGid, Link> m_doorLinks = new Dictionary<LinkGid, Link>();
        public bool HasConnectedFailoverDevice { get; private set; }

        /// <summary>
        /// -1 until known; ToggleAudioInput copies the VC's volume here when this panel takes the
        /// microphone, and the setter only accepts values while this panel is the active input.
        /// </summary>
        private float m_audioInputVolume = -1;
        /// <summary>
        /// -1 until the VC's ClientMicrophoneLevel event reports a level.
        /// </summary>
        private float m_audioOutputVolume = -1;

        /// <summary>
        /// Black root element; its Child is either the first decorator or m_panelItems, as set by
        /// UpdateDecoratorStack_.
        /// </summary>
        protected readonly Border m_background = new Border();
        /// <summary>
        /// Holds the render panel and every overlay layer; it is the innermost content of the
        /// decorator chain.
        /// </summary>
        protected FitToBoundsPanel m_panelItems = new FitToBoundsPanel();

        private readonly RenderPanel m_renderPanel = new RenderPanel();
        private DigitalPtz m_digitalPtz = new DigitalPtz();
        private ToolbarOverlayView m_toolbarOverlayView = new ToolbarOverlayView();
        protected TextOverlayView m_textOverlayView = new TextOverlayView();
        private ThirdPartyOverlayPanel m_thirdPartyOverlayPanel = new ThirdPartyOverlayPanel();
        private VideoIntercomOverlayView m_videoIntercomOverlayView = new VideoIntercomOverlayView();
        private BlueScreenPanel m_blueScreenPanel = new BlueScreenPanel();
        private ImageRequestVC m_imageRequestVC = new ImageRequestVC(true);

        /// <summary>
        /// Controls that wrap the panel content, outermost first; any change to the collection
        /// rebuilds the chain.
        /// </summary>
        protected readonly ObservableCollection<ContentControl> m_decorators = new ObservableCollection<ContentControl>();
        /// <summary>
        /// Decorators linked by the last rebuild, kept so the next rebuild can unlink them even
        /// after m_decorators has changed.
        /// </summary>
        protected readonly List<ContentControl> m_currentDecorators = new List<ContentControl>();

        /// <summary>
        /// PTZ entity ids whose EntityInfoChanged this panel subscribed to, so each is subscribed
        /// once and ClearPtzEntityChangedCallbacks_ can remove them all.
        /// </summary>
        private HashSet<DeviceGid> m_ptzEntitiesObservingChange = new HashSet<DeviceGid>();

        /// <summary>
        /// Setting DeviceId runs OnDeviceChanged_, which moves every catalog subscription to the
        /// new device and restarts the stream.
        /// </summary>
        public static readonly DependencyProperty DeviceIdProperty = DependencyProperty.Register(nameof(DeviceId), typeof(DeviceGid), typeof(ImagePanel), new UIPropertyMetadata(null, (d, e) => ((ImagePanel)d).OnDeviceChanged_((DeviceGid)e.NewValue)));

        public DeviceGid DeviceId
        {
            get { return (DeviceGid)GetValue(DeviceIdProperty); }
            set { SetValue(DeviceIdProperty, value); }
        }

        /// <summary>
        /// Setting ExportJob stores it and restarts the stream; a non-null job takes precedence
        /// over the device in StartStream_.
        /// </summary>
        public static readonly DependencyProperty ExportJobProperty =
            DependencyProperty.Register(nameof(ExportJob), typeof(Uuid), typeof(ImagePanel),
                new UIPropertyMetadata(null, (d, e) => ((ImagePanel)d).OnExportJobChanged_((Uuid)e.NewValue)));

        public Uuid ExportJob
        {
            get { return (Uuid)GetValue(ExportJobProperty); }
            set { SetValue(ExportJobProperty, value); }
        }

        /// <summary>
        /// Saved, Live, Replay and Export are the stream modes this panel accepts.
        /// </summary>
        protected override StreamMode AllowedStreamModes_ => StreamMode.Saved | StreamMode.Live | StreamMode.Replay |
                                                             StreamMode.Export;

        /// <summary>
        /// The VC itself serves as the render target host, the same object handed to the render
        /// panel in the constructor.
        /// </summary>
        public IRenderTargetHost RenderTargetHost
        {
            get { return m_vc; }
        }

        public bool AudioInputAvailable
        {
            get { return m_bAudioInputAvailable; }
        }

        /// <summary>
        /// In playback the camera must have recorded data; when live and loaded, a known root must
        /// be connected and active (no root info passes). In every case the snapshot privilege is
        /// needed and the stream state may be neither Invalid nor Error. Example: playback with no
        /// recorded data returns false before any privilege is checked.
        /// </summary>
        public virtual bool CanSaveSnapshot
        {
            get
            {
                if (IsPlayback)
                {
                    if (!m_bHasRecordedData)
                        return false;
                }
                else if (IsLoaded)
                {
                    if (m_rootInfo != null &&
                        (!m_rootInfo.IsConnected || !m_rootInfo.IsActive))
                        return false;
                }

                // Without a GuiManager instance there are no permissions to ask, so the result is
                // false.
                var gm = GuiManager.Instance;
                return gm != null &&
                       gm.PermissionsManager.IsAllowed(Privilege.CaptureSnapshot, m_device) &&
                       m_streamState != StreamState.Invalid &&
                       m_streamState != StreamState.Error;
            }
        }

        /// <summary>
        /// Only the recorded-video privilege for this device decides; no GuiManager gives false.
        /// </summary>
        public bool CanViewRecordedVideo
        {
            get
            {
                var gm = GuiManager.Instance;
                if (gm == null)
                    return false;
                return gm.PermissionsManager.IsAllowed(Privilege.SdkReviewRecorded, m_device);
            }
        }

        /// <summary>
        /// Blocked while the parent view plays a clip; otherwise maximizing needs a stream that is
        /// neither Invalid nor Error.
        /// </summary>
        public override bool CanMaximize
        {
            get
            {
                if (ParentViewPanel != null && ParentViewPanel.IsClipPlaybackAvailable && ParentViewPanel.ClipPlaybackMode)
                    return false;

                return (m_streamState != StreamState.Invalid && m_streamState != StreamState.Error);
            }
        }

        /// <summary>
        /// False only when the parent view has clip playback available and is in clip playback
        /// mode; with no parent view, or no clip playback, the panel can close.
        /// </summary>
        public virtual bool CanClose
        {
            get
            {
                if (ParentViewPanel != null && !ParentViewPanel.IsClipPlaybackAvailable)
                    return true;

                return !(ParentViewPanel != null && ParentViewPanel.IsClipPlaybackAvailable && ParentViewPanel.ClipPlaybackMode);
            }
        }

        /// <summary>
        /// Needs a parent view outside clip playback mode and at least one linked text source.
        /// </summary>
        public virtual bool CanShowTextSource
        {
            get
            {
                return ParentViewPanel != null && !ParentViewPanel.ClipPlaybackMode && HasLinkedTextSource;
            }
        }

        /// <summary>
        /// Both the server's AlmMonitoring capability and at least one door link to this device
        /// whose source the user may monitor are required; an unknown server gives false.
        /// </summary>
        public virtual bool CanShowDoorSwipes
        {
            get
            {
                if (DeviceId == null)
                    return false;

                var serverInfo = GuiManager.Instance.SystemCatalog.GetServer(DeviceId.ToServerGid);
                if (serverInfo == null)
                    return false;
                var accessControlMonitoringAllowed = serverInfo.AccessControlCaps.HasFlag(AccessControlCaps.AlmMonitoring);
                // Only links whose target is this device count, and each source is checked against
                // the AccessControlMonitoring privilege separately.
                var accessControlMonitoringUserAllowed = m_doorLinks.Any(doorLink => doorLink.Value.Target == DeviceId && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.AccessControlMonitoring, doorLink.Value.Source));
                return accessControlMonitoringAllowed && accessControlMonitoringUserAllowed;
            }
        }

        //
        // Audio handling
        //

        private static ImagePanel ms_activeAudioInput;
        /// <summary>
        /// The panel that currently holds the microphone, or null; shared by all panels.
        /// </summary>
        public static ImagePanel ActiveAudioInput { get { return ms_activeAudioInput; } }

        /// <summary>
        /// The setter only toggles when the requested state differs from the current one, so
        /// setting true twice does not switch the input off again.
        /// </summary>
        public bool AudioInputEnabled
        {
            get { return ms_activeAudioInput == this; }
            set
            {
                if ((ms_activeAudioInput == this) == value)
                    return;

                ToggleAudioInput();
            }
        }

        private bool m_bClearOnInactive;

        /// <summary>
        /// Besides the render panel, this flag makes OnMetadataChanged_ forward metadata to
        /// MetadataChanged while the panel has no source.
        /// </summary>
        public bool ClearOnInactive
        {
            set
            {
                m_bClearOnInactive = value;
                m_renderPanel.ClearOnInactive = value;
            }
        }

        /// <summary>
        /// Ignored unless this panel is the active audio input; otherwise the value is stored,
        /// pushed to the VC and announced.
        /// </summary>
        public float AudioInputVolume
        {
            get { return m_audioInputVolume; }

            set
            {
                if (ms_activeAudioInput != this)
                    return;

                m_audioInputVolume = value;
                m_vc.AudioInputVolume = value;
                NotifyPropertyChanged_("AudioInputVolume");
            }
        }

        public bool AudioOutputAvailable
        {
            get { return m_bAudioOutputAvailable; }
        }

        public float AudioOutputVolume
        {
            get { return m_audioOutputVolume; }
        }

        private static ImagePanel ms_activeAudioOutput;
        private StreamState m_streamState;

        /// <summary>
        /// Only one panel plays audio output at a time: enabling it here claims the static slot,
        /// turns on this VC, then turns off the previous holder's VC and notifies that panel so its
        /// bindings update.
        /// </summary>
        public bool AudioOutputEnabled
        {
            get { return ms_activeAudioOutput == this; }
            set
            {
                // Setting the current state again is a no-op and raises no notification.
                if (value == (ms_activeAudioOutput == this))
                    return;
                if (!value)
                {
                    ms_activeAudioOutput = null;
                    m_vc.AudioOutputEnabled = false;
                }
                else
                {
                    // The previous holder is remembered before the slot is overwritten so its VC
                    // can be switched off afterwards.
                    var previousActiveAudioOutput = ms_activeAudioOutput;
                    ms_activeAudioOutput = this;
                    m_vc.AudioOutputEnabled = true;

                    if (previousActiveAudioOutput != null)
                    {
                        previousActiveAudioOutput.m_vc.AudioOutputEnabled = false;
                        previousActiveAudioOutput.NotifyPropertyChanged_("AudioOutputEnabled");
                    }
                }
                NotifyPropertyChanged_("AudioOutputEnabled");
            }
        }

        public static ImagePanel ActiveAudioOutput { get { return ms_activeAudioOutput; } }

        public VideoIntercomOverlayView VideoIntercomOverlayView
        {
            get { return m_videoIntercomOverlayView; }
        }

        /// <summary>
        /// Setting raises a notification every time, even when the value is unchanged.
        /// </summary>
        public virtual bool ShouldShowAudioToolbars
        {
            get { return m_bShouldShowAudioToolbars; }
            set
            {
                m_bShouldShowAudioToolbars = value;
                NotifyPropertyChanged_("ShouldShowAudioToolbars");
            }
        }

        // end audio
        private bool m_bShouldShowAudioToolbars = true;

        public string CameraName
        {
            get { return m_name; }
        }

        public string CameraLocation
        {
            get { return m_location; }
        }

        public RecordingMode RecordingMode
        {
            get { return m_recordingMode; }
        }

        public string LicensePlates
        {
            get { return m_licensePlates; }
        }

        /// <summary>
        /// True while at least one text source link targets this device.
        /// </summary>
        public virtual bool HasLinkedTextSource
        {
            get { return m_ttxLinks.Count > 0; }
        }

        /// <summary>
        /// False without a device or the UseDigitalOutputs privilege for it, even when links exist.
        /// </summary>
        public virtual bool HasLinkedDigitalOutput
        {
            get
            {
                if (m_device == null ||
                    !GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.UseDigitalOutputs, m_device))
                {
                    return false;
                }

                return m_digitalOutputLinks.Count > 0;
            }
        }

        /// <summary>
        /// The server must have the AlmCommandIO capability, and a door link to this device must
        /// exist whose source passes the AccessControlMonitoring privilege check; an unknown server
        /// gives false.
        /// </summary>
        public virtual bool CanGrantDoorAccess
        {
            get
            {
                if (DeviceId == null)
                    return false;

                var serverInfo = GuiManager.Instance.SystemCatalog.GetServer(DeviceId.ToServerGid);
                var serverHasAccessControlCommandCaps = serverInfo != null && serverInfo.AccessControlCaps.HasFlag(AccessControlCaps.AlmCommandIO);
                var hasAccessControlCommandIoUserPrivileges = m_doorLinks.Any(doorLink => doorLink.Value.Target == DeviceId && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.AccessControlMonitoring, doorLink.Value.Source));
                return serverHasAccessControlCommandCaps && hasAccessControlCommandIoUserPrivileges;
            }
        }

        /// <summary>
        /// True as soon as any door link is held, whatever its target or privileges.
        /// </summary>
        public virtual bool HasLinkedDoor
        {
            get { return m_doorLinks.Any(); }
        }

        private bool m_bHasAlarm;
        /// <summary>
        /// Each assignment raises PropertyChanged and HasAlarmChanged, even when the value does not
        /// change.
        /// </summary>
        public virtual bool HasAlarm
        {
            get { return m_bHasAlarm; }
            set
            {
                m_bHasAlarm = value;
                NotifyPropertyChanged_(nameof(HasAlarm));
                HasAlarmChanged?.Invoke(m_bHasAlarm);
            }
        }

        /// <summary>
        /// Zoomed in means the VC's input ROI differs from the default input ROI.
        /// </summary>
        public bool IsZoomedIn
        {
            get
            {
                return m_vc.InputRoi != MatrixOps.DefaultInputRoi;
            }
        }

        /// <summary>
        /// Changes go through OnRoiChanged_, which writes into the VC only when the value differs
        /// from what the VC holds.
        /// </summary>
        public static readonly DependencyProperty RoiProperty = DependencyProperty.Register(nameof(Roi), typeof(PanelRoi), typeof(ImagePanel), new PropertyMetadata(OnRoiChanged_));
        public PanelRoi Roi
        {
            get { return (PanelRoi)GetValue(RoiProperty); }
            set { SetValue(RoiProperty, value); }
        }

        /// <summary>
        /// Writes Roi into the VC only when Nx, Ny or Nz differ from the VC's values; RoiChanged_
        /// pushes the VC's own Roi back into this property, and the comparison keeps that
        /// write-back from returning to the VC. Panels without a VC are ignored.
        /// </summary>
        private static void OnRoiChanged_(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is ImagePanel control))
            {
                return;
            }

            if (control.m_vc == null)
            {
                return;
            }

            if (control.m_vc.Roi.Nx != control.Roi.Nx || control.m_vc.Roi.Ny != control.Roi.Ny || control.m_vc.Roi.Nz != control.Roi.Nz)
            {
                control.m_vc.Roi = control.Roi;
            }
        }

        /// <summary>
        /// Forwarded to the VC without a copy here; SaveData and LoadData carry it with the saved
        /// view.
        /// </summary>
        public byte[] RoiCalibration
        {
            get
            {
                return m_vc.RoiCalibration;
            }
            set
            {
                m_vc.RoiCalibration = value;
            }
        }

        public Rect OutputRoi
        {
            get
            {
                return m_vc.OutputRoi;
            }
        }

        public MechanicalPtzState MechanicalPtzState
        {
            get
            {
                return m_mechanicalPtz.MechanicalPtzState;
            }
        }

        /// <summary>
        /// Raised for each metadata update from the render panel, after this panel has updated its
        /// own state from it.
        /// </summary>
        public event MetadataHandler MetadataChanged;

        /// <summary>
        /// Time of the last frame, from metadata; RemoveMetadata_ resets it to DateTime.MinValue,
        /// which InstantReplay treats as unknown.
        /// </summary>
        public static readonly DependencyProperty TimestampProperty = DependencyProperty.Register(nameof(Timestamp), typeof(DateTime), typeof(ImagePanel), new UIPropertyMetadata());

        public virtual DateTime Timestamp
        {
            get { return (DateTime)GetValue(TimestampProperty); }
            set { SetValue(TimestampProperty, value); }
        }

        public static readonly DependencyProperty TimestampStringProperty = DependencyProperty.Register(nameof(TimestampString), typeof(string), typeof(ImagePanel), new UIPropertyMetadata());

        public string TimestampString
        {
            get { return (string)GetValue(TimestampStringProperty); }
            set { SetValue(TimestampStringProperty, value); }
        }

        public static readonly DependencyProperty LiveTimestampStringProperty = DependencyProperty.Register(nameof(LiveTimestampString), typeof(string), typeof(ImagePanel), new UIPropertyMetadata());

        public string LiveTimestampString
        {
            get { return (string)GetValue(LiveTimestampStringProperty); }
            set { SetValue(LiveTimestampStringProperty, value); }
        }

        public static readonly DependencyProperty MotionFeatureVectorProperty = DependencyProperty.Register(nameof(MotionFeatureVector), typeof(FeatureVector), typeof(ImagePanel), new UIPropertyMetadata());

        public FeatureVector MotionFeatureVector
        {
            get { return (FeatureVector)GetValue(MotionFeatureVectorProperty); }
            set { SetValue(MotionFeatureVectorProperty, value); }
        }

        /// <summary>
        /// Reads false and ignores writes when there is no VC.
        /// </summary>
        public bool SendMotionFeatureVectors
        {
            get
            {
                if (m_vc == null)
                    return false;
                return m_vc.SendMotionFeatureVectors;
            }
            set
            {
                if (m_vc != null)
                    m_vc.SendMotionFeatureVectors = value;
            }
        }

        /// <summary>
        /// Content given in XAML lands in the third-party overlay panel; returns null once Dispose
        /// has dropped that panel.
        /// </summary>
        public UIElementCollection Children
        {
            get { return m_thirdPartyOverlayPanel == null ? null : m_thirdPartyOverlayPanel.Children; }
        }

        public ICollection<ContentControl> Decorators
        {
            get { return m_decorators; }
        }

        public IMetadata Metadata
        {
            get { return m_metadata; }
        }

        /// <summary>
        /// A device or an export job counts as a source; StartStream_ and OnMetadataChanged_ both
        /// stop early without one.
        /// </summary>
        protected bool HasSource
        {
            get { return m_device != null || m_exportJob != null; }
        }

        /// <summary>
        /// Defaults to the full default input ROI; changes go through OnInputRoiChanged_, which
        /// also handles rotation.
        /// </summary>
        public static readonly DependencyProperty InputRoiProperty = DependencyProperty.Register(nameof(InputRoi), typeof(Rect), typeof(ImagePanel), new PropertyMetadata(MatrixOps.DefaultInputRoi, OnInputRoiChanged_));

        public Rect InputRoi
        {
            get { return (Rect)GetValue(InputRoiProperty); }
            set { SetValue(InputRoiProperty, value); }
        }

        private bool m_bMechanicalPtz;

        /// <summary>
        /// The VC is only told when the value actually changes.
        /// </summary>
        public bool MechanicalPtz
        {
            get { return m_bMechanicalPtz; }

            set
            {
                if (m_bMechanicalPtz == value) return;
                m_bMechanicalPtz = value;
                m_vc.MechanicalPtz = value;
            }
        }

        private bool m_bMaxQuality;

        /// <summary>
        /// Setting true calls SetMaxQuality on every assignment; setting false only clears the flag
        /// and tells the VC nothing.
        /// </summary>
        public bool MaxQuality
        {
            get { return m_bMaxQuality; }
            set
            {
                m_bMaxQuality = value;
                if (value && m_vc != null)
                    m_vc.SetMaxQuality();
            }
        }

        private bool m_bPtzSecondaryPanelAvailable;
        /// <summary>
        /// The private setter raises a notification only on an actual change.
        /// </summary>
        public bool PtzSecondaryPanelAvailable
        {
            get { return m_bPtzSecondaryPanelAvailable; }
            private set
            {
                if (m_bPtzSecondaryPanelAvailable != value)
                {
                    m_bPtzSecondaryPanelAvailable = value;
                    NotifyPropertyChanged_(nameof(PtzSecondaryPanelAvailable));
                }
            }
        }

        private PtzSecondaryPanel m_ptzSecondaryPanel;

        /// <summary>
        /// Created on the first read while the secondary panel is available, then kept even if
        /// availability drops; Dispose disposes it.
        /// </summary>
        public PtzSecondaryPanel PtzSecondaryPanel
        {
            get
            {
                if (m_bPtzSecondaryPanelAvailable && m_ptzSecondaryPanel == null)
                {
                    m_ptzSecondaryPanel = new PtzSecondaryPanel();
                    NotifyPropertyChanged_(nameof(PtzSecondaryPanel));
                }

                return m_ptzSecondaryPanel;
            }
        }

        /// <summary>
        /// Opens the grant-door-access menu by setting the bound property.
        /// </summary>
        public void OpenGrantDoorAccessMenu()
        {
            IsGrantDoorAccessMenuOpen = true;
        }

        private bool m_bGrantDoorAccessMenuIsOpen;

        /// <summary>
        /// Every assignment notifies, even when the value is unchanged.
        /// </summary>
        public bool IsGrantDoorAccessMenuOpen
        {
            get { return m_bGrantDoorAccessMenuIsOpen; }

            set
            {
                m_bGrantDoorAccessMenuIsOpen = value;
                NotifyPropertyChanged_(nameof(IsGrantDoorAccessMenuOpen));
            }
        }

        //teach by example states do not enable TBEX buttons when loaded from saved state.
        public bool AllowTeachByExample { get; set; }

        /// <summary>
        /// The three Allow flags default to false and gate the appearance search and watchlist
        /// tools.
        /// </summary>
        public static readonly DependencyProperty AllowAppearanceSearchProperty =
            DependencyProperty.Register(nameof(AllowAppearanceSearch), typeof(bool), typeof(ImagePanel), new PropertyMetadata(false));

        public bool AllowAppearanceSearch
        {
            get { return (bool)GetValue(AllowAppearanceSearchProperty); }
            set { SetValue(AllowAppearanceSearchProperty, value); }
        }

        public static readonly DependencyProperty AllowAddToWatchlistToolProperty =
            DependencyProperty.Register(nameof(AllowAddToWatchlistTool), typeof(bool), typeof(ImagePanel), new PropertyMetadata(false));

        public bool AllowAddToWatchlistTool
        {
            get { return (bool)GetValue(AllowAddToWatchlistToolProperty); }
            set { SetValue(AllowAddToWatchlistToolProperty, value); }
        }

        public static readonly DependencyProperty AllowAppearanceSearchFromImageToolProperty =
            DependencyProperty.Register(nameof(AllowAppearanceSearchFromImageTool), typeof(bool), typeof(ImagePanel), new PropertyMetadata(false));

        public bool AllowAppearanceSearchFromImageTool
        {
            get { return (bool)GetValue(AllowAppearanceSearchFromImageToolProperty); }
            set { SetValue(AllowAppearanceSearchFromImageToolProperty, value); }
        }

        /// <summary>
        /// Comes from the parent tab panel, so TimelineChanged is raised whenever ParentTabPanel
        /// changes.
        /// </summary>
        public IWindowTimeline Timeline => ParentTabPanel?.ParentWindowTimeline;

        /// <summary>
        /// Needs a device, recorded data, a non-live mode and IsAllowedAppearanceSearch_, plus
        /// either camera support for appearance search or the ForceAppearanceSearch config item.
        /// </summary>
        public bool CanPerformAppearanceSearch
        {
            get
            {
                if (DeviceId == null)
                    return false;

                return m_bHasRecordedData
                       && !IsLive
                       && IsAllowedAppearanceSearch_()
                       && (m_bSupportsAppearanceSearch || GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.ForceAppearanceSearch));
            }
        }

        /// <summary>
        /// Set by UpdateEntityInfo_ when the camera supports appearance search.
        /// </summary>
        private bool m_bSupportsAppearanceSearch;

        /// <summary>
        /// Unlike CanPerformAppearanceSearch, asks the server's SearchSimilarAppearances capability
        /// and the EnableAppearanceSearchPrototype config item; an unknown server gives false.
        /// </summary>
        public bool CanPerformAppearanceSearchPrototype
        {
            get
            {
                if (DeviceId == null)
                    return false;

                var iServerInfo = GuiManager.Instance.SystemCatalog.GetServer(DeviceId.ToServerGid);
                return m_bHasRecordedData
                       && !IsLive
                       && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.SdkReviewRecorded, m_device)
                       && iServerInfo != null
                       && iServerInfo.Caps[ServerCap.SearchSimilarAppearances]
                       && GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.EnableAppearanceSearchPrototype);
            }
        }

        /// <summary>
        /// Needs a camera entity with a non-fisheye lens, the tool allowed, metadata present and
        /// Replay mode; then either the manage or the edit watchlist privilege, and always the
        /// view-watchlist-images privilege, on the device's cluster.
        /// </summary>
        public virtual bool CanAddToWatchlist
        {
            get
            {
                if (m_device == null || !(GuiManager.Instance.SystemCatalog.GetEntity(m_device) is EntityInfoCamera cameraInfo))
                    return false;

                if (!AllowAddToWatchlistTool || DeviceId == null || Metadata == null || StreamMode != StreamMode.Replay || DeviceTypesOps.LensIsFisheye(cameraInfo.LensType))
                    return false;

                var permissions = GuiManager.Instance.PermissionsManager;
                var clusterId = DeviceId.ToClusterGid;
                return (permissions.IsAllowed(Privilege.ManageWatchlists, clusterId) || permissions.IsAllowed(Privilege.EditWatchlists, clusterId))
                       && permissions.IsAllowed(Privilege.ViewWatchlistImages, clusterId);
            }
        }

        /// <summary>
        /// Besides camera, tool, metadata, Replay and lens checks, the config item must be on and
        /// at least one authenticated server must offer appearance search from image while the user
        /// may use appearance search on this cluster.
        /// </summary>
        public virtual bool CanAppearanceSearchFromImage
        {
            get
            {
                if (m_device == null || !(GuiManager.Instance.SystemCatalog.GetEntity(m_device) is EntityInfoCamera cameraInfo))
                    return false;

                return AllowAppearanceSearchFromImageTool
                       && DeviceId != null
                       && Metadata != null
                       && StreamMode == StreamMode.Replay
                       && !DeviceTypesOps.LensIsFisheye(cameraInfo.LensType)
                       && GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.EnableUploadedImageSearch)
                       && GuiManager.Instance.SystemCatalog.Servers.Any(server => server.IsAuthenticated
                                                                                  && server.ExternalAnalyticsCaps.HasFlag(ExternalAnalyticsCaps.AppearanceSearchFromImage)
                                                                                  && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.UseAppearanceSearch, DeviceId.ToClusterGid));
            }
        }

        /// <summary>
        /// Applies additions first and removals second, so a link id present in both lists ends up
        /// removed. Notifications go out only when the dictionary turns empty or non-empty: going
        /// from 0 to 1 link notifies three properties, going from 1 to 2 notifies none.
        /// </summary>
        public void OnDoorLinksUpdated_(IEnumerable<Link> added, IEnumerable<LinkGid> removed)
        {
            var oldHasLinkedDoor = HasLinkedDoor;
            foreach (var link in added)
            {
                m_doorLinks[link.Id] = link;
            }
            foreach (var link in removed)
            {
                m_doorLinks.Remove(link);
            }
            if (oldHasLinkedDoor != HasLinkedDoor)
            {
                NotifyPropertyChanged_(nameof(HasLinkedDoor));
                NotifyPropertyChanged_(nameof(CanGrantDoorAccess));
                NotifyPropertyChanged_(nameof(CanShowDoorSwipes));
            }
        }

        /// <summary>
        /// Raised by RoiChanged_ after the ROI properties are updated, and when the mechanical PTZ
        /// reports an ROI change.
        /// </summary>
        public event GuiClr.VoidHandler InputRoiChanged;

        public Rect SourceRoi
        {
            get { return m_sourceRoi; }
        }

        /// <summary>
        /// Write-only; forwarded to the analytics overlay and ignored once it has been disposed.
        /// </summary>
        public bool ForceDetectionBoxRendering
        {
            set { ForceDetectionBoxRender_(value); }
        }

        /// <summary>
        /// Write-only; ignored when there is no analytics overlay.
        /// </summary>
        public bool ForceConfidenceRendering
        {
            set
            {
                if (m_analyticsOverlay != null)
                    m_analyticsOverlay.BoundingBoxOverlay.ForceDisplayClassifiedObjectConfidences = value;
            }
        }

        /// <summary>
        /// The dependency property callback and the plain setter both forward the value to the
        /// bounding box overlay; the plain setter does not store it in the dependency property.
        /// </summary>
        public static readonly DependencyProperty BoldDetectionConfidenceProperty = DependencyProperty.Register(nameof(BoldDetectionConfidence), typeof(double), typeof(ImagePanel), new PropertyMetadata((d, e) => ((ImagePanel)d).BoldDetectionConfidence_((double)e.NewValue)));

        public double BoldDetectionConfidence
        {
            set { BoldDetectionConfidence_(value); }
        }

        /// <summary>
        /// Forwards the selected object types to the bounding box overlay on each change; defaults
        /// to Unknown.
        /// </summary>
        public static readonly DependencyProperty SelectedObjectTypesProperty = DependencyProperty.Register(nameof(SelectedObjectTypes), typeof(AnalyticObjectTypes), typeof(ImagePanel), new PropertyMetadata(AnalyticObjectTypes.Unknown, (d, e) =>
                                                                                                                                                                                                            {
            ((ImagePanel)d).SelectedObjectTypes_((AnalyticObjectTypes)e.NewValue); }));

        public AnalyticObjectTypes SelectedObjectTypes
        {
            get => (AnalyticObjectTypes)GetValue(SelectedObjectTypesProperty);
            set => SetValue(SelectedObjectTypesProperty, value);
        }

        /// <summary>
        /// Forwards the selected object subtypes to the bounding box overlay on each change;
        /// defaults to Unknown.
        /// </summary>
        public static readonly DependencyProperty SelectedObjectSubtypesProperty = DependencyProperty.Register(nameof(SelectedObjectSubtypes), typeof(AnalyticObjectSubtypes), typeof(ImagePanel), new PropertyMetadata(AnalyticObjectSubtypes.Unknown, (d, e) => ((ImagePanel)d).SelectedObjectSubtypes_((AnalyticObjectSubtypes)e.NewValue)));

        public AnalyticObjectSubtypes SelectedObjectSubtypes
        {
            get => (AnalyticObjectSubtypes)GetValue(SelectedObjectSubtypesProperty);
            set => SetValue(SelectedObjectSubtypesProperty, value);
        }

        /// <summary>
        /// Only stores the value; no callback is registered for it.
        /// </summary>
        private static readonly DependencyProperty RoiInteriorSensitivityTriggerLimitProperty = DependencyProperty.Register(nameof(RoiInteriorSensitivityTriggerLimit), typeof(double), typeof(ImagePanel), new PropertyMetadata(default(double)));

        public double RoiInteriorSensitivityTriggerLimit
        {
            get => (double)GetValue(RoiInteriorSensitivityTriggerLimitProperty);
            set => SetValue(RoiInteriorSensitivityTriggerLimitProperty, value);
        }

        public event GuiClr.VoidHandler SourceRoiChanged;

        /// <summary>
        /// Copied by Clone; nothing else here reads it.
        /// </summary>
        public bool AllowUnusualFilter
        {
            get { return m_allowUnusualFilter; }
            set { m_allowUnusualFilter = value; }
        }

        /// <summary>
        /// Defaults to true; the callback pushes changes to the VC, and StartStream_ and each Valid
        /// stream status push it again.
        /// </summary>
        public static readonly DependencyProperty PostCodingProcessingEnabledProperty = DependencyProperty.Register(nameof(PostCodingProcessingEnabled), typeof(bool), typeof(ImagePanel), new PropertyMetadata(true, OnPostCodingProcessingEnabledChanged_));
        public bool PostCodingProcessingEnabled
        {
            get => (bool)GetValue(PostCodingProcessingEnabledProperty);
            set => SetValue(PostCodingProcessingEnabledProperty, value);
        }

        /// <summary>
        /// Set from each metadata update; used to rotate the input ROI and, in reverse, the
        /// snapshot ROI.
        /// </summary>
        public static readonly DependencyProperty RotationProperty = DependencyProperty.Register(nameof(Rotation), typeof(BitmapRotation), typeof(ImagePanel), new PropertyMetadata(BitmapRotation.Rotate0));
        public BitmapRotation Rotation
        {
            get => (BitmapRotation)GetValue(RotationProperty);
            set => SetValue(RotationProperty, value);
        }

        /// <summary>
        /// Starts at negative infinity and is only overwritten when metadata carries a day light
        /// level, so the last reported level stays shown between reports.
        /// </summary>
        public static readonly DependencyProperty DayLightLevelProperty = DependencyProperty.Register(nameof(DayLightLevel), typeof(float), typeof(ImagePanel), new PropertyMetadata(float.NegativeInfinity));
        public float DayLightLevel
        {
            get => (float)GetValue(DayLightLevelProperty);
            set => SetValue(DayLightLevelProperty, value);
        }

        /// <summary>
        /// Same rule as DayLightLevel: negative infinity until metadata brings a night light level.
        /// </summary>
        public static readonly DependencyProperty NightLightLevelProperty = DependencyProperty.Register(nameof(NightLightLevel), typeof(float), typeof(ImagePanel), new PropertyMetadata(float.NegativeInfinity));
        public float NightLightLevel
        {
            get => (float)GetValue(NightLightLevelProperty);
            set => SetValue(NightLightLevelProperty, value);
        }

        /// <summary>
        /// Set from every metadata update, unlike the two levels.
        /// </summary>
        public static readonly DependencyProperty IsDayLightLevelCurrentProperty = DependencyProperty.Register(nameof(IsDayLightLevelCurrent), typeof(bool), typeof(ImagePanel), new PropertyMetadata(false));
        public bool IsDayLightLevelCurrent
        {
            get => (bool)GetValue(IsDayLightLevelCurrentProperty);
            set => SetValue(IsDayLightLevelCurrentProperty, value);
        }

        /// <summary>
        /// Defaults to None and is set only when metadata carries an IR cut filter state.
        /// </summary>
        public static readonly DependencyProperty DayNightStateProperty = DependencyProperty.Register(nameof(DayNightState), typeof(IrCutState), typeof(ImagePanel), new PropertyMetadata(IrCutState.None));
        public IrCutState DayNightState
        {
            get => (IrCutState)GetValue(DayNightStateProperty);
            set => SetValue(DayNightStateProperty, value);
        }

        /// <summary>
        /// Assigning detaches the panel from the client settings' overlay changes, so from then on
        /// only explicit assignments, such as BoundOverlays or AnimateHot, change the overlays. The
        /// VC and listeners are told only when the value differs.
        /// </summary>
        public ImageOverlayTypes Overlays
        {
            get { return m_overlays; }

            set
            {
                GuiManager.Instance.ClientSettingsManager.OverlaysChanged -= UpdateOverlays_;
                if (value != m_overlays)
                    NotifyMotionVC_(value);
            }
        }

        public event GuiClr.VoidHandler OverlaysChanged;

        public event StreamStatusHandler StreamStatusChanged;

        public event GuiClr.VoidHandler TimelineChanged;

        /// <summary>
        /// Binding entry point for overlays; each change is assigned to Overlays, with the same
        /// detaching effect.
        /// </summary>
        public static readonly DependencyProperty BoundOverlaysProperty = DependencyProperty.Register(nameof(BoundOverlays), typeof(ImageOverlayTypes), typeof(ImagePanel), new PropertyMetadata(ImageOverlayTypes.None, OnBoundOverlaysChanged_));
        public ImageOverlayTypes BoundOverlays
        {
            get { return (ImageOverlayTypes)GetValue(BoundOverlaysProperty); }
            set { SetValue(BoundOverlaysProperty, value); }
        }

        /// <summary>
        /// Set from stream status: the VC's error text on Error, the root name on Offline,
        /// otherwise null.
        /// </summary>
        public string ErrorMessageString { get; private set; }

        public static readonly DependencyProperty DeviceImageProperty = DependencyProperty.Register(nameof(DeviceImage), typeof(ImageSource), typeof(ImagePanel), new UIPropertyMetadata());

        public ImageSource DeviceImage
        {
            get { return (ImageSource)GetValue(DeviceImageProperty); }
            set { SetValue(DeviceImageProperty, value); }
        }

        /// <summary>
        /// True from construction until the first status, then true only for a Valid stream.
        /// </summary>
        public bool IsStreaming { get; protected set; }

        /// <summary>
        /// False only while the stream status is NoData.
        /// </summary>
        public bool HasData { get; private set; }

        /// <summary>
        /// Visible only while the stream state is Invalid.
        /// </summary>
        public Visibility StreamPendingSpinnerVisibility { get; private set; }

        public bool IsDefoggingAvailable { get; private set; }

        public bool IsNightModeAvailable { get; private set; }

        /// <summary>
        /// Defaults to true; turning it off through this property also resets the input ROI to the
        /// default.
        /// </summary>
        public static readonly DependencyProperty IsDigitalPtzMouseActionsEnabledProperty = DependencyProperty.Register(nameof(IsDigitalPtzMouseActionsEnabled), typeof(bool), typeof(ImagePanel), new PropertyMetadata(true, OnIsDigitalPtzMouseActionsEnabledChanged_));

        /// <summary>
        /// Reads and writes m_digitalPtz directly rather than the dependency property, so setting
        /// it does not reset the input ROI.
        /// </summary>
        public bool IsDigitalPtzMouseActionsEnabled
        {
            get { return m_digitalPtz.IsMouseActionsEnabled; }
            set { m_digitalPtz.IsMouseActionsEnabled = value; }
        }

        //Change name of the value here to avoid conflict with the 'IsDigitalPtzMouseActionsEnabled' property used on the RenderPanel.
        public bool OnIsDigitalPtzMouseActionsEnabledChanged
        {
            get { return (bool)GetValue(IsDigitalPtzMouseActionsEnabledProperty); }
            set { SetValue(IsDigitalPtzMouseActionsEnabledProperty, value); }
        }

        /// <summary>
        /// Defaults to true; the callback pushes every change to the VC.
        /// </summary>
        public static readonly DependencyProperty SendHistogramsProperty = DependencyProperty.Register(nameof(SendHistograms), typeof(bool), typeof(ImagePanel), new PropertyMetadata(true, OnSendHistogramsChangedCallback_));

        public bool SendHistograms
        {
            get => (bool)GetValue(SendHistogramsProperty);
            set => SetValue(SendHistogramsProperty, value);
        }

        /// <summary>
        /// Filled from the VC's Histogram event with SetCurrentValue, so an existing binding stays
        /// in place.
        /// </summary>
        public static readonly DependencyProperty HistogramProperty = DependencyProperty.Register(nameof(Histogram), typeof(Histogram), typeof(ImagePanel), new PropertyMetadata(null));
        public Histogram Histogram
        {
            get => (Histogram)GetValue(HistogramProperty);
            set => SetValue(HistogramProperty, value);
        }

        /// <summary>
        /// Defaults to true; changes are pushed to the VC when one exists.
        /// </summary>
        public static readonly DependencyProperty AutoContrastProperty = DependencyProperty.Register(nameof(AutoContrast), typeof(bool), typeof(ImagePanel), new PropertyMetadata(true, OnAutoContrastChangedCallback_));
        public bool AutoContrast
        {
            get => (bool)GetValue(AutoContrastProperty);
            set => SetValue(AutoContrastProperty, value);
        }

        /// <summary>
        /// Setting true restores the image properties' factory settings; setting false does
        /// nothing.
        /// </summary>
        public static readonly DependencyProperty UseFactoryImageAdjustmentsProperty = DependencyProperty.Register(nameof(UseFactoryImageAdjustmentsProperty), typeof(bool), typeof(ImagePanel), new PropertyMetadata(false, OnUseFactoryImageAdjustmentsPropertyCallback_));

        public bool UseFactoryImageAdjustments
        {
            get => (bool)GetValue(UseFactoryImageAdjustmentsProperty);
            set => SetValue(UseFactoryImageAdjustmentsProperty, value);
        }

        public static readonly DependencyProperty ImagePropertiesProperty = DependencyProperty.Register(nameof(ImageProperties), typeof(IDisplayAdjustmentProxy), typeof(ImagePanel), new PropertyMetadata(null, ImagePropertiesPropertyCallback_));

        /// <summary>
        /// Pushes the proxy's black level, white level, gamma and auto contrast into the VC
        /// pipeline, and binds a concrete DisplayAdjustmentProxy to the VC. A null value, as set
        /// during Dispose, pushes nothing.
        /// </summary>
        private static void ImagePropertiesPropertyCallback_(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is ImagePanel control))
            {
                return;
            }

            if (control.m_vc != null && control.ImageProperties != null)
            {
                control.m_vc.SetPipelineColour(StreamPipelineColour.LogWhiteCut, control.ImageProperties.BlackLevel);
                control.m_vc.SetPipelineColour(StreamPipelineColour.LinWhiteCut, control.ImageProperties.WhiteLevel);
                control.m_vc.SetPipelineColour(StreamPipelineColour.Gamma, control.ImageProperties.Gamma);
                control.m_vc.AutoContrast = control.ImageProperties.EnableAutoContrast;
                if (control.ImageProperties is DisplayAdjustmentProxy proxy)
                    proxy.SetVC(control.m_vc);
            }
        }

        public IDisplayAdjustmentProxy ImageProperties
        {
            get => (IDisplayAdjustmentProxy)GetValue(ImagePropertiesProperty);
            set => SetValue(ImagePropertiesProperty, value);
        }

        public static readonly DependencyProperty ImageResolutionProperty = DependencyProperty.Register(nameof(ImageResolution), typeof(Rect), typeof(ImagePanel), new PropertyMetadata(new Rect(), ImageResolutionChangedCallback_));

        /// <summary>
        /// Marks the resolution valid unless it is empty or has zero area; for example Rect(0, 0,
        /// 1920, 0) gives false.
        /// </summary>
        private static void ImageResolutionChangedCallback_(DependencyObject dp, DependencyPropertyChangedEventArgs args)
        {
            if (dp is ImagePanel view)
            {
                var newVal = (Rect)args.NewValue;
                view.IsImageResolutionValid = !GeometryOps.IsEmptyOrZeroArea(newVal);
            }
        }

        public Rect ImageResolution
        {
            get => (Rect)GetValue(ImageResolutionProperty);
            set => SetValue(ImageResolutionProperty, value);
        }

        public static readonly DependencyProperty SyncToExactTimeProperty = DependencyProperty.Register(nameof(SyncToExactTime), typeof(bool), typeof(ImagePanel), new UIPropertyMetadata(false));

        public bool SyncToExactTime
        {
            get => (bool)GetValue(SyncToExactTimeProperty);
            set => SetValue(SyncToExactTimeProperty, value);
        }

        /// <summary>
        /// The callback hands any non-null list to SetBlurringObjectIDs, which copies it into a
        /// set.
        /// </summary>
        public static readonly DependencyProperty BlurringObjectIDsProperty =
            DependencyProperty.Register(nameof(BlurringObjectIDs), typeof(List<uint>), typeof(ImagePanel), new PropertyMetadata(new List<uint>(), OnBlurringObjectIDsPropertyChanged_));

        private static void OnBlurringObjectIDsPropertyChanged_(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is ImagePanel view))
                return;

            if (view.BlurringObjectIDs == null) return;
            view.SetBlurringObjectIDs(view.BlurringObjectIDs);
        }

        public List<uint> BlurringObjectIDs
        {
            get => (List<uint>)GetValue(BlurringObjectIDsProperty);
            set => SetValue(BlurringObjectIDsProperty, value);
        }

        /// <summary>
        /// Replaced by UpdateDefogging_, which disposes the previous proxy first; null when
        /// defogging is unavailable.
        /// </summary>
        public static readonly DependencyProperty DefogSettingsProperty =
            DependencyProperty.Register(nameof(DefogSettings), typeof(DefoggingProxy), typeof(ImagePanel), new PropertyMetadata(null));

        public DefoggingProxy DefogSettings
        {
            get { return (DefoggingProxy)GetValue(DefogSettingsProperty); }
            set { SetValue(DefogSettingsProperty, value); }
        }

        /// <summary>
        /// Replaced by UpdateNightMode_, which disposes the previous proxy first; null when night
        /// mode is unavailable.
        /// </summary>
        public static readonly DependencyProperty NightModeSettingsProperty =
            DependencyProperty.Register(nameof(NightModeSettings), typeof(NightModeProxy), typeof(ImagePanel), new PropertyMetadata(null));

        public NightModeProxy NightModeSettings
        {
            get { return (NightModeProxy)GetValue(NightModeSettingsProperty); }
            set { SetValue(NightModeSettingsProperty, value); }
        }

        /// <summary>
        /// Exists only while the RasData overlay is on and a device is set; see
        /// UpdateResourceUsage_.
        /// </summary>
        public static readonly DependencyProperty ResourceUsageProxyProperty =
            DependencyProperty.Register(nameof(ResourceUsageProxy), typeof(ResourceUsageProxy), typeof(ImagePanel), new PropertyMetadata(null));

        public ResourceUsageProxy ResourceUsageProxy
        {
            get { return (ResourceUsageProxy)GetValue(ResourceUsageProxyProperty); }
            set { SetValue(ResourceUsageProxyProperty, value); }
        }

        /// <summary>
        /// Kept in step with ImageResolution by its change callback rather than set by callers
        /// here.
        /// </summary>
        public static readonly DependencyProperty IsImageResolutionValidProperty = DependencyProperty.Register(nameof(IsImageResolutionValid), typeof(bool), typeof(ImagePanel), new PropertyMetadata(false));

        public bool IsImageResolutionValid
        {
            get { return (bool)GetValue(IsImageResolutionValidProperty); }
            set { SetValue(IsImageResolutionValidProperty, value); }
        }

        public static readonly DependencyProperty CanOpenNewViewProperty = DependencyProperty.Register(nameof(CanOpenNewView), typeof(bool), typeof(ImagePanel), new PropertyMetadata(false));

        public bool CanOpenNewView
        {
            get { return (bool)GetValue(CanOpenNewViewProperty); }
            set { SetValue(CanOpenNewViewProperty, value); }
        }

        /// <summary>
        /// All commands except ShowDoorSwipesCommand are created in SetupCommands_ during
        /// construction.
        /// </summary>
        public ICommand ToggleManualRecordingCommand { get; private set; }
        public ICommand ShowDigitalOutputsCommand { get; private set; }
        public ICommand ShowTextTransactionCommand { get; private set; }
        public ICommand ToggleArmedCommand { get; private set; }
        public ICommand ToggleAudioInputCommand { get; private set; }
        public ICommand ToggleAudioOutputCommand { get; private set; }
        public ICommand SaveSnapshotCommand { get; private set; }
        public ICommand ToggleFocusCommand { get; private set; }
        public ICommand CloseCommand { get; private set; }
        public ICommand ToggleIdentitySelectorToolCommand { get; private set; }
        public ICommand ToggleAppearanceSearchFromImageToolCommand { get; private set; }

        /// <summary>
        /// Created at the end of the constructor with an argument handler, because it needs the
        /// door status passed by the caller.
        /// </summary>
        public ICommand ShowDoorSwipesCommand { get; set; }
        /// <summary>
        /// Needs an AccessControlEntityStatus argument and a parent view; adds a door swipes panel
        /// for that door next to this one, in the current stream mode, and refuses duplicates.
        /// </summary>
        private void ShowDoorSwipesPanel_(object args)
        {
            if (!(args is AccessControlEntityStatus doorStatus) || ParentViewPanel == null)
                return;

            var addPanelOptions = new AddPanelOptions();
            addPanelOptions.InitialChildPanel = this;
            addPanelOptions.AddDuplicates = false;

            var panelsToAdd = new List<ClientRefObject>();
            var refObject = new ClientRefObject(doorStatus.Id);
            {
                refObject.pParams = new ClientObjectDoorSwipesParams(doorStatus.Name, StreamMode);
                {
                    panelsToAdd.Add(refObject);
                }
            }
            ParentViewPanel.AddPanels(panelsToAdd, addPanelOptions);
        }

        /// <summary>
        /// One linked text source opens straight away; with several, the known ones are sorted by
        /// name and offered in a modal dialog with the first preselected. Cancelling adds nothing.
        /// </summary>
        public void ShowTextTransaction()
        {
            if (ParentViewPanel == null || m_ttxLinks.Count <= 0)
                return;

            var addPanelOptions = new AddPanelOptions();
            addPanelOptions.InitialChildPanel = this;
            addPanelOptions.AddDuplicates = false;

            if (m_ttxLinks.Count == 1)
            {
                var panelsToAdd = new List<ClientRefObject>();
                // With one link the source is used directly, without asking the catalog whether it
                // knows it.
                panelsToAdd.Add(new ClientRefObject(m_ttxLinks.First().Value.Source));
                panelsToAdd[0].pParams = new ClientObjectTextSourceParams(StreamMode);
                ParentViewPanel.AddPanels(panelsToAdd, addPanelOptions);
                return;
            }

            var textSources = new List<TextSourceInfo>();
            foreach (var link in m_ttxLinks)
            {
                // Sources the catalog does not know are left out of the dialog.
                var textSource = GuiManager.Instance.SystemCatalog.GetTextSource(link.Value.Source as TextSourceGid);
                if (textSource != null)
                    textSources.Add(textSource);
            }
            textSources.Sort((lhs, rhs) => string.Compare(lhs.Name, rhs.Name));

            var selectPanel = new TextSourceInfoSelectPanel
                              {
                                  TextSourceInfos = textSources,
                                  SelectedTextSourceInfo = textSources.FirstOrDefault()
                              };
            if (!DialogManager.ShowModalMessageBox(selectPanel, null, DialogManager.Buttons.OkCancel, DialogManager.Icon.None, false))
                return;

            if (selectPanel.SelectedTextSourceInfo.Id != null)
            {
                var panelsToAdd = new List<ClientRefObject>();
                panelsToAdd.Add(new ClientRefObject(selectPanel.SelectedTextSourceInfo.Id));
                panelsToAdd[0].pParams = new ClientObjectTextSourceParams(StreamMode);
                ParentViewPanel.AddPanels(panelsToAdd, addPanelOptions);
            }
        }

        /// <summary>
        /// Only outputs whose root device is connected are offered. None means nothing happens;
        /// exactly one is triggered at once with no dialog; several are sorted by name and offered
        /// in a modal dialog.
        /// </summary>
        public void ShowDigitalOutputs()
        {
            if (m_digitalOutputLinks.Count <= 0)
                return;

            var digitalOutputs = new List<IEntityInfo>();
            foreach (var link in m_digitalOutputLinks)
            {
                IRootInfo rootInfo = null;
                var entityInfo = GuiManager.Instance.SystemCatalog.GetEntity(link.Value.Source as DeviceGid);
                if (entityInfo != null)
                    rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(entityInfo.Id.ToRootDeviceGid);

                if (entityInfo != null && rootInfo != null && rootInfo.IsConnected)
                    digitalOutputs.Add(entityInfo);
            }

            if (digitalOutputs.Count == 0)
                return;

            if (digitalOutputs.Count == 1)
            {
                // A single connected output is triggered immediately, so the user gets no chance
                // to cancel.
                GuiManager.Instance.DeviceCmdManager.TriggerDigitalOutput(digitalOutputs[0].Id);
                return;
            }

            digitalOutputs.Sort((lhs, rhs) => string.Compare(lhs.Name, rhs.Name));

            var selectPanel = new DigitalOutputsSelectPanel
                              {
                                  DigitalOutputs = digitalOutputs,
                                  SelectedDigitalOutput = digitalOutputs.FirstOrDefault()
                              };
            if (!DialogManager.ShowModalMessageBox(selectPanel, null, DialogManager.Buttons.OkCancel, DialogManager.Icon.None, false))
                return;

            if (selectPanel.SelectedDigitalOutput.Id != null)
                GuiManager.Instance.DeviceCmdManager.TriggerDigitalOutput(selectPanel.SelectedDigitalOutput.Id);
        }

        /// <summary>
        /// The order matters: the VC is created, ref-counted and initialized before any handler or
        /// proxy uses it, the four overlays exist before CreateAnalyticsOverlay receives them, and
        /// every global subscription made here is removed again in Dispose.
        /// </summary>
        public ImagePanel()
        {
            m_vc = new ImagePanelVC();
            // Balanced by DecreaseRefCount in Dispose.
            m_vc.IncreaseRefCount();
            m_vc.Initialize();
            m_vc.AudioAvailable += OnAudioInputAvailable_;
            m_vc.ClientMicrophoneAvailable += OnAudioOutputAvailable_;
            m_vc.ClientMicrophoneLevel += OnAudioOutputVolume_;
            m_vc.Recording += OnRecordingChanged_;
            m_vc.LicensePlatesChanged += OnLicensePlatesChanged_;
            m_vc.Histogram += OnHistogramChanged_;

            // Decides, for the live clock, whether the timestamp strings are due for a refresh.
            m_imagePanelTimeStampHandler = new ImagePanelTimeStampHandler(new DateTimeService());

            AttachToVCRoiChanges_();

            m_vc.StreamStatusChanged += OnStreamStatusChanged_;
            m_vc.MotionFeatureVectorChanged += OnMotionFeatureVectorChanged_;

            // Assigning the proxy runs ImagePropertiesPropertyCallback_, which pushes its values
            // into the VC.
            ImageProperties = new DisplayAdjustmentProxy(m_vc);

            IsVisibleChanged += OnVisibleChanged_;

            // Takes the VC's current plates so the property is correct before the first change
            // event.
            m_licensePlates = m_vc.LicensePlates;

            IsStreaming = true;

            AllowTeachByExample = false;

            m_motionRegionPanel = new MotionRegionPanel(this);

            // Watches for ParentTabPanel changes, since Timeline is read through it.
            PropertyChanged += OnTabPanelChanged_;

            m_boundingBoxOverlay = new BoundingBoxOverlay(this, GuiManager.Instance.ClientSettingsManager,
                                                          GuiManager.Instance.PermissionsManager, GuiManager.Instance.TeachMarkerViewFactory);
            m_boundingBoxBlurringOverlay = new BoundingBoxBlurringOverlay(this);
            m_distanceOverlay = new DistanceOverlay(this, GuiManager.Instance.ClientSettingsManager);
            m_dimmingOverlay = new DimmingOverlay(this);
            // Must follow the four overlay constructions, because the default implementation
            // passes them in; being virtual, an override runs before a subclass's own constructor
            // body.
            m_analyticsOverlay = CreateAnalyticsOverlay();

            m_analyticsOverlayView = new AnalyticsOverlayView
                                     {
                                         DataContext = m_analyticsOverlay
                                     };
            MouseMove += OnMouseMove_;
            MouseLeave += OnMouseLeave_;
            PreviewMouseLeftButtonUp += OnMouseClick_;

            // This and the following global subscriptions are all removed in Dispose.
            GuiManager.Instance.GetStateManager().ZoomStateChanged += OnZoomStateChanged_;

            GuiManager.Instance.ClientSettingsManager.OverlaysChanged += UpdateOverlays_;

            GuiManager.Instance.PermissionsManager.PrivilegeChanged[Privilege.SdkReviewRecorded] += OnViewRecordedVideoPrivChanged_;
            GuiManager.Instance.PermissionsManager.PrivilegeChanged[Privilege.SdkControlPtz] += OnPtzControlPriviligeChanged_;
            GuiManager.Instance.PermissionsManager.PrivilegeChanged[Privilege.UseMicrophones] += OnUseMicrophonesPriviligeChanged_;
            GuiManager.Instance.PermissionsManager.PrivilegeChanged[Privilege.UseSpeakers] += OnUseSpeakersPriviligeChanged_;

            // The setting is read once here and then kept current by the change event.
            m_bDeviceTimeZones = GuiManager.Instance.ClientSettingsManager.DeviceTimeZones;
            GuiManager.Instance.ClientSettingsManager.DeviceTimeZonesChanged += OnDeviceTimeZonesChanged_;

            // Applies the client settings' overlays; when they equal the initial None, nothing
            // happens.
            UpdateOverlays_();

            SetupCommands_();

            // Sets the inherited attached property on this panel so that descendants can find it
            // with GetImagePanel.
            SetImagePanel(this, this);

            StreamPendingSpinnerVisibility = Visibility.Hidden;

            m_background.Background = Brushes.Black;

            // The render panel starts hidden and is shown by StartStream_ once a stream group is
            // found.
            m_renderPanel.RenderTargetHost = m_vc;
            m_renderPanel.MetadataChanged += OnMetadataChanged_;
            m_renderPanel.SizeChanged += OnRenderPanelSizeChanged_;
            m_renderPanel.Visibility = Visibility.Hidden;

            m_toolbarOverlayView.DataContext = this;
            m_textOverlayView.DataContext = this;

            m_blueScreenPanel.DataContext = this;

            // The mechanical PTZ layer reports ROI changes that are passed on as InputRoiChanged.
            m_mechanicalPtz = new MechanicalPtz(this);
            m_mechanicalPtz.RoiChanged += OnPTZRoiChanged_;

            Children.Add(m_background);
            // One-shot handler: the first pointer entry refreshes the PTZ controls and then
            // unsubscribes itself.
            MouseEnter += OnImagePanelMouseEnter_;
            // m_panelItems gets the render panel, then the digital PTZ layer holding motion
            // regions, analytics and third-party overlays, then mechanical PTZ, the blue screen,
            // toolbar, text and intercom views.
            m_panelItems.Children.Add(m_renderPanel);
            m_digitalPtz.Children.Add(m_motionRegionPanel);
            m_digitalPtz.Children.Add(m_analyticsOverlayView);
            m_digitalPtz.Children.Add(m_thirdPartyOverlayPanel);
            m_panelItems.Children.Add(m_digitalPtz);
            m_panelItems.Children.Add(m_mechanicalPtz);

            // These render faster with a bitmap cache
            m_toolbarOverlayView.CacheMode = new BitmapCache();
            m_textOverlayView.CacheMode = new BitmapCache();

            m_panelItems.Children.Add(m_blueScreenPanel);
            m_panelItems.Children.Add(m_toolbarOverlayView);
            m_panelItems.Children.Add(m_textOverlayView);
            m_panelItems.Children.Add(m_videoIntercomOverlayView);

            // Any change to the decorator collection rebuilds the whole chain; the call after it
            // links m_panelItems into the background at once.
            m_decorators.CollectionChanged += (sender, args) => { UpdateDecoratorStack_(); };

            UpdateDecoratorStack_();

            ShowDoorSwipesCommand = new Command((VoidHandler)null, new ActionWithArgsHandler(ShowDoorSwipesPanel_), null, null, null, null, null);
        }

        public event GuiClr.VoidHandler DeviceChanged;

        /// <summary>
        /// The stream group recorded video plays in: the one a layout or a focus-of-attention
        /// panel hands in, else the tab's playback. Handing one in restarts a recorded stream in it.
        /// </summary>
        public IStreamGroupSource StreamGroup
        {
            get { return m_streamGroup ?? ParentTabPanel?.Playback; }
            set
            {
                // Assigning restarts the stream through OnPlaybackChanged_, but only while in
                // Replay.
                m_streamGroup = value;
                OnPlaybackChanged_();
            }
        }

        private IStreamGroupSource m_streamGroup;

        /// <summary>
        /// Lights the tile while the pointer is over it (the Hot overlay), as the alert panels ask.
        /// </summary>
        protected void AnimateHot(bool hot)
        {
            Overlays = hot ? Overlays | ImageOverlayTypes.Hot : Overlays & ~ImageOverlayTypes.Hot;
        }

        /// <summary>
        /// Public entry so callers can make the panel re-read its playback group.
        /// </summary>
        public void PlaybackChanged()
        {
            OnPlaybackChanged_();
        }

        /// <summary>
        /// Both ROI events go to the same handler; subclasses can replace the wiring, and Dispose
        /// calls DetachVCRoiChanges_ to undo it.
        /// </summary>
        protected virtual void AttachToVCRoiChanges_()
        {
            m_vc.RoiChanged += RoiChanged_;
            m_vc.PanelRoiChanged += RoiChanged_;
        }

        protected virtual void DetachVCRoiChanges_()
        {
            m_vc.RoiChanged -= RoiChanged_;
            m_vc.PanelRoiChanged -= RoiChanged_;
        }

        /// <summary>
        /// Mirrors the VC's ROI into the dependency properties with SetCurrentValue, so bindings
        /// stay in place; the change callbacks then find the values equal to the VC's and write
        /// nothing back.
        /// </summary>
        private void RoiChanged_()
        {
            SetCurrentValue(InputRoiProperty, m_vc.InputRoi);
            SetCurrentValue(RoiProperty, m_vc.Roi);
            RaiseInputRoiChanged_();
        }

        /// <summary>
        /// While a replay is paused, a size change forces the render panel to redraw the current
        /// frame at the new size.
        /// </summary>
        private void OnRenderPanelSizeChanged_(object sender, SizeChangedEventArgs e)
        {
            if (m_renderPanel != null && m_renderPanel.IsVisible && StreamMode == StreamMode.Replay &&
                ParentViewPanel != null && ParentViewPanel.Playback != null && ParentViewPanel.Playback.Paused)
            {
                m_renderPanel.InvalidateVisual();
            }
        }

        private void OnImagePanelMouseEnter_(object sender, RoutedEventArgs e)
        {
            UpdatePtzControls_();
            MouseEnter -= OnImagePanelMouseEnter_;
        }

        /// <summary>
        /// Binds each command to the public method of the same action.
        /// </summary>
        private void SetupCommands_()
        {
            ToggleManualRecordingCommand = new Command(ToggleManualRecording);
            ShowDigitalOutputsCommand = new Command(ShowDigitalOutputs);
            ShowTextTransactionCommand = new Command(ShowTextTransaction);
            ToggleArmedCommand = new Command(ToggleArmed);
            ToggleAudioInputCommand = new Command(ToggleAudioInput);
            ToggleAudioOutputCommand = new Command(ToggleAudioOutput);
            SaveSnapshotCommand = new Command(SaveSnapshot);
            ToggleFocusCommand = new Command(ToggleFocus);
            CloseCommand = new Command(Close);
            ToggleIdentitySelectorToolCommand = new Command(ToggleIdentitySelectorTool);
            ToggleAppearanceSearchFromImageToolCommand = new Command(ToggleAppearanceSearchFromImageSelectorTool);
        }

        private void OnHistogramChanged_(Histogram histogram)
        {
            SetCurrentValue(HistogramProperty, histogram);
        }

        /// <summary>
        /// A non-null export job takes precedence over the device when the stream restarts.
        /// </summary>
        private void OnExportJobChanged_(Uuid exportJob)
        {
            m_exportJob = exportJob;
            StartStream_();
        }

        /// <summary>
        /// Removes the PTZ change handler from every tracked PTZ id, skipping ids whose event entry
        /// is null, then forgets all ids.
        /// </summary>
        private void ClearPtzEntityChangedCallbacks_()
        {
            foreach (var ptzId in m_ptzEntitiesObservingChange)
            {
                var entityInfoChanged = GuiManager.Instance.SystemCatalog.EntityInfoChanged[ptzId];
                if (entityInfoChanged != null)
                    GuiManager.Instance.SystemCatalog.EntityInfoChanged[ptzId] -= PtzEntityChanged_;
            }
            m_ptzEntitiesObservingChange.Clear();
        }

        /// <summary>
        /// Moves every subscription from the old device to the new one, then resets metadata and
        /// restarts the stream before refreshing PTZ, links, resource usage and image adjustments.
        /// </summary>
        protected virtual void OnDeviceChanged_(DeviceGid deviceId)
        {
            var oldDevice = m_device;

            // PTZ callbacks belong to the old device's root, so they go before m_device changes;
            // UpdatePtzControls_ subscribes the new ones later.
            ClearPtzEntityChangedCallbacks_();

            // The old device's handlers are removed before the field is overwritten, otherwise
            // they could no longer be found.
            if (m_device != null)
            {
                GuiManager.Instance.SystemCatalog.EntityInfoChanged[m_device] -= UpdateEntityInfo_;
                GuiManager.Instance.SystemCatalog.RootInfoChanged[m_device.ToRootDeviceGid] -= OnRootInfoChanged_;
            }

            m_device = deviceId;
            Gids = new Gid[] { deviceId };

            if (m_device != null)
            {
                GuiManager.Instance.SystemCatalog.EntityInfoChanged[m_device] += UpdateEntityInfo_;
                GuiManager.Instance.SystemCatalog.RootInfoChanged[m_device.ToRootDeviceGid] += OnRootInfoChanged_;
                // Current entity and root info are applied at once, because the subscriptions only
                // report later changes.
                UpdateEntityInfo_(GuiManager.Instance.SystemCatalog.GetEntity(m_device));
                OnRootInfoChanged_(GuiManager.Instance.SystemCatalog.GetRoot(m_device.ToRootDeviceGid));
            }

            // DeviceChanged is raised only when the device actually differs.
            if (DeviceChanged != null && oldDevice != m_device)
                DeviceChanged();

            // Clearing the old camera's timestamp and source ROI comes before the new stream
            // starts.
            RemoveMetadata_();
            StartStream_();
            UpdatePtzControls_();
            // Each link update receives the old device to unsubscribe from it; text links are
            // rebuilt even for the same device, while digital output and door links return early
            // then.
            UpdateTextTransactLinks_(oldDevice);
            UpdateDigitalOutputLinks_(oldDevice);
            UpdateDoorLinks_(oldDevice);
            // A device change forces the resource usage proxy to be disposed, so a new one is
            // built for the new device.
            UpdateResourceUsage_(oldDevice != m_device);
            UpdateImageAdjustmentProperties_();
            NotifyPropertyChanged_(nameof(CanAddToWatchlist));
            NotifyPropertyChanged_(nameof(CanAppearanceSearchFromImage));
        }

        /// <summary>
        /// Auto contrast is offered only when the device lacks the AutoIq acquisition capability,
        /// and is switched on only if the client settings also enable it. A device with AutoIq gets
        /// it switched off and its box hidden.
        /// </summary>
        private void UpdateImageAdjustmentProperties_()
        {
            if (m_device != null && ImageProperties != null)
            {
                var isAutoContrastAvailable = !DeviceOps.HasAcquisitionCap(m_device,
                    SetupAcquisitionCaps.AutoIq);

                ImageProperties.EnableAutoContrast = isAutoContrastAvailable && GuiManager.Instance.ClientSettingsManager.DisplayAdjustments.EnableAutoContrast;
                ImageProperties.ShowAutoContrastBox = isAutoContrastAvailable;
            }
        }

        /// <summary>
        /// The secondary PTZ panel depends on the zoom state, so a zoom state change re-checks it.
        /// </summary>
        private void OnZoomStateChanged_(ZoomState_t oldState, ZoomState_t newState)
        {
            UpdatePtzSecondaryPanelState_();
            NotifyPropertyChanged_(nameof(IsIdentitySelectorActive));
        }

        /// <summary>
        /// Restarts the stream for the new mode and re-announces the mode-dependent capabilities;
        /// leaving Replay also switches off the identity selector.
        /// </summary>
        protected override void OnStreamModeChanged_()
        {
            base.OnStreamModeChanged_();
            StartStream_();
            UpdatePtzControls_();
            NotifyPropertyChanged_(nameof(CanSaveSnapshot));
            NotifyPropertyChanged_(nameof(CanAddToWatchlist));
            NotifyPropertyChanged_(nameof(CanAppearanceSearchFromImage));

            if (StreamMode != StreamMode.Replay && IsIdentitySelectorActive)
                IsIdentitySelectorActive = false;
        }

        /// <summary>
        /// Only a replay stream depends on the playback group, so other modes ignore the change.
        /// </summary>
        protected override void OnPlaybackChanged_()
        {
            if (StreamMode != StreamMode.Replay)
                return;

            StartStream_();
        }

        /// <summary>
        /// Resets Timestamp to DateTime.MinValue and the source ROI to empty, and always raises
        /// SourceRoiChanged.
        /// </summary>
        private void RemoveMetadata_()
        {
            Timestamp = DateTime.MinValue;
            m_sourceRoi = Rect.Empty;
            if (SourceRoiChanged != null)
                SourceRoiChanged();
        }

        /// <summary>
        /// Without a source, or in Saved mode, hides the render panel, disables the VC and clears
        /// metadata. Otherwise Live uses the global live group, Replay uses StreamGroup and Export
        /// the global export group; any other mode, or a missing group, hides the render panel and
        /// clears metadata without touching the VC's enabled state.
        /// </summary>
        private void StartStream_()
        {
            if (!HasSource || StreamMode == StreamMode.Saved)
            {
                m_renderPanel.Visibility = Visibility.Hidden;
                m_vc.Enabled = false;
                RemoveMetadata_();
                return;
            }

            m_groupSource = null;
            switch (StreamMode)
            {
                case StreamMode.Live:
                    m_groupSource = GuiManager.Instance.GetLiveStreamGroupVC();
                    break;
                case StreamMode.Replay:
                    if (StreamGroup != null)
                        m_groupSource = StreamGroup;
                    break;
                case StreamMode.Export:
                    m_groupSource = GuiManager.Instance.GetExportStreamGroupVC();
                    break;
            }

            if (m_groupSource == null)
            {
                m_renderPanel.Visibility = Visibility.Hidden;
                RemoveMetadata_();
                return;
            }
            else
            {
                // Shown only if it was hidden.
                if (m_renderPanel.Visibility == Visibility.Hidden)
                    m_renderPanel.Visibility = Visibility.Visible;
            }

            // Current settings are pushed before the stream starts, so it begins with them.
            m_vc.PostCodingProcessingEnabled = PostCodingProcessingEnabled;
            m_vc.SyncToExactTime = SyncToExactTime;

            // An export job wins over the device; with neither, nothing starts, though HasSource
            // already ruled that out.
            if (m_exportJob != null)
                m_vc.StartStream(m_groupSource, m_exportJob);
            else if (m_device != null)
                m_vc.StartStream(m_groupSource, m_device);

            // The VC only runs while the panel is active.
            m_vc.Enabled = Active;
            UpdateFocusedStream_();
        }

        /// <summary>
        /// Keeps the VC and the render panel in step with the panel's active state.
        /// </summary>
        protected override void OnActiveChanged_()
        {
            m_vc.Enabled = Active;
            m_renderPanel.Active = Active;
        }

        /// <summary>
        /// Losing the recorded-video privilege while in Replay moves the panel to Live if the user
        /// may view live video, otherwise to None, which StartStream_ treats as having no stream
        /// group.
        /// </summary>
        private void OnViewRecordedVideoPrivChanged_(bool bCanViewRecordedVideo)
        {
            if (!CanViewRecordedVideo && StreamMode == StreamMode.Replay)
            {
                StreamMode = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.SdkReviewLive) ? StreamMode.Live : StreamMode.None;
                StartStream_();
            }
            NotifyPropertyChanged_("CanViewRecordedVideo");
        }

        private ZoomState_t m_lastZoomState;

        /// <summary>
        /// Gaining the PTZ privilege saves the current zoom state; losing it restores the saved
        /// one.
        /// </summary>
        private void OnPtzControlPriviligeChanged_(bool bCanUsePtzControl)
        {
            if (bCanUsePtzControl)
            {
                m_lastZoomState = GuiManager.Instance.GetStateManager().GetZoomState();
            }
            else
            {
                GuiManager.Instance.GetStateManager().SetZoomState(m_lastZoomState);
            }
            UpdatePtzControls_();
        }

        /// <summary>
        /// The plain flags are what the bindings see; the ForUse flags keep what the VC last
        /// reported, so privilege changes can recompute availability without a new VC event.
        /// </summary>
        private bool m_bAudioInputAvailable;
        private bool m_bAudioInputAvaibleForUse;
        private bool m_bAudioOutputAvailable;
        private bool m_bAudioOutputAvailableForUse;

        /// <summary>
        /// Availability is recomputed from the VC's last report, the device and the privilege; if
        /// it is lost, the microphone is released.
        /// </summary>
        private void OnUseMicrophonesPriviligeChanged_(bool bCanMicrophone)
        {
            m_bAudioInputAvailable = m_bAudioInputAvaibleForUse && m_device != null && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.UseMicrophones, m_device);
            if (!m_bAudioInputAvailable)
                MuteAndDisableAudioInput_();
            NotifyPropertyChanged_("AudioInputAvailable");
        }

        /// <summary>
        /// Same recomputation for speakers; audio output is switched off if it becomes unavailable
        /// while enabled.
        /// </summary>
        private void OnUseSpeakersPriviligeChanged_(bool bCanUseSpeakers)
        {
            m_bAudioOutputAvailable = m_bAudioOutputAvailableForUse && m_device != null && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.UseSpeakers, m_device);
            if (!m_bAudioOutputAvailable && AudioOutputEnabled)
                AudioOutputEnabled = false;
            NotifyPropertyChanged_("AudioOutputAvailable");
        }

        /// <summary>
        /// Clip playback mode affects all six capabilities, so each is re-announced.
        /// </summary>
        protected override void OnClipPlaybackModeChanged_(bool bClipPlaybackMode)
        {
            NotifyPropertyChanged_(nameof(CanSaveSnapshot));
            NotifyPropertyChanged_(nameof(CanMaximize));
            NotifyPropertyChanged_(nameof(CanClose));
            NotifyPropertyChanged_(nameof(CanShowDoorSwipes));
            NotifyPropertyChanged_(nameof(CanShowTextSource));
            NotifyPropertyChanged_(nameof(CanViewRecordedVideo));
        }

        private bool m_bHasPtzCapabilties;

        /// <summary>
        /// Scans the root's PTZ entities, subscribing to each once. PTZ capability is granted when
        /// an entity controls this camera, or its Capabilities value is exactly 0x200, and it has
        /// any bit of the mask set. The failover, secondary panel, defog and night mode updates
        /// follow in that order because they read the results before them.
        /// </summary>
        private void UpdatePtzControls_()
        {
            m_bHasPtzCapabilties = false;
            if (m_device != null)
            {
                foreach (var info in GuiManager.Instance.SystemCatalog.GetEntities(m_device.ToRootDeviceGid).Where(item => item.EntityType == EntityInfoType.Ptz))
                {
                    m_ptzInf = (EntityInfoPtz)info;

                    if (!m_ptzEntitiesObservingChange.Contains(m_ptzInf.Id))
                    {
                        m_ptzEntitiesObservingChange.Add(m_ptzInf.Id);
                        GuiManager.Instance.SystemCatalog.EntityInfoChanged[m_ptzInf.Id] += PtzEntityChanged_;
                    }

                    if (m_ptzInf.ControllingCameraId == m_device || (int)m_ptzInf.Capabilities == 0x200)
                    {
                        // The mask is cast unchecked because it does not fit in a positive int;
                        // any shared bit is enough.
                        if (((int)m_ptzInf.Capabilities & unchecked((int)0xA0002786)) != 0)
                            m_bHasPtzCapabilties = true;
                    }
                }
            }
            // Failover detection must precede the secondary panel check, and the capability flag
            // must be set before UpdateNightMode_ reads it.
            FindConnectedFailoverDevice_();
            UpdatePtzSecondaryPanelState_();
            UpdateDefogging_();
            UpdateNightMode_();
        }

        private static void OnSendHistogramsChangedCallback_(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is ImagePanel control))
            {
                return;
            }

            var sendHistograms = (bool)e.NewValue;
            control.m_vc.SendHistograms = sendHistograms;
        }

        /// <summary>
        /// Latest root info for the device, or null while unknown; read by the snapshot, failover,
        /// PTZ and timestamp logic.
        /// </summary>
        protected IRootInfo m_rootInfo;
        private DeviceGid m_connectedFailoverDeviceId;
        public DeviceGid ConnectedFailoverDeviceId => m_connectedFailoverDeviceId;

        /// <summary>
        /// Writes the failover device id straight into its field through the out parameter.
        /// </summary>
        private void FindConnectedFailoverDevice_()
        {
            HasConnectedFailoverDevice = DeviceOps.FindConnectedFailoverDevice(m_rootInfo, out m_connectedFailoverDeviceId);
        }

        /// <summary>
        /// Each check that fails makes the panel unavailable: root info must be known, the root
        /// connected or a failover device connected, the zoom state 3D and the mode Live. If the
        /// root is disconnected, the failover device is used and the privilege is checked against
        /// it; otherwise against this device. Example: root disconnected with a failover device the
        /// user may control gives a panel bound to the failover device.
        /// </summary>
        private void UpdatePtzSecondaryPanelState_()
        {
            if (m_rootInfo == null)
            {
                PtzSecondaryPanelAvailable = false;
                return;
            }

            if (!m_rootInfo.IsConnected && !HasConnectedFailoverDevice)
            {
                PtzSecondaryPanelAvailable = false;
                return;
            }

            var stateManager = GuiManager.Instance.GetStateManager();
            if (stateManager.GetZoomState() != ZoomState_t.Mode_3d || StreamMode != StreamMode.Live)
            {
                PtzSecondaryPanelAvailable = false;
                return;
            }

            var hasControlCameraPermission = false;
            if (!m_rootInfo.IsConnected && HasConnectedFailoverDevice)
            {
                hasControlCameraPermission = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.SdkControlPtz, m_connectedFailoverDeviceId);
                PtzSecondaryPanelAvailable = m_bHasPtzCapabilties && hasControlCameraPermission;

                if (PtzSecondaryPanelAvailable)
                {
                    PtzSecondaryPanel.ShouldUseConnectedFailoverDevice = true;
                    PtzSecondaryPanel.Device = m_connectedFailoverDeviceId;
                }

                return;
            }

            hasControlCameraPermission = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.SdkControlPtz, m_device);
            PtzSecondaryPanelAvailable = m_bHasPtzCapabilties && hasControlCameraPermission;
            if (PtzSecondaryPanelAvailable)
            {
                PtzSecondaryPanel.ShouldUseConnectedFailoverDevice = false;
                PtzSecondaryPanel.Device = DeviceId;
            }
        }

        /// <summary>
        /// TimelineChanged follows ParentTabPanel because Timeline is read through the tab panel.
        /// </summary>
        private void OnTabPanelChanged_(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            if (args.PropertyName.Equals(nameof(ParentTabPanel)))
            {
                TimelineChanged?.Invoke();
            }
        }

        /// <summary>
        /// Always records the VC's report, but only publishes a change when a device is set and the
        /// microphone privilege holds; without the privilege, AudioInputAvailable keeps its
        /// previous value.
        /// </summary>
        private void OnAudioInputAvailable_(bool bAvailable)
        {
            m_bAudioInputAvaibleForUse = bAvailable;
            if (m_bAudioInputAvailable == bAvailable ||
                m_device == null ||
                !GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.UseMicrophones, m_device))
                return;

            m_bAudioInputAvailable = bAvailable;
            NotifyPropertyChanged_("AudioInputAvailable");
        }

        /// <summary>
        /// Records the VC's report, then forces false without a device or the speaker privilege;
        /// notifies only on a change.
        /// </summary>
        private void OnAudioOutputAvailable_(bool bAvailable)
        {
            m_bAudioOutputAvailableForUse = bAvailable;
            if (m_device == null || !GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.UseSpeakers, m_device))
                bAvailable = false;

            if (m_bAudioOutputAvailable == bAvailable)
                return;

            m_bAudioOutputAvailable = bAvailable;
            NotifyPropertyChanged_("AudioOutputAvailable");
        }

        private void OnAudioOutputVolume_(float volume)
        {
            m_audioOutputVolume = volume;
            NotifyPropertyChanged_("AudioOutputVolume");
        }

        /// <summary>
        /// The mode is read from the VC and announced only when it differs from the stored one.
        /// </summary>
        private void OnRecordingChanged_()
        {
            var recordingMode = m_vc.RecordingMode;
            if (recordingMode == m_recordingMode)
                return;

            m_recordingMode = recordingMode;
            NotifyPropertyChanged_(nameof(RecordingMode));
            RecordingModeChanged?.Invoke(this.RecordingMode);
        }

        private void OnLicensePlatesChanged_(string licensePlates)
        {
            m_licensePlates = licensePlates;
            NotifyPropertyChanged_(nameof(LicensePlates));
        }

        /// <summary>
        /// Blank or whitespace names and locations become null, so a camera named "  " compares
        /// equal to no name and notifies only once. Unknown entity info is ignored.
        /// </summary>
        private void UpdateEntityInfo_(IEntityInfo entityInfo)
        {
            if (entityInfo == null)
                return;

            var name = string.IsNullOrWhiteSpace(entityInfo.Name) ? null : entityInfo.Name;
            var location = string.IsNullOrWhiteSpace(entityInfo.Location) ? null : entityInfo.Location;

            if (name != m_name)
            {
                m_name = name;
                NotifyPropertyChanged_(nameof(CameraName));
            }

            if (location != m_location)
            {
                m_location = location;
                NotifyPropertyChanged_(nameof(CameraLocation));
            }

            // Only camera entities carry recorded data, search support and zoom restrictions.
            if (entityInfo is EntityInfoCamera cameraInfo)
            {
                if (cameraInfo.HasRecordedData != m_bHasRecordedData)
                {
                    m_bHasRecordedData = cameraInfo.HasRecordedData;
                    NotifyPropertyChanged_(nameof(CanSaveSnapshot));
                }

                if (DeviceOps.CheckCameraSupportsSearchType(cameraInfo, AppearanceDataTypeFlags.Appearance))
                {
                    m_bSupportsAppearanceSearch = true;
                    NotifyPropertyChanged_(nameof(CanPerformAppearanceSearch));
                }

                m_bRestrictZoomToCenter = cameraInfo.Capabilities.HasFlag(CameraCaps.ZoomToCenterOnly);
            }

            // The PTZ state is re-checked on every entity update.
            UpdatePtzControls_();
        }

        /// <summary>
        /// A PTZ entity change is announced as a device change, then the PTZ controls are
        /// re-checked.
        /// </summary>
        private void PtzEntityChanged_(IEntityInfo entityInfo)
        {
            DeviceChanged?.Invoke();
            UpdatePtzControls_();
        }

        /// <summary>
        /// Stores the new root info even when null, but reacts only to the first root or to a
        /// change in IsConnected or IsActive.
        /// </summary>
        private void OnRootInfoChanged_(IRootInfo rootInfo)
        {
            var oldRootInfo = m_rootInfo;
            m_rootInfo = rootInfo;
            if (m_rootInfo == null)
                return;

            if (oldRootInfo == null || rootInfo.IsConnected != oldRootInfo.IsConnected || rootInfo.IsActive != oldRootInfo.IsActive)
            {
                UpdatePtzControls_();
                UpdatePtzSecondaryPanelState_();
                NotifyPropertyChanged_(nameof(CanSaveSnapshot));
                DeviceChanged?.Invoke();
            }
        }

        /// <summary>
        /// Additions overwrite by id and removals follow; a notification goes out only when the
        /// panel gains its first or loses its last text source.
        /// </summary>
        private void OnTextLinksUpdated_(IEnumerable<Link> added, IEnumerable<LinkGid> removed)
        {
            var oldHasLinkedTextSource = HasLinkedTextSource;
            foreach (var link in added)
            {
                m_ttxLinks[link.Id] = link;
            }
            foreach (var link in removed)
            {
                m_ttxLinks.Remove(link);
            }
            if (oldHasLinkedTextSource != HasLinkedTextSource)
                NotifyPropertyChanged_(nameof(HasLinkedTextSource));
        }

        /// <summary>
        /// Unsubscribes before subscribing, so when the device is unchanged the handler is still
        /// attached exactly once; the links are always rebuilt from the catalog.
        /// </summary>
        private void UpdateTextTransactLinks_(DeviceGid oldDevice)
        {
            var sysCatalog = GuiManager.Instance.SystemCatalog;
            if (oldDevice != null)
                sysCatalog.LinksWithTargetChanged[new LinkKey(oldDevice, LinkType.TextSource)] -= OnTextLinksUpdated_;

            var oldHasLinkedTextSource = HasLinkedTextSource;
            m_ttxLinks.Clear();
            if (m_device != null)
            {
                foreach (var headLink in GuiManager.Instance.SystemCatalog.GetLinksWithTarget(new LinkKey(DeviceId, LinkType.TextSource)))
                    m_ttxLinks[headLink.Id] = headLink;
                sysCatalog.LinksWithTargetChanged[new LinkKey(m_device, LinkType.TextSource)] += OnTextLinksUpdated_;
            }
            if (oldHasLinkedTextSource != HasLinkedTextSource)
                NotifyPropertyChanged_(nameof(HasLinkedTextSource));
        }

        /// <summary>
        /// Removals are applied before additions, so a link id in both lists ends up present, the
        /// opposite of the door and text link handlers.
        /// </summary>
        private void OnDigitalOutputLinksUpdated_(IEnumerable<Link> added, IEnumerable<LinkGid> removed)
        {
            var oldHasLinkedDigitalOutput = HasLinkedDigitalOutput;
            foreach (var link in removed)
            {
                m_digitalOutputLinks.Remove(link);
            }
            foreach (var link in added)
            {
                m_digitalOutputLinks[link.Id] = link;
            }
            if (oldHasLinkedDigitalOutput != HasLinkedDigitalOutput)
                NotifyPropertyChanged_(nameof(HasLinkedDigitalOutput));
        }

        /// <summary>
        /// An unchanged device keeps the existing links and subscription.
        /// </summary>
        private void UpdateDigitalOutputLinks_(DeviceGid oldDevice)
        {
            if (m_device == oldDevice)
                return;

            var sysCatalog = GuiManager.Instance.SystemCatalog;
            if (oldDevice != null)
                sysCatalog.LinksWithTargetChanged[new LinkKey(oldDevice, LinkType.DigitalOutput)] -= OnDigitalOutputLinksUpdated_;

            var oldHasLinkedDigitalOutput = HasLinkedDigitalOutput;
            m_digitalOutputLinks.Clear();
            if (m_device != null)
            {
                foreach (var headLink in GuiManager.Instance.SystemCatalog.GetLinksWithTarget(new LinkKey(DeviceId, LinkType.DigitalOutput)))
                    m_digitalOutputLinks[headLink.Id] = headLink;
                sysCatalog.LinksWithTargetChanged[new LinkKey(m_device, LinkType.DigitalOutput)] += OnDigitalOutputLinksUpdated_;
            }
            if (oldHasLinkedDigitalOutput != HasLinkedDigitalOutput)
                NotifyPropertyChanged_(nameof(HasLinkedDigitalOutput));
        }

        /// <summary>
        /// Only links from an access control source whose root status is connected are kept at
        /// rebuild time; other sources are skipped.
        /// </summary>
        private void UpdateDoorLinks_(DeviceGid oldDevice)
        {
            if (m_device == oldDevice)
                return;

            var sysCatalog = GuiManager.Instance.SystemCatalog;
            if (oldDevice != null)
                sysCatalog.LinksWithTargetChanged[new LinkKey(oldDevice, LinkType.CameraToAccessControl)] -= OnDoorLinksUpdated_;

            var oldHasLinkedDoors = HasLinkedDoor;
            m_doorLinks.Clear();
            if (m_device != null)
            {
                foreach (var link in GuiManager.Instance.SystemCatalog.GetLinksWithTarget(new LinkKey(DeviceId, LinkType.CameraToAccessControl)))
                {
                    var aclGid = link.Source as AccessControlGid;
                    if (aclGid == null) continue;

                    var aclCs = GuiManager.Instance.SystemCatalog.GetAccessControlRootStatus(aclGid);
                    if (aclCs != null && ((AccessControlRootStatus)aclCs).IsConnected)
                    {
                        m_doorLinks[link.Id] = link;
                    }
                }
                sysCatalog.LinksWithTargetChanged[new LinkKey(m_device, LinkType.CameraToAccessControl)] += OnDoorLinksUpdated_;
            }
            if (oldHasLinkedDoors != HasLinkedDoor)
            {
                NotifyPropertyChanged_(nameof(HasLinkedDoor));
                NotifyPropertyChanged_(nameof(CanGrantDoorAccess));
                NotifyPropertyChanged_(nameof(CanShowDoorSwipes));
            }
        }

        /// <summary>
        /// Disposes any previous proxy first. Defogging is available when the root is connected and
        /// has either defog acquisition capability, and only then is a new proxy built. The
        /// notification is sent only when a device is set.
        /// </summary>
        private void UpdateDefogging_()
        {
            if (DefogSettings != null)
            {
                DefogSettings.Dispose();
                DefogSettings = null;
            }

            if (m_device == null)
            {
                return;
            }

            var rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(m_device);
            if (rootInfo != null)
            {
                IsDefoggingAvailable = (rootInfo.IsConnected) && (
                    rootInfo.SetupInfo.AcquisitionCaps.HasFlag(SetupAcquisitionCaps.DefogMaxContrast) ||
                    rootInfo.SetupInfo.AcquisitionCaps.HasFlag(SetupAcquisitionCaps.DefogMax_DistantOption));
                if (IsDefoggingAvailable)
                    DefogSettings = new DefoggingProxy(m_device, rootInfo.SetupInfo.AcquisitionCaps);
            }
            else
                IsDefoggingAvailable = false;
            NotifyPropertyChanged_(nameof(IsDefoggingAvailable));
        }

        /// <summary>
        /// Night mode needs a connected root with an IR cut filter, a server supporting direct PTZ
        /// extended commands, PTZ capability and the PTZ privilege; an unknown root or server makes
        /// it unavailable. The notification is sent only when a device is set.
        /// </summary>
        private void UpdateNightMode_()
        {
            if (NightModeSettings != null)
            {
                NightModeSettings.Dispose();
                NightModeSettings = null;
            }

            if (m_device == null)
            {
                return;
            }

            var rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(m_device);
            var serverInfo = GuiManager.Instance.SystemCatalog.GetServer(DeviceId.ToServerGid);
            IsNightModeAvailable = (rootInfo != null && rootInfo.IsConnected &&
                rootInfo.SetupInfo.AcquisitionCaps.HasFlag(SetupAcquisitionCaps.IrCutFilter) &&
                serverInfo != null && serverInfo.DeviceCommandCaps.HasFlag(DeviceCommandCaps.ExtendedCommandDirectPtz) &&
                m_bHasPtzCapabilties && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.SdkControlPtz, m_device));
            if (IsNightModeAvailable)
                NightModeSettings = new NightModeProxy(m_device, rootInfo.SetupInfo.AcquisitionCaps);
            NotifyPropertyChanged_(nameof(IsNightModeAvailable));
        }

        /// <summary>
        /// The proxy is disposed when the RasData overlay is off or a dispose is forced, and
        /// created when a device is set, the overlay is on and none exists. Example: a device
        /// change with RasData on replaces the old device's proxy with one for the new device.
        /// </summary>
        private void UpdateResourceUsage_(bool bDispose = false)
        {
            if (ResourceUsageProxy != null && (!Overlays.HasFlag(ImageOverlayTypes.RasData) || bDispose))
            {
                ResourceUsageProxy.Dispose();
                ResourceUsageProxy = null;
            }

            if (m_device == null)
            {
                return;
            }

            if (ResourceUsageProxy == null && Overlays.HasFlag(ImageOverlayTypes.RasData))
                ResourceUsageProxy = new ResourceUsageProxy(m_device);
        }

        /// <summary>
        /// Without a source, the update is only forwarded, and only when ClearOnInactive is set;
        /// the panel's own state is not changed.
        /// </summary>
        private void OnMetadataChanged_(IMetadata metadata)
        {
            if (!HasSource)
            {
                if (MetadataChanged != null && m_bClearOnInactive)
                    MetadataChanged(metadata);
                return;
            }

            // Timestamp strings are refreshed for the Timestamp overlay in playback or export, and
            // for the Clock overlay in live.
            Timestamp = metadata.Timestamp;
            if (Overlays.HasFlag(ImageOverlayTypes.Timestamp) && (IsPlayback || StreamMode == StreamMode.Export))
            {
                UpdateTimestamp_();
            }
            else if (Overlays.HasFlag(ImageOverlayTypes.Clock) && IsLive)
            {
                UpdateTimestamp_();
            }

            // Rotation is set before the pending ROI is rotated further down, so that rotation
            // uses this frame's value.
            SetCurrentValue(RotationProperty, metadata.ImageRotation);

            if (metadata.SourceRoi != m_sourceRoi)
            {
                m_sourceRoi = metadata.SourceRoi;

                SourceRoiChanged?.Invoke();
            }

            if (HasSource)
            {
                // The logical frame size becomes the image resolution at origin 0, 0, which also
                // updates IsImageResolutionValid.
                SetCurrentValue(ImageResolutionProperty, new Rect(0, 0, metadata.LogicalSize.Width, metadata.LogicalSize.Height));
            }

            var isMetadataChanged = false;

            // The metadata was already dereferenced above, so this is only true when no metadata
            // was held before.
            if (m_metadata == null && metadata != null || m_metadata != null && metadata == null)
                isMetadataChanged = true;

            m_metadata = metadata;

            NotifyPropertyChanged_("Metadata");

            if (isMetadataChanged)
            {
                NotifyPropertyChanged_(nameof(CanAddToWatchlist));
                NotifyPropertyChanged_(nameof(CanAppearanceSearchFromImage));
            }

            if (metadata.DayLightLevel != null)
                SetCurrentValue(DayLightLevelProperty, metadata.DayLightLevel.Value);

            if (metadata.NightLightLevel != null)
                SetCurrentValue(NightLightLevelProperty, metadata.NightLightLevel.Value);

            SetCurrentValue(IsDayLightLevelCurrentProperty, metadata.IsDayLightLevelCurrent);

            if (metadata.IrCutFilterState.HasValue)
                DayNightState = metadata.IrCutFilterState.Value;

            // An ROI stored while unrotated is now rotated by the current rotation and then
            // dropped, so it applies once.
            if (ShouldApplyRotationOnMetadataUpdate_(metadata))
            {
                RotateInputRoi_(m_applyRotatedRoiOnUpdate.Value);
                m_applyRotatedRoiOnUpdate = null;
            }

            if (MetadataChanged != null)
                MetadataChanged(metadata);
        }


        /// <summary>
        /// Requires a pending ROI and a non-empty VC input ROI; subclasses can change the rule.
        /// </summary>
        protected virtual bool ShouldApplyRotationOnMetadataUpdate_(IMetadata metadata)
        {
            return m_vc.InputRoi != Rect.Empty && m_applyRotatedRoiOnUpdate != null;
        }

        protected void RaiseMetaDataChanged_(IMetadata metadata)
        {
            MetadataChanged?.Invoke(metadata);
        }

        protected void RaiseSourceRoiChanged_()
        {
            SourceRoiChanged?.Invoke();
        }

        protected void RaiseInputRoiChanged_()
        {
            InputRoiChanged?.Invoke();
        }

        /// <summary>
        /// Does nothing for Rotate0; otherwise converts the rotation to degrees, rotates the ROI
        /// with GeometryOps.RotateAroundPoint and writes the result to the VC.
        /// </summary>
        private void RotateInputRoi_(Rect roi)
        {
            if (Rotation == BitmapRotation.Rotate0)
            {
                return;
            }

            var rotationDegree = RotationOps.ToDegree(Rotation);

            var rotatedRoi = GeometryOps.RotateAroundPoint(roi, rotationDegree);

            m_vc.InputRoi = rotatedRoi;
        }

        private void OnPTZRoiChanged_()
        {
            if (InputRoiChanged != null)
                InputRoiChanged();
        }

        /// <summary>
        /// Ignores empty ROIs and values equal to the VC's. The ROI is written to the VC, then
        /// replaced by its rotated form when a rotation is set; with Rotate0 it is kept for the
        /// next metadata update instead. Example: with Rotate0, setting (0.25, 0.25, 0.5, 0.5)
        /// reaches the VC as is; if the next metadata reports Rotate90, OnMetadataChanged_ rotates
        /// it then.
        /// </summary>
        private static void OnInputRoiChanged_(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            if (!(dependencyObject is ImagePanel control))
            {
                return;
            }

            if (!(e.NewValue is Rect newRoi))
            {
                return;
            }

            if (newRoi.IsEmpty || newRoi.Equals(control.m_vc.InputRoi))
            {
                return;
            }

            control.m_vc.InputRoi = newRoi;
            if (control.Rotation != BitmapRotation.Rotate0)
            {
                control.RotateInputRoi_(newRoi);
            }
            else
            {
                control.m_applyRotatedRoiOnUpdate = newRoi;
            }
        }

        /// <summary>
        /// The VC learns about focus first, so the focused stream update that follows sees the new
        /// selection.
        /// </summary>
        protected override void OnSelectedChanged_()
        {
            base.OnSelectedChanged_();
            m_vc.FocusedPanel = Selected;
            UpdateFocusedStream_();
            SelectedChanged?.Invoke();
        }

        /// <summary>
        /// Raised after the panel is selected or deselected (the PTZ overlay follows it).
        /// </summary>
        public event GuiClr.VoidHandler SelectedChanged;

        /// <summary>
        /// Only a display-adjustments popup is closed; other popups stay open across a maximize
        /// change.
        /// </summary>
        protected override void OnIsMaximizedChanged_()
        {
            if (m_popup != null && m_popup.IsOpen && m_popup.Content is DisplayAdjustmentProxy)
                m_popup.IsOpen = false;

            base.OnIsMaximizedChanged_();
        }

        /// <summary>
        /// Tells the stream group which stream is focused, only when the panel is selected, active
        /// and has a group.
        /// </summary>
        private void UpdateFocusedStream_()
        {
            if (Selected && Active && m_groupSource != null)
            {
                m_groupSource.SetFocusedStream(m_vc.StreamM);
            }
        }

        /// <summary>
        /// These forwarders do nothing once the analytics overlay has been disposed.
        /// </summary>
        private void ForceDetectionBoxRender_(bool forceRender)
        {
            if (m_analyticsOverlay != null)
                m_analyticsOverlay.ForceDisplayAnalyticsOverlay = forceRender;
        }

        private void BoldDetectionConfidence_(double boldDetectionConfidence)
        {
            if (m_analyticsOverlay != null)
                m_analyticsOverlay.BoundingBoxOverlay.ClassifiedObjectHighlightConfidence = boldDetectionConfidence;
        }

        private void SelectedObjectTypes_(AnalyticObjectTypes selectedObjectTypes)
        {
            if (m_analyticsOverlay != null)
                m_analyticsOverlay.BoundingBoxOverlay.ClassifiedObjectSelectedTypes = selectedObjectTypes;
        }

        private void SelectedObjectSubtypes_(AnalyticObjectSubtypes selectedObjectSubtypes)
        {
            if (m_analyticsOverlay != null)
                m_analyticsOverlay.BoundingBoxOverlay.ClassifiedObjectSelectedSubtypes = selectedObjectSubtypes;
        }

        /// <summary>
        /// Recorded for the click test in OnPreviewMouseUp.
        /// </summary>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseDown(e);
            m_mouseDownPoint = e.GetPosition(this);
        }

        /// <summary>
        /// A right release within 5 units of the press on both axes counts as a click; the menu is
        /// opened later through the dispatcher, after the current mouse event has been handled.
        /// </summary>
        protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseUp(e);

            var mouseUpPoint = e.GetPosition(this);
            if (e.ChangedButton == MouseButton.Right &&
                Math.Abs(mouseUpPoint.X - m_mouseDownPoint.X) < k_contextMenuMoveArea &&
                Math.Abs(mouseUpPoint.Y - m_mouseDownPoint.Y) < k_contextMenuMoveArea)
            {
                Dispatcher.BeginInvoke(new Action(() => ShowContextMenu_()));
            }
        }

        /// <summary>
        /// A new menu is built every time and opened only if it has items.
        /// </summary>
        private void ShowContextMenu_()
        {
            var menu = new ImagePanelContextMenuView(this);

            if (menu.Items.Count > 0)
            {
                menu.IsOpen = true;
                menu.Closed += Menu_Closed;
            }
        }

        /// <summary>
        /// Unsubscribes from the closed menu and runs this control's mouse-leave handling once.
        /// </summary>
        private void Menu_Closed(object sender, RoutedEventArgs e)
        {
            if (sender is ImagePanelContextMenuView menu)
            {
                menu.Closed -= Menu_Closed;
                OnMouseLeave(new MouseEventArgs(Mouse.PrimaryDevice, 0));
            }
        }

        /// <summary>
        /// Ignored when the panel has no VC.
        /// </summary>
        private static void OnPostCodingProcessingEnabledChanged_(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            if (!(dependencyObject is ImagePanel control) || control.m_vc == null)
            {
                return;
            }

            control.m_vc.PostCodingProcessingEnabled = (bool)e.NewValue;
        }

        /// <summary>
        /// Takes the overlays from client settings, skipping equal values, and refreshes the
        /// resource usage proxy for the RasData flag. Only called while subscribed, which ends at
        /// the first Overlays assignment.
        /// </summary>
        private void UpdateOverlays_()
        {
            var overlays = GuiManager.Instance.ClientSettingsManager.ImagePanelOverlays;
            if (overlays == m_overlays)
                return;

            NotifyMotionVC_(overlays);
            UpdateResourceUsage_(false);
        }

        /// <summary>
        /// Re-reads the setting and re-formats the timestamp in the new time zone mode.
        /// </summary>
        private void OnDeviceTimeZonesChanged_()
        {
            m_bDeviceTimeZones = GuiManager.Instance.ClientSettingsManager.DeviceTimeZones;
            UpdateTimestamp_();
        }

        /// <summary>
        /// For the live clock, formatting is skipped unless the handler says a refresh is due. With
        /// device time zones, a device and a root time zone are required, otherwise the strings are
        /// left as they are; without them, local time is used. Each case writes a full string and
        /// one with seconds.
        /// </summary>
        private void UpdateTimestamp_()
        {
            if (Overlays.HasFlag(ImageOverlayTypes.Clock) && IsLive && !m_imagePanelTimeStampHandler.ShouldRefreshTimeStampString())
                return;

            if (m_bDeviceTimeZones)
            {
                if (DeviceId == null)
                {
                    return;
                }

                if (m_rootInfo == null || m_rootInfo.TimeZone == null)
                {
                    return;
                }

                TimestampString = m_dateTimeFormatter.Timestamp(TimeZoneInfo.ConvertTime(Timestamp, m_rootInfo.TimeZone), m_rootInfo.TimeZone);
                LiveTimestampString = m_dateTimeFormatter.TimestampSeconds(TimeZoneInfo.ConvertTime(Timestamp, m_rootInfo.TimeZone), m_rootInfo.TimeZone);
            }
            else
            {
                TimestampString = m_dateTimeFormatter.Timestamp(DateTimeOps.ToLocalTime(Timestamp), null);
                LiveTimestampString = m_dateTimeFormatter.TimestampSeconds(DateTimeOps.ToLocalTime(Timestamp), null);
            }
        }

        /// <summary>
        /// The BackgroundModel check compares against the old m_overlays, which is why m_overlays
        /// is overwritten only afterwards; the VC receives 65536 or 0 accordingly. Listeners are
        /// told after the new flags are stored.
        /// </summary>
        private void NotifyMotionVC_(ImageOverlayTypes overlays)
        {
            if (overlays.HasFlag(ImageOverlayTypes.BackgroundModel) != m_overlays.HasFlag(ImageOverlayTypes.BackgroundModel))
                m_vc.EnumeratedOverlays = (uint)(overlays.HasFlag(ImageOverlayTypes.BackgroundModel) ? 65536 : 0);
            if ((overlays.HasFlag(ImageOverlayTypes.Timestamp) && (IsPlayback || StreamMode == StreamMode.Export)) ||
                (overlays.HasFlag(ImageOverlayTypes.Clock) && IsLive))
            {
                UpdateTimestamp_();
            }
            m_overlays = overlays;
            NotifyPropertyChanged_("Overlays");
            OverlaysChanged?.Invoke();
        }

        /// <summary>
        /// Routed through Overlays, so binding also detaches the panel from client overlay
        /// settings.
        /// </summary>
        private static void OnBoundOverlaysChanged_(DependencyObject dependencyObject,
                                                    DependencyPropertyChangedEventArgs e)
        {
            if (!(dependencyObject is ImagePanel control))
            {
                return;
            }

            var overlays = (ImageOverlayTypes)e.NewValue;
            control.Overlays = overlays;
        }

        public void UpdateDecoratorStack()
        {
            UpdateDecoratorStack_();
        }

        /// <summary>
        /// Unlinks the previous chain first, since a control cannot hold content twice, then links
        /// outermost to innermost. Example: decorators [A, B] give background.Child = A, A.Content
        /// = B, B.Content = m_panelItems; no decorators put m_panelItems directly in the
        /// background.
        /// </summary>
        protected virtual void UpdateDecoratorStack_()
        {
            m_background.Child = null;
            foreach (var dec in m_currentDecorators)
            {
                dec.Content = null;
            }
            m_currentDecorators.Clear();

            if (m_decorators.Count == 0)
            {
                m_background.Child = m_panelItems;
            }
            else
            {
                m_background.Child = m_decorators[0];
                for (var idx = 1; idx < m_decorators.Count; ++idx)
                    m_decorators[idx - 1].Content = m_decorators[idx];
                m_decorators[m_decorators.Count - 1].Content = m_panelItems;
            }

            m_currentDecorators.Clear();
            m_currentDecorators.AddRange(m_decorators);
        }

        /// <summary>
        /// Maps the state to error text, spinner and device image: Error shows the VC's error,
        /// Invalid shows the spinner, Offline shows the root name and the device image, and any
        /// other state re-pushes post-coding processing to the VC.
        /// </summary>
        private void OnStreamStatusChanged_(StreamStatus status)
        {
            DeviceImage = null;
            if (status.State == StreamState.Error)
            {
                ErrorMessageString = status.Error;
                StreamPendingSpinnerVisibility = Visibility.Hidden;
            }
            else if (status.State == StreamState.Invalid)
            {
                ErrorMessageString = null;
                StreamPendingSpinnerVisibility = Visibility.Visible;
            }
            else if (status.State == StreamState.NoData)
            {
                ErrorMessageString = null;
                StreamPendingSpinnerVisibility = Visibility.Hidden;
            }
            else if (status.State == StreamState.Offline)
            {
                ErrorMessageString = m_rootInfo != null ? m_rootInfo.Name : "";
                StreamPendingSpinnerVisibility = Visibility.Hidden;
                DeviceImage = DeviceOps.GetImageSource(m_device);
            }
            else
            {
                ErrorMessageString = null;
                StreamPendingSpinnerVisibility = Visibility.Hidden;
                m_vc.PostCodingProcessingEnabled = PostCodingProcessingEnabled;
            }

            // CanSaveSnapshot and CanMaximize read this stored state.
            m_streamState = status.State;
            IsStreaming = status.State == StreamState.Valid;
            HasData = status.State != StreamState.NoData;

            NotifyPropertyChanged_(nameof(StreamPendingSpinnerVisibility));
            NotifyPropertyChanged_(nameof(ErrorMessageString));
            NotifyPropertyChanged_(nameof(IsStreaming));
            NotifyPropertyChanged_(nameof(CanSaveSnapshot));
            NotifyPropertyChanged_(nameof(CanMaximize));
            NotifyPropertyChanged_(nameof(CanClose));
            NotifyPropertyChanged_(nameof(IsDefoggingAvailable));

            StreamStatusChanged?.Invoke(status);
        }

        private void OnMotionFeatureVectorChanged_(FeatureVector motionFeatureVector)
        {
            MotionFeatureVector = motionFeatureVector;
        }

        /// <summary>
        /// Disabling digital PTZ mouse actions also resets the input ROI to the default through
        /// SetCurrentValue, which runs OnInputRoiChanged_.
        /// </summary>
        private static void OnIsDigitalPtzMouseActionsEnabledChanged_(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            if (!(dependencyObject is ImagePanel control))
                return;

            var isEnabled = (bool)e.NewValue;
            if (control.m_digitalPtz == null)
                return;

            control.m_digitalPtz.IsMouseActionsEnabled = isEnabled;
            if (!isEnabled)
                control.SetCurrentValue(InputRoiProperty, MatrixOps.DefaultInputRoi);
        }

        /// <summary>
        /// Any visibility change closes the open popup.
        /// </summary>
        private void OnVisibleChanged_(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (m_popup != null)
                m_popup.IsOpen = false;
        }

        private static void OnAutoContrastChangedCallback_(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is ImagePanel control))
                return;

            var autoContrast = (bool)e.NewValue;
            if (control.m_vc != null)
                control.m_vc.AutoContrast = autoContrast;
        }

        private static void OnUseFactoryImageAdjustmentsPropertyCallback_(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is ImagePanel control))
                return;

            if ((bool)e.NewValue)
                control.ImageProperties.RestoreFactorySettings();
        }

        /// <summary>
        /// Requires the recorded-video privilege; the appearance search privilege is checked only
        /// when the server is known and has the AppearanceSearchPrivilege capability, otherwise the
        /// search is allowed.
        /// </summary>
        private bool IsAllowedAppearanceSearch_()
        {
            var gm = GuiManager.Instance;
            if (!gm.PermissionsManager.IsAllowed(Privilege.SdkReviewRecorded, m_device))
                return false;

            var serverInfo = gm.SystemCatalog.GetServer(m_device.ToServerGid);
            if (serverInfo == null || !serverInfo.Caps[ServerCap.AppearanceSearchPrivilege])
                return true;

            return gm.PermissionsManager.IsAllowed(Privilege.UseAppearanceSearch, m_device);
        }

        /// <summary>
        /// In popup mode an already open adjustments popup is reused and any other popup is closed;
        /// the options are set when the popup opens and reset by OnPopupClosed_. In modal mode the
        /// options are set around ShowModal, which returns once the dialog closes.
        /// </summary>
        public void ShowDisplayAdjustments(bool isPopup = true)
        {
            var options = DisplayAdjustmentOptions.GammaTrap |
                          DisplayAdjustmentOptions.BlackClip |
                          DisplayAdjustmentOptions.WhiteClip;

            if (isPopup)
            {
                if (m_popup != null && m_popup.IsOpen && m_popup.Content is DisplayAdjustmentProxy)
                    return;

                if (m_popup != null && m_popup.IsOpen)
                    m_popup.IsOpen = false;

                m_popup = new CalloutPopup();
                m_popup.Content = ImageProperties;
                m_popup.PlacementTarget = this;
                PopupBehaviours.SetPopupFocusControl(m_popup, this);
                PopupBehaviours.SetPlacement(m_popup, PopupPlacement.Default);
                m_popup.Opened += (sender, args) =>
                                  {
                                      ImageProperties.Options = options;
                                  };
                m_popup.Closed += OnPopupClosed_;
                m_popup.IsOpen = true;
            }
            else
            {
                var box = new ContentControl();
                box.MaxWidth = k_displayAdjustmentDialogMaxWidth;
                box.Content = ImageProperties;

                ImageProperties.Options = options;
                DialogManager.ShowModal(box);
                ImageProperties.Options = DisplayAdjustmentOptions.None;
            }
        }

        /// <summary>
        /// Each call builds a new adjustment, which is opened for the current DeviceId when the
        /// popup opens and disposed when it closes; an already open LED popup is reused.
        /// </summary>
        public void ShowInfraredLedConfig()
        {
            {
                if (m_popup != null && m_popup.IsOpen && m_popup.Content is DeviceIRLedAdjustment)
                    return;

                if (m_popup?.IsOpen ?? false)
                    m_popup.IsOpen = false;

                m_deviceLedAdjustment = new DeviceIRLedAdjustment();
                m_popup = new CalloutPopup();
                m_popup.Content = m_deviceLedAdjustment;
                m_popup.PlacementTarget = this;
                PopupBehaviours.SetPopupFocusControl(m_popup, this);
                PopupBehaviours.SetPlacement(m_popup, PopupPlacement.Default);

                m_popup.Opened += (sender, args) =>
                                  {
                                      m_deviceLedAdjustment?.OnOpen(DeviceId);
                                  };
                m_popup.Closed += (sender, args) =>
                                  {
                                      m_deviceLedAdjustment?.Dispose();
                                      m_deviceLedAdjustment = null;
                                  };
                m_popup.IsOpen = true;
            }
        }

        /// <summary>
        /// Clears the display adjustment options so the proxy shows none until the next opening.
        /// </summary>
        private void OnPopupClosed_(object sender, EventArgs e)
        {
            if (m_popup != null)
            {
                m_popup.Closed -= OnPopupClosed_;
            }
            if (ImageProperties != null)
            {
                ImageProperties.Options = DisplayAdjustmentOptions.None;
            }
        }

        private DeviceIRLedAdjustment m_deviceLedAdjustment = null;

        /// <summary>
        /// Shows the current metadata and light levels; the view is disposed when the popup closes,
        /// and an open stream properties popup is reused.
        /// </summary>
        public void ShowStreamProperties()
        {
            var display = new VideoMetadataProperties(m_metadata, this) { DayLightLevel = DayLightLevel, NightLightLevel = NightLightLevel };

            if (m_popup != null && m_popup.IsOpen && m_popup.Content is VideoMetadataProperties)
                return;

            if (m_popup != null && m_popup.IsOpen)
                m_popup.IsOpen = false;

            m_popup = new CalloutPopup();
            m_popup.Content = display;
            m_popup.PlacementTarget = this;
            PopupBehaviours.SetPopupFocusControl(m_popup, this);
            PopupBehaviours.SetPlacement(m_popup, PopupPlacement.Default);
            m_popup.Closed += (e, s) => { display.Dispose(); };
            m_popup.IsOpen = true;
        }

        /// <summary>
        /// These setters reach the analytics overlay only while it exists.
        /// </summary>
        public void SetChipBoxes(IEnumerable<ChipBoundingBoxInfo> chipBoxInfos)
        {
            if (m_analyticsOverlay != null)
                m_analyticsOverlay.BoundingBoxOverlay.ChipBoundingBoxInfos = chipBoxInfos;
        }

        public void SetHighlightedObjectIds(Dictionary<uint, ClassifiedObjectBoundingBoxColor> highlightedObjectIds)
        {
            if (m_analyticsOverlay != null)
                m_analyticsOverlay.BoundingBoxOverlay.HighlightedObjectIds = highlightedObjectIds;
        }

        public void SetDistancePairObjectIds(ISet<ObjectIdPair> pairs)
        {
            if (m_analyticsOverlay != null)
                m_analyticsOverlay.DistanceOverlay.ObjectIdPairs = pairs;
        }

        /// <summary>
        /// The ids are copied into a new set, so later changes to the caller's list have no effect.
        /// </summary>
        public void SetBlurringObjectIDs(List<uint> objectIDs)
        {
            if (m_analyticsOverlay != null)
                m_analyticsOverlay.BoundingBoxBlurringOverlay.UnblurredObjectIds = new HashSet<uint>(objectIDs);
        }

        public void SetZoomOnObjectId(uint objectId)
        {
            if (m_analyticsOverlay != null)
                m_analyticsOverlay.BoundingBoxOverlay.ZoomOnObjectId = objectId;
        }

        public void ShowOnlyHighlightedDetectionBoxes(bool showOnlyHighlighted)
        {
            if (m_analyticsOverlay != null)
                m_analyticsOverlay.BoundingBoxOverlay.ShowOnlyHighlightedBoxes = showOnlyHighlighted;
        }

        /// <summary>
        /// Saves the device, mode, ROI and calibration, the three pipeline colours from the VC,
        /// auto contrast and microphone volume; every save gets a freshly generated Uuid.
        /// </summary>
        public override SavedViews.ChildPanel SaveData()
        {
            return new SavedViews.ImagePanel(DeviceId, StreamMode, Roi, RoiCalibration,
                                             m_vc.GetPipelineColour(StreamPipelineColour.Gamma),
                                             m_vc.GetPipelineColour(StreamPipelineColour.LogWhiteCut),
                                             m_vc.GetPipelineColour(StreamPipelineColour.LinWhiteCut),
                                             m_vc.AutoContrast, m_vc.AudioInputVolume, Uuid.Generate(), 0u);
        }

        /// <summary>
        /// Other panel types are ignored. Setting DeviceId and StreamMode restarts the stream, and
        /// image levels go through the proxy, which pushes them into the VC.
        /// </summary>
        public override void LoadData(SavedViews.ChildPanel panel)
        {
            if (!(panel is SavedViews.ImagePanel savedPanel))
                return;

            DeviceId = savedPanel.Device;
            StreamMode = savedPanel.StreamMode;
            Roi = savedPanel.Roi;
            RoiCalibration = savedPanel.RoiCalibration;
            if (ImageProperties != null)
            {
                ImageProperties.EnableAutoContrast = savedPanel.AutoContrast;
                ImageProperties.Gamma = savedPanel.GammaLevel;
                ImageProperties.BlackLevel = savedPanel.BlackLevel;
                ImageProperties.WhiteLevel = savedPanel.WhiteLevel;
            }
            m_vc.AudioInputVolume = savedPanel.MicLevel;
        }

        /// <summary>
        /// Returns at once on a second call or when the GuiManager or its catalog is gone, in which
        /// case nothing is released.
        /// </summary>
        public override void Dispose()
        {
            if (m_bIsDisposed || GuiManager.Instance?.SystemCatalog == null)
                return;

            PropertyChanged -= OnTabPanelChanged_;

            MouseEnter -= OnImagePanelMouseEnter_;

            m_bIsDisposed = true;

            if (m_popup != null)
                m_popup.IsOpen = false;

            if (m_device != null)
            {
                GuiManager.Instance.SystemCatalog.EntityInfoChanged[m_device] -= UpdateEntityInfo_;
                GuiManager.Instance.SystemCatalog.RootInfoChanged[m_device.ToRootDeviceGid] -= OnRootInfoChanged_;
            }

            if (m_imageRequestVC != null)
            {
                if (m_imageRequestVC != null) m_imageRequestVC?.CancelRequests();

                m_imageRequestVC?.DecreaseRefCount();
                m_imageRequestVC = null;
            }

            GuiManager.Instance.GetStateManager().ZoomStateChanged -= OnZoomStateChanged_;
            GuiManager.Instance.ClientSettingsManager.OverlaysChanged -= UpdateOverlays_;
            GuiManager.Instance.ClientSettingsManager.DeviceTimeZonesChanged -= OnDeviceTimeZonesChanged_;

            GuiManager.Instance.PermissionsManager.PrivilegeChanged[Privilege.SdkReviewRecorded] -= OnViewRecordedVideoPrivChanged_;
            GuiManager.Instance.PermissionsManager.PrivilegeChanged[Privilege.SdkControlPtz] -= OnPtzControlPriviligeChanged_;
            GuiManager.Instance.PermissionsManager.PrivilegeChanged[Privilege.UseMicrophones] -= OnUseMicrophonesPriviligeChanged_;
            GuiManager.Instance.PermissionsManager.PrivilegeChanged[Privilege.UseSpeakers] -= OnUseSpeakersPriviligeChanged_;

            foreach (var decorator in m_decorators)
                decorator.Content = null;

            foreach (var decorator in m_currentDecorators)
                decorator.Content = null;

            m_currentDecorators.Clear();

            if (m_background != null)
                m_background.Child = null;

            ClearPtzEntityChangedCallbacks_();

            var sysCatalog = GuiManager.AppInstance.SystemCatalog;
            if (m_device != null)
            {
                sysCatalog.LinksWithTargetChanged[new LinkKey(m_device, LinkType.TextSource)] -= OnTextLinksUpdated_;
                sysCatalog.LinksWithTargetChanged[new LinkKey(m_device, LinkType.DigitalOutput)] -= OnDigitalOutputLinksUpdated_;
                sysCatalog.LinksWithTargetChanged[new LinkKey(m_device, LinkType.CameraToAccessControl)] -= OnDoorLinksUpdated_;
            }
            if (m_ptzInf != null)
            {
                sysCatalog.EntityInfoChanged[m_ptzInf.Id] -= PtzEntityChanged_;
                m_ptzInf.Dispose();
            }

            // Releases the static audio slots if this panel holds them, so they stop referring to
            // a disposed panel.
            AudioInputEnabled = false;
            AudioOutputEnabled = false;
            IsDefoggingAvailable = false;

            if (m_panelItems != null)
            {
                m_panelItems.Children.Clear();
                m_panelItems = null;
            }

            if (m_digitalPtz != null)
            {
                m_digitalPtz.Children.Clear();
                m_digitalPtz.Dispose();
                m_digitalPtz = null;
            }

            if (m_motionRegionPanel != null)
            {
                m_motionRegionPanel.Dispose();
                m_motionRegionPanel = null;
            }

            if (DefogSettings != null)
                DefogSettings.Dispose();

            if (NightModeSettings != null)
                NightModeSettings.Dispose();

            if (ResourceUsageProxy != null)
                ResourceUsageProxy.Dispose();

            // Each panel has its own formatter, so disposing it leaves the other panels' in use.
            if (m_dateTimeFormatter != null)
                m_dateTimeFormatter.Dispose();

            if (m_popup != null)
            {
                m_popup.Content = null;
                m_popup.PlacementTarget = null;
                m_popup.Closed -= OnPopupClosed_;
                ControlOps.DisposeChildren(m_popup);
                m_popup = null;
            }

            if (ImageProperties != null)
            {
                ImageProperties.Dispose();
                ImageProperties = null;
            }

            if (m_deviceLedAdjustment != null)
            {
                m_deviceLedAdjustment.Dispose();
                m_deviceLedAdjustment = null;
            }

            if (m_toolbarOverlayView != null)
            {
                m_toolbarOverlayView.DataContext = null;
                ControlOps.DisposeChildren(m_toolbarOverlayView);
                m_toolbarOverlayView = null;
            }

            if (m_textOverlayView != null)
            {
                m_textOverlayView.DataContext = null;
                ControlOps.DisposeChildren(m_textOverlayView);
                m_textOverlayView = null;
            }

            if (m_thirdPartyOverlayPanel != null)
            {
                ControlOps.DisposeChildren(m_thirdPartyOverlayPanel);
                m_thirdPartyOverlayPanel = null;
            }

            if (m_blueScreenPanel != null)
            {
                m_blueScreenPanel.DataContext = null;
                ControlOps.DisposeChildren(m_blueScreenPanel);
                m_blueScreenPanel = null;
            }

            if (m_videoIntercomOverlayView != null)
            {
                ControlOps.DisposeChildren(m_videoIntercomOverlayView);
                m_videoIntercomOverlayView = null;
            }

            if (m_analyticsOverlay != null)
            {
                m_analyticsOverlay.Dispose();
                m_analyticsOverlay = null;
            }

            if (m_boundingBoxOverlay != null)
            {
                m_boundingBoxOverlay.Dispose();
                m_boundingBoxOverlay = null;
            }

            if (m_boundingBoxBlurringOverlay != null)
            {
                m_boundingBoxBlurringOverlay.Dispose();
                m_boundingBoxBlurringOverlay = null;
            }

            if (m_dimmingOverlay != null)
            {
                m_dimmingOverlay.Dispose();
                m_dimmingOverlay = null;
            }

            if (m_analyticsOverlayView != null)
            {
                m_analyticsOverlayView.DataContext = null;
                ControlOps.DisposeChildren(m_analyticsOverlayView);
                m_analyticsOverlayView = null;
            }

            // Removes the attached panel reference set in the constructor.
            ClearValue(ImagePanelProperty);

            if (m_renderPanel != null)
            {
                m_renderPanel.RenderTargetHost = null;
                m_renderPanel.MetadataChanged -= OnMetadataChanged_;
                m_renderPanel.SizeChanged -= OnRenderPanelSizeChanged_;
                m_renderPanel.Dispose();
            }

            if (m_mechanicalPtz != null)
            {
                m_mechanicalPtz.RoiChanged -= OnPTZRoiChanged_;
                m_mechanicalPtz.Dispose();
            }

            if (m_ptzSecondaryPanel != null)
            {
                m_ptzSecondaryPanel.Dispose();
            }

            IsVisibleChanged -= OnVisibleChanged_;

            if (m_vc != null)
            {
                m_vc.AudioAvailable -= OnAudioInputAvailable_;
                m_vc.ClientMicrophoneAvailable -= OnAudioOutputAvailable_;
                m_vc.ClientMicrophoneLevel -= OnAudioOutputVolume_;
                m_vc.Recording -= OnRecordingChanged_;
                m_vc.LicensePlatesChanged -= OnLicensePlatesChanged_;
                m_vc.StreamStatusChanged -= OnStreamStatusChanged_;
                m_vc.MotionFeatureVectorChanged -= OnMotionFeatureVectorChanged_;
                m_vc.SendMotionFeatureVectors = false;
                m_vc.Histogram -= OnHistogramChanged_;
                // Balances the IncreaseRefCount from the constructor.
                m_vc.DecreaseRefCount();

                DetachVCRoiChanges_();
            }

            MouseMove -= OnMouseMove_;
            MouseLeave -= OnMouseLeave_;
            PreviewMouseLeftButtonUp -= OnMouseClick_;

            base.Dispose();
        }

        /// <summary>
        /// Copies device, mode, the VC's input ROI, the unusual-filter flag and the alarm; image
        /// adjustments, overlays and decorators start fresh.
        /// </summary>
        public override IChildPanel Clone()
        {
            var panel = new ImagePanel();
            panel.DeviceId = DeviceId;
            panel.StreamMode = StreamMode;
            panel.m_vc.InputRoi = m_vc.InputRoi;
            panel.AllowUnusualFilter = AllowUnusualFilter;
            panel.HasAlarm = HasAlarm;
            return panel;
        }

        public void Pan(float x, float y, bool bFinalize, bool bContinuous)
        {
            m_vc.Pan(x, y, bFinalize, bContinuous);
        }

        public void Pan(float x, float y, float startX, float endX, float startY, float endY)
        {
            m_vc.Pan(x, y, startX, endX, startY, endY);
        }

        /// <summary>
        /// With the zoom restricted to the centre, any point becomes 0.5, 0.5, so only the factor z
        /// takes effect.
        /// </summary>
        public void Zoom(float x, float y, float z)
        {
            if (m_bRestrictZoomToCenter)
            {
                x = 0.5f;
                y = 0.5f;
            }

            m_vc.Zoom(x, y, z);
        }

        /// <summary>
        /// Passes the rectangle's edges as left, top, right and bottom.
        /// </summary>
        public void Zoom(Rect rect, bool bZoomIn)
        {
            m_vc.Zoom(bZoomIn, (float)rect.Left, (float)rect.Top, (float)rect.Right, (float)rect.Bottom);
        }

        /// <summary>
        /// Resets the input ROI to the full frame (0, 0, 1, 1) before zooming to the given
        /// rectangle; if post-coding processing is on, it is switched off for the reset and back on
        /// afterwards, each change reaching the VC.
        /// </summary>
        public void AbsoluteZoomIn(Rect roi)
        {
            if (PostCodingProcessingEnabled)
            {
                PostCodingProcessingEnabled = false;
                InputRoi = new Rect(0, 0, 1, 1);
                PostCodingProcessingEnabled = true;
            }
            else
            {
                InputRoi = new Rect(0, 0, 1, 1);
            }
            Zoom(roi, true);
        }

        /// <summary>
        /// Returns silently without a device, the snapshot capability, a valid active VC, the
        /// privilege or a parent view window. Full screen is left first. Live uses the metadata
        /// time, or now if none; other modes use the VC's last video time. A rotated ROI is turned
        /// back by the negative angle, so Rotate90 rotates it by -90.
        /// </summary>
        public async void SaveSnapshot()
        {
            if (m_device == null) return;
            if (!GuiManager.Instance.HasCap(AppCaps_t.ImageSnap))
			{
				return;
			}
            if (!m_vc.IsValid || !Active)
                return;

            var gm = GuiManager.Instance;
            if (!gm.PermissionsManager.IsAllowed(Privilege.CaptureSnapshot, m_device))
                return;

            if (ParentViewPanel == null || ParentViewPanel.ParentViewWindow == null)
                return;

            ParentViewPanel.ParentViewWindow.FullScreen = false;

            var realTimestamp = StreamMode == StreamMode.Live ? Metadata?.Timestamp ?? DateTime.Now : m_vc.LastVideoTimestamp;
            var imagePanel = m_vc.ImageParams;
            if (Rotation != BitmapRotation.Rotate0)
            {
                imagePanel.roi = GeometryOps.RotateAroundPoint(imagePanel.roi, -RotationOps.ToDegree(Rotation));
            }
            await GuiManager.Instance.ExportManager.TakeSnapshotAsync(m_device, realTimestamp, StreamMode == StreamMode.Live, imagePanel);
        }

        /// <summary>
        /// Opens a new 1x1 view in Replay at this panel's timestamp showing this camera; nothing
        /// happens without a device or when no view can be created.
        /// </summary>
        public void OpenInView()
        {
            if (m_device != null)
            {
                IViewPanel viewPanel = GuiManager.Instance.CreateViewPanel();
                if (viewPanel == null) return;
                GuiManager.Instance.ActiveWindow.AddPanelWithFocus(viewPanel);
                viewPanel.ViewMode = StreamMode.Replay;
                viewPanel.Layout = new Layout(1, 1);
                viewPanel.Playback.CurrentTime = Timestamp;
                var refObject = new ClientRefObject(m_device, new ClientObjectDeviceParams(ClientObjectDeviceType_t.Camera));
                ClientRefObjects refObjects = new ClientRefObjects();
                refObjects.objects.Add(refObject);
                viewPanel.AddChildren(refObjects);
            }
        }

        /// <summary>
        /// Needs a device, the recorded-video privilege, a parent view and a known timestamp; it
        /// switches to Replay and plays from the timestamp minus the span, so a 30-second span
        /// starts 30 seconds before the last frame.
        /// </summary>
        public void InstantReplay(TimeSpan replayTimeSpan)
        {
            if (DeviceId == null)
                return;

            if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.SdkReviewRecorded, DeviceId))
                return;

            var instantReplayTime = Timestamp;
            if (ParentViewPanel != null && instantReplayTime > DateTime.MinValue)
            {
                StreamMode = StreamMode.Replay;
                ParentViewPanel.Playback.CurrentTime = instantReplayTime - replayTimeSpan;
                ParentViewPanel.Playback.Play();
            }
        }

        public event BoolHandler AudioInputEnabledChanged;

        /// <summary>
        /// Does nothing while audio output is unavailable.
        /// </summary>
        public void ToggleAudioOutput()
        {
            if (!AudioOutputAvailable) return;
            AudioOutputEnabled = !AudioOutputEnabled;
        }

        /// <summary>
        /// Turning on takes the static slot, enables this VC, then disables and notifies the
        /// previous holder, and copies the VC's volume into this panel. Turning off releases the
        /// slot. AudioInputEnabledChanged is raised either way.
        /// </summary>
        public void ToggleAudioInput()
        {
            if (ms_activeAudioInput == this)
            {
                m_vc.AudioInputEnabled = false;
                ms_activeAudioInput = null;
            }
            else
            {
                var oldActive = ms_activeAudioInput;

                m_vc.AudioInputEnabled = true;
                ms_activeAudioInput = this;

                if (oldActive != null)
                {
                    oldActive.m_vc.AudioInputEnabled = false;
                    oldActive.NotifyPropertyChanged_("AudioInputEnabled");
                }

                if (m_vc.AudioInputVolume != m_audioInputVolume)
                {
                    m_audioInputVolume = m_vc.AudioInputVolume;
                    NotifyPropertyChanged_("AudioInputVolume");
                }
            }
            NotifyPropertyChanged_("AudioInputEnabled");

            AudioInputEnabledChanged?.Invoke(AudioInputEnabled);
        }

        /// <summary>
        /// Releases the microphone only if this panel holds it, but always notifies and raises the
        /// event.
        /// </summary>
        private void MuteAndDisableAudioInput_()
        {
            if (ms_activeAudioInput == this)
            {
                m_vc.AudioInputEnabled = false;
                ms_activeAudioInput = null;
            }
            NotifyPropertyChanged_("AudioInputEnabled");

            AudioInputEnabledChanged?.Invoke(AudioInputEnabled);
        }

        public event RecordingModeHandler RecordingModeChanged;

        /// <summary>
        /// The event carries the stored mode, which changes only when the VC's Recording event
        /// arrives and raises the event again.
        /// </summary>
        public void ToggleManualRecording()
        {
            m_vc.ToggleManualRecording();
            RecordingModeChanged?.Invoke(this.RecordingMode);
        }

        public static ImagePanel GetImagePanel(DependencyObject obj)
        {
            return (ImagePanel)obj.GetValue(ImagePanelProperty);
        }

        public static void SetImagePanel(DependencyObject obj, ImagePanel value)
        {
            obj.SetValue(ImagePanelProperty, value);
        }

        /// <summary>
        /// Inherited down the element tree, so any descendant can find its panel with
        /// GetImagePanel.
        /// </summary>
        public static readonly DependencyProperty ImagePanelProperty =
            DependencyProperty.RegisterAttached("ImagePanel", typeof(ImagePanel), typeof(ImagePanel),
                                                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        public event BoolHandler HasAlarmChanged;

        public IVideoIntercomSession VideoIntercomSession { get; set; }

        /// <summary>
        /// The identity selector and the upload image selector are mutually exclusive: toggling one
        /// switches the other off, and both are announced.
        /// </summary>
        public void ToggleIdentitySelectorTool()
        {
            if (m_digitalPtz != null)
            {
                m_digitalPtz.IsIdentitySelectorActive = !m_digitalPtz.IsIdentitySelectorActive;
                m_digitalPtz.IsUploadImageSelectorActive = false;
                NotifyPropertyChanged_(nameof(IsIdentitySelectorActive));
                NotifyPropertyChanged_(nameof(IsAppearanceSearchSelectorActive));
            }
        }

        /// <summary>
        /// The setter raises no notification; reads are false once the digital PTZ has been
        /// disposed.
        /// </summary>
        public bool IsIdentitySelectorActive
        {
            get => m_digitalPtz != null && m_digitalPtz.IsIdentitySelectorActive;
            set
            {
                if (m_digitalPtz != null)
                {
                    m_digitalPtz.IsIdentitySelectorActive = value;
                }
            }
        }

        public bool IsAppearanceSearchSelectorActive
        {
            get => m_digitalPtz != null && m_digitalPtz.IsUploadImageSelectorActive;
            set
            {
                if (m_digitalPtz != null)
                {
                    m_digitalPtz.IsUploadImageSelectorActive = value;
                }
            }
        }

        /// <summary>
        /// Mirror of ToggleIdentitySelectorTool for the upload image selector.
        /// </summary>
        public void ToggleAppearanceSearchFromImageSelectorTool()
        {
            if (m_digitalPtz != null)
            {
                m_digitalPtz.IsUploadImageSelectorActive = !m_digitalPtz.IsUploadImageSelectorActive;
                m_digitalPtz.IsIdentitySelectorActive = false;
                NotifyPropertyChanged_(nameof(IsAppearanceSearchSelectorActive));
                NotifyPropertyChanged_(nameof(IsIdentitySelectorActive));
            }
        }

        bool IImagePanel.IsLive => IsLive;

        void IImagePanel.AnimateHot(bool hot)
        {
            AnimateHot(hot);
        }

        /// <summary>
        /// Default analytics overlay built from the overlays created in the constructor; subclasses
        /// can supply another.
        /// </summary>
        protected virtual AnalyticsOverlayBase CreateAnalyticsOverlay()
        {
            return new AnalyticsOverlay(this, GuiManager.Instance.ClientSettingsManager,
                                          GuiManager.Instance.SystemCatalog,
                                          m_boundingBoxOverlay, m_boundingBoxBlurringOverlay, m_distanceOverlay, m_dimmingOverlay);
        }

        /// <summary>
        /// Positions are measured relative to the overlay view so they match the overlay's
        /// coordinates.
        /// </summary>
        private void OnMouseMove_(object sender, MouseEventArgs args)
        {
            if (m_analyticsOverlay != null && m_analyticsOverlayView != null)
                m_analyticsOverlay.SetMousePosition(args.GetPosition(m_analyticsOverlayView));
        }

        /// <summary>
        /// Leaving reports the point (Single.MinValue, Single.MinValue) as the pointer position.
        /// </summary>
        private void OnMouseLeave_(object sender, MouseEventArgs args)
        {
            if (m_analyticsOverlay != null)
                m_analyticsOverlay.SetMousePosition(new Point(Single.MinValue, Single.MinValue));
        }

        /// <summary>
        /// Every left button release asks the bounding box view to show its context menu.
        /// </summary>
        private void OnMouseClick_(object sender, MouseEventArgs args)
        {
            if (m_analyticsOverlayView != null)
                m_analyticsOverlayView.BoundingBoxOverlayView.ShowContextMenu();
        }
    }
}
