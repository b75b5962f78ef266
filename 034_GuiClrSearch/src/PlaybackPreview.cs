/*
 * Previews a clip through an IPlayback and keeps a templated ImagePanel in step with the
 * dependency properties for ROI, rotation, highlighted object and selected appearance result. It
 * also exposes commands and notifying properties for play/pause, speed stepping, 10-second skips
 * and a scrub position. Setting Playback subscribes to its speed, pause and time events, and
 * setting PreviewClip records the clip's duration. When both are set, either one seeks to the clip
 * start. Time events are turned into an offset from the clip start, published as a TimeSpan and in
 * milliseconds; writing the millisecond value seeks back. PlayMode follows playback: Continuous
 * while playing, DisplayTime while paused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.Geometry;
using GuiClr.ImagePanel;
using GuiClr.ImagePanel.Analytics;
using GuiClr.SavedViews;
using GuiClr.Search.Thumbnails;
using GuiClr.Utils;

namespace GuiClr.Search
{
    /// <summary>
    /// Clip playback control.
    /// </summary>
    public class PlaybackPreview : UserControl, INotifyPropertyChanged
    {
        #region Dependency properties

        /// <summary>Device to playback.</summary>
        public static readonly DependencyProperty DeviceProperty = DependencyProperty.Register(
            "Device",
            typeof(DeviceGid),
            typeof(PlaybackPreview),
            new PropertyMetadata(null));

        /// <summary>Device to playback.</summary>
        public DeviceGid Device
        {
            get { return (DeviceGid)GetValue(DeviceProperty); }
            set { SetValue(DeviceProperty, value); }
        }

        /// <summary>Video ROI to frame.</summary>
        public static readonly DependencyProperty InputRoiProperty = DependencyProperty.Register(
            "InputRoi",
            typeof(Rect),
            typeof(PlaybackPreview),
            new PropertyMetadata(default(Rect), OnInputRoiChanged_));

        /// <summary>Video ROI to frame.</summary>
        public Rect InputRoi
        {
            get { return (Rect)GetValue(InputRoiProperty); }
            set { SetValue(InputRoiProperty, value); }
        }

        /// <summary>
        /// Reframes the first ImagePanel found among the children to the new InputRoi, adjusted by
        /// GetAdjustedZoomRoi against the panel's current OutputRoi. If no panel exists yet,
        /// nothing is done.
        /// </summary>
        private static void OnInputRoiChanged_(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs e)
        {
            var playbackPreview = dependencyObject as PlaybackPreview;
            var imagePanel = playbackPreview.FindChild<ImagePanel.ImagePanel>();
            if (imagePanel == null)
            {
                return;
            }
            imagePanel.AbsoluteZoomIn(playbackPreview.InputRoi.GetAdjustedZoomRoi(imagePanel.OutputRoi));
        }

        /// <summary>Play mode.</summary>
        public static readonly DependencyProperty PlayModeProperty = DependencyProperty.Register(
            "PlayMode",
            typeof(PlaybackMode),
            typeof(PlaybackPreview),
            new PropertyMetadata(PlaybackMode.DisplayTime));

        /// <summary>Play mode.</summary>
        public PlaybackMode PlayMode
        {
            get { return (PlaybackMode)GetValue(PlayModeProperty); }
            set { SetValue(PlayModeProperty, value); }
        }

        /// <summary>Rotation property</summary>
        public static readonly DependencyProperty RotationProperty = DependencyProperty.Register(
            "Rotation",
            typeof(Rotation),
            typeof(PlaybackPreview),
            new PropertyMetadata(Rotation.Rotate0, OnRotationChanged_));

        /// <summary>Rotation of the video.</summary>
        public Rotation Rotation
        {
            get { return (Rotation)GetValue(RotationProperty); }
            set { SetValue(RotationProperty, value); }
        }

        /// <summary>
        /// Rotates the panel and then recomputes InputRoi from the selected appearance result's
        /// padded ROI for its camera. Assigning InputRoi then fires OnInputRoiChanged_, which zooms
        /// the panel. When InputRoi is exactly the full frame (0,0,1,1), the handler returns before
        /// touching the panel, so the rotation is not applied here at all.
        /// </summary>
        private static void OnRotationChanged_(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var previewControl = dependencyObject as PlaybackPreview;
            if (previewControl == null || previewControl.InputRoi == new Rect(0.0, 0.0, 1.0, 1.0))
            {
                return;
            }

            var rotation = (Rotation)e.NewValue;
            var imagePanel = dependencyObject.FindChild<ImagePanel.ImagePanel>();
            if (imagePanel == null)
            {
                return;
            }

            // Assigns only on a real difference, so a rotation the panel already has is not set
            // again.
            if (imagePanel.Rotation != rotation) imagePanel.Rotation = rotation;

            // The `as` cast yields null when the catalog entity for the result's device is not a
            // camera, and that null is passed on to GetPaddedRoiFromObject.
            var cameraInfo = GuiManager.Instance.SystemCatalog.GetEntity(previewControl.SelectedAppearanceSearchResult.DeviceId) as EntityInfoCamera;

            var roiGeometry = previewControl.SelectedAppearanceSearchResult.Roi.GetPaddedRoiFromObject(cameraInfo);

            // WPF fires OnInputRoiChanged_ only when the new rectangle differs from the old one.
            // The explicit notification that follows also informs INotifyPropertyChanged
            // listeners.
            previewControl.InputRoi = roiGeometry.BoundingRectangle;
            previewControl.RaisePropertyChanged_("InputRoi");
        }

        /// <summary>Initial active state</summary>
        public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register(
            "IsActive",
            typeof(Boolean),
            typeof(PlaybackPreview),
            new PropertyMetadata(false));

        /// <summary>Initial active state of the control.</summary>
        public Boolean IsActive
        {
            get { return (Boolean)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }

        /// <summary>Allows appearance searching FID and SID.</summary>
        public static readonly DependencyProperty AllowAppearanceSearchProperty =
            DependencyProperty.Register(
                "AllowAppearanceSearch",
                typeof(Boolean),
                typeof(PlaybackPreview),
                new PropertyMetadata(false));

        /// <summary>Allows appearance searching FID and SID.</summary>
        public Boolean AllowAppearanceSearch
        {
            get { return (Boolean)GetValue(AllowAppearanceSearchProperty); }
            set { SetValue(AllowAppearanceSearchProperty, value); }
        }

        /// <summary>Highlighted Object Id for the ImagePanel.</summary>
        public static readonly DependencyProperty HighlightedObjectIdProperty =
            DependencyProperty.Register(
                "HighlightedObjectId",
                typeof(UInt32),
                typeof(PlaybackPreview),
                new PropertyMetadata(UInt32.MinValue, OnHighlightedObjectIdChanged_));

        /// <summary>Highlighted Object Id for the ImagePanel.</summary>
        public UInt32 HighlightedObjectId
        {
            get { return (UInt32)GetValue(HighlightedObjectIdProperty); }
            set { SetValue(HighlightedObjectIdProperty, value); }
        }

        /// <summary>
        /// Replaces the panel's highlighted set with a single new dictionary that maps the new id
        /// to yellow, so ids highlighted before are not carried over. If the template is not
        /// applied yet, the change is dropped, and this handler does not reapply it later.
        /// </summary>
        private static void OnHighlightedObjectIdChanged_(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs e)
        {
            var previewControl = dependencyObject as PlaybackPreview;
            var objectId = (UInt32)e.NewValue;

            // Template.FindName needs an applied template, so a null Template ends the handler
            // here.
            if (previewControl == null || previewControl.Template == null)
            {
                return;
            }

            var playbackImagePanel =
                previewControl.Template.FindName(
                    "PlaybackImagePanel",
                    previewControl) as GuiClr.ImagePanel.ImagePanel;
            if (playbackImagePanel == null)
            {
                return;
            }

            var highlightedBoxColor = new Dictionary<UInt32, ClassifiedObjectBoundingBoxColor>();
            highlightedBoxColor[objectId] = ClassifiedObjectBoundingBoxColor.Yellow;
            playbackImagePanel.SetHighlightedObjectIds(highlightedBoxColor);
        }

        /// <summary>Playback object.</summary>
        public static readonly DependencyProperty PlaybackProperty = DependencyProperty.Register(
            "Playback",
            typeof(IPlayback),
            typeof(PlaybackPreview),
            new PropertyMetadata(null, OnPlaybackChanged_));

        /// <summary>
        /// Holds the playback instance this control last subscribed to. It is kept apart from the
        /// dependency property value so that the old instance's handlers can still be detached once
        /// Playback has changed.
        /// </summary>
        private IPlayback m_playback;

        /// <summary>Playback object.</summary>
        public IPlayback Playback
        {
            get { return (IPlayback)GetValue(PlaybackProperty); }
            set { SetValue(PlaybackProperty, value); }
        }

        /// <summary>
        /// Moves the three event subscriptions from the previous playback to the new one, then
        /// tries to seek to the clip start. Setting Playback to null only detaches; m_playback
        /// keeps its old reference in that case.
        /// </summary>
        private static void OnPlaybackChanged_(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs e)
        {
            var playbackPreview = dependencyObject as PlaybackPreview;
            var playback = e.NewValue as IPlayback;
            if (playbackPreview == null)
            {
                return;
            }

            // Detaching first stops the old playback from calling into this control after it has
            // been replaced.
            if (playbackPreview.m_playback != null)
            {
                playbackPreview.m_playback.SpeedChanged -= playbackPreview.OnSpeedChanged_;
                playbackPreview.m_playback.PlayPauseChanged -= playbackPreview.OnPlayPauseChanged_;
                playbackPreview.m_playback.CurrentTimeChanged -=
                    playbackPreview.OnPlaybackCurrentTimeChanged_;
            }

            if (playback != null)
            {
                playbackPreview.m_playback = playback;
                playbackPreview.m_playback.SpeedChanged += playbackPreview.OnSpeedChanged_;
                playbackPreview.m_playback.PlayPauseChanged += playbackPreview.OnPlayPauseChanged_;
                playbackPreview.m_playback.CurrentTimeChanged +=
                    playbackPreview.OnPlaybackCurrentTimeChanged_;
                // SetPlaybackToBeginning_ does nothing until PreviewClip is also set. Because the
                // clip callback calls it too, Playback and PreviewClip can be assigned in either
                // order.
                playbackPreview.SetPlaybackToBeginning_();
            }
        }

        /// <summary>PreviewClip property</summary>
        public static readonly DependencyProperty PreviewClipProperty = DependencyProperty.Register(
            "PreviewClip",
            typeof(IClip),
            typeof(PlaybackPreview),
            new PropertyMetadata(null, OnClipChanged_));

        /// <summary>Clip to playback.</summary>
        public IClip PreviewClip
        {
            get { return (IClip)GetValue(PreviewClipProperty); }
            set { SetValue(PreviewClipProperty, value); }
        }

        /// <summary>
        /// Records the clip length, takes the clip's first device (or null if it has none) and
        /// seeks to the start. For example, a clip from 10:00:00 to 10:00:30 gives a Duration of 30
        /// s. A null clip is ignored, so the previous duration and device stay as they were.
        /// </summary>
        private static void OnClipChanged_(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs e)
        {
            var playbackPreview = dependencyObject as PlaybackPreview;
            var clip = e.NewValue as IClip;
            if (playbackPreview == null || clip == null)
            {
                return;
            }

            var timeRange = new TimeRange(clip.StartTime, clip.EndTime);
            playbackPreview.m_duration = timeRange.Duration;
            playbackPreview.Device = clip.Devices.FirstOrDefault();
            playbackPreview.SetPlaybackToBeginning_();
            // Duration has no setter, so its change must be announced here by hand.
            playbackPreview.RaisePropertyChanged_("Duration");
        }

        /// <summary>Selected Appearance Search Thumbnails to render in the ui.</summary>
        public static readonly DependencyProperty SelectedAppearanceSearchResultProperty =
            DependencyProperty.Register(
                "SelectedAppearanceSearchResult",
                typeof(IAppearanceResultItem),
                typeof(PlaybackPreview),
                new PropertyMetadata(null, OnSelectedAppearanceSearchResultChanged_));

        /// <summary>Selected Appearance Search Thumbnails to render in the ui.</summary>
        public IAppearanceResultItem SelectedAppearanceSearchResult
        {
            get { return (IAppearanceResultItem)GetValue(SelectedAppearanceSearchResultProperty); }
            set { SetValue(SelectedAppearanceSearchResultProperty, value); }
        }

        /// <summary>
        /// Reworks the column layout when the kind of result changes. It then draws body and face
        /// chip boxes on the playback panel and resets the zoom to the full frame. Every step needs
        /// an applied template and a non-null new result; otherwise the handler returns early.
        /// </summary>
        private static void OnSelectedAppearanceSearchResultChanged_(DependencyObject dp,
            DependencyPropertyChangedEventArgs args)
        {
            var oldValue = args.OldValue as IAppearanceResultItem;

            var playbackPreview = dp as PlaybackPreview;
            if (playbackPreview == null)
            {
                return;
            }

            var thumbnailObject = playbackPreview as PlaybackPreview;
            var template = playbackPreview.Template;
            if (thumbnailObject == null || template == null)
            {
                return;
            }

            var newValue = args.NewValue as IAppearanceResultItem;
            if (newValue == null)
            {
                return;
            }

            // The layout is touched only for the first result or when IsFromImage flips, so
            // results of the same kind in a row leave the current column widths alone.
            if (oldValue == null || newValue.SearchResult.IsFromImage != oldValue.SearchResult.IsFromImage)
            {
                // These column definitions are looked up in the control's own name scope, not
                // through Template.FindName. If either one is missing, the layout step is skipped.
                var resultsColumnDefinition = playbackPreview.FindName("ResultsColumn") as ColumnDefinition;
                var previewColumnDefinition = playbackPreview.FindName("PlaybackPreviewColumn") as ColumnDefinition;

                if (resultsColumnDefinition != null)
                {
                    if (previewColumnDefinition != null)
                    {
                        // Image-origin results collapse the preview column by pinning MinWidth,
                        // Width and MaxWidth all to zero.
                        if (newValue.SearchResult.IsFromImage)
                        {
                            previewColumnDefinition.MinWidth = 0.0;
                            previewColumnDefinition.Width = new GridLength(0.0, GridUnitType.Pixel);
                            previewColumnDefinition.MaxWidth = 0.0;
                        }
                        else
                        {
                            // Otherwise the preview column is no longer capped. The star widths
                            // split the space 60/40, so a 1000 px grid gives 600 px for results
                            // and 400 px for the preview, and the preview never goes below 300 px.
                            previewColumnDefinition.MaxWidth = Double.PositiveInfinity;
                            resultsColumnDefinition.Width = new GridLength(0.6, GridUnitType.Star);
                            previewColumnDefinition.Width = new GridLength(0.4, GridUnitType.Star);
                            previewColumnDefinition.MinWidth = 300.0;
                        }
                    }
                }
            }

            var imagePanel =
                playbackPreview.Template.FindName(
                    "PlaybackImagePanel",
                    playbackPreview) as GuiClr.ImagePanel.ImagePanel;
            if (imagePanel == null)
            {
                return;
            }

            // Setup bounding boxes for the person and face regions.
            var personBox = new List<ChipBoundingBoxInfo>(2);
            // A box is added only for a present ROI with a non-empty area. The list's capacity of
            // 2 covers one body box and one face box, which share ObjectId but carry their own
            // timestamps.
            if (newValue.Roi != null && !newValue.Roi.BoundingRectangle.IsEmptyOrZeroArea())
            {
                personBox.Add(
                    new ChipBoundingBoxInfo(
                        newValue.ObjectId,
                        ChipType.body,
                        newValue.Timestamp,
                        new Quad(newValue.Roi.BoundingRectangle)));
            }

            if (newValue.FaceRoi != null && !newValue.FaceRoi.BoundingRectangle.IsEmptyOrZeroArea())
            {
                personBox.Add(
                    new ChipBoundingBoxInfo(
                        newValue.ObjectId,
                        ChipType.face,
                        newValue.FaceTimeStamp,
                        new Quad(newValue.FaceRoi.BoundingRectangle)));
            }
            // The list is passed even when it is empty, that is, when neither ROI qualified.
            imagePanel.SetChipBoxes(personBox);
            // Zooms back to the full frame, undoing any framing from an earlier InputRoi.
            imagePanel.AbsoluteZoomIn(new Rect(0, 0, 1, 1));
        }

        /// <summary>IsPlaybackBarVisible property</summary>
        public static readonly DependencyProperty IsPlaybackBarVisibleProperty =
            DependencyProperty.Register(
                "IsPlaybackBarVisible",
                typeof(Boolean),
                typeof(PlaybackPreview),
                new PropertyMetadata(true));

        /// <summary>Whether the playback bar is visible.</summary>
        public Boolean IsPlaybackBarVisible
        {
            get { return (Boolean)GetValue(IsPlaybackBarVisibleProperty); }
            set { SetValue(IsPlaybackBarVisibleProperty, value); }
        }

        #endregion

        #region Members

        /// <summary>
        /// Clip length, written only by OnClipChanged_ and also used as the upper clamp for the
        /// position.
        /// </summary>
        private TimeSpan m_duration;
        /// <summary>
        /// Position as milliseconds from the clip start, the unit the scrub value uses for both
        /// reading and seeking.
        /// </summary>
        private Double m_currentPlaybackValue;
        /// <summary>
        /// Same position as m_currentPlaybackTime but as a TimeSpan, kept in step by
        /// OnPlaybackCurrentTimeChanged_.
        /// </summary>
        private TimeSpan m_currentPlaybackTime;
        /// <summary>
        /// Step used by the Forward10Sec and Backward10Sec commands.
        /// </summary>
        private const Double k_defaultPlaybackSkipSeconds = 10.0;
        /// <summary>
        /// Tolerance for comparing a float speed against plus or minus the quarter-speed threshold.
        /// </summary>
        private const float k_playbackSpeedEpsilon = 0.001f;
        /// <summary>
        /// Quarter speed is where stepping crosses between forward and reverse, so zero speed is
        /// never reached.
        /// </summary>
        private const float k_playbackSpeedThreshold = 0.25f;
        private const float k_playbackSpeedDefault = 1.0f;
        /// <summary>
        /// Stepping stops at 8x forward and at -8x in reverse.
        /// </summary>
        private const float k_playbackSpeedMax = 8.0f;
        private const float k_playbackSpeedMin = -8.0f;
        private const float k_playbackSpeed4X = 4.0f;
        private const float k_playbackSpeed2X = 2.0f;
        private const float k_playbackSpeed1X = 1.0f;
        private const float k_playbackSpeedHalfX = 0.5f;
        private const float k_playbackSpeedQuarterX = 0.25f;
        /// <summary>
        /// Labels for positive speeds only; GetSpeedString_ writes the negative labels as inline
        /// literals.
        /// </summary>
        private const string k_playbackSpeed8XString = "8x";
        private const string k_playbackSpeed4XString = "4x";
        private const string k_playbackSpeed2XString = "2x";
        private const string k_playbackSpeed1XString = "1x";
        private const string k_playbackSpeedHalfXString = "½x";
        private const string k_playbackSpeedQuarterXString = "¼x";

        #endregion

        #region Constructors

        static PlaybackPreview()
        {
            // Ties the control to its theme style, whose template is expected to hold the
            // PlaybackImagePanel that several handlers look up.
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(PlaybackPreview),
                new FrameworkPropertyMetadata(typeof(PlaybackPreview)));
        }

        #endregion

        #region Playback Events

        /// <summary>Set the playback status to its initial state.</summary>
        private void SetPlaybackToBeginning_()
        {
            if (Playback == null || PreviewClip == null)
            {
                return;
            }

            // Seeks only in Continuous or DisplayTime mode; any other PlaybackMode leaves the
            // position where it is. The displayed time itself changes only when the playback
            // reports back through CurrentTimeChanged.
            if (PlayMode == PlaybackMode.Continuous || PlayMode == PlaybackMode.DisplayTime)
            {
                Playback.SetCurrentTime(PreviewClip.StartTime, SetTimeType.Fast);
                RaisePropertyChanged_("CurrentPlaybackTime");
            }
        }

        private void OnSpeedChanged_(Double speed)
        {
            // Refreshes the label when the speed is changed outside this control.
            RaisePropertyChanged_("PlaybackSpeedString");
        }

        public Command PlayPauseCommand
        {
            // Passes the current Paused state, so the command resumes a paused playback and pauses
            // a running one. A new Command is built on each get.
            get { return new Command(() => OnPlayPause_(Playback.Paused)); }
        }

        public Command LeftClickPauseCommand
        {
            get
            {
                return new Command(
                    () =>
                    {
                        // Left-click only ever pauses, and only when no zoom interaction is in
                        // progress, so clicks used for zooming do not stop playback.
                        if (GuiManager.Instance.GetStateManager().GetZoomState() == ZoomState_t.zoomStateNone)
                        {
                            OnPlayPause_(false);
                        }
                    });
            }
        }

        /// <summary>
        /// bPaused is the playback's current state, so true means start playing and false means
        /// pause.
        /// </summary>
        private void OnPlayPause_(Boolean bPaused)
        {
            if (Playback == null || PreviewClip == null)
            {
                return;
            }

            if (bPaused)
            {
                // For example, with a clip from 10:00:00 to 10:00:30 and the position at 10:00:30,
                // playback rewinds to 10:00:00 before it starts, so Play on a finished clip
                // restarts it.
                if (Playback.CurrentTime < PreviewClip.StartTime ||
                    Playback.CurrentTime >= PreviewClip.EndTime)
                {
                    // Return back to the beginning if played to end.
                    SetPlaybackToBeginning_();
                }
                // Resuming always returns to 1x and discards any speed set by stepping.
                Playback.Speed = k_playbackSpeedDefault;
                PlayMode = PlaybackMode.Continuous;
                Playback.Play();
            }
            else
            {
                Playback.Pause();
                PlayMode = PlaybackMode.DisplayTime;
            }
        }

        private void OnPlayPauseChanged_(Boolean bIsPaused)
        {
            // Brings PlayMode back to DisplayTime when the playback pauses on its own, so
            // OnPlayPause_ and the end-of-clip check see a consistent mode.
            if (bIsPaused && PlayMode == PlaybackMode.Continuous)
            {
                PlayMode = PlaybackMode.DisplayTime;
            }
            RaisePropertyChanged_("IsPaused");
        }

        public Boolean IsPaused
        {
            // With no playback, the control reports itself as paused.
            get { return Playback == null ? true : Playback.Paused; }
        }

        public Command ForwardCommand
        {
            get { return new Command(() => SetPlaybackSpeed_(true)); }
        }

        public Command BackwardCommand
        {
            get { return new Command(() => SetPlaybackSpeed_(false)); }
        }

        public Command Forward10Sec
        {
            get
            {
                // Moves 10 seconds from CurrentTime without clamping to the clip.
                // OnPlaybackCurrentTimeChanged_ clamps only the displayed values.
                return new Command(
                    () =>
                        Playback.SetCurrentTime(
                            Playback.CurrentTime.AddSeconds(k_defaultPlaybackSkipSeconds),
                            SetTimeType.Relative));
            }
        }

        public Command Backward10Sec
        {
            get
            {
                return new Command(
                    () => Playback.SetCurrentTime(
                        Playback.CurrentTime.AddSeconds(-k_defaultPlaybackSkipSeconds),
                        SetTimeType.Relative));
            }
        }

        /// <summary>
        /// Walks a doubling ladder. Forward from 1x goes to 2x, 4x, 8x. From -8x, forward goes -4x,
        /// -2x, -1x, -½x, -¼x, then flips to +¼x, ½x, 1x. Backward mirrors this. A speed of exactly
        /// zero matches none of the branches and stays unchanged.
        /// </summary>
        private void SetPlaybackSpeed_(Boolean bForward)
        {
            if (Playback == null)
            {
                return;
            }

            // It's already at max or min
            if ((bForward && Playback.Speed >= k_playbackSpeedMax) ||
                (!bForward && Playback.Speed <= k_playbackSpeedMin))
            {
                return;
            }

            if (bForward)
            {
                // At -¼x a forward step flips the sign to +¼x instead of halving toward zero.
                if (Math.Abs(Playback.Speed + k_playbackSpeedThreshold) < k_playbackSpeedEpsilon)
                {
                    Playback.Speed *= -1;
                }
                else if (Playback.Speed > 0)
                {
                    Playback.Speed *= 2;
                }
                else if (Playback.Speed < 0)
                {
                    Playback.Speed /= 2;
                }
            }
            else // backward
            {
                // At +¼x a backward step flips the sign to -¼x.
                if (Math.Abs(Playback.Speed - k_playbackSpeedThreshold) < k_playbackSpeedEpsilon)
                {
                    Playback.Speed *= -1;
                }
                else if (Playback.Speed > 0)
                {
                    Playback.Speed /= 2;
                }
                else if (Playback.Speed < 0)
                {
                    Playback.Speed *= 2;
                }
            }
            RaisePropertyChanged_("PlaybackSpeedString");
        }

        /// <summary>
        /// Maps any speed to a ladder label by checking upper bounds in ascending order. Positive
        /// values round up: 1.5 gives "2x" and 3.0 gives "4x". Negative values round toward zero:
        /// -3 gives "-2x". Anything above -0.25 up to 0.25, including 0, reads "¼x", and anything
        /// above 4 reads "8x".
        /// </summary>
        private String GetSpeedString_(Double speed)
        {
            if (speed <= -8)
            {
                return "-8x";
            }
            else if (speed <= -4)
            {
                return "-4x";
            }
            else if (speed <= -2)
            {
                return "-2x";
            }
            else if (speed <= -1)
            {
                return "-1x";
            }
            else if (speed <= -0.5)
            {
                return "-½x";
            }
            else if (speed <= -0.25)
            {
                return "-¼x";
            }
            else if (speed <= k_playbackSpeedQuarterX)
            {
                return k_playbackSpeedQuarterXString;
            }
            else if (speed <= k_playbackSpeedHalfX)
            {
                return k_playbackSpeedHalfXString;
            }
            else if (speed <= k_playbackSpeed1X)
            {
                return k_playbackSpeed1XString;
            }
            else if (speed <= k_playbackSpeed2X)
            {
                return k_playbackSpeed2XString;
            }
            else if (speed <= k_playbackSpeed4X)
            {
                return k_playbackSpeed4XString;
            }
            else
            {
                return k_playbackSpeed8XString;
            }
        }

        public String PlaybackSpeedString
        {
            // Reads the live speed each time, so it is current whenever SpeedChanged or
            // SetPlaybackSpeed_ raises this name.
            get { return GetSpeedString_(Playback.Speed); }
        }

        public TimeSpan Duration
        {
            get { return m_duration; }
        }

        public TimeSpan CurrentPlaybackTime
        {
            get { return m_currentPlaybackTime; }
            set
            {
                m_currentPlaybackTime = value;
                RaisePropertyChanged_("CurrentPlaybackTime");
            }
        }

        public double CurrentPlaybackValue
        {
            get { return m_currentPlaybackValue; }
            // Writing a millisecond offset seeks to clip start plus that offset; for example,
            // 12500 seeks to 12.5 s into the clip. The TimeSpan field is not updated here; it
            // changes once the playback reports the new time.
            set
            {
                m_currentPlaybackValue = value;
                RaisePropertyChanged_("CurrentPlaybackTime");
                SetPlaybackToTime_(m_currentPlaybackValue);
            }
        }

        private void SetPlaybackToTime_(Double durationTime)
        {
            if (Playback == null)
            {
                return;
            }

            // A Fast seek to an absolute time built from the clip start.
            Playback.SetCurrentTime(
                PreviewClip.StartTime.AddMilliseconds(durationTime),
                SetTimeType.Fast);
        }

        /// <summary>
        /// Turns the playback's absolute time into a clamped offset. With a clip from 10:00:00 to
        /// 10:00:30, 10:00:12.5 gives 12.5 s and 12500 ms, 09:59:50 gives zero, and 10:00:40 gives
        /// 30 s. It writes the backing fields directly, because the CurrentPlaybackValue setter
        /// would issue another seek.
        /// </summary>
        private void OnPlaybackCurrentTimeChanged_(DateTime time)
        {
            if (PreviewClip == null)
            {
                return;
            }

            if (PreviewClip.StartTime > time) // Playback before beginning
            {
                m_currentPlaybackValue = 0.0;
                m_currentPlaybackTime = new TimeSpan();
            }
            else if (PreviewClip.EndTime <= time) // Playback past the end
            {
                m_currentPlaybackTime = Duration;
                m_currentPlaybackValue = Duration.TotalMilliseconds;
                // Reaching the end during continuous play pauses it. PlayMode is switched first,
                // so OnPlayPauseChanged_ then finds DisplayTime already set.
                if (!Playback.Paused && PlayMode == PlaybackMode.Continuous)
                {
                    PlayMode = PlaybackMode.DisplayTime;
                    Playback.Pause();
                }
            }
            else
            {
                var duration = time - PreviewClip.StartTime;
                m_currentPlaybackTime = duration;
                m_currentPlaybackValue = duration.TotalMilliseconds;
            }

            // Both names are raised because the two fields were updated together without their
            // setters.
            RaisePropertyChanged_("CurrentPlaybackValue");
            RaisePropertyChanged_("CurrentPlaybackTime");
        }

        #endregion

        #region INotifyPropertyChanged

        /// <summary>PropertyChanged event.</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Notifies parent of property change.</summary>
        public void RaisePropertyChanged_(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
