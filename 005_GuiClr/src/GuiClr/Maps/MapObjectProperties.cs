/*
 * Exposes the object currently selected in a MapView as bindable properties and commands for a
 * floating properties callout, and positions that callout beside the object on a canvas. The
 * view's SelectedObjectChanged and CapturedObjectChanged events drive it: each swaps the tracked
 * object, rewires its events, recomputes the target rectangle in client coordinates and
 * re-announces the dependent properties. Commands parse their arguments and write type, size,
 * colour or device type back to the selected object. Two attached properties, TargetRect and
 * HandleLocation, let XAML elements react to those values through static callbacks. The callbacks
 * place the element using the static callout side that UpdateLocation_ last stored.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using EagleClr;
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.Forms;
using GuiClr.Utils;
using Localization = EagleClr.Localization;

namespace GuiClr.Maps
{
    /// <summary>
    /// Holds one selection at a time, stored as the raw MapObject plus two casts of it. The casts
    /// are null when the object is not of that kind. Dispose detaches from the MapView and from the
    /// selected clickable area's bounding-rectangle event.
    /// </summary>
    internal class MapObjectProperties : ProxyBase, IDisposable
    {
        /// <summary>
        /// Attached rectangle, in map client coordinates, that an element should sit beside.
        /// Setting it calls OnTargetRectChanged_, which measures and places the element on its
        /// Canvas.
        /// </summary>
        public static readonly DependencyProperty TargetRectProperty = DependencyProperty.RegisterAttached("TargetRect", typeof(Rect), typeof(MapObjectProperties),
                new UIPropertyMetadata(new Rect(0, 0, 0, 0), OnTargetRectChanged_));

        /// <summary>
        /// Attached point whose change re-places a CalloutControl against its own TargetRectangle.
        /// Nothing happens unless the control is already measured and has a non-zero target.
        /// </summary>
        public static readonly DependencyProperty HandleLocationProperty = DependencyProperty.RegisterAttached("HandleLocation", typeof(Point), typeof(MapObjectProperties),
                new UIPropertyMetadata(new Point(0, 0), OnHandlePositionChanged_));

        /// <summary>
        /// Static because the static attached-property callbacks have no instance to read from.
        /// UpdateLocation_ writes it, UpdatePosition_ reads it, and every instance shares it.
        /// </summary>
        private static CalloutTailSide m_calloutSide = default(CalloutTailSide);
        /// <summary>
        /// Also shared across instances. It is written only when the selection is a device, so it
        /// keeps its previous value for other selections.
        /// </summary>
        private static Point m_primaryPoint = new Point(0, 0);
        private static readonly Logger ms_logger = new Logger("GuiClr.Maps.MapObjectProperties");
        private Point m_location;
        /// <summary>
        /// Fixed palette that the colour picker binds to. It is filled once in the constructor, and
        /// its IsSelected flags are moved to whichever swatch matches the selection's colour.
        /// </summary>
        private ObservableCollection<ColourPickerColour> m_colours = new ObservableCollection<ColourPickerColour>();
        private MapView m_mapView;
        private MapObject m_selectedObject;
        private MapObjectClickableArea m_selectedClickableArea;
        private MapObjectDevice m_selectedDevice;
        private Rect m_targetRect;
        private bool m_bEditingPolygon;
        private bool m_bCaptured;
        private bool m_bActive;

        /// <summary>
        /// Subscribes to the view's selection and capture events before anything else can run.
        /// State starts empty until the first SelectedObjectChanged arrives.
        /// </summary>
        public MapObjectProperties(MapView mapView)
        {
            m_mapView = mapView;
            m_mapView.SelectedObjectChanged += OnSelectedObjectChanged_;
            m_mapView.CapturedObjectChanged += OnCapturedObjectChanged_;
            InitializeColourPicker_();
        }

        public void Dispose()
        {
            if (m_selectedClickableArea != null)
                m_selectedClickableArea.BoundingRectangleChanged -= UpdateLocation_;

            m_mapView.SelectedObjectChanged -= OnSelectedObjectChanged_;
            m_mapView.CapturedObjectChanged -= OnCapturedObjectChanged_;
            m_mapView = null;
        }

        /// <summary>
        /// Adds six opaque swatches in a fixed order, each paired with a localized display name.
        /// All start unselected.
        /// </summary>
        private void InitializeColourPicker_()
        {
            m_colours.Add(new ColourPickerColour((System.Windows.Media.Color) ColorConverter.ConvertFromString("#FF000000"),
                    Localization.GetString("MapObjectColorBlack"), false));
            m_colours.Add(new ColourPickerColour((System.Windows.Media.Color) ColorConverter.ConvertFromString("#FF00467F"),
                    Localization.GetString("MapObjectColorBlue"), false));
            m_colours.Add(new ColourPickerColour((System.Windows.Media.Color) ColorConverter.ConvertFromString("#FF7D0996"),
                    Localization.GetString("MapObjectColorPurple"), false));
            m_colours.Add(new ColourPickerColour((System.Windows.Media.Color) ColorConverter.ConvertFromString("#FFFF7E00"),
                    Localization.GetString("MapObjectColorOrange"), false));
            m_colours.Add(new ColourPickerColour((System.Windows.Media.Color) ColorConverter.ConvertFromString("#FFFFC500"),
                    Localization.GetString("MapObjectColorYellow"), false));
            m_colours.Add(new ColourPickerColour((System.Windows.Media.Color) ColorConverter.ConvertFromString("#FF417505"),
                    Localization.GetString("MapObjectColorGreen"), false));
        }

        public bool IsPointType
        {
            // Returns false only for the three shape kinds. Any other type counts as a point, and
            // that includes Undefined when nothing is selected.
            get
            {
                ClickableAreaType_t type = Type;
                switch (type)
                {
                    case ClickableAreaType_t.RectangleShape:
                    case ClickableAreaType_t.EllipseShape:
                    case ClickableAreaType_t.Polygon:
                        return false;
                    default:
                        return true;
                }                
            }
            // True turns the selection into the default icon and false into a rectangle shape,
            // both through SetGeometry_. The change is announced even when nothing is selected, in
            // which case SetType_ did nothing.
            set
            {
                if (value)
                    SetDefaultIcon_();
                else
                    SetDefaultShape_();

                base.RaisePropertyChanged_("IsPointType");
            }
        }

        public PointObjectType_t PointObjectType
        {
            get
            {
                if (m_selectedClickableArea != null)
                    return m_selectedClickableArea.PointObjectType;
                else
                    return PointObjectType_t.Undefined;
            }
        }

        public DeviceType_t DeviceObjectType
        {
            get
            {
                if (m_selectedDevice != null)
                    return m_selectedDevice.DeviceType;
                else
                    return DeviceType_t.None;
            }
        }

        public ClickableAreaType_t Type
        {
            get
            {
                if (m_selectedClickableArea != null)
                    return m_selectedClickableArea.Type;
                else
                    return ClickableAreaType_t.Undefined;
            }
        }

        public IconFontSize_t Size
        {
            get
            {
                if (m_selectedClickableArea != null)
                    return m_selectedClickableArea.Size;
                else
                    return IconFontSize_t.Undefined;
            }
        }

        public string Label
        {
            get
            {
                if (m_selectedClickableArea != null)
                    return m_selectedClickableArea.Label;
                else
                    return null;
            }
        }

        private void SetSize_(IconFontSize_t size)
        {
            if (m_selectedClickableArea == null)
                return;

            m_selectedClickableArea.Size = size;
            base.RaisePropertyChanged_("Size");
        }

        /// <summary>
        /// Besides Type, this re-announces the three properties whose getters read the type, so
        /// bound controls stay consistent. It does nothing without a clickable area.
        /// </summary>
        private void SetType_(ClickableAreaType_t type)
        {
            if (m_selectedClickableArea == null)
                return;

            m_selectedClickableArea.Type = type;
            base.RaisePropertyChanged_("Type");
            base.RaisePropertyChanged_("CanShowViewCone");
            base.RaisePropertyChanged_("CanRedefinePolygon");
            base.RaisePropertyChanged_("IsPointType");
        }

        /// <summary>
        /// The parameter may be an enum value or its name, because it goes through ToString and
        /// Enum.Parse. An unknown name, or a null parameter, throws inside the try and is logged as
        /// a warning instead of escaping to the command.
        /// </summary>
        private void SetCameraIcon_(object cameraType)
        {
            try
            {
                if (m_selectedDevice == null)
                    return;

                DeviceType_t type = (DeviceType_t)Enum.Parse(typeof(DeviceType_t), cameraType.ToString());
                m_selectedDevice.DeviceType = type;
                base.RaisePropertyChanged_("DeviceObjectType");
            }
            catch (Exception ex)
            {
                ms_logger.Warning("{0}", ex.ToString());
            }
        }

        private void SetDefaultIcon_()
        {
            SetGeometry_(ClickableAreaType_t.DefaultIcon);
        }

        private void SetDefaultShape_()
        {
            SetGeometry_(ClickableAreaType_t.RectangleShape);
        }

        /// <summary>
        /// Parses like SetCameraIcon_. For example, the string "Polygon" or the value
        /// ClickableAreaType_t.Polygon both end in SetType_(Polygon). Parse failures are logged and
        /// leave the type unchanged.
        /// </summary>
        private void SetGeometry_(object geometry)
        {
            try
            {
                ClickableAreaType_t type = (ClickableAreaType_t)Enum.Parse(typeof(ClickableAreaType_t), geometry.ToString());
                SetType_(type);
            }
            catch (Exception ex)
            {
                ms_logger.Warning("{0}", ex.ToString());
            }
        }

        /// <summary>
        /// Same parse-and-log pattern, routed to SetSize_, which ignores the call when nothing is
        /// selected.
        /// </summary>
        private void SetIconFontSize_(object size)
        {
            try
            {
                IconFontSize_t iconSize = (IconFontSize_t)Enum.Parse(typeof(IconFontSize_t), size.ToString());
                SetSize_(iconSize);
            }
            catch (Exception ex)
            {
                ms_logger.Warning("{0}", ex.ToString());
            }
        }

        public ObservableCollection<ColourPickerColour> Colours
        {
            get
            {
                return m_colours;
            }
        }

        public System.Windows.Media.Color SelectedColour
        {
            get
            {
                // With no selection this returns default(Color), whose channels are all zero, so
                // it is fully transparent.
                if (null != m_selectedClickableArea)
                    return m_selectedClickableArea.Colour;
                else
                    return new System.Windows.Media.Color();
            }
            set
            {
                SetColor_(value);
            }
        }

        /// <summary>
        /// Takes object so it can serve as a command handler. A parameter that is not a Color fails
        /// the unboxing cast and is only logged.
        /// </summary>
        private void SetColor_(object color)
        {
            try
            {
                System.Windows.Media.Color objColor = (System.Windows.Media.Color) color;
                SetObjectColor_(objColor);
            }
            catch (Exception ex)
            {
                ms_logger.Warning("{0}", ex.ToString());
            }
        }

        private void SetObjectColor_(System.Windows.Media.Color argb)
        {
            if (m_selectedClickableArea == null)
                return;

            m_selectedClickableArea.Colour = argb;
            base.RaisePropertyChanged_("SelectedColour");
        }

        /// <summary>
        /// Each command getter returns a new Command instance on every read, wrapping one of the
        /// private handlers.
        /// </summary>
        public ICommand SetColorCommand
        {
            get
            {
                return new Command(null, SetColor_);
            }
        }

        public ICommand SetIconFontSizeCommand
        {
            get
            {
                return new Command(null, SetIconFontSize_);
            }
        }

        public ICommand SetCameraIconCommand
        {
            get
            {
                return new Command(null, SetCameraIcon_);
            }
        }

        public ICommand SetGeometryCommand
        {
            get
            {
                return new Command(null, SetGeometry_);
            }
        }

        public ICommand SetPolygonCommand
        {
            get
            {
                return new Command(() => 
                {
                    BeginPolygonEdit_(false);
                });
            }
        }

        public ICommand DonePolygonCommand
        {
            get
            {
                return new Command(EndPolygonEdit_);
            }
        }

        public ICommand CancelPolygonCommand
        {
            get
            {
                return new Command(CancelPolygonEdit_);
            }
        }

        public ICommand RedefinePolygonCommand
        {
            get
            {
                return new Command(() => 
                {
                    BeginPolygonEdit_(true);
                });
            }
        }

        public ICommand DeleteCommand
        {
            get
            {
                return new Command(DeleteObject_);
            }
        }

        /// <summary>
        /// True only for a selected clickable area whose type is already Polygon, which matches the
        /// precondition BeginPolygonEdit_ checks when redefining.
        /// </summary>
        public bool CanRedefinePolygon
        {
            get
            {
                return (m_selectedClickableArea != null &&
                        m_selectedClickableArea.Type == ClickableAreaType_t.Polygon);
            }
        }

        /// <summary>
        /// Starting a new polygon (false) first reuses a stored polygon if the area has one, by
        /// only switching the type to Polygon without entering edit mode. Otherwise editing
        /// proceeds only when the flag matches whether the type is already Polygon. For example,
        /// Set on a rectangle gives false != false, so editing begins, while Redefine on a
        /// rectangle gives true != false, so it returns.
        /// </summary>
        private void BeginPolygonEdit_(bool bRecreatePolygon)
        {
            if (m_selectedClickableArea == null)
                return;

            if (m_selectedClickableArea.HasOldPolygon && !bRecreatePolygon)
            {
                SetType_(ClickableAreaType_t.Polygon);
                return;
            }
            
            if ((bRecreatePolygon != (m_selectedClickableArea.Type == ClickableAreaType_t.Polygon)))
                return;

            m_selectedClickableArea.BeginPolygonEdit();
            // Must be set before UpdateActive_ so the callout deactivates while the user draws. It
            // is cleared only in OnPolygonEditingFinished_.
            m_bEditingPolygon = true;
            UpdateLocation_();
            UpdateActive_();
            base.RaisePropertyChanged_("EditingPolygon");
        }

        /// <summary>
        /// Only forwards to the area. The editing flag and the notifications are reset when the
        /// area raises PolygonEditingFinished.
        /// </summary>
        private void EndPolygonEdit_()
        {
            if (m_selectedClickableArea != null)
                m_selectedClickableArea.EndPolygonEdit();
        }

        /// <summary>
        /// IsPointType is re-announced here so the geometry choice shown in the UI can be re-read
        /// after the cancel.
        /// </summary>
        private void CancelPolygonEdit_()
        {
            if (m_selectedClickableArea != null)
                m_selectedClickableArea.CancelPolygonEdit();

            base.RaisePropertyChanged_("IsPointType");
        }

        /// <summary>
        /// The guard ignores finish events that arrive when no edit was started through this class.
        /// Otherwise it reverses BeginPolygonEdit_ and refreshes the properties whose values may
        /// have changed with the polygon.
        /// </summary>
        private void OnPolygonEditingFinished_(bool bSucceeded)
        {
            if (!m_bEditingPolygon)
                return;

            m_bEditingPolygon = false;
            UpdateLocation_();
            UpdateActive_();
            base.RaisePropertyChanged_("EditingPolygon");
            base.RaisePropertyChanged_("Type");
            base.RaisePropertyChanged_("CanShowViewCone");
            base.RaisePropertyChanged_("CanRedefinePolygon");
        }

        /// <summary>
        /// Removal goes through the map view. The view is then expected to raise
        /// SelectedObjectChanged if the selection changes.
        /// </summary>
        private void DeleteObject_()
        {
            if (m_selectedObject != null)
                m_mapView.RemoveObject(m_selectedObject);
        }

        private void OnSelectedObjectChanged_()
        {
            MapObject selectedObject = m_mapView.SelectedObject;
            
            // Re-selecting the same object is ignored, so handlers are not attached twice.
            if (selectedObject == m_selectedObject)
                return;

            // The old area's handlers are removed before the fields are overwritten. Otherwise the
            // previous object would keep moving the callout or ending edits.
            if (m_selectedClickableArea != null)
            {
                m_selectedClickableArea.BoundingRectangleChanged -= UpdateLocation_;
                m_selectedClickableArea.PolygonEditingFinished -= OnPolygonEditingFinished_;
            }

            m_selectedObject = selectedObject;
            m_selectedClickableArea = m_selectedObject as MapObjectClickableArea;
            m_selectedDevice = m_selectedObject as MapObjectDevice;

            if (m_selectedClickableArea != null)
            {
                m_selectedClickableArea.BoundingRectangleChanged += UpdateLocation_;
                m_selectedClickableArea.PolygonEditingFinished += OnPolygonEditingFinished_;

                // DeviceObjectType is announced here only for IP camera devices. For other
                // selections it is not raised by this handler.
                if ((m_selectedClickableArea.PointObjectType == PointObjectType_t.IPCamera) && (m_selectedDevice != null))
                    base.RaisePropertyChanged_("DeviceObjectType");

                var argb = m_selectedClickableArea.Colour;
                 // Picks the palette entry equal to the object's colour. When none matches, the
                 // existing IsSelected flags are left as they were rather than cleared.
                 var swatch = m_colours.FirstOrDefault(c => c.Value.Color == m_selectedClickableArea.Colour);
                if (swatch != null)
                {
                    foreach (ColourPickerColour colour in m_colours)
                        colour.IsSelected = false;
                    swatch.IsSelected = true;
                }
            }

            // Location and Active are refreshed before the announcements, so bindings that react
            // to them read the new geometry.
            UpdateLocation_();
            UpdateActive_();
            base.RaisePropertyChanged_("Type");
            base.RaisePropertyChanged_("Size");
            base.RaisePropertyChanged_("Label");
            base.RaisePropertyChanged_("CanShowViewCone");
            base.RaisePropertyChanged_("ShowViewCone");
            base.RaisePropertyChanged_("ShowLabel");
            base.RaisePropertyChanged_("CanChangeRoi");
            base.RaisePropertyChanged_("ObjectImageSource");
            base.RaisePropertyChanged_("CanRedefinePolygon");
            base.RaisePropertyChanged_("IsPointType");
            base.RaisePropertyChanged_("PointObjectType");
        }

        /// <summary>
        /// Reacts only to changes between captured and not captured, not to which object is
        /// captured. Ending a capture recomputes the location that was frozen while the object was
        /// held.
        /// </summary>
        private void OnCapturedObjectChanged_(MapObject obj)
        {
            bool bCaptured = (obj != null);

            if (bCaptured != m_bCaptured)
            {
                m_bCaptured = bCaptured;
                UpdateLocation_();
                UpdateActive_();
            }
        }

        /// <summary>
        /// While an object is captured the previous rectangle, side and handle are kept, so the
        /// callout does not follow the drag. The bitmap bounds are mapped to client coordinates
        /// corner by corner.
        /// </summary>
        private void UpdateLocation_()
        {
            if (m_selectedClickableArea == null)
            {
                m_location = new Point(0, 0);
                return;
            }

            if (!m_bCaptured)
            {
                m_calloutSide = m_selectedClickableArea.CalloutSide;

                var objBounds = m_selectedClickableArea.BoundingRectangle;
                System.Drawing.Point tl = new System.Drawing.Point(objBounds.Left, objBounds.Top);
                System.Drawing.Point br = new System.Drawing.Point(objBounds.Right, objBounds.Bottom);

                tl = m_mapView.BitmapToClient(ref tl);
                br = m_mapView.BitmapToClient(ref br);

                Rect rcTargetRect = new Rect(tl.X, tl.Y, br.X - tl.X,  br.Y - tl.Y);
                // A zero-width or zero-height box is widened by 20 on each side in that direction.
                // For example, a point at client (100,50) gives Rect(100,50,0,0), which becomes
                // (80,30,40,40), leaving the callout something to sit beside.
                rcTargetRect.Inflate(rcTargetRect.Width <= 0 ? 20 : 0, rcTargetRect.Height <= 0 ? 20 : 0);
                m_targetRect = rcTargetRect;

                if (null != m_selectedDevice)
                {
                    System.Drawing.Point primaryPoint = m_selectedDevice.PrimaryHandleLocation;
                    m_primaryPoint = GeometryOps.ToPoint(m_mapView.BitmapToClient(ref primaryPoint));
                }
                base.RaisePropertyChanged_("TargetRectangle");
                base.RaisePropertyChanged_("HandlePosition");
            }
        }

        public Rect TargetRectangle
        {
            get
            {
                return m_targetRect;
            }
        }

        public bool EditingPolygon
        {
            get
            {
                return m_bEditingPolygon;
            }
        }

        public Point HandlePosition
        {
            get
            {
                return m_primaryPoint;
            }
        }

        /// <summary>
        /// Needs a device that reports it can show a view cone and that is shown as the default
        /// icon, not as a shape.
        /// </summary>
        public bool CanShowViewCone
        {
            get
            {
                bool canShowViewCone = ((null != m_selectedDevice) &&
                                        (m_selectedDevice.CanShowViewCone) &&
                                        (m_selectedDevice.Type == ClickableAreaType_t.DefaultIcon));
                return canShowViewCone;
            }
        }

        public bool CanChangeRoi
        {
            get
            {
                return (null != m_selectedDevice);
            }
        }

        /// <summary>
        /// Dereferences m_selectedDevice without a check, so callers must ensure CanChangeRoi is
        /// true. The ROI is written back only when the modal dialog returns true.
        /// </summary>
        protected void ChangeRoi()
        {
            CameraRoiForm roiForm = new CameraRoiForm();
            roiForm.Device = m_selectedDevice.Id;
            roiForm.ROI = m_selectedDevice.RectROI;

            if (DialogManager.ShowModal(roiForm))
                m_selectedDevice.RectROI = roiForm.ROI;
        }

        /// <summary>
        /// Like ShowLabel, the setter writes straight to the object and raises no change
        /// notification from this class.
        /// </summary>
        public bool ShowViewCone
        {
            get
            {
                return ((null != m_selectedDevice) && (m_selectedDevice.ShowViewCone));
            }
            set
            {
                if (null != m_selectedDevice)
                    m_selectedDevice.ShowViewCone = value;
            }
        }

        public bool ShowLabel
        {
            get
            {
                return ((null != m_selectedClickableArea) && (m_selectedClickableArea.ShowLabel));
            }
            set
            {
                if (null != m_selectedClickableArea)
                    m_selectedClickableArea.ShowLabel = value;
            }
        }      

        public ICommand DragCommand
        {
            get
            {
                return new Command(null, OnDragDelta_);
            }
        }

        /// <summary>
        /// Handles only DragDeltaEventArgs and moves the source element on its Canvas by the
        /// horizontal and vertical change. Any other parameter is ignored.
        /// </summary>
        private void OnDragDelta_(object obj)
        {
            if (!(obj is DragDeltaEventArgs))
                return;

            DragDeltaEventArgs dragDeltaArgs = obj as DragDeltaEventArgs;
            UIElement thumb = dragDeltaArgs.Source as UIElement;

            Canvas.SetLeft(thumb, Canvas.GetLeft(thumb) + dragDeltaArgs.HorizontalChange);
            Canvas.SetTop(thumb, Canvas.GetTop(thumb) + dragDeltaArgs.VerticalChange);
        }

        public static Rect GetTargetRect(DependencyObject obj) 
        {
            return (Rect)obj.GetValue(TargetRectProperty);
        }

        public static void SetTargetRect(DependencyObject obj, Rect value) 
        {
            obj.SetValue(TargetRectProperty, value);
        }

        public static Point GetHandleLocation(DependencyObject obj)
        {
            return (Point)obj.GetValue(HandleLocationProperty);
        }

        public static void SetHandleLocation(DependencyObject obj, Point value)
        {
            obj.SetValue(HandleLocationProperty, value);
        }

        private static void OnTargetRectChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // Only UIElements receiving a Rect are handled.
            if (!(obj is UIElement && e.NewValue is Rect))
                return;

            UIElement element = obj as UIElement;
            Rect rcTargetRect = (Rect) e.NewValue;

            Size pointerSize = element.DesiredSize;
            // An element that has not been laid out yet reports a zero DesiredSize. Measuring with
            // unlimited space fills it in, so UpdatePosition_ can centre the element correctly on
            // first placement.
            if (pointerSize.IsEmpty || pointerSize.Width == 0 || pointerSize.Height == 0)
            {
                element.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                pointerSize = element.DesiredSize;
            }

            UpdatePosition_(element, rcTargetRect);
        }

        private static void OnHandlePositionChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            if (!(obj is CalloutControl))
                return;

            CalloutControl control = obj as CalloutControl;

            Size controlSize = control.DesiredSize;
            if (controlSize.IsEmpty || controlSize.Width == 0 || controlSize.Height == 0)
                return;

            if (control.TargetRectangle.IsEmpty || control.TargetRectangle.Width == 0 || control.TargetRectangle.Height == 0)
                return;

            UpdatePosition_(control, control.TargetRectangle);
        }

        /// <summary>
        /// The tail side says where the callout's tail points, so the body goes on the opposite
        /// side of the target. Example with target (80,30,40,40) and element 200x100: Top sets top
        /// 70+20=90 and left 80+(40-200)/2=0, while Right sets left 120+40/2=140 and top
        /// 30-50+20=0.
        /// </summary>
        private static void UpdatePosition_(UIElement element, Rect rectangle)
        {
            Size elementSize = element.DesiredSize;

            if (m_calloutSide == CalloutTailSide.Top)
            {
                Canvas.SetTop(element, rectangle.Bottom + 20);
                Canvas.SetLeft(element, rectangle.Left + (rectangle.Width - elementSize.Width) / 2);
            }
            else if (m_calloutSide == CalloutTailSide.Right)
            {
                // Right and Left centre vertically on the target and offset horizontally by half
                // the target's width, not by a fixed 20 as Top and Bottom do.
                Canvas.SetTop(element, rectangle.Top - elementSize.Height / 2 + rectangle.Height / 2);
                Canvas.SetLeft(element, rectangle.Right + rectangle.Width / 2);
            }
            else if (m_calloutSide == CalloutTailSide.Left)
            {
                Canvas.SetTop(element, rectangle.Top - elementSize.Height / 2 + rectangle.Height / 2);
                Canvas.SetLeft(element, rectangle.Left - elementSize.Width - rectangle.Width / 2);
            }
            else if (m_calloutSide == CalloutTailSide.Bottom)
            {
                // Bottom places the element's lower edge 20 above the target's top.
                Canvas.SetTop(element, rectangle.Top - element.DesiredSize.Height - 20);
                Canvas.SetLeft(element, rectangle.Left + (rectangle.Width - elementSize.Width) / 2);
            }
        }

        /// <summary>
        /// Active is true only with a clickable area selected, no capture in progress and no
        /// polygon edit running. It is announced only when the value flips.
        /// </summary>
        private void UpdateActive_()
        {
            bool bActive = (
                (m_selectedClickableArea != null) &&
                (!m_bCaptured) &&
                (!m_bEditingPolygon)
            );

            if (bActive != m_bActive)
            {
                m_bActive = bActive;
                base.RaisePropertyChanged_("Active");
            }
        }

        public bool Active
        {
            get
            {
                return m_bActive;
            }
        }
    }
}
