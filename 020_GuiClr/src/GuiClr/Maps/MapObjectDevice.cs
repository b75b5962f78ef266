/*
 * Draws one device icon on a map view and handles its hover preview, its view handles and its
 * teardown. Six device templates are loaded once into static fields and shared by every instance.
 * UpdateImage_ clones the template chosen by DeviceType, scales and colours the clone, and
 * repaints the view. Hovering starts a timer, and the preview popup is placed and opened by
 * SetupDevicePreviewPopup_; leaving the icon or the popup closes it. Destruct_ unhooks the alarm
 * tracker, the server list event and the timer before the base class and the native wrapper are
 * released.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Drawing;
using GuiClr.App;
using GuiClr.Drawing;
using GuiClr.Controls;
using GuiClr.Utils;
using GuiClr.Res;
using Pen = System.Windows.Media.Pen;
using Rect = System.Windows.Rect;

namespace GuiClr.Maps
{
    public partial class MapObjectDevice : MapObjectClickableArea
    {
        /// <summary>
        /// Templates shared by every instance and loaded lazily by LoadVectorSources_. They are
        /// only ever cloned and never drawn or recoloured in place, so one icon's colour cannot
        /// leak into another's.
        /// </summary>
        private static DrawingGroup ms_pCameraBulletVector = null;
        private static DrawingGroup ms_pCameraDomeVector = null;
        private static DrawingGroup ms_pCameraFisheyeVector = null;
        private static DrawingGroup ms_pCameraMultiheadVector = null;
        private static DrawingGroup ms_pCameraPtzVector = null;
        private static DrawingGroup ms_pEncoderVector = null;
        /// <summary>
        /// Dash pattern built once in the static constructor and shared by every instance's aim
        /// pen.
        /// </summary>
        private static DashStyle ms_pDashStyle = null;

        /// <summary>
        /// This instance's own scaled and coloured copy of a template. It is rebuilt on every
        /// UpdateImage_ call.
        /// </summary>
        private DrawingGroup m_pDeviceVector = null;
        /// <summary>
        /// Fill brushes for the view area, each derived from Colour at a different opacity by
        /// UpdateBrushesAndPens_.
        /// </summary>
        private SolidColorBrush m_pViewBrush = null, m_pViewHotBrush = null, m_pViewSelectedBrush = null;
        private Pen m_pViewHotPen = null, m_pViewSelectedPen = null;
        private Pen m_pDirectionAimPen = null;
        /// <summary>
        /// Delays opening the preview after the pointer enters. Destruct_ sets it to null, and
        /// after that OnMouseOver skips all popup handling.
        /// </summary>
        private DispatcherTimer m_mouseOverTimer = null;
        private static Cursor ms_rotationCursor = null;

        private bool m_pIsIconFlashing = false;
        private DeviceType_t m_deviceType = DeviceType_t.none;
        private MapObjectHandle m_pPrimaryHandle = null, m_pSecondaryHandle = null, m_pTertiaryHandle = null;
        private GuiClr.App.DeviceImagePreviewPopup m_pPreviewPopup = null;
        /// <summary>
        /// Disposed only on the explicit Dispose path, after the base class has been released.
        /// </summary>
        private readonly Owl.NativeHandleWrapper m_pNativeDeviceObject;

		/// <summary>
		/// Call a class destructor if we know we're in finalizer thread.
		/// </summary>
		protected override void Dispose(bool bIsDisposing)
		{
			// Each step runs in a finally block, so the base class and the native wrapper are
			// still released when an earlier step throws.
			if (bIsDisposing)
			{
				try { Destruct_(); }
				finally
				{
				    try
				    {
				        // Call our base classes
				        base.Dispose(bIsDisposing);
				    }
				    finally
				    {
				        // Disposed last, after Destruct_ and the base class.
				        m_pNativeDeviceObject.Dispose();
				    }
				}
			}
			else
			{
				// The finalizer path runs the same teardown but does not dispose the native
				// wrapper field.
				try { Destruct_(); }
				finally
				{
				    // Call our base classes
				    base.Dispose(bIsDisposing);
				}
			}
		}
		
		/// <summary>
		/// Gets the type of the point object.
		/// </summary>
		/// <value>The type of the point object.</value>
		public override PointObjectType_t PointObjectType
        {
            get { return PointObjectType_t.camera; }
        }

        /// <summary>
        /// Gets the type of the device.
        /// </summary>
        /// <value>The type of the device.</value>
        public DeviceType_t DeviceType
        {
            get { return m_deviceType; }
            // The map editor's camera icon choice (005).
            set
            {
                // The image is rebuilt because CloneVector_ chooses its template from this field.
                // The view is then marked edited so the new icon choice counts as a change.
                m_deviceType = value;
                UpdateImage_();
                View_.SetEdited();
            }
        }

        /// <summary>
        /// Gets the primary handle location in current screen coordiantes.
        /// </summary>
        public Point PrimaryHandleLocation
        {
            get { return m_pPrimaryHandle.Location; }
        }

        /// <summary>
        /// Called when mouse over state has changed.
        /// </summary>
        /// <param name="point">Mouse cursor location over this object.</param>
        /// <param name="bIsMouseOver">Set to true if mouse is over this point object.</param>
        public override void OnMouseOver(ref Point point, bool bIsMouseOver)
        {
            // Acts only on a real change of state, so repeated move events with the same state do
            // not restart the timer.
            if (m_bIsMouseOver != bIsMouseOver)
            {
                if (m_mouseOverTimer != null)
                {
                    // Entering starts the delay. Leaving before it fires just cancels the delay;
                    // leaving after it fired closes the popup that the timer opened.
                    if (bIsMouseOver)
                        m_mouseOverTimer.Start();
                    else if (m_mouseOverTimer.IsEnabled)
                        m_mouseOverTimer.Stop();
                    else
                        m_pPreviewPopup.IsOpen = false;
                }
                m_bIsMouseOver = bIsMouseOver;
            }
        }

        /// <summary>
        /// Called when mouse leaves point object.
        /// </summary>
        public override void OnMouseLeave()
        {
            if (m_bIsMouseOver)
            {
                m_bIsMouseOver = false;
                // The popup stays open while the pointer has moved onto it. OnPopupMouseLeave_
                // closes it once the pointer leaves the popup too.
                if (m_pPreviewPopup.IsOpen && !m_pPreviewPopup.IsMouseOver)
                    m_pPreviewPopup.IsOpen = false;
            }
        }

        /// <summary>
        /// Handles OnSelectedChanged_.
        /// </summary>
        protected override void OnSelectedChanged_()
        {
            base.OnSelectedChanged_();
            // Handles are shown only for a selected object, so selection changes must refresh
            // their visibility.
            UpdateHandleVisibility_();
        }

        /// <summary>
        /// Handles OnTypeChanged_.
        /// </summary>
        protected override void OnTypeChanged_()
        {
            base.OnTypeChanged_();
            // Positions are reset before visibility is recalculated, so handles that become
            // visible appear in the right place.
            SetHandlePositions_();
            UpdateHandleVisibility_();
        }        

        /// <summary>
        /// Called when child object is dragged.
        /// </summary>
        protected override void OnChildDragged_()
        {
            base.OnChildDragged_();
            // Handles follow the dragged child. The popup is closed because its placement was
            // computed from the old position.
            SetHandlePositions_();
            if (m_pPreviewPopup.IsOpen)
                m_pPreviewPopup.IsOpen = false;
        }

        /// <summary>
        /// Handles OnSizeChanged.
        /// </summary>
        protected override void OnSizeChanged_()
        {
            base.OnSizeChanged_();
            // GetIconSize_ feeds the scaling in UpdateImage_, so a size change needs a fresh
            // clone.
            UpdateImage_();
        }

        /// <summary>
        /// Handles OnColourChanged.
        /// </summary>
        protected override void OnColourChanged_()
        {
            base.OnColourChanged_();
            UpdateImage_();
            // The brushes and pens copy the colour channels of Colour when they are built, so they
            // must be rebuilt to follow a colour change.
            UpdateBrushesAndPens_();
        }

        /// <summary>
        /// Class Constructor
        /// </summary>
        static MapObjectDevice()
        {
            // Loaded once per process and shared by every device icon.
            ms_rotationCursor = ResourceLoader.GetCursor("RotationCursor");

            // Five units drawn, five skipped, starting at offset zero.
            ms_pDashStyle = new DashStyle(new double[] { 5.0, 5.0 }, 0.0);
        }        

        /// <summary>
        /// Destructor.
        /// </summary>
        private void Destruct_()
        {
            // Mirrors the read-only registration with the alarm tracker, so a device removed from
            // a live view stops being tracked.
            if (View_.ReadOnly)
                MapAlarmTracker.Instance.RemoveDevice(this);

            // Unsubscribing stops the catalog from keeping this object reachable and from calling
            // it after teardown.
            GuiManager.Instance.SystemCatalog.ServerInfoListChanged -= OnNewServerList_;

            if (m_pPreviewPopup != null)
                m_pPreviewPopup.IsOpen = false;
            m_pPreviewPopup.MouseLeave -= OnPopupMouseLeave_;

            // The Tick handler is detached before the reference is dropped, so the timer cannot
            // call back into a disposed object.
            m_mouseOverTimer.Tick -= OnMouseOverTimerElapsed_;
            m_mouseOverTimer = null;
        }

        /// <summary>
        /// Load the svg vector image sources.
        /// </summary>
        private void LoadVectorSources_()
        {
            // Each template is loaded only while its field is still null, so only the first
            // instance pays the loading cost and later instances reuse it.
            ms_pCameraBulletVector = (ms_pCameraBulletVector == null ?
                ResourceLoader.GetSvgSource("SvgIconsMapsBullet") : ms_pCameraBulletVector);
            ms_pCameraDomeVector = (ms_pCameraDomeVector == null ?
                ResourceLoader.GetSvgSource("SvgIconsMapsDome") : ms_pCameraDomeVector);
            ms_pCameraFisheyeVector = (ms_pCameraFisheyeVector == null ?
                ResourceLoader.GetSvgSource("SvgIconsMapsFisheye") : ms_pCameraFisheyeVector);
            ms_pCameraMultiheadVector = (ms_pCameraMultiheadVector == null ?
                ResourceLoader.GetSvgSource("SvgIconsMapsMultihead") : ms_pCameraMultiheadVector);
            ms_pCameraPtzVector = (ms_pCameraPtzVector == null ?
                ResourceLoader.GetSvgSource("SvgIconsMapsPtz") : ms_pCameraPtzVector);
            ms_pEncoderVector = (ms_pEncoderVector == null ?
                ResourceLoader.GetSvgSource("SvgIconsMapsEncoder") : ms_pEncoderVector);

            // The templates exist now, so the first image can be built.
            UpdateImage_();
        }

        /// <summary>
        /// Handles the OnNewServerList event.
        /// </summary>
        /// <param name="pAddedServers">The AddedServers.</param>
        /// <param name="pRemovedServers">The RemovedServers.</param>
        private void OnNewServerList_(IEnumerable<IServerInfo> pAddedServers, IEnumerable<ServerGid> pRemovedServers)
        {
        }

        /// <summary>
        /// Clones the specified vector based on device type.
        /// </summary>
        private void CloneVector_()
        {
            // Picks the template for the current device type. A type with no case of its own,
            // including none, falls back to the bullet template. If the chosen template is null,
            // m_pDeviceVector keeps its previous value.
            switch (m_deviceType)
            {              
                case DeviceType_t.bullet:
                    if (ms_pCameraBulletVector != null)
                        m_pDeviceVector = ms_pCameraBulletVector.Clone();
                    break;
                case DeviceType_t.dome:
                    if (ms_pCameraDomeVector != null)
                        m_pDeviceVector = ms_pCameraDomeVector.Clone();
                    break;
                case DeviceType_t.fisheye:
                    if (ms_pCameraFisheyeVector != null)
                        m_pDeviceVector = ms_pCameraFisheyeVector.Clone();
                    break;
                case DeviceType_t.multihead:
                    if (ms_pCameraMultiheadVector != null)
                        m_pDeviceVector = ms_pCameraMultiheadVector.Clone();
                    break;
                case DeviceType_t.ptz:                
                    if (ms_pCameraPtzVector != null)
                        m_pDeviceVector = ms_pCameraPtzVector.Clone();
                    break;
                case DeviceType_t.encoder:
                    if (ms_pEncoderVector != null)
                        m_pDeviceVector = ms_pEncoderVector.Clone();
                    break;
                default:                    
                    if (ms_pCameraBulletVector != null)
                        m_pDeviceVector = ms_pCameraBulletVector.Clone();
                    break;
            }
        }

        /// <summary>
        /// Updates device image.
        /// </summary>
        private void UpdateImage_()
        {
            // The clone is recoloured in place below, so the shared template is never touched.
            CloneVector_();

            // Scale vector to current size
            if (m_pDeviceVector != null)
            {
                // Width and height are both the icon size, so the icon is drawn square.
                DrawingOps.ScaleVectorDrawing(m_pDeviceVector, GetIconSize_(), GetIconSize_(), null);

                // Colorize vector
                if (Flashing) DrawingOps.ColorizeVectorDrawing(m_pDeviceVector, ms_iconFlashColor);
                else
                {
                    // While Flashing is true, the flash colour replaces Colour. Each redraw during
                    // the flash therefore builds a fresh clone in the other colour.
                    System.Windows.Media.Color color = this.Colour;
                    DrawingOps.ColorizeVectorDrawing(m_pDeviceVector, color);
                }
                // Assigning a new DrawingImage replaces the image the view draws for this object.
                Image = new DrawingImage(m_pDeviceVector);
            }

            // Refresh device icon on map view
            View_.Invalidate(false);
        }

        /// <summary>
        /// Updates brushes and pens.
        /// </summary>
        private void UpdateBrushesAndPens_()
        {            
            // Create view brushes and pens   
            m_pViewBrush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(100, Colour.R, Colour.G, Colour.B));
            // Opacity rises with emphasis: plain fill uses alpha 100, hot uses 135 and selected
            // uses 170, all out of 255.
            m_pViewHotBrush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(135, Colour.R, Colour.G, Colour.B));
            m_pViewSelectedBrush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(170, Colour.R, Colour.G, Colour.B));    
            // Outline pens are 2 units wide. The hot pen is slightly translucent at alpha 200, and
            // the selected pen is fully opaque.
            m_pViewHotPen = new Pen(new SolidColorBrush(System.Windows.Media.Color.FromArgb(200, Colour.R, Colour.G, Colour.B)), 2);
            m_pViewSelectedPen = new Pen(new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, Colour.R, Colour.G, Colour.B)), 2);

            // Create the aim line pen
            m_pDirectionAimPen = new Pen(new SolidColorBrush(System.Windows.Media.Color.FromArgb(150, Colour.R, Colour.G, Colour.B)), 2);
            // The aim line uses alpha 150 and the shared dashed style, which sets it apart from
            // the solid outlines.
            m_pDirectionAimPen.DashStyle = ms_pDashStyle;                        
        }

        /// <summary>
        /// Setups device preview popup.
        /// </summary>
        /// <param name="pPopup">Device preview window object.</param>
        /// <param name="pRootInfo">Parent app root info object.</param>
        /// <param name="boundingRectangle">Map object bounding rectangle.</param>
        /// <param name="rectRoi">Area region of interest.</param>
        /// <param name="bIsMouseOver">Indicates whether mouse is currently over this map object.</param>
        private void SetupDevicePreviewPopup_(DeviceImagePreviewPopup pPopup, IRootInfo pRootInfo, Rectangle boundingRectangle, System.Windows.Rect rectRoi, bool bIsMouseOver)
        {
            // Live is on only when a root info object exists and reports a connection; a null root
            // info gives a non-live preview.
            pPopup.Live = (pRootInfo != null && pRootInfo.IsConnected);
            // Determine popup placement for best fit...                               
            Point bitmapTopLeft = new Point(boundingRectangle.Left, boundingRectangle.Top);
            // The corners of the bounding rectangle are converted from bitmap to client
            // coordinates. They are then mapped two ways: to current-screen coordinates for the
            // quadrant test, and to screen coordinates for placing the popup.
            System.Windows.Point topLeft = GeometryOps.ToPoint(View_.BitmapToClient(ref bitmapTopLeft));
            Point bitmapBottomRight = new Point(boundingRectangle.Right, boundingRectangle.Bottom);
            System.Windows.Point bottomRight = GeometryOps.ToPoint(View_.BitmapToClient(ref bitmapBottomRight));
            System.Windows.Point currentScreenTopLeft = ControlOps.PointToCurrentScreen(View_, topLeft);
            System.Windows.Point currentScreenBottomRight = ControlOps.PointToCurrentScreen(View_, bottomRight);
            System.Windows.Point screenTopLeft = View_.PointToScreen(topLeft);
            System.Windows.Point screenBottomRight = View_.PointToScreen(bottomRight);
            System.Windows.Point viewTopLeft = new System.Windows.Point(0, 0);
            // The quadrant regions are measured from the view's own top-left corner in
            // current-screen coordinates.
            System.Windows.Point currentScreenViewTopLeft = ControlOps.PointToCurrentScreen(View_, viewTopLeft);
            double actualWidth = View_.ActualWidth;
            double actualHeight = View_.ActualHeight;    
            double halfHeight = actualHeight * 0.5;            
            double halfWidth = actualWidth * 0.5;
            // Rect takes x, y, width, height, so each region starts at the given origin. For a
            // view at (0,0) that is 800 by 600, rect1 starts at (400,300), rect2 at (400,0) and
            // rect3 at (0,300).
            Rect rect1 = new Rect(currentScreenViewTopLeft.X + halfWidth, currentScreenViewTopLeft.Y + halfHeight, currentScreenViewTopLeft.X + halfWidth, currentScreenViewTopLeft.Y + halfHeight);
            Rect rect2 = new Rect(currentScreenViewTopLeft.X + halfWidth, currentScreenViewTopLeft.Y, currentScreenViewTopLeft.X + halfWidth, currentScreenViewTopLeft.Y + halfHeight);
            Rect rect3 = new Rect(currentScreenViewTopLeft.X, currentScreenViewTopLeft.Y + halfHeight, currentScreenViewTopLeft.X + halfWidth, currentScreenViewTopLeft.Y + halfHeight);

            // Check if map object is in right quadrants...
            if (!rect1.Contains(currentScreenTopLeft) && !rect3.Contains(currentScreenTopLeft))
            {
                // Top right
                if (rect2.Contains(currentScreenTopLeft))
                {
                    // Example: an icon whose top-left is at (600,100) misses rect1 and rect3 but
                    // falls in rect2. The popup is therefore placed to its left, anchored 10 units
                    // before its left edge and level with its vertical centre.
                    pPopup.Placement = System.Windows.Controls.Primitives.PlacementMode.Left;
                    System.Windows.Point location = new System.Windows.Point(screenTopLeft.X - 10, (screenBottomRight.Y + screenTopLeft.Y) * 0.5);
                    System.Windows.Size size = new System.Windows.Size(10, 10);
                    Rect rectPlacement = new Rect(location, size);
                    pPopup.PlacementRectangle = rectPlacement;
                    pPopup.CustomTargetRectangle = rectPlacement;
                }
                // Top left
                else
                {
                    // Example: an icon at (100,100) falls in none of the three regions. The popup
                    // is therefore placed to its right, anchored 10 units past its right edge.
                    pPopup.Placement = System.Windows.Controls.Primitives.PlacementMode.Right;
                    System.Windows.Point location = new System.Windows.Point(screenBottomRight.X + 10, (screenBottomRight.Y + screenTopLeft.Y) * 0.5);
                    System.Windows.Size size = new System.Windows.Size(10, 10);
                    Rect rectPlacement = new Rect(location, size);
                    pPopup.PlacementRectangle = rectPlacement;
                    pPopup.CustomTargetRectangle = rectPlacement;
                }
            }
            else
            {
                // This branch covers icons in the lower half. Example: an icon at (100,400) lies
                // in rect3, so the popup is placed above the icon's centre, anchored 10 units up.
                pPopup.Placement = System.Windows.Controls.Primitives.PlacementMode.Top;
                System.Windows.Point location = new System.Windows.Point((screenBottomRight.X + screenTopLeft.X) * 0.5, (screenBottomRight.Y + screenTopLeft.Y) * 0.5 - 10);
                System.Windows.Size size = new System.Windows.Size(10, 10);
                Rect rectPlacement = new Rect(location, size);
                pPopup.PlacementRectangle = rectPlacement;
                pPopup.CustomTargetRectangle = rectPlacement;
            }

            // The region of interest is handed to the popup, which shows that area of the device
            // image.
            pPopup.Roi = rectRoi;
            // The popup opens only if the pointer is still over the icon once placement is done;
            // otherwise it is closed.
            pPopup.IsOpen = bIsMouseOver;            
        }

        /// <summary>
        /// Handles mouse leave over device preview popup.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnPopupMouseLeave_(object sender, MouseEventArgs e)
        {
            // Closes the preview when the pointer leaves the popup itself. It pairs with
            // OnMouseLeave, which leaves the popup open while the pointer is over it.
            if (m_pPreviewPopup.IsOpen)
                m_pPreviewPopup.IsOpen = false;
        }
    
        /// <summary>
        /// Converts a device type into a native device type.
        /// </summary>
        /// <param name="type">Device type.</param>
        private CommonSystem.Maps.MapObjectDeviceType_t ToNativeDeviceType_(DeviceType_t type)
        {
            // Maps the six known types one to one; none and any other value become the native
            // invalid type.
            switch (type)
            {
                case DeviceType_t.bullet:
                    return CommonSystem.Maps.MapObjectDeviceType_t.mapdevtype_camera_bullet;
                case DeviceType_t.dome:
                    return CommonSystem.Maps.MapObjectDeviceType_t.mapdevtype_camera_dome;                    
                case DeviceType_t.fisheye:
                    return CommonSystem.Maps.MapObjectDeviceType_t.mapdevtype_camera_fisheye;
                case DeviceType_t.multihead:
                    return CommonSystem.Maps.MapObjectDeviceType_t.mapdevtype_camera_multihead;
                case DeviceType_t.ptz:
                    return CommonSystem.Maps.MapObjectDeviceType_t.mapdevtype_camera_ptz;
                case DeviceType_t.encoder:
                    return CommonSystem.Maps.MapObjectDeviceType_t.mapdevtype_encoder;
                default:
                    return CommonSystem.Maps.MapObjectDeviceType_t.mapdevtype_invalid;                    
            }
        }

        /// <summary>
        /// Converts a native device type into a device type.
        /// </summary>
        /// <param name="type">Device type.</param>
        private DeviceType_t ToDeviceType_(CommonSystem.Maps.MapObjectDeviceType_t type)
        {
            // The inverse of ToNativeDeviceType_, so the six known types round-trip unchanged. The
            // native invalid type and any other value come back as none.
            switch (type)
            {
                case CommonSystem.Maps.MapObjectDeviceType_t.mapdevtype_camera_bullet:
                    return DeviceType_t.bullet;                    
                case CommonSystem.Maps.MapObjectDeviceType_t.mapdevtype_camera_dome:
                    return DeviceType_t.dome;                    
                case CommonSystem.Maps.MapObjectDeviceType_t.mapdevtype_camera_fisheye:
                    return DeviceType_t.fisheye;
                case CommonSystem.Maps.MapObjectDeviceType_t.mapdevtype_camera_multihead:
                    return DeviceType_t.multihead;
                case CommonSystem.Maps.MapObjectDeviceType_t.mapdevtype_camera_ptz:
                    return DeviceType_t.ptz;
                case CommonSystem.Maps.MapObjectDeviceType_t.mapdevtype_encoder:                    
                    return DeviceType_t.encoder;
                default:                    
                    return DeviceType_t.none;
            }
        }

        /// <summary>
        /// Updates handle visibility.
        /// </summary>
        private void UpdateHandleVisibility_()
        {
            // Handles are shown only when all four hold: the object is selected, it shows both
            // icon and label, the view cone is switched on, and a cone can be shown.
            bool bShowHandles = (Selected && Type == ClickableAreaType_t.iconAndLabel && ShowViewCone && CanShowViewCone);

            // Each handle is checked separately because any of them may not have been created.
            if (m_pPrimaryHandle != null)
                m_pPrimaryHandle.Visible = bShowHandles;
            if (m_pSecondaryHandle != null)
                m_pSecondaryHandle.Visible = bShowHandles;
            if (m_pTertiaryHandle != null)
                m_pTertiaryHandle.Visible = bShowHandles;
        }

        /// <summary>
        /// Draws a eigth pie.
        /// </summary>
        /// <param name="drawingContext">Media drawing context.</param>
        /// <param name="brush">Solid color brush to use.</param>
        /// <param name="pen">Pen to use.</param>
        /// <param name="centerPoint">Center point of eigth pie.</param>
        /// <param name="leftViewPoint">Left view point.</param>
        /// <param name="RightViewPoint">Right view point.</param>
        private void DrawPie_(DrawingContext drawingContext, SolidColorBrush brush, Pen pen, Point centerPoint, Point leftViewPoint, Point RightViewPoint)
        {
            // The System.Drawing points are copied into WPF points for the geometry classes.
            System.Windows.Point center = new System.Windows.Point(centerPoint.X, centerPoint.Y);
            System.Windows.Point leftView = new System.Windows.Point(leftViewPoint.X, leftViewPoint.Y);
            System.Windows.Point rightView = new System.Windows.Point(RightViewPoint.X, RightViewPoint.Y);

            // Create a path figure connecting all three points
            PathFigure path = new PathFigure();
            // The outline runs from the centre straight to the right view point, then along an arc
            // to the left view point, then back to the centre, forming a closed wedge.
            path.StartPoint = center;
            path.Segments.Add(new LineSegment(rightView, true));

            // Calculate arc length
            System.Windows.Vector viewVector = new System.Windows.Vector(leftView.X - center.X, leftView.Y - center.Y);
            // The radius is the Euclidean distance from the centre to the left view point. A left
            // point offset by (3,4) from the centre gives a radius of 5.
            double radius = Math.Sqrt(Math.Pow(viewVector.X, 2) + Math.Pow(viewVector.Y, 2));
            ArcSegment segment = new ArcSegment();
            segment.Size = new System.Windows.Size(radius, radius);
            segment.Point = leftView;
            // The arc sweeps counterclockwise from the right point to the left point; reversing
            // the direction would draw the other side of the circle.
            segment.SweepDirection = SweepDirection.Counterclockwise;
            path.Segments.Add(segment);
            path.Segments.Add(new LineSegment(center, true));

            // Create a path geometry
            PathGeometry geometry = new PathGeometry();
            // The single figure is both filled with the brush and outlined with the pen by
            // DrawGeometry.
            geometry.Figures.Add(path);

            // Draw path geometry using drawing context
            drawingContext.DrawGeometry(brush, pen, geometry);
        }                
    }
}
