using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// The region and tripwire editing the analytics event pages (021) ask of the overlay: it
    /// shows one region of interest (with its rods, the areas cut out of it) or one beam at a
    /// time, on a canvas of the overlays' fixed size over the image (as MotionRegionsOverlay
    /// does), and edits the model region it was given in place. Regions are in sensor
    /// coordinates: the image panel's analytics bounds once its metadata gives them, the
    /// overlay's own 1000 x 1000 space until then.
    /// </summary>
    public partial class AnalyticsConfigurationOverlay : Canvas
    {
        private VisualAnalyticRoi m_visualRoi;
        private VisualAnalyticBeam m_visualBeam;
        private AnalyticRegionType m_viewingMode = AnalyticRegionType.None;
        private readonly Path m_complementPath = new Path { Visibility = Visibility.Collapsed };
        private ImagePanel m_parent;
        private Rect m_sensorResolution = new Rect(0, 0, k_size, k_size);

        public AnalyticsConfigurationOverlay()
        {
            Width = k_size;
            Height = k_size;
            Children.Add(m_complementPath);
            Loaded += OnLoaded_;
            Unloaded += OnUnloaded_;
        }

        /// <summary>
        /// Which kind of region is shown; the other kind is taken off the canvas, and None shows
        /// neither.
        /// </summary>
        public AnalyticRegionType ViewingMode
        {
            get { return m_viewingMode; }
            set
            {
                m_viewingMode = value;
                if (value != AnalyticRegionType.ROI)
                {
                    CloseRoi_();
                }
                if (value != AnalyticRegionType.Beam)
                {
                    CloseBeam_();
                }
            }
        }

        /// <summary>
        /// The overlay itself once it is loaded, as MotionRegionsOverlay.Overlay: the setup views
        /// bind it one way to their page's Overlay, which the page's region commands act on.
        /// </summary>
        public AnalyticsConfigurationOverlay Overlay
        {
            get { return (AnalyticsConfigurationOverlay)GetValue(OverlayProperty); }
            set { SetValue(OverlayProperty, value); }
        }

        public static readonly DependencyProperty OverlayProperty = DependencyProperty.Register("Overlay",
            typeof(AnalyticsConfigurationOverlay), typeof(AnalyticsConfigurationOverlay), new UIPropertyMetadata(null));

        /// <summary>
        /// The page's region (its OverlayRegion, bound both ways): a region or beam set here is
        /// shown for editing, and the one the overlay shows after a reload goes back to the page.
        /// </summary>
        public AnalyticRegion Region
        {
            get { return (AnalyticRegion)GetValue(RegionProperty); }
            set { SetValue(RegionProperty, value); }
        }

        public static readonly DependencyProperty RegionProperty = DependencyProperty.Register("Region",
            typeof(AnalyticRegion), typeof(AnalyticsConfigurationOverlay),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnRegionChanged_));

        private static void OnRegionChanged_(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var overlay = (AnalyticsConfigurationOverlay)d;
            if (e.NewValue is AnalyticROI roi)
            {
                if (overlay.ROI != roi)
                {
                    overlay.ReloadRoi(roi);
                }
            }
            else if (e.NewValue is AnalyticBeam beam)
            {
                if (overlay.Beam != beam)
                {
                    overlay.ReloadBeam(beam);
                }
            }
            else
            {
                overlay.ViewingMode = AnalyticRegionType.None;
            }
        }

        /// <summary>The region of interest being edited, or null when none is shown.</summary>
        public AnalyticROI ROI
        {
            get { return m_visualRoi?.ROI; }
        }

        /// <summary>The beam being edited, or null when none is shown.</summary>
        public AnalyticBeam Beam
        {
            get { return m_visualBeam?.AnalyticRegion as AnalyticBeam; }
        }

        /// <summary>
        /// A new region of interest: the sensor's area less a tenth on each side (the margin a new
        /// region's polygon is drawn with on the 1000 x 1000 canvas), no rods, no direction.
        /// </summary>
        public AnalyticROI DefaultRoi
        {
            get
            {
                AnalyticROI roi = new AnalyticROI { Name = "DefaultROI" };
                SetDefaultPolygon_(roi);
                return roi;
            }
        }

        /// <summary>
        /// A new one-way beam across the middle third of the sensor's area (the line a new beam is
        /// drawn with).
        /// </summary>
        public AnalyticBeam DefaultBeam
        {
            get
            {
                AnalyticBeam beam = new AnalyticBeam { Name = "DefaultBeam", IsBidirectional = false };
                SetDefaultLine_(beam);
                return beam;
            }
        }

        public double DirectionOfTravelRoiAngle
        {
            get { return m_visualRoi?.DirectionAngle ?? 0; }
            set
            {
                if (m_visualRoi != null)
                {
                    m_visualRoi.DirectionAngle = value;
                }
            }
        }

        public bool IsRoiDirectionEnabled
        {
            get { return m_visualRoi?.IsDirectionEnabled ?? false; }
            set
            {
                if (m_visualRoi != null)
                {
                    m_visualRoi.IsDirectionEnabled = value;
                }
            }
        }

        public bool IsBeamBidirectional
        {
            get { return m_visualBeam?.IsBidirectional ?? false; }
            set
            {
                if (m_visualBeam != null)
                {
                    m_visualBeam.IsBidirectional = value;
                }
            }
        }

        /// <summary>
        /// Shows the region of interest for editing; null shows a new one.
        /// </summary>
        public void ReloadRoi(AnalyticROI roi)
        {
            CloseRoi_();
            ViewingMode = AnalyticRegionType.ROI;
            m_visualRoi = new VisualAnalyticRoi(roi ?? DefaultRoi, m_sensorResolution, this, null, Visibility.Visible, m_complementPath, null)
            {
                IsThumbnailImage = false
            };
            m_visualRoi.Render();
            SetCurrentValue(RegionProperty, m_visualRoi.ROI);
        }

        /// <summary>
        /// Shows the beam for editing; null shows a new one.
        /// </summary>
        public void ReloadBeam(AnalyticBeam beam)
        {
            CloseBeam_();
            ViewingMode = AnalyticRegionType.Beam;
            m_visualBeam = new VisualAnalyticBeam(beam ?? DefaultBeam, m_sensorResolution, this, Visibility.Visible, false);
            SetCurrentValue(RegionProperty, m_visualBeam.AnalyticRegion);
        }

        /// <summary>
        /// Puts the shown region back to a new one's shape. The model region is kept (its points
        /// are reset), so the page holding it saves the reset shape.
        /// </summary>
        public void LoadNewRegion()
        {
            if (m_viewingMode == AnalyticRegionType.ROI && ROI != null)
            {
                AnalyticROI roi = ROI;
                SetDefaultPolygon_(roi);
                roi.Rods.Clear();
                roi.DirectionOfTravelEnabled = false;
                roi.DirectionOfTravelAngle = 0;
                ReloadRoi(roi);
            }
            else if (m_viewingMode == AnalyticRegionType.Beam && Beam != null)
            {
                AnalyticBeam beam = Beam;
                SetDefaultLine_(beam);
                ReloadBeam(beam);
            }
        }

        /// <summary>
        /// Adds a rod (an area cut out of the region of interest) inside the region.
        /// </summary>
        public void AddRod()
        {
            m_visualRoi?.AddChild();
        }

        /// <summary>
        /// Deletes the rod being edited (the one shown selected), if any.
        /// </summary>
        public void DeleteSelectedRod()
        {
            VisualAnalyticRoi rod = m_visualRoi?.Children.FirstOrDefault(child => child.IsSelected);
            if (rod != null)
            {
                m_visualRoi.DeleteChild(rod);
            }
        }

        /// <summary>
        /// Turns the beam round: a one-way beam then counts crossings the other way.
        /// </summary>
        public void ReverseBeamDirection()
        {
            m_visualBeam?.Flip();
        }

        private void SetDefaultPolygon_(AnalyticROI roi)
        {
            double marginX = m_sensorResolution.Width / 10;
            double marginY = m_sensorResolution.Height / 10;
            roi.Polygon = new System.Collections.Generic.List<Point>
            {
                new Point(m_sensorResolution.Left + marginX, m_sensorResolution.Top + marginY),
                new Point(m_sensorResolution.Right - marginX, m_sensorResolution.Top + marginY),
                new Point(m_sensorResolution.Right - marginX, m_sensorResolution.Bottom - marginY),
                new Point(m_sensorResolution.Left + marginX, m_sensorResolution.Bottom - marginY)
            };
        }

        private void SetDefaultLine_(AnalyticBeam beam)
        {
            double y = m_sensorResolution.Top + m_sensorResolution.Height / 2;
            beam.Point1 = new Point(m_sensorResolution.Left + m_sensorResolution.Width / 3, y);
            beam.Point2 = new Point(m_sensorResolution.Left + 2 * m_sensorResolution.Width / 3, y);
        }

        /// <summary>
        /// Takes the region of interest off the canvas. Closing the visual drops its rods from
        /// the model, so they are put back: the page may show the same region again.
        /// </summary>
        private void CloseRoi_()
        {
            if (m_visualRoi == null)
            {
                return;
            }
            AnalyticROI roi = m_visualRoi.ROI;
            System.Collections.Generic.List<System.Collections.Generic.List<Point>> rods = roi?.Rods?.ToList();
            m_visualRoi.Close();
            if (rods != null)
            {
                roi.Rods = rods;
            }
            m_visualRoi = null;
        }

        private void CloseBeam_()
        {
            m_visualBeam?.Close();
            m_visualBeam = null;
        }

        private void OnLoaded_(object sender, RoutedEventArgs e)
        {
            m_parent = ImagePanel.GetImagePanel(this);
            if (m_parent != null)
            {
                m_parent.MetadataChanged += OnMetadataChanged_;
            }
            Overlay = this;
        }

        private void OnUnloaded_(object sender, RoutedEventArgs e)
        {
            if (m_parent != null)
            {
                m_parent.MetadataChanged -= OnMetadataChanged_;
            }
        }

        /// <summary>
        /// Takes the sensor's area from the image's analytics bounds, and draws the shown region
        /// again in it.
        /// </summary>
        private void OnMetadataChanged_(App.IMetadata metadata)
        {
            Rect bounds = metadata.AnalyticsBounds;
            if (bounds.Width == 0 || bounds.Height == 0 || bounds == m_sensorResolution)
            {
                return;
            }
            m_sensorResolution = bounds;
            if (m_viewingMode == AnalyticRegionType.ROI && ROI != null)
            {
                ReloadRoi(ROI);
            }
            else if (m_viewingMode == AnalyticRegionType.Beam && Beam != null)
            {
                ReloadBeam(Beam);
            }
        }
    }
}
