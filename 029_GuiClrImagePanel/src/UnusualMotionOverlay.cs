/*
 * Draws unusual-motion anomaly boxes over video and decides whether the panel should be dimmed.
 * Colours per anomaly type, the minimum box size and the dimming switch come from config in the
 * constructor. The overlay subscribes to the panel's timeline and its playback controller, and
 * re-evaluates dimming when motion or UMD bar visibility, the filter or play/pause changes. Each
 * render draws the anomaly boxes that intersect the analytics bounds. It then sets HasDecoration
 * from the timeline state, the live-stream mode and whether any anomaly box was drawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using App = GuiClr.App;
using Utils = GuiClr.Utils;
using ComponentModel = System.ComponentModel;
using ConfigItems = EagleClr.ConfigItems;


namespace GuiClr.ImagePanel
{
    /// <summary>
    /// A <see cref="MotionOverlay" /> implementation that shows unusual motion in video.
    /// </summary>
    public class UnusualMotionOverlay : MotionOverlay
    {
        #region Ctor + Dtor

        /// <summary>
        /// Unhooks every handler attached in GetTimelineControl_ before dropping the references, so
        /// the timeline stops calling into this overlay.
        /// </summary>
        public override void Dispose()
        {
            if (null != m_timelineControl)
            {
                m_timelineControl.PropertyChanged -= TimeLineControlOnPropertyChanged_;
                m_timelineControl.FilterChanged -= TimelineControl_FilterChanged_;
                if (null != m_timelineControl.PlaybackVC)
                {
                    m_timelineControl.PlaybackVC.PlayPauseChanged -= PlaybackVCOnPlayPauseChanged_;
                }
                m_timelineControl = null;
            }

            m_anomalyColourDictionary = null;
            m_previousAnomalyBoxes = null;

            base.Dispose();
        }

        public UnusualMotionOverlay(IImagePanel imagePanel) : 
            base(imagePanel)
        {
            // Each config colour that fails to parse or is missing falls back to a fixed colour:
            // blue, lime, red or yellow.
            m_anomalyColourDictionary = new Dictionary<App.AnomalyType, System.Windows.Media.Color>();
            m_previousAnomalyBoxes = new List<AnomalyBox>();
            System.Windows.Media.Color aberration = default(System.Windows.Media.Color);
            if (!Utils.ColourOps.TryParse(ConfigItems.GetStringConfigItem("CmnSys/Analytics", "AnomalyTypeAnomalousDirectionColor", string.Empty), ref aberration))
            {
                aberration = System.Windows.Media.Colors.Blue;
            }
            System.Windows.Media.Color distraction = default(System.Windows.Media.Color);
            if (!Utils.ColourOps.TryParse(ConfigItems.GetStringConfigItem("CmnSys/Analytics", "AnomalyTypeAnomalousSpeedColor", string.Empty), ref distraction))
            {
                distraction = System.Windows.Media.Colors.Lime;
            }
            System.Windows.Media.Color anomaly = default(System.Windows.Media.Color);
            if (!Utils.ColourOps.TryParse(ConfigItems.GetStringConfigItem("CmnSys/Analytics", "AnomalyTypeObjectPresenceColor", string.Empty), ref anomaly))
            {
                anomaly = System.Windows.Media.Colors.Red;
            }
            System.Windows.Media.Color disrupted = default(System.Windows.Media.Color);
            if (!Utils.ColourOps.TryParse(ConfigItems.GetStringConfigItem("CmnSys/Analytics", "AnomalyTypeMotionAbsenceColor", string.Empty), ref disrupted))
            {
                disrupted = System.Windows.Media.Colors.Yellow;
            }

            float sideLength = ConfigItems.GetFloatConfigItem("CmnSys/Analytics", "AnomalyBoundingBoxMinimumSize", 100f);
            // The minimum size is a square with the configured side, 100 by default.
            k_boxMinimumSize = new System.Windows.Size(sideLength, sideLength);
            
            m_anomalyColourDictionary[App.AnomalyType.Abberation] = aberration;
            m_anomalyColourDictionary[App.AnomalyType.Distraction] = distraction;
            m_anomalyColourDictionary[App.AnomalyType.Anomaly] = anomaly;
            m_anomalyColourDictionary[App.AnomalyType.Disruption] = disrupted;

            m_allowsDimming = ConfigItems.GetBoolConfigItem("CmnSys/Analytics", "DimUmdPanels", true);

            // Attaches to the timeline now if the panel already has one; later calls retry when it
            // was missing.
            GetTimelineControl_();
        }

        public override bool AllowsDecoration
        {
            // Decoration is allowed only if DimUmdPanels is on and the parent panel allows the UMD
            // filter.
            get { return m_allowsDimming && ParentImagePanel != null && ParentImagePanel.AllowUmdFilter; }
        }

        private void TimeLineControlOnPropertyChanged_(object sender, ComponentModel.PropertyChangedEventArgs e)
        {
            // Only changes to ShowMotionBars or ShowUmdBars affect dimming; other property changes
            // are ignored.
            if (e.PropertyName == ProxyBase.GetPropertyName((App.IWindowTimeline item) => item.ShowMotionBars) ||
                e.PropertyName == ProxyBase.GetPropertyName((App.IWindowTimeline item) => item.ShowUmdBars))
            {
                // Passing false means this re-evaluation ignores whether an anomaly was drawn; the
                // next render may turn dimming off again.
                RefreshDimmedOverlay_(false);
            }
        }

        #endregion Ctor + Dtor

        #region Properties

        private Dictionary<App.AnomalyType, Color> m_anomalyColourDictionary;
        private IEnumerable<AnomalyBox> m_previousAnomalyBoxes;

        public IEnumerable<AnomalyBox> PreviousAnomalyBoxes
        {
            get { return m_previousAnomalyBoxes; }
        }

        #endregion Properties

        #region Notification Handlers

        /// <summary>
        /// Keeps the timeline subscriptions in step with the panel. If the panel or its timeline
        /// has gone, it unhooks and clears the cached one. If none is cached and the panel has a
        /// timeline, it caches it and hooks PropertyChanged, FilterChanged and, when present,
        /// PlayPauseChanged. It is called on every dimming check, so late-arriving timelines are
        /// picked up.
        /// </summary>
        private App.IWindowTimeline GetTimelineControl_()
        {
            if (m_timelineControl != null)
            {
                if (ParentImagePanel == null || ParentImagePanel.Timeline == null)
                {
                    m_timelineControl.PropertyChanged -= TimeLineControlOnPropertyChanged_;
                    m_timelineControl.FilterChanged -= TimelineControl_FilterChanged_;
                    if (null != m_timelineControl.PlaybackVC)
                    {
                        m_timelineControl.PlaybackVC.PlayPauseChanged -= PlaybackVCOnPlayPauseChanged_;
                    }
                    m_timelineControl = null;
                }
            }

            if (m_timelineControl == null && ParentImagePanel != null && ParentImagePanel.Timeline != null)
            {
                m_timelineControl = ParentImagePanel.Timeline;
                m_timelineControl.PropertyChanged += TimeLineControlOnPropertyChanged_;
                m_timelineControl.FilterChanged += TimelineControl_FilterChanged_;
                if (null != m_timelineControl.PlaybackVC)
                {
                    m_timelineControl.PlaybackVC.PlayPauseChanged += PlaybackVCOnPlayPauseChanged_;
                }
            }

            return m_timelineControl;
        }

        private void PlaybackVCOnPlayPauseChanged_(bool value)
        {
            RefreshDimmedOverlay_(false);
        }

        private void TimelineControl_FilterChanged_()
        {
            RefreshDimmedOverlay_(false);
        }

        /// <summary>
        /// Keeps the latest anomaly boxes so PreviousAnomalyBoxes exposes them after the metadata
        /// changes.
        /// </summary>
        protected override void OnMetadataUpdated_()
        {
            if (Metadata == null)
            {
                return;
            }

            m_previousAnomalyBoxes = Metadata.AnomalyBoxes;
        }

        #endregion Notification Handlers

        #region Render Methods

        /// <summary>
        /// With no earlier metadata it always redraws; otherwise it redraws only when the anomaly
        /// box sequence differs.
        /// </summary>
        protected override bool IsRedrawRequired_(IMetadata newMetadata)
        {
            if (Metadata == null)
            {
                return true;
            }

            return !Metadata.AnomalyBoxes.SequenceEqual(newMetadata.AnomalyBoxes);
        }

        /// <summary>
        /// True only when UMD bars are shown, motion bars are hidden, a filter exists that skips
        /// play, and playback isn't paused.
        /// </summary>
        private bool ShouldShowDimmingBasedOnTimelineFilter_()
        {
            var timeline = GetTimelineControl_();
            if (null == timeline)
            {
                return false;
            }

            return timeline.ShowUmdBars && !timeline.ShowMotionBars && timeline.Filter != null &&
                   timeline.Filter.ShouldSkipPlay && !timeline.IsPaused;
        }

        private void RefreshDimmedOverlay_(bool bAnomalyDetected = false)
        {
            // Dimming applies only to live streams; with no parent panel the stream counts as not
            // live.
            bool bIsLiveVideoStreaming = (ParentImagePanel != null) ? (ParentImagePanel.StreamMode == App.StreamMode.smLIVE) : false;
            HasDecoration = ShouldShowDimmingBasedOnTimelineFilter_() && bIsLiveVideoStreaming && !bAnomalyDetected;
        }

        protected override void RenderOverlay_(DrawingContext dc)
        {
            bool bAnomalyDetected = false;
            if (Metadata != null)
            {
                if (ParentImagePanel.Overlays.HasFlag(App.ImageOverlayTypes.htUnusualMotion))
                {
                    // Only boxes overlapping the analytics bounds count.
                    var anomalyBoxes = Metadata.AnomalyBoxes.Where(b => b.m_box.IntersectsWith(Metadata.AnalyticsBounds));
                    foreach (var anomalyBox in anomalyBoxes)
                    {
                        // Any such box marks an anomaly as detected, even one RenderAnomalyBox_
                        // ends up not drawing, such as an unknown type with heatmaps off. That
                        // still keeps dimming off.
                        bAnomalyDetected = true;
                        RenderAnomalyBox_(dc, anomalyBox);
                    }
                }
            }
            // Runs after every render, so dimming is switched off whenever an anomaly box was
            // present in this frame.
            RefreshDimmedOverlay_(bAnomalyDetected);
        }

        /// <summary>
        /// Picks one of four outcomes. With heatmaps off, an unknown type draws nothing, a region
        /// box draws the config-coloured bounding box, and a cell draws nothing. With heatmaps on,
        /// a cell gets a translucent fill and outline, and a region gets a dotted outline, a faint
        /// fill and an "id rareness%" label.
        /// </summary>
        private void RenderAnomalyBox_(DrawingContext dc, AnomalyBox box)
        {
            bool bHeatmapVisible = ParentImagePanel.Overlays.HasFlag(App.ImageOverlayTypes.htHeatmap);
            if (!bHeatmapVisible && box.m_anomalyType == App.AnomalyType.None)
            {
                //The anomaly is unknown and heatmaps are not being rendered so don't render anything at all
                return;
            }

            Rect transformedRectangle = box.m_box;

            if (!box.m_bIsCell && !bHeatmapVisible)
            {
                // The minimum size is applied before the transform, so k_boxMinimumSize is in the
                // metadata coordinates of the box, not screen pixels.
                transformedRectangle = Utils.GeometryOps.SetMinimumSize(transformedRectangle, k_boxMinimumSize);
            }

            transformedRectangle.Transform(TransformMatrix);

            if (!box.m_bIsCell && !bHeatmapVisible)
            {
                //display anomaly box only
                dc.DrawBoundingBox(transformedRectangle);
            }
            else
            {
                if (bHeatmapVisible)
                {
                    Pen pen;
                    Brush brush;
                    if (box.m_bIsCell)
                    {
                        //cell box (i.e. heatmap)
                        pen = GetAnomalyPen_(box);
                        brush = GetAnomalyBrush_(box, k_cellOpacity);
                    }
                    else
                    {
                        //This is a region/container box
                        pen = new Pen(GetAnomalyBrush_(box), 2);
                        pen.DashStyle = DashStyles.Dot;

                        brush = GetAnomalyBrush_(box, k_containerOpacity);

                        // The label starts two pixels right of and below the box's rounded
                        // bottom-left corner.
                        var point = new Point(Math.Round(transformedRectangle.Left) + 2,
                                              Math.Round(transformedRectangle.Bottom) + 2);

                        // For id 7 and rareness 95 the label reads "7 95%".
                        var idString = String.Format("{0} {1}%", box.m_id, box.m_rareness);
                        RenderText_(dc, idString, point);
                    }

                    dc.DrawRectangle(brush, pen, transformedRectangle);
                }
            }
        }

        private Brush GetAnomalyBrush_(AnomalyBox box, double opacity = 1.0)
        {
            return new SolidColorBrush(GetAnomalyColor_(box.m_anomalyType)) {Opacity = opacity};
        }

        /// <summary>
        /// Types without a configured colour, including None, are drawn white.
        /// </summary>
        private Color GetAnomalyColor_(App.AnomalyType anomalyType)
        {
            Color colour;
            if (!m_anomalyColourDictionary.TryGetValue(anomalyType, out colour))
            {
                colour = System.Windows.Media.Colors.White;
            }
            return colour;
        }

        private Pen GetAnomalyPen_(AnomalyBox box, double thickness = 1.0)
        {
            // The pen shares the cell opacity, and its thickness is passed through DeScaleX.
            return new Pen(GetAnomalyBrush_(box, k_cellOpacity), Utils.GeometryOps.DeScaleX(thickness));
        }

        private readonly bool m_allowsDimming;
        private const double k_containerOpacity = 0.05;
        private const double k_boundingRectThickness = 2;
        private const double k_cellOpacity = 0.3;

        private App.IWindowTimeline m_timelineControl;

        private readonly System.Windows.Size k_boxMinimumSize;

        #endregion Render Methods
    }
}
