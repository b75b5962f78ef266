/*
 * Draws a draggable, resizable rectangle over an image panel and stores it in two dependency
 * properties: ROI, in normalized [0,1] units of this control, and SensorRoi, in pixels of the
 * parent panel's source bounds. A change to either one runs a callback that writes the other with
 * SetCurrentValue while m_internalSetCount is raised. That makes the echoed callback and the
 * coercion skip their work, so the two properties never bounce values back and forth. Sensor
 * bounds, rotation and resolutions come from the ImagePanel found on Loaded, through its
 * SourceRoiChanged and MetadataChanged events. Mouse hover picks a resize direction, a left-button
 * drag turns pixel deltas into normalized ones and rewrites ROI, and OnRender paints the
 * rectangle, corner grips and optional pixel-count text.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Input;
using Logger = EagleClr.Logger;
using Localization = EagleClr.Localization;
using Utils = GuiClr.Utils;
using System;
using System.Windows.Media.Imaging;
using GuiClr.App;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// Overlay for Selecting the ROI
    /// Roi values are normalized values between 0-1 - NOT IN PIXEL
    /// </summary>
    public class RoiOverlay : FrameworkElement
    {
        /// <summary>
        /// Logger.
        /// </summary>
        private static Logger s_logger = new Logger("GuiClr.ImagePanel.RoiOverlay");
        /// <summary>
        /// Width and Height of the draggable region in the corners, in pixels
        /// Default size foro N, S..
        /// </summary>
        public const int k_gripperSize = 15;
        private const int k_roiMinWidth = 50;
        private const int k_roiMinHeight = 50;

        /// <summary>
        /// Default for Colour and for the background fill. A transparent brush still hit-tests in
        /// WPF, so painting the whole control with it lets the overlay receive mouse events
        /// anywhere over the image.
        /// </summary>
        protected static readonly Color ms_defaultColourTransparent = Colors.Transparent;
        /// <summary>
        /// Used for the initial outline pen and highlight brush. These stay in use until Colour is
        /// actually set, because WPF does not run a property-changed callback for a default value.
        /// </summary>
        protected static readonly Color ms_defaultColourOpaque = Colors.Khaki;
        /// <summary>
        /// Initial fill for the ROI rectangle, parsed from an ARGB hex string; SetBrushes_ replaces
        /// it once Colour is set.
        /// </summary>
        protected static readonly Color ms_defaultColourPartTransparent = (Color)ColorConverter.ConvertFromString("#4032FF32");

        /// <summary>
        /// Current ROI - normalized values between 0-1 - NOT IN PIXEL
        /// </summary>
        public static readonly DependencyProperty ROIProperty =
             DependencyProperty.Register("ROI", typeof(Rect), typeof(RoiOverlay),
            new FrameworkPropertyMetadata(new Rect(0.0,0.0,1.0,1.0),
                FrameworkPropertyMetadataOptions.AffectsRender, OnRoiChanged_));

        /// <summary>
        /// For image being zoomed in and high resolution image case, allows users to pan and zoom.
        /// In this case, the region selection is not allowed.
        /// </summary>
        public static readonly DependencyProperty AllowPanAndZoomProperty =
            DependencyProperty.Register("AllowPanAndZoom", typeof(bool), typeof(RoiOverlay),
            new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Colour of the region of interest decoration
        /// </summary>
        public static readonly DependencyProperty ColourProperty =
            DependencyProperty.Register("Colour", typeof(Color), typeof(RoiOverlay),
            new FrameworkPropertyMetadata(ms_defaultColourTransparent,
            FrameworkPropertyMetadataOptions.AffectsRender, UpdateBrushes_));

        /// <summary>
        /// Display Analytic pixels count (TV Pixels) below the ROI
        /// </summary>
        public static readonly DependencyProperty AnalyticsPixelTextOverlayProperty =
             DependencyProperty.Register("AnalyticsPixelTextOverlay", typeof(bool), typeof(RoiOverlay),
            new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Display LPR pixel count below the ROI
        /// </summary>
        public static readonly DependencyProperty LprPixelTextOverlayProperty =
             DependencyProperty.Register("LprPixelTextOverlay", typeof(bool), typeof(RoiOverlay),
            new FrameworkPropertyMetadata(false));

        /// <summary>
        /// This is the absolute ROI - in terms of pixels in the image
        /// </summary>
        public static readonly DependencyProperty SensorRoiProperty =
            DependencyProperty.Register("SensorRoi", typeof(Rect), typeof(RoiOverlay),
            new FrameworkPropertyMetadata(Rect.Empty, FrameworkPropertyMetadataOptions.AffectsRender, OnSensorRoiChanged_, CoerceSensorRoi_));

        /// <summary>
        /// Notifies subscribers that the ROI bindings have changed
        /// </summary>
        public VoidHandler RoiChanged;

        /// <summary>
        /// An outside write here goes through OnRoiChanged_, which also refreshes SensorRoi when
        /// sensor bounds are known. Internal writes use SetCurrentValue instead, so any binding on
        /// the property is kept.
        /// </summary>
        public Rect ROI
        {
            get { return (Rect)GetValue(ROIProperty); }
            set { SetValue(ROIProperty, value); }
        }   

        /// <summary>
        /// Only read together with the global zoom state: when true and the image is zoomed, every
        /// mouse handler returns early and ROI editing is off.
        /// </summary>
        public bool AllowPanAndZoom
        {
            get { return (bool)GetValue(AllowPanAndZoomProperty); }
            set { SetValue(AllowPanAndZoomProperty, value); }
        }

        public Color Colour
        {
            get { return (Color)GetValue(ColourProperty); }
            set { SetValue(ColourProperty, value); }
        }

        public bool AnalyticsPixelTextOverlay
        {
            get { return (bool)GetValue(AnalyticsPixelTextOverlayProperty); }
            set { SetValue(AnalyticsPixelTextOverlayProperty, value); }
        }

        public bool LprPixelTextOverlay
        {
            get { return (bool)GetValue(LprPixelTextOverlayProperty); }
            set { SetValue(LprPixelTextOverlayProperty, value); }
        }

        #region Property Changed help
        /// <summary>
		/// invoked when either of the properties have been updated
		/// </summary>
        static private void OnRoiChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            // The counter is above zero when UpdateNormalizedFromAbsolute_ itself wrote ROI.
            // Recomputing SensorRoi then would write the value straight back, so only outside
            // writes are converted. Subscribers are notified in both cases.
            var control = (RoiOverlay)obj;
            if (control.m_internalSetCount <= 0)
            {
                control.UpdateAbsoluteFromNormalized_();
            }

            control.RoiChanged?.Invoke();
        }

        /// <summary>
		/// invoked when the color property has been updated
		/// </summary>
        private static void UpdateBrushes_(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs args)
        {
            // Rebuilds the pen and brushes from the new colour for OnRender to use; AffectsRender
            // on the property schedules the redraw.
            if (dependencyObject != null)
            {
                (dependencyObject as RoiOverlay).SetBrushes_((Color)args.NewValue);
            }
        }
        #endregion

        #region SensorRoi help

        /// <summary>
        /// Used to display the text metrics below the region of the ROI.
        /// Actual values displayed are adjusted based on the rotation.
        /// </summary>
        public System.Windows.Media.Imaging.Rotation Rotation { get { return m_rotation; } }

        /// <summary>
        /// This is the double-backing value for the ROI - specified in physical pixel space - rather than normalized space [0, 1].
        /// </summary>
        public Rect SensorRoi
        {
            get { return (Rect)GetValue(SensorRoiProperty); }
            set { SetValue(SensorRoiProperty, value); }
        }

        /// <summary>
        /// Runs on each write to SensorRoi, before OnSensorRoiChanged_. An outside write is clipped
        /// and size-checked, while a value derived internally from ROI passes through unchanged.
        /// </summary>
        private static object CoerceSensorRoi_(DependencyObject dependencyObject, object baseValue)
        {
            var thisRoiOverlay = dependencyObject as RoiOverlay;
            var coercedValue = (Rect)baseValue;

            if (dependencyObject == null)
                return coercedValue;

            // Cache off the desired target value if we're not in the middle of updating both params
            if (thisRoiOverlay.m_internalSetCount <= 0)
                thisRoiOverlay.m_targetSensorRoi = coercedValue;

            // The empty result can be coerced safely. (If you include the empty rect for areas of 0, it will include it)
            if (Utils.GeometryOps.IsEmptyOrZeroArea(coercedValue))
                return coercedValue;

            // Skip this step is we're in the middle of an atomic update:
            if (thisRoiOverlay.m_internalSetCount <= 0)
                return thisRoiOverlay.ValidateSensorRoi_(coercedValue);

            // During an internal update the value was already derived from ROI, so it is stored
            // without validation.
            return coercedValue;
        }

        /// <summary>
		/// invoked when either of the properties have been updated
		/// </summary>
        static private void OnSensorRoiChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // Mirror of OnRoiChanged_: outside writes to SensorRoi are converted back into ROI,
            // internal writes are not; subscribers hear about both.
            var control = (RoiOverlay)obj;
            if (control.m_internalSetCount <= 0)
            {
                control.UpdateNormalizedFromAbsolute_();
            }

            control.RoiChanged?.Invoke();
        }
        #endregion

        /// <summary>
        /// Eight neighbour positions at distance 1, used by RenderText_ to stamp a dark outline
        /// under the text. A new list is built on every read.
        /// </summary>
        protected static List<Point> OutlineOffsets
        {
            get
            {
                double r = 1; // radius of 1 will make it look bolder.
                return new List<Point>
                {
                    new Point(-r,  0),
                    new Point( 0, -r),
                    new Point( r,  0),
                    new Point( 0,  r),
                    new Point(-r, -r),
                    new Point( r, -r),
                    new Point(-r,  r),
                    new Point( r,  r)
                };
            }
        }

        /// <summary>
        /// Derives SensorRoi from ROI and the current sensor bounds. An empty or zero-area ROI
        /// clears SensorRoi; with unknown bounds, SensorRoi keeps its old value.
        /// </summary>
        protected void UpdateAbsoluteFromNormalized_()
        {
            // While raised, the SensorRoi change callback and coercion skip conversion and
            // validation, so this one write does not recurse back into ROI.
            ++m_internalSetCount;
            if (Utils.GeometryOps.IsEmptyOrZeroArea(this.ROI))
                this.SetCurrentValue(SensorRoiProperty, Rect.Empty);
            else if (!Utils.GeometryOps.IsEmptyOrZeroArea(m_sensorBounds)) // We don't know the actual bounds...
                this.SetCurrentValue(SensorRoiProperty, Utils.GeometryOps.Denormalize(ROI, m_sensorBounds));
            --m_internalSetCount;
        }

        /// <summary>
        /// Derives ROI from SensorRoi and the sensor bounds, under the same counter, so
        /// OnRoiChanged_ does not write SensorRoi back.
        /// </summary>
        protected void UpdateNormalizedFromAbsolute_()
        {
            ++m_internalSetCount;
            if (Utils.GeometryOps.IsEmptyOrZeroArea(this.SensorRoi)) {
                this.SetCurrentValue(ROIProperty, Rect.Empty);
            }

            // Without known bounds no normalization is possible, so ROI keeps its previous value
            // unless SensorRoi was empty.
            if (!Utils.GeometryOps.IsEmptyOrZeroArea(m_sensorBounds)) {
                this.SetCurrentValue(ROIProperty, Utils.GeometryOps.Normalize(this.SensorRoi, m_sensorBounds));
            }

            --m_internalSetCount;
        }

        public RoiOverlay()
        {
            Loaded   += OnLoaded_;
            Unloaded += OnUnloaded_;
            // The font family is read once, from the inherited TextElement.FontFamily at
            // construction; m_typeface is not updated anywhere else.
            m_typeface = new Typeface(TextElement.GetFontFamily(this), FontStyles.Normal, FontWeights.Normal, FontStretches.Normal);
        }

        protected void OnLoaded_(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, for example after the control is re-added to the
            // tree. Handlers on the previous parent are therefore removed first, so events are
            // never subscribed twice.
            if(m_parent != null)
            {
                m_parent.SourceRoiChanged -= this.OnParentSensorBoundsChanged_;
                m_parent.MetadataChanged -= this.OnMetadataChanged_;
            }

            m_parent = ImagePanel.GetImagePanel(this);
            if (m_parent != null)
                m_parent.SourceRoiChanged += this.OnParentSensorBoundsChanged_;

            if (m_parent != null)
                m_parent.MetadataChanged += this.OnMetadataChanged_;

            // Pulls the current sensor bounds at once instead of waiting for the next
            // SourceRoiChanged, so a ROI set before loading gets its SensorRoi.
            OnParentSensorBoundsChanged_();
        }

        /// <summary>
        /// Caches everything OnRender needs for the pixel-count text. OnRender draws nothing until
        /// the first call here sets m_metadata.
        /// </summary>
        void OnMetadataChanged_(IMetadata metadata)
        {
            var oldRotation = m_rotation;
            m_rotation = metadata.ImageRotation;
            m_pixelDetectorResolution = metadata.SdtCompatiblePixelDetectorResolution;
            m_logicalResolution = metadata.LogicalSize;
            // Snapshot of the parent's InputRoi. OnRender writes it back to the parent if the two
            // differ while text is shown.
            m_currentView = m_parent.InputRoi;
            m_metadata = metadata;

            // The virtual hook runs only when the rotation really changes, not on every metadata
            // update.
            if (m_rotation != oldRotation)
                OnSensorRotationChanged_();
        }

        protected void OnUnloaded_(object sender, RoutedEventArgs e)
        {
            // Nothing was subscribed if no parent panel was found on load. m_parent is kept, and
            // the next OnLoaded_ unsubscribes before looking it up again.
            if (m_parent == null)
                return;

            m_parent.SourceRoiChanged -= this.OnParentSensorBoundsChanged_;
            m_parent.MetadataChanged -= this.OnMetadataChanged_;
        }

        private void OnParentSensorBoundsChanged_()
        {
            // An empty or zero-area source on the parent is ignored, keeping the last known bounds
            // and rotation.
            if (m_parent == null || Utils.GeometryOps.IsEmptyOrZeroArea(m_parent.SourceRoi))
                return;

            // Check to see if the bounds of the sensor have changed:
            var oldBounds = this.m_sensorBounds;
            this.m_sensorBounds = m_parent.SourceRoi;
            // Rotation is taken from the parent on each accepted call, even when the bounds then
            // turn out unchanged.
            this.m_rotation = m_parent.Rotation;

            // Equal bounds need no SensorRoi recompute.
            if (this.m_sensorBounds == oldBounds)
                return;

            // update to default when Sensor roi width and height are less than 1
            if (this.m_sensorBounds.Width < 1 || this.m_sensorBounds.Height < 1)
            {
                // Sub-pixel bounds, e.g. 0.5 x 200, are stored as Rect.Empty.
                // UpdateAbsoluteFromNormalized_ then leaves SensorRoi alone, and
                // ValidateSensorRoi_ returns Empty.
                this.m_sensorBounds = Rect.Empty;
            }

            OnSensorBoundsChanged_();
        }

        /// <summary>
        /// Notify roi that SensorRoi has changed
        /// </summary>
        protected virtual void OnSensorBoundsChanged_()
        {
            // Recomputes SensorRoi from the unchanged normalized ROI, so the rectangle keeps its
            // relative place when the source size changes.
            UpdateAbsoluteFromNormalized_();
        }

        /// <summary>
        /// Notifies roi that sensor has rotated
        /// </summary>
        protected virtual void OnSensorRotationChanged_()
        {

        }

        protected Rect ValidateSensorRoi_(Rect roi)
        {
            // Without known sensor bounds no pixel ROI can be placed, so any non-empty request
            // coerces to Empty.
            if (Utils.GeometryOps.IsEmptyOrZeroArea(this.m_sensorBounds))
                return Rect.Empty;

            // Example with bounds (0,0,1920,1080): a request (1900,100,100,5) intersects to
            // (1900,100,20,5). The height is then raised to 15, giving (1900,100,20,15).
            roi = Rect.Intersect(roi, this.m_sensorBounds);
            // A request lying wholly outside the sensor falls back to GetDefaultSensorRoi_.
            if (Utils.GeometryOps.IsEmptyOrZeroArea(roi))
                return this.GetDefaultSensorRoi_();

            // Widths or heights under k_gripperSize are raised to it by extending right or down
            // from the kept top-left corner.
            roi.Width = Math.Max(roi.Width, k_gripperSize);
            roi.Height = Math.Max(roi.Height, k_gripperSize);

            return roi;
        }

        /// <summary>
        /// Overridable fallback for a request that misses the sensor entirely; this base version
        /// returns Empty.
        /// </summary>
        protected virtual Rect GetDefaultSensorRoi_()
        {
            return Rect.Empty;
        }

        /// <summary>
        /// Overridable hook; this base version does nothing.
        /// </summary>
        protected virtual void SetDefaultSensorRoiValues_()
        {
        }

        #region ResizeKnobs and controls

        /// <summary>
        /// True only while a left-button press that began inside the ROI is held. It switches
        /// OnMouseMove from hover detection to resizing.
        /// </summary>
        private bool m_bIsMouseDown = false;
        /// <summary>
        /// Last clamped mouse position in control pixels; ResizeOverlay_ measures each drag step
        /// from it.
        /// </summary>
        protected  Point m_prevMousePosition;

        /// <summary>
        /// Which part of the ROI the pointer is on: a side, a corner, All for the interior (move),
        /// or None outside it.
        /// </summary>
        protected enum ResizeDirection
        {
            None,
            All,
            N,
            NE,
            E,
            SE,
            S,
            SW,
            W,
            NW
        };

        // to be used for zoomed in images - grab and move
        private static Cursor ms_handCursor = Res.ResourceCache.GetCursor(Res.Cursors.NoPanHand);
        /// <summary>
        /// Shown while the whole ROI is being dragged; ms_handCursor is the hover cursor for the
        /// interior.
        /// </summary>
        private static Cursor ms_handGrabCursor = Res.ResourceCache.GetCursor(Res.Cursors.PanGrabbing);

        /// <summary>
        /// Chosen by UpdateHoverState_ while the button is up. It stays fixed during a drag,
        /// because hover detection does not run while m_bIsMouseDown is set.
        /// </summary>
        private ResizeDirection m_resizeDirection = ResizeDirection.None;

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // With pan-and-zoom allowed and the image zoomed, the cursor is reset to inherit and
            // no hover or resize happens.
            if (AllowPanAndZoom && GuiManager.Instance.GetStateManager().GetZoomState() != ZoomState_t.NotZoomed)
            {
                Cursor= null;
                return;
            }

            if (m_bIsMouseDown)
                ResizeOverlay_(e);
            else
                UpdateHoverState_(e);

            // Stored after resizing, so the next move yields only the incremental delta.
            m_prevMousePosition = GetMousePositionOnControl_(e);
            // A redraw is needed because the highlighted grip depends on m_resizeDirection, which
            // is a plain field and not a render-affecting property.
            this.InvalidateVisual();
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            if (AllowPanAndZoom && GuiManager.Instance.GetStateManager().GetZoomState() != ZoomState_t.NotZoomed)
            {
                return;
            }

            // While dragging, the last movement is applied on leave. GetMousePositionOnControl_
            // clamps it to the control edge, so the ROI stops at the border.
            if (m_bIsMouseDown)
                this.OnMouseMove(e);

            e.Handled = true;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);

            if (AllowPanAndZoom && GuiManager.Instance.GetStateManager().GetZoomState() != ZoomState_t.NotZoomed)
            {
                return;
            }

            // A drag starts only when the press lands inside the ROI. A press elsewhere still
            // captures the mouse, but OnMouseMove keeps doing hover detection.
            m_bIsMouseDown = IsMouseWithinOverlay_(e);
            // Capture keeps move and button-up events arriving even when the pointer leaves the
            // control mid-drag.
            CaptureMouse();

            // move the region
            if (m_resizeDirection == ResizeDirection.All)
                Cursor = ms_handGrabCursor;
            
            e.Handled = true;
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);

            if (AllowPanAndZoom && GuiManager.Instance.GetStateManager().GetZoomState() != ZoomState_t.NotZoomed)
            {
                return;
            }

            // Ends the drag and releases capture. m_resizeDirection is kept, so the hover cursor
            // can be restored below.
            m_bIsMouseDown = false;
            ReleaseMouseCapture();
            InvalidateVisual();

            //switch ROI handle cursor back
            if (m_resizeDirection == ResizeDirection.All)
                Cursor= ms_handCursor;

            e.Handled = true;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // Nothing is drawn, not even the background, while the control is smaller than one
            // grip or before the first metadata arrives.
            if (RenderSize.Height < k_gripperSize || RenderSize.Width < k_gripperSize || m_metadata == null)
            {
                return;
            }

            drawingContext.DrawRectangle(m_bgBrush, null, new Rect(0, 0,RenderSize.Width,RenderSize.Height));

            if (Utils.GeometryOps.IsEmptyOrZeroArea(this.ROI))
                return;

            // Scales the normalized ROI to control pixels, e.g. ROI (0.25,0.5,0.5,0.25) on a
            // 400x200 render size gives (100,100,200,50).
            Rect roi = this.ROI;
            roi.X = roi.X * this.RenderSize.Width;
            roi.Y = roi.Y * this.RenderSize.Height;
            roi.Width = roi.Width * this.RenderSize.Width;
            roi.Height = roi.Height * this.RenderSize.Height;

            // The ROI itself is a translucent fill with an opaque outline 2 wide; the four corner
            // grips are drawn over it, highlighted when hovered.
            drawingContext.DrawRectangle(m_baseBrush, m_basePen, roi);

            #region Draw different knobs

            // Draw the NW block
            drawingContext.DrawRectangle(
                m_resizeDirection == ResizeDirection.NW ? m_highlightBrush : m_baseBrush, 
                m_basePen,
                new Rect(roi.Left, roi.Top, k_gripperSize, k_gripperSize)
            );

            // Draw the NE block
            drawingContext.DrawRectangle(
                m_resizeDirection == ResizeDirection.NE ? m_highlightBrush : m_baseBrush, 
                m_basePen,
                new Rect(roi.Right - k_gripperSize, roi.Top, k_gripperSize, k_gripperSize)
            );

            // Draw the SW block
            drawingContext.DrawRectangle(
                m_resizeDirection == ResizeDirection.SW ? m_highlightBrush : m_baseBrush, 
                m_basePen,
                new Rect(roi.Left, roi.Bottom - k_gripperSize, k_gripperSize, k_gripperSize)
            );

            // Draw the SE block
            drawingContext.DrawRectangle(
                m_resizeDirection == ResizeDirection.SE ? m_highlightBrush : m_baseBrush, 
                m_basePen,
                new Rect(roi.Right - k_gripperSize, roi.Bottom - k_gripperSize, k_gripperSize, k_gripperSize)
            );

            #endregion

            // Show pixels count in ROI
            if (m_parent != null)
            {
                // Display the ROI Pixel value when analytics pixel check box is checked
                if (AnalyticsPixelTextOverlay || LprPixelTextOverlay)
                {
                    // Pushes the view cached by OnMetadataChanged_ back to the parent when the two
                    // differ.
                    if (m_currentView != m_parent.InputRoi)
                    {
                        // refresh roi values
                        m_parent.InputRoi = m_currentView;
                    }

                    string text = "";

                    // Counts are the normalized size times a resolution, truncated to int. For
                    // example, width 0.5 of a 1280-wide detector resolution gives 640; the
                    // localized format gets width then height.
                    if (AnalyticsPixelTextOverlay)
                        text += (string)(Localization.GetString("RoiAnalyticPixelsCount") % (int)(ROI.Width * m_pixelDetectorResolution.Width)
                                                                                % (int)(ROI.Height * m_pixelDetectorResolution.Height));

                    // The line break is added only when both counts are shown.
                    if (AnalyticsPixelTextOverlay && LprPixelTextOverlay)
                        text += "\n";

                    if (LprPixelTextOverlay)
                        text += (string)(Localization.GetString("RoiLprPixelsCount") % (int)(ROI.Width * m_logicalResolution.Width)
                                                                       % (int)(ROI.Height * m_logicalResolution.Height));

                    // Created with a black brush; RenderText_ later switches this same object to
                    // white for the top copy.
                    var formattedText = new FormattedText(
                        text,
                        System.Globalization.CultureInfo.CurrentCulture,
                        FlowDirection.LeftToRight,
                        m_typeface,
                        m_fontSize,
                        Brushes.Black,
                        VisualTreeHelper.GetDpi(this).PixelsPerDip);
                    
                    formattedText.TextAlignment = TextAlignment.Center;
                    Point textOffset = new Point();

                    double XScale = 1.0;
                    double YScale = 1.0;
                    // Aspect ratios of the panel and of the source. For rotations that IsSideways
                    // reports, the source ratio is inverted to match the turned picture.
                    double panelAspectRatio = m_parent.ActualWidth / m_parent.ActualHeight;
                    double ROIAspectRatio = Utils.RotationOps.IsSideways(m_rotation) ? 
                        m_metadata.SourceRoi.Height / m_metadata.SourceRoi.Width : m_metadata.SourceRoi.Width / m_metadata.SourceRoi.Height;

                    // The text offset is one text height, placed along the Y or X axis with a sign
                    // chosen by the rotation; the pivot below takes half of it.
                    if (m_rotation == Rotation.Rotate0)
                        textOffset.Y = -formattedText.Height;

                    if (m_rotation == Rotation.Rotate180)
                        textOffset.Y = formattedText.Height;

                    if (m_rotation == Rotation.Rotate90)
                        textOffset.X = -formattedText.Height;

                    if(m_rotation == Rotation.Rotate270)
                        textOffset.X = formattedText.Height;


                    // Pivot is the ROI centre plus half the text offset. For example, ROI
                    // (100,100,200,50) with 16-high text at Rotate0 gives (200, 117).
                    Point pivot = new Point((roi.Left + roi.Right + textOffset.X) / 2, (roi.Top + roi.Bottom + textOffset.Y) / 2);

                    // Example: an 800x600 panel (1.333) showing a 1920x1080 source (1.778) gives
                    // YScale = 1.778 / 1.333 ≈ 1.333, while XScale stays 1.
                    if (panelAspectRatio < ROIAspectRatio)
                    {//fit width
                        YScale = ROIAspectRatio / panelAspectRatio;
                    }
                    else
                    {// fit height;
                        XScale = panelAspectRatio / ROIAspectRatio;

                    }

                    // Scale first, then rotate by the negative of the image rotation angle, both
                    // about the pivot.
                    TransformGroup TG = new TransformGroup();
                    TG.Children = new TransformCollection()
                    {
                        new ScaleTransform() 
                        { 
                            ScaleX = XScale, ScaleY = YScale, CenterX = pivot.X, CenterY = pivot.Y 
                        },
                        new RotateTransform() 
                        { 
                            Angle = -1 * Utils.RotationOps.ToDegree(m_rotation), CenterX = pivot.X, CenterY = pivot.Y 
                        },
                    };

                    drawingContext.PushTransform(TG);

                    // Centre alignment places the text horizontally around the pivot's X, with its
                    // top at the pivot's Y.
                    RenderText_(drawingContext, formattedText, pivot);
                }
            }
            
            base.OnRender(drawingContext);
        }

        protected void RenderText_(DrawingContext dc, FormattedText formattedText, Point position)
        {
            // Draws the black text at each of the eight offsets to form an outline, then the white
            // text on top at the exact position.
            foreach (var offset in OutlineOffsets)
            {
                dc.DrawText(formattedText, new Point(position.X + offset.X, position.Y + offset.Y));
            }
            // This also changes the caller's FormattedText; OnRender builds a new one on each
            // pass, so every frame starts black again.
            formattedText.SetForegroundBrush(System.Windows.Media.Brushes.White);
            dc.DrawText(formattedText, position);
        }

        /// <summary>
        /// Inflates the current overlay with the mouse move event being raised
        /// </summary>
        /// <param name="e"></param>
        protected virtual void ResizeOverlay_(MouseEventArgs e)
        {

            // Change since the last move, as a fraction of the control. For example, +20 px across
            // a 400-wide control is +0.05 in X.
            Vector deltaMousePos = GetMousePositionOnControl_(e) - m_prevMousePosition;
            deltaMousePos.X /= ActualWidth;
            deltaMousePos.Y /= ActualHeight;

            // The minimum ROI is two grips (30 px) in normalized units; on a 400x200 control that
            // is 30/400 = 0.075 across and 30/200 = 0.15 down.
            const int gripperSize = 2 * k_gripperSize;
            double deltaX = gripperSize / ActualWidth;
            double deltaY = gripperSize / ActualHeight;
            bool resize = true;
            // resizeRegion is a minimum-size box pinned at the corner or edges that do not move.
            // clampArea is where the dragged edges may go without leaving [0,1] or crossing the
            // fixed edges.
            Rect resizeRegion = Rect.Empty;
            Rect clampArea = Rect.Empty;
            // Stays Empty when no direction is active, which ends the method below.
            Rect proposedRoi = Rect.Empty;

            try
            {
                if (m_resizeDirection == ResizeDirection.NW)
                {
                    // Top-left drag: X and Y follow the mouse while width and height change by the
                    // opposite amount, keeping the bottom-right corner fixed. Math.Max keeps the
                    // size non-negative for the Rect constructor.
                    clampArea = new Rect(0f, 0f, ROI.Right, ROI.Bottom);
                    resizeRegion = new Rect(ROI.Right - deltaX, ROI.Bottom - deltaY, deltaX, deltaY);

                    proposedRoi = new Rect(ROI.X + deltaMousePos.X,
                                                  ROI.Y + deltaMousePos.Y,
                                                  Math.Max(0f, ROI.Width - deltaMousePos.X),
                                                  Math.Max(0f, ROI.Height - deltaMousePos.Y));
                }
                else if (m_resizeDirection == ResizeDirection.NE)
                {
                    // Top-right drag: the bottom-left corner is fixed, and the clamp area reaches
                    // the top and right borders.
                    clampArea = new Rect(ROI.X, 0f, 1f - ROI.X, ROI.Bottom);
                    resizeRegion = new Rect(ROI.X, ROI.Bottom - deltaY, deltaX, deltaY);

                    proposedRoi = new Rect(ROI.X,
                                                  ROI.Y + deltaMousePos.Y,
                                                  Math.Max(0f, ROI.Width + deltaMousePos.X),
                                                  Math.Max(0f, ROI.Height - deltaMousePos.Y));
                }
                else if (m_resizeDirection == ResizeDirection.SE)
                {
                    // Bottom-right drag: the top-left corner is fixed and only the size changes.
                    clampArea = new Rect(ROI.X, ROI.Y, 1f - ROI.X, 1f - ROI.Top);
                    resizeRegion = new Rect(ROI.X, ROI.Y, deltaX, deltaY);

                    proposedRoi = new Rect(ROI.X,
                                           ROI.Y,
                                           Math.Max(0f, ROI.Width + deltaMousePos.X),
                                           Math.Max(0f, ROI.Height + deltaMousePos.Y));
                }
                else if (m_resizeDirection == ResizeDirection.SW)
                {
                    // Bottom-left drag: the top-right corner is fixed.
                    clampArea = new Rect(0f, ROI.Y, ROI.Right, 1f - ROI.Top);
                    resizeRegion = new Rect(ROI.Right - deltaX, ROI.Top, deltaX, deltaY);

                    proposedRoi = new Rect(ROI.X + deltaMousePos.X,
                                           ROI.Y,
                                           Math.Max(0.0, ROI.Width - deltaMousePos.X),
                                           Math.Max(0.0, ROI.Height + deltaMousePos.Y));
                }
                else if (m_resizeDirection == ResizeDirection.N)
                {
                    // Top-edge drag: X, width and the bottom edge are kept.
                    clampArea = new Rect(ROI.X, 0f, ROI.Width, ROI.Bottom);
                    resizeRegion = new Rect(ROI.X, ROI.Bottom - deltaY, deltaX, deltaY);

                    proposedRoi = new Rect(ROI.X,
                                                  ROI.Y + deltaMousePos.Y,
                                                  ROI.Width,
                                                  Math.Max(0f, ROI.Height - deltaMousePos.Y));
                }
                else if (m_resizeDirection == ResizeDirection.E)
                {
                    // Right-edge drag: X, Y and height are kept.
                    clampArea = new Rect(ROI.X, ROI.Y, 1f - ROI.X, ROI.Height);
                    resizeRegion = new Rect(ROI.X, ROI.Y, deltaX, deltaY);

                    proposedRoi = new Rect(ROI.X,
                                           ROI.Y,
                                           Math.Max(0f, ROI.Width + deltaMousePos.X),
                                           ROI.Height);
                }
                else if (m_resizeDirection == ResizeDirection.S)
                {
                    // Bottom-edge drag: X, Y and width are kept.
                    clampArea = new Rect(ROI.X, ROI.Y, ROI.Width, 1f - ROI.Y);
                    resizeRegion = new Rect(ROI.X, ROI.Y, deltaX, deltaY);

                    proposedRoi = new Rect(ROI.X,
                                           ROI.Y,
                                           ROI.Width,
                                           Math.Max(0f, ROI.Height + deltaMousePos.Y));
                }
                else if (m_resizeDirection == ResizeDirection.W)
                {
                    // Left-edge drag: the right edge, Y and height are kept.
                    clampArea = new Rect(0f, ROI.Y, ROI.Right, ROI.Height);
                    resizeRegion = new Rect(ROI.Right - deltaX, ROI.Y, deltaX, deltaY);

                    proposedRoi = new Rect(ROI.X + deltaMousePos.X,
                                           ROI.Y,
                                           Math.Max(0f, ROI.Width - deltaMousePos.X),
                                           ROI.Height);
                }
                else if (m_resizeDirection == ResizeDirection.All)
                {
                    // move the roi and clamp it in the view area

                    proposedRoi = new Rect(ROI.X + deltaMousePos.X, ROI.Y + deltaMousePos.Y, ROI.Width, ROI.Height);

                    // Keeps the moved ROI inside [0,1] without changing its size. For example, X
                    // 0.9 with width 0.2 (right edge 1.1) becomes X = min(1 - 0.2, 0.9) = 0.8.
                    if (proposedRoi.X < 0f || proposedRoi.Right > 1f)
                    {
                        proposedRoi.X = Math.Max(0, proposedRoi.X);
                        proposedRoi.X = Math.Min(1.0 - proposedRoi.Width, proposedRoi.X);
                    }

                    if (proposedRoi.Y < 0f || proposedRoi.Bottom > 1f)
                    {
                        proposedRoi.Y = Math.Max(0, proposedRoi.Y);
                        proposedRoi.Y = Math.Min(1.0 - proposedRoi.Height, proposedRoi.Y);
                    }

                    // A move keeps the size, so the clamp and union step below is skipped.
                    resize = false;
                }
            }
            catch (ArgumentException argEx)
            {
                // Rect throws ArgumentException for a negative size, e.g. a clamp width of 1 -
                // ROI.X when ROI.X is above 1. The step is logged and ROI is left unchanged.
                s_logger.Error("Error occurred while resizing the overlay direction {0} with error message: {1}", m_resizeDirection.ToString(), argEx.Message);
                return;
            }

            if (proposedRoi == Rect.Empty)
                return;

            if (resize)
            {
                // Intersect keeps the dragged edges inside clampArea, and Union grows the result
                // back to at least resizeRegion. If the intersection is empty, Union returns
                // resizeRegion, so the ROI never collapses below two grips.
                proposedRoi.Intersect(clampArea);
                // Example on a 400x200 control: ROI (0.2,0.2,0.1,0.3) dragged left by 30 px on its
                // right edge gives width 0.025. The union with (0.2,0.2,0.075,0.15) restores width
                // 0.075, and the height stays 0.3.
                proposedRoi.Union(resizeRegion);
            }

            // SetCurrentValue keeps any binding on ROI; OnRoiChanged_ then derives SensorRoi from
            // the new value.
            this.SetCurrentValue(ROIProperty, proposedRoi);
        }

        /// <summary>
        /// Updates the mouse cursors if it roams over the overlay region
        /// </summary>
        private void UpdateHoverState_(MouseEventArgs e)
        {
            if (AllowPanAndZoom && GuiManager.Instance.GetStateManager().GetZoomState() != ZoomState_t.NotZoomed)
            {
                return;
            }

            // With no ROI shown, the plain arrow is used and nothing else is checked.
            if (Utils.GeometryOps.IsEmptyOrZeroArea(this.ROI))
            {
                Cursor = Cursors.Arrow;
                return;
            }

            bool isMouseOver = IsMouseWithinOverlay_(e);
            // Get the mouse position
            Point mousePosition = e.GetPosition(this);

            // Reset to default mouse direction if mouse is not over the overlay
            if (isMouseOver == false &&
                m_resizeDirection != ResizeDirection.None)
            {
                m_resizeDirection = ResizeDirection.None;
            }

            // get the image bounds
            Rect ROIArea = new Rect(ROI.X * ActualWidth,
                                    ROI.Y * ActualHeight,
                                    ROI.Width * ActualWidth,
                                    ROI.Height * ActualHeight);

            // Pointer position relative to the ROI's top-left corner in pixels, shifted by one
            // more pixel.
            mousePosition.X -= ROIArea.X + 1;
            mousePosition.Y -= ROIArea.Y + 1;

            // if the mouse position matches the different direction, 
            // change the mouse cursor

            // NW
            if (isMouseOver && mousePosition.X < k_gripperSize && mousePosition.Y < k_gripperSize)
            {
                // Corners are tested before sides, so a point within 15 px of two sides picks the
                // corner grip.
                m_resizeDirection = ResizeDirection.NW;
                Cursor = TransformCursor_(Cursors.SizeNWSE);
            }
            // NE
            else if (isMouseOver && mousePosition.X > ROIArea.Width - k_gripperSize && mousePosition.Y < k_gripperSize)
            {
                m_resizeDirection = ResizeDirection.NE;
                Cursor = TransformCursor_(Cursors.SizeNESW);
            }
            else if (isMouseOver && mousePosition.X < k_gripperSize && mousePosition.Y > ROIArea.Height - k_gripperSize)
            {
                m_resizeDirection = ResizeDirection.SW;
                Cursor = TransformCursor_(Cursors.SizeNESW);
            }
            else if (isMouseOver && mousePosition.X > ROIArea.Width - k_gripperSize && mousePosition.Y > ROIArea.Height - k_gripperSize)
            {
                m_resizeDirection = ResizeDirection.SE;
                Cursor = TransformCursor_(Cursors.SizeNWSE);
            }
            else if (isMouseOver && mousePosition.X < 7)
            {
                // Sides use a 7 px band, narrower than the 15 px corner grips.
                m_resizeDirection = ResizeDirection.W;
                Cursor = TransformCursor_(Cursors.SizeWE);
            }
            else if (isMouseOver && mousePosition.X > ROIArea.Width - 7)
            {
                m_resizeDirection = ResizeDirection.E;
                Cursor = TransformCursor_(Cursors.SizeWE);
            }
            else if (isMouseOver && mousePosition.Y < 7)
            {
                m_resizeDirection = ResizeDirection.N;
                Cursor = TransformCursor_(Cursors.SizeNS);
            }
            else if (isMouseOver && mousePosition.Y > ROIArea.Height - 7)
            {
                m_resizeDirection = ResizeDirection.S;
                Cursor = TransformCursor_(Cursors.SizeNS);
            }
            else if (isMouseOver)
            {
                // The interior means move. The open hand is set only when no drag is running, so
                // it does not replace the grabbing hand set on button-down.
                m_resizeDirection = ResizeDirection.All;
                if (!m_bIsMouseDown)
                {
                    Cursor = ms_handCursor;
                }
            }
            else
            {
                // Outside the ROI the arrow is shown; m_resizeDirection was already reset to None
                // above.
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Determines if the mouse is within the overlay - and this is what the cursor looks like
        /// </summary>
        /// <returns></returns>
        protected virtual bool IsMouseWithinOverlay_(MouseEventArgs e)
        {
            // don't return true when ROI is hidden
            if (Utils.GeometryOps.IsEmptyOrZeroArea(this.ROI))
                return false;

            // Check to see if we are over the Rect portion of the overlay - for the rest it is paint-default
            Point eventPos = e.GetPosition(this);

            // get the image bounds
            Rect ROIArea = new Rect(ROI.X * ActualWidth,
                                ROI.Y * ActualHeight,
                                ROI.Width * ActualWidth,
                                ROI.Height * ActualHeight);

            // Not inside the selected region
            if (ROIArea.Contains(eventPos) == false)
            {
                // The hit area is the whole ROI rectangle in control pixels, grips included;
                // Rect.Contains counts points on the border as inside.
                return false;
            }

            return true;
        }

        protected Point GetMousePositionOnControl_(MouseEventArgs e)
        {
            Point eventPos = e.GetPosition(this);

            // Clamps to the control. For example, a pointer at (-12, 250) on a 400x200 control
            // becomes (0, 200), so a drag beyond the edge cannot produce a normalized delta past
            // the border.
            Point validatedPos = new Point();
            validatedPos.X = Math.Max(0, eventPos.X);
            validatedPos.X = Math.Min(this.ActualWidth, validatedPos.X);
            validatedPos.Y = Math.Max(0, eventPos.Y);
            validatedPos.Y = Math.Min(this.ActualHeight, validatedPos.Y);

            return validatedPos;
        }

        /// <summary>
        /// Flips direction based on available offset
        /// </summary>
        /// <param name="mouseCursor"></param>
        /// <returns></returns>
        private Cursor TransformCursor_(Cursor mouseCursor) {
            // N -> S
            // S -> N
            // W -> E
            // E -> W
            // NW -> SE
            // SE -> NW
            // NE -> SW
            // SW -> NE
            if (Utils.RotationOps.IsSideways(m_rotation))
            {
                // For rotations that IsSideways reports, the NS and WE cursors trade places, as do
                // the two diagonals; any other rotation keeps the cursor as given.
                if (mouseCursor == Cursors.SizeNS)
                {
                    return Cursors.SizeWE;
                } 
                else if (mouseCursor == Cursors.SizeWE)
                {
                    return Cursors.SizeNS;
                }
                else if (mouseCursor == Cursors.SizeNESW)
                {
                    return Cursors.SizeNWSE;
                }
                else if (mouseCursor == Cursors.SizeNWSE)
                {
                    return Cursors.SizeNESW;
                }
            }
            return mouseCursor;
        }
        #endregion

        /// <summary>
		/// Resets the brushes using a new color - not that this does not store a reference to the color instance
		/// </summary>
        private void SetBrushes_(Color newColour)
        {
            // Outline and highlight use the full colour, while the fill uses the same colour with
            // alpha 155 of 255. m_bgBrush is not touched, so the background stays transparent.
            m_colourOpaque = newColour;
            // Color is a struct, so this is a copy, and changing its alpha leaves m_colourOpaque
            // as it was.
            m_colourPartTransparent = newColour;
            m_colourPartTransparent.A = 155;
            m_highlightBrush = new SolidColorBrush(m_colourOpaque);
            m_basePen = new Pen(new SolidColorBrush(m_colourOpaque), 2);
            m_baseBrush = new SolidColorBrush(m_colourPartTransparent);
        }

        #region Data Members
        /// <summary>
        /// Fills the whole control in OnRender so the overlay receives mouse input everywhere.
        /// </summary>
        protected Brush m_bgBrush = new SolidColorBrush(ms_defaultColourTransparent);
        protected Brush m_highlightBrush = new SolidColorBrush(ms_defaultColourOpaque);
        protected Pen m_basePen = new Pen(new SolidColorBrush(ms_defaultColourOpaque), 2);
        protected Brush m_baseBrush = new SolidColorBrush(ms_defaultColourPartTransparent);
        protected Color m_colourOpaque;
        protected Color m_colourPartTransparent;
        /// <summary>
        /// Set on Loaded; null while no parent ImagePanel has been found.
        /// </summary>
        protected ImagePanel m_parent = null;
        /// <summary>
        /// The parent's SourceRoi in sensor pixels; Empty until it is known, or when it is narrower
        /// or shorter than 1 px.
        /// </summary>
        protected Rect m_sensorBounds = Rect.Empty;

        /// <summary>
        /// Tracks the current applied rotation to the image in the parent image panel
        /// </summary>
        private System.Windows.Media.Imaging.Rotation m_rotation = System.Windows.Media.Imaging.Rotation.Rotate0;

        /// <summary>
        /// Above zero while one of ROI and SensorRoi is being written from the other. The change
        /// and coerce callbacks check it so the pair does not ping-pong.
        /// </summary>
        private int m_internalSetCount = 0;

        /// <summary>
        /// Full-frame view until OnMetadataChanged_ copies the parent's InputRoi.
        /// </summary>
        private Rect m_currentView = new Rect(0, 0, 1, 1);

        /// <summary>
        /// Last SensorRoi requested from outside, before validation; in this class only
        /// CoerceSensorRoi_ writes it.
        /// </summary>
        protected Rect m_targetSensorRoi = Rect.Empty;

        private Typeface m_typeface;
        private int m_fontSize = 13;
        /// <summary>
        /// Multiplied by the normalized ROI size to give the analytics pixel count.
        /// </summary>
        private Size m_pixelDetectorResolution;
        /// <summary>
        /// Multiplied by the normalized ROI size to give the LPR pixel count.
        /// </summary>
        private Size m_logicalResolution;
        private IMetadata m_metadata;
        #endregion
    }
}
