/*
 * Draws a PTZ control overlay on an image panel and turns mouse, wheel and external input into
 * pan, tilt and zoom commands sent through a MechanicalPtzState. The panel's device, stream mode
 * and selection, together with the global zoom state, flow into UpdatePtzInfo_ and
 * UpdatePtzState_. These find the PTZ entity for the camera (or its connected failover device),
 * derive capability flags and set the enabled flag, visibility and cursor. The mouse handlers run
 * a small state machine: hovering picks a hover state, a left press makes it active, and release
 * sends a region or a stop. Stop commands are also sent when a continuous capability is lost, when
 * input is detached, and when the window is deactivated.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Interop;

using GuiClr.App;
using GuiClr.Res;
using GuiClr.Utils;
using GuiClr.Win32;

using AppPtzCaps = GuiClr.App.PtzCaps;
using Cursors = System.Windows.Input.Cursors;

namespace GuiClr.ImagePanel
{
 #region Pos

 /// <summary>
 /// Owns the MechanicalPtzState for the current PTZ entity; Dispose must be called to drop its
 /// subscriptions on the panel, state manager, catalog and input source.
 /// </summary>
 public class MechanicalPtz : FrameworkElement, IDisposable
 {
  #region Types

  /// <summary>
  /// Each *Active value means the left button is down and the mouse is captured; OnMouseDown moves
  /// a hover state to its Active pair, and OnMouseUp or OnLostMouseCapture moves it back.
  /// </summary>
  enum MouseState
  {
   none,
   centered,
   panAndTilt,
   panAndTiltActive,
   draggingRoi,
   draggingRoiActive
  };

  /// <summary>
  /// Derived in UpdatePtzState_ from the entity's capabilities; discretePanTiltZoom is set only
  /// together with discretePanTilt.
  /// </summary>
  [Flags]
   public enum PtzCaps
  {
   continuousPanTilt		= 0x01,
   continuousZoom			= 0x02,
   discretePanTilt			= 0x04,
   discretePanTiltZoom	= 0x08,
   PanTilt = continuousPanTilt, // 018 ImagePanelStartPanAction/StopPanAction: continuous pan at a fixed speed
   Zoom = continuousZoom, // 018 ImagePanelStartZoomAction/StopZoomAction
  };

  #endregion

  #region Lifetime

  public MechanicalPtz(ImagePanel imagePanel)
  {
   m_bMouseOver = false;
   this.Visibility = System.Windows.Visibility.Hidden;
   
   // The handler is hooked before the current zoom state is read, so a change between the two
   // steps is not lost.
   GuiManager.Instance.GetStateManager().ZoomStateChanged += OnZoomStateChanged_;
   m_zoomState = GuiManager.Instance.GetStateManager().GetZoomState();

   GuiManager.Instance.WindowDeactivated += OnWindowDeactivated_;

   m_imagePanel = imagePanel;
   if( m_imagePanel != null )
   {
    m_imagePanel.StreamModeChanged += OnStreamModeChanged_;
    m_imagePanel.DeviceChanged += OnDeviceChanged_;
    m_imagePanel.SelectedChanged += OnSelectedChanged_;

    m_streamMode = m_imagePanel.StreamMode;
    // Called directly so device, root info, zoom velocity and PTZ entity are set up as if the
    // panel had just reported a device change.
    OnDeviceChanged_();
    // Input callbacks stay attached only while the panel is selected; repeated calls with the same
    // value do nothing.
    AttachInputCbs_(m_imagePanel.Selected);
   }

   if( m_ptzState == null && m_ptzDeviceId != null )
   { m_ptzState = new MechanicalPtzState(m_ptzDeviceId); }
   UpdatePtzState_();
  }

  /// <summary>
  /// Releases a held capture and the cursor clip first so the pointer is not left confined, then
  /// unhooks every subscription.
  /// </summary>
  public void Dispose()
  {
   if( this.IsMouseCaptured )
   {
    this.ReleaseMouseCapture();
    User32.ClipCursor(IntPtr.Zero);
   }

   GuiManager.Instance.GetStateManager().ZoomStateChanged -= OnZoomStateChanged_;
   GuiManager.Instance.WindowDeactivated -= OnWindowDeactivated_;

   if( m_ptzDeviceId != null )
   { GuiManager.Instance.SystemCatalog.EntityInfoChanged[m_ptzDeviceId] -= OnPtzEntityChanged_; }

   if( m_imagePanel != null )
   {
    m_imagePanel.StreamModeChanged -= OnStreamModeChanged_;
    m_imagePanel.DeviceChanged -= OnDeviceChanged_;
    m_imagePanel.SelectedChanged -= OnSelectedChanged_;
   }

   // Must run before m_ptzState is disposed, because detaching sends stop commands through it.
   AttachInputCbs_(false);

   if( m_ptzState != null )
   { m_ptzState.Dispose(); }
   m_ptzState = null;
  }

  #endregion

  #region Public Methods

  public MechanicalPtzState			MechanicalPtzState		{ get { return m_ptzState; } }
  public event VoidHandler			RoiChanged;

  #endregion

  #region State Change Handlers

  void OnSelectedChanged_()
  { AttachInputCbs_(m_imagePanel.Selected); }

  void OnStreamModeChanged_(IChildPanel childPanel)
  {
   m_streamMode = m_imagePanel.StreamMode;
   UpdatePtzState_();
  }

  /// <summary>
  /// With no device, UpdatePtzState_ runs while m_ptzState still exists, so stops for the
  /// capabilities being dropped reach the old state before it is disposed.
  /// </summary>
  void OnDeviceChanged_()
  {
   m_deviceId = m_imagePanel.DeviceId;
   if( m_deviceId == null ) 
   { 
    m_rootInfo = null; 
    m_zoomVelocity = k_defaultNonGalrarelZoomVelocity;
    m_ptzInfo = null;
    UpdatePtzState_();
    if( m_ptzDeviceId != null )
    { GuiManager.Instance.SystemCatalog.EntityInfoChanged[m_ptzDeviceId] -= OnPtzEntityChanged_; }
    m_ptzDeviceId = null;
    if( m_ptzState != null )
    { m_ptzState.Dispose(); }
    m_ptzState = null;
    return;
   }
   m_rootInfo =	GuiManager.Instance.SystemCatalog.GetRoot(m_deviceId.ToRootDeviceGid);
   // Roots whose manufacturer starts with "Galrarel" get zoom velocity 1 and others 0.5; a null
   // root info also gives 0.5.
   m_zoomVelocity = (m_rootInfo?.Manufacturer.StartsWith("Galrarel") ?? false) ? k_defaultGalrarelZoomVelocity : k_defaultNonGalrarelZoomVelocity;
   // Must come before UpdatePtzInfo_, which looks up PTZ entities under the root of m_deviceId.
   SetDeviceToConnectedFailoverDevice_();
   UpdatePtzInfo_();
   UpdatePtzState_();
  }

  private void SetDeviceToConnectedFailoverDevice_()
  {
   if (m_imagePanel.HasConnectedFailoverDevice)
   {
    m_deviceId = m_imagePanel.ConnectedFailoverDeviceId;
    m_rootInfo = (m_deviceId == null) ? null : GuiManager.Instance.SystemCatalog.GetRoot(m_deviceId.ToRootDeviceGid);
    m_zoomVelocity = (m_rootInfo?.Manufacturer.StartsWith("Galrarel") ?? false) ? k_defaultGalrarelZoomVelocity : k_defaultNonGalrarelZoomVelocity;
   }
  }

  void OnPtzEntityChanged_(IEntityInfo entity)
  {
   m_ptzInfo = entity as EntityInfoPtz;
   UpdatePtzState_();
  }

  void OnZoomStateChanged_(ZoomState_t oldState, ZoomState_t newState)
  {
   m_zoomState = newState;
   if( m_deviceId == null ) { return; }
   UpdatePtzInfo_();
   UpdatePtzState_();
  }

  void OnWindowDeactivated_()
  {
   // Only continuous pan/tilt keeps moving without further input, so it alone gets a stop, and
   // only while the full zoom state is current.
   if( m_ptzCaps.HasFlag(PtzCaps.continuousPanTilt) &&
   	  GuiManager.AppInstance.GetStateManager().GetZoomState() == ZoomState_t.Full )
   {
    m_ptzState?.ContinuousPanTilt(0, 0); // send on one-time stop command on focus lost
   }
  }

  /// <summary>
  /// With a failover device the first PTZ entity under its root is used; otherwise the entity whose
  /// ControllingCameraId equals the device. When the found id differs from the current one, the
  /// catalog subscription moves to it and the state is disposed and recreated, or left null.
  /// Callers make sure m_deviceId is not null.
  /// </summary>
  void UpdatePtzInfo_()
  {
   var ssc = GuiManager.Instance.SystemCatalog;
   EntityInfoPtz info = null;
   if (m_imagePanel.HasConnectedFailoverDevice)
   {
    info = ssc.GetEntities(m_deviceId.ToRootDeviceGid).OfType<EntityInfoPtz>().FirstOrDefault();
   }
   else
   {
    info = ssc.GetEntities(m_deviceId.ToRootDeviceGid)
    .OfType<EntityInfoPtz>().FirstOrDefault(ent => ent.ControllingCameraId == m_deviceId);
   }
   DeviceGid ptzId = info?.Id;
   if( m_ptzDeviceId != ptzId )
   {
    if( m_ptzDeviceId != null )
    { ssc.EntityInfoChanged[m_ptzDeviceId] -= OnPtzEntityChanged_; }
    m_ptzDeviceId = ptzId;
    m_ptzInfo = info;
    if( m_ptzDeviceId != null )
    { ssc.EntityInfoChanged[m_ptzDeviceId] += OnPtzEntityChanged_; }

    if( m_ptzState != null )
    { m_ptzState.Dispose(); }
    m_ptzState = m_ptzDeviceId == null ? null : new MechanicalPtzState(m_ptzDeviceId);
   }
  }

  /// <summary>
  /// Capabilities are granted only at full zoom, in live stream mode, with a known PTZ entity.
  /// Example: ContinuousPanTilt plus LocalViewTarget without LocalViewTargetZoom gives
  /// continuousPanTilt | discretePanTilt.
  /// </summary>
  void UpdatePtzState_()
  {
   PtzCaps newCaps = 0;
   if( m_zoomState == ZoomState_t.Full && m_streamMode == StreamMode.live && m_ptzInfo != null )
   {
    if( m_ptzInfo.Capabilities.HasFlag(AppPtzCaps.ContinuousPanTilt	))	{ newCaps |= PtzCaps.continuousPanTilt; }
    if( m_ptzInfo.Capabilities.HasFlag(AppPtzCaps.ContinuousZoom		))	{ newCaps |= PtzCaps.continuousZoom; }
    if( m_ptzInfo.Capabilities.HasFlag(AppPtzCaps.LocalViewTarget	))	{ newCaps |= PtzCaps.discretePanTilt; }
    if( m_ptzInfo.Capabilities.HasFlag(AppPtzCaps.LocalViewTarget	) &&
 	    m_ptzInfo.Capabilities.HasFlag(AppPtzCaps.LocalViewTargetZoom))	{ newCaps |= PtzCaps.discretePanTiltZoom; }
   }

   var oldCaps = m_ptzCaps;
   m_ptzCaps = newCaps;
   
   // A disconnected root disables PTZ whatever its capabilities; otherwise PTZ needs at least one
   // capability and the ptzControl privilege on the device.
   if( m_rootInfo != null && !m_rootInfo.IsConnected ) { m_bPtzEnabled = false; }
   else { m_bPtzEnabled = (m_ptzCaps != (PtzCaps)0) && 
   			GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ptzControl, m_deviceId); }
   
   Visibility = m_bPtzEnabled ? Visibility.Visible : Visibility.Hidden;
   if( m_imagePanel != null )
   { m_imagePanel.MechanicalPtz = m_bPtzEnabled; }

   var hasPanOrTilt = m_ptzCaps.HasFlag(PtzCaps.continuousPanTilt) || m_ptzCaps.HasFlag(PtzCaps.discretePanTilt);
   // The system cursor is hidden when pan or tilt is possible, because OnRender draws an image
   // cursor instead.
   this.Cursor = hasPanOrTilt ? Cursors.None : null;

   if( m_ptzState != null )
   {
    m_ptzState.PtzCapabilities = newCaps;

    // Sends a zero speed for a continuous capability that has just been lost, so the camera is not
    // left moving with no control able to stop it.
    if( oldCaps.HasFlag(PtzCaps.continuousPanTilt) && !m_ptzCaps.HasFlag(PtzCaps.continuousPanTilt) )
    { m_ptzState.ContinuousPanTilt(0, 0); }
    if( oldCaps.HasFlag(PtzCaps.continuousZoom) && !m_ptzCaps.HasFlag(PtzCaps.continuousZoom) )
    { m_ptzState.ContinuousZoom(0); }
   }
  }

  /// <summary>
  /// On detach, stops any continuous motion the external input may have started.
  /// </summary>
  void AttachInputCbs_(bool bAttach)
  {
   if( m_bAttachedToInput == bAttach ) { return; }
   m_bAttachedToInput = bAttach;

   if( bAttach )
   {
    GuiManager.Instance.InputVC.Move += OnInputMove_;
    GuiManager.Instance.InputVC.Zoom += OnInputZoom_;
   }
   else
   {
    GuiManager.Instance.InputVC.Move -= OnInputMove_;
    GuiManager.Instance.InputVC.Zoom -= OnInputZoom_;

    if( m_ptzState != null )
    {
     if( m_ptzCaps.HasFlag(PtzCaps.continuousPanTilt) )	{ m_ptzState.ContinuousPanTilt(0, 0); }
     if( m_ptzCaps.HasFlag(PtzCaps.continuousZoom   ) )	{ m_ptzState.ContinuousZoom(0); }
    }
   }
  }

  /// <summary>
  /// External input is ignored while PTZ is disabled, even if a state object exists.
  /// </summary>
  void OnInputMove_(float x, float y)
  { if( m_ptzState != null && m_bPtzEnabled ) { m_ptzState.ContinuousPanTilt(x, y); } }

  void OnInputZoom_(float z)
  { if( m_ptzState != null && m_bPtzEnabled ) { m_ptzState.ContinuousZoom(z); } }

  #endregion

  #region WPF Rendering, Event Handlers, and Helpers

  /// <summary>
  /// Reports a hit at every point, so the element gets mouse events over its whole area without
  /// needing a background.
  /// </summary>
  protected override HitTestResult HitTestCore(PointHitTestParameters hitTestParameters)
  { return new PointHitTestResult(this, hitTestParameters.HitPoint); }

  /// <summary>
  /// Draws the dead-zone overlay at the center. Depending on mouse state it then draws a pan line
  /// from the center to the pointer (black 5 px under white 3 px) or the ROI rectangle, and finally
  /// the cursor image while the mouse is over the element.
  /// </summary>
  protected override void OnRender(DrawingContext drawingContext)
  {
   if( !m_imagePanel.Active || !m_imagePanel.IsVisible ) { return; }
   Size renderSize = this.RenderSize;
   var center = new Point(renderSize.Width / 2, renderSize.Height / 2);
   drawingContext.DrawImage(m_ptzDeadZoneOverlay, new Rect(Math.Round(center.X - k_deadZoneSize / 2), Math.Round(center.Y - k_deadZoneSize / 2), k_deadZoneSize, k_deadZoneSize));

   ImageSource cursor = null;
   Transform   transform = null;
   switch( m_mouseState )
   {
    case MouseState.centered:
				cursor = m_deadZoneCursor;
				break;
							     	
    case MouseState.panAndTiltActive:
				drawingContext.DrawLine(new Pen(Brushes.Black, 5), center, m_currentPoint);
				drawingContext.DrawLine(new Pen(Brushes.White, 3), center, m_currentPoint);
				goto case MouseState.panAndTilt;
    case MouseState.panAndTilt:
				cursor = m_panTiltCursor;
				// Turns the cursor to point away from the center: atan2(dx, -dy) in degrees gives
				// 0 for a pointer straight above the center and 90 for one straight to the right.
				transform = new RotateTransform((Math.Atan2(m_currentPoint.X - center.X, (m_currentPoint.Y - center.Y) * -1) * 180) / Math.PI, m_currentPoint.X, m_currentPoint.Y);
				break;

    case MouseState.draggingRoiActive:
				drawingContext.DrawRectangle(ms_zoomInBrush, ms_zoomInPen, new Rect(m_startPoint, m_currentPoint));
				goto case MouseState.draggingRoi;
    case MouseState.draggingRoi:
				cursor = m_roiCursor;
				break;
   }

   if( m_bMouseOver && cursor != null )
   {
    if( transform != null ) { drawingContext.PushTransform(transform); }
    // Floor keeps the image on whole pixels, centered on the clamped pointer.
    drawingContext.DrawImage(cursor, new Rect(Math.Floor(m_currentPoint.X - cursor.Width / 2), Math.Floor(m_currentPoint.Y - cursor.Height / 2), cursor.Width, cursor.Height));
    if( transform != null ) drawingContext.Pop();
   }
  }

  protected override void OnMouseEnter(MouseEventArgs e)
  {
   base.OnMouseEnter(e);
   m_bMouseOver = true;
   InvalidateVisual();
  }

  protected override void OnMouseLeave(MouseEventArgs e)
  {
   base.OnMouseLeave(e);
   m_bMouseOver = false;
   InvalidateVisual();
  }

  /// <summary>
  /// A non-left press, or a press on an unselected panel, goes to the base and returns only when
  /// the panel has a parent view panel; otherwise it falls through to the state switch.
  /// </summary>
  protected override void OnMouseDown(MouseButtonEventArgs e)
  {
   if( m_imagePanel == null || !m_imagePanel.Selected || e.ChangedButton != MouseButton.Left )
   { if( m_imagePanel.ParentViewPanel != null ) { base.OnMouseDown(e); return; } }

   m_startPoint = e.GetPosition(this);
   m_mouseDownTime = DateTime.UtcNow;
   switch( m_mouseState )
   {
    case MouseState.centered:
    case MouseState.panAndTilt:
				m_mouseState = MouseState.panAndTiltActive;
				InvalidateVisual();
				UpdateContinuousMouseCommand_();
				CaptureMouse();
				{
				 // Confines the screen cursor to the element's screen rectangle while panning; the
				 // clip is cleared on mouse up, on lost capture and in Dispose.
				 var topLeft = PointToScreen(new Point(0, 0));
				 var bottomRight = PointToScreen(new Point(this.RenderSize.Width, this.RenderSize.Height));
				 var r = new RECT();
				 r.left   = (int)topLeft.X;
				 r.top    = (int)topLeft.Y;
				 r.right  = (int)bottomRight.X;
				 r.bottom = (int)bottomRight.Y;
				 User32.ClipCursor(ref r);
				}
				break;

	case MouseState.draggingRoi:
				m_mouseState = MouseState.draggingRoiActive;
				InvalidateVisual();
				CaptureMouse();
				break;
   }
   e.Handled = true;
   base.OnMouseDown(e);
  }

  protected override void OnMouseMove(MouseEventArgs e)
  {
   // Clamping to the element bounds keeps pan speeds within -1..1 and the ROI rectangle inside the
   // element while the mouse is captured.
   m_currentPoint = e.GetPosition(this);
   m_currentPoint.X = Math.Min(Math.Max(m_currentPoint.X, 0), this.RenderSize.Width);
   m_currentPoint.Y = Math.Min(Math.Max(m_currentPoint.Y, 0), this.RenderSize.Height);

   switch( m_mouseState )
   {
    case MouseState.panAndTiltActive:
				UpdateContinuousMouseCommand_();
				break;
	
    case MouseState.none:
    case MouseState.centered:
    case MouseState.panAndTilt:
    case MouseState.draggingRoi:
				// Hover states are recomputed from position and capabilities on each move; active
				// states keep their value until release.
				var newState = GetMouseState_();
				if( newState != m_mouseState || newState == MouseState.panAndTilt )
				{ m_mouseState = newState; }
				break;		
   }
   InvalidateVisual();
   e.Handled = true;
   base.OnMouseMove(e);
  }    

  protected override void OnMouseUp(MouseButtonEventArgs e)
  {
   var mouseUpTime = DateTime.UtcNow;
   switch( m_mouseState )
   {
    case MouseState.panAndTiltActive:
				// The state changes before ReleaseMouseCapture, so the OnLostMouseCapture that
				// follows finds a hover state and does nothing more.
				m_mouseState = MouseState.panAndTilt;
				InvalidateVisual();
				ReleaseMouseCapture();
				UpdateContinuousMouseCommand_();
				User32.ClipCursor(IntPtr.Zero);
				e.Handled = true;
				break;

	case MouseState.draggingRoiActive:
		// A drag counts as a rectangle only if it exceeds 20 px on either axis and the button was
		// held longer than 200 ms; otherwise it is treated as a click at the midpoint.
		var hasMinSize = (Math.Abs(m_startPoint.X - m_currentPoint.X) > k_minRoiSize || Math.Abs(m_startPoint.Y - m_currentPoint.Y) > k_minRoiSize);
		if (m_ptzState != null)
		{
			var refRect = new Rect(0, 0, this.RenderSize.Width, this.RenderSize.Height);
			var outputRoi = m_imagePanel?.OutputRoi ?? Rect.Empty;
			if (!outputRoi.IsEmpty)
			{
				// Maps the normalized output region to element pixels so the drag can be expressed
				// relative to the displayed area.
				var renderRoi = outputRoi.Denormalize(refRect); 
				if (hasMinSize && (mouseUpTime - m_mouseDownTime) > k_minRoiDuration)
				{
					// The rectangle is normalized to the displayed area, mapped into the input
					// region and clipped to the unit square before it is sent.
					var imageRoi = new Rect(m_startPoint, m_currentPoint).Normalize(renderRoi).Denormalize(m_imagePanel.InputRoi).ClipToUnit();
					m_ptzState.FovPanTiltZoom(imageRoi);
					RoiChanged?.Invoke();
				}
				else
				{
					var clickPos = new Point(m_startPoint.X + (m_currentPoint.X - m_startPoint.X) / 2, m_startPoint.Y + (m_currentPoint.Y - m_startPoint.Y) / 2);
					clickPos = clickPos.Normalize(renderRoi).Denormalize(m_imagePanel.InputRoi).ClipToUnit();
					// A click sends a unit-size rectangle centered on the point; for example, a
					// click at (0.7, 0.4) sends (0.2, -0.1, 1, 1).
					m_ptzState.FovPanTiltZoom(new Rect(clickPos.X - 0.5, clickPos.Y - 0.5, 1, 1));
					RoiChanged?.Invoke();
				}
			}
		}
				m_mouseState = MouseState.draggingRoi;
				InvalidateVisual();
				ReleaseMouseCapture();
				e.Handled = true;
				break;

   }
   base.OnMouseUp(e);
  }

  /// <summary>
  /// Each wheel event starts a 400 ms timed zoom at the root's velocity, positive for a positive
  /// Delta; for a non-Galrarel root that is 0.5 or -0.5.
  /// </summary>
  protected override void OnMouseWheel(MouseWheelEventArgs e)
  {
   base.OnMouseWheel(e);
   if( m_ptzState != null )
   {
    m_ptzState.TimedZoom((e.Delta > 0 ? m_zoomVelocity : (-1 * m_zoomVelocity)), k_mouseWheelZoomTime_ms);
    RoiChanged?.Invoke();
   }
  }

  /// <summary>
  /// Returns an active state to its hover state when capture is lost without a mouse up; for
  /// pan/tilt this also sends a zero speed and clears the cursor clip.
  /// </summary>
  protected override void OnLostMouseCapture(System.Windows.Input.MouseEventArgs e)
  {
   base.OnLostMouseCapture(e);   
   switch( m_mouseState )
   {
    case MouseState.panAndTiltActive:
				m_mouseState = MouseState.panAndTilt;
				InvalidateVisual();
				UpdateContinuousMouseCommand_();
				User32.ClipCursor(IntPtr.Zero);
				break;
				
    case MouseState.draggingRoiActive:
				m_mouseState = MouseState.draggingRoi;
				InvalidateVisual();
				break;				
   }	
  }
  
   /// <summary>
   /// Speed on each axis rises linearly from 0 at the dead-zone edge (15 px from the center) to 1
   /// at the element edge, and is negative to the left of and above the center. Example: width 400
   /// and pointer x 300 give (100-15)/(200-15) ≈ 0.46. Outside the active state both speeds are 0,
   /// which stops motion.
   /// </summary>
   void UpdateContinuousMouseCommand_()
  {
   double a = 0;
   double t = 0;
   if( m_mouseState == MouseState.panAndTiltActive )
   {
    Size renderSize = this.RenderSize;
    Point center = new Point(renderSize.Width / 2, renderSize.Height / 2);

    double deadZone = (k_deadZoneSize / 2);
    double deltaX = Math.Abs(m_currentPoint.X - center.X);
    double deltaY = Math.Abs(m_currentPoint.Y - center.Y);
    if( deltaX > deadZone )
    {
	 a = (deltaX - deadZone) / (center.X - deadZone);
	 if( m_currentPoint.X < center.X ) { a *= -1; }
    }
	if( deltaY > deadZone )
	{
	 t = (deltaY - deadZone) / (center.Y - deadZone);
	 if( m_currentPoint.Y < center.Y ) { t *= -1; }
	}
   }
   if( m_ptzState != null )
   {
    m_ptzState.ContinuousPanTilt((float)a, (float)t);
	RoiChanged?.Invoke();
   }
  }

  #endregion

  #region Helpers

  /// <summary>
  /// Near the center with both continuous and discrete pan/tilt gives centered; otherwise discrete
  /// pan/tilt with zoom gives ROI dragging, then continuous pan/tilt gives panAndTilt, else none.
  /// The centered test allows 30 px per axis, twice the dead zone used for speed.
  /// </summary>
  MouseState GetMouseState_()
  {
   Size renderSize = this.RenderSize;
   Point center = new Point(renderSize.Width / 2, renderSize.Height / 2);

   if( m_ptzCaps.HasFlag(PtzCaps.continuousPanTilt) && 
   	   m_ptzCaps.HasFlag(PtzCaps.discretePanTilt  ) )
   {
    if( Math.Abs(m_currentPoint.X - center.X) < k_deadZoneSize &&
	  	Math.Abs(m_currentPoint.Y - center.Y) < k_deadZoneSize )
	{ return MouseState.centered; }
   }

   if( m_ptzCaps.HasFlag(PtzCaps.discretePanTilt  ) &&
   	   m_ptzCaps.HasFlag(PtzCaps.discretePanTiltZoom) ) 		{ return MouseState.draggingRoi; }
   
   if( m_ptzCaps.HasFlag(PtzCaps.continuousPanTilt) ) 			{ return MouseState.panAndTilt; }
   return MouseState.none;
  }

  #endregion

  #region Private Fields

  ImagePanel				m_imagePanel		= null;
  
  DeviceGid					m_deviceId;
  IRootInfo					m_rootInfo;

  DeviceGid					m_ptzDeviceId;
  EntityInfoPtz				m_ptzInfo;
  PtzCaps					m_ptzCaps;
  
  ZoomState_t				m_zoomState;
  bool						m_bPtzEnabled;
  StreamMode				m_streamMode = StreamMode.recorded;

  /// <summary>
  /// Replaced whenever the PTZ entity id changes and may be null, so each use checks it first.
  /// </summary>
  MechanicalPtzState		m_ptzState;
  
  float						m_zoomVelocity = k_defaultNonGalrarelZoomVelocity;
  
  MouseState				m_mouseState = MouseState.none;
  Point						m_startPoint = new Point();
  Point						m_currentPoint = new Point();
  DateTime					m_mouseDownTime = new DateTime();
  bool						m_bMouseOver;
  
  bool						m_bAttachedToInput;

  const double				k_deadZoneSize = 30;
  const double				k_minRoiSize = 20;
  /// <summary>
  /// 200 ms.
  /// </summary>
  readonly TimeSpan		k_minRoiDuration = TimeSpan.FromMilliseconds(1000.0/5);
  const float				k_defaultGalrarelZoomVelocity = 1;
  const float				k_defaultNonGalrarelZoomVelocity = 0.5f;
  const uint				k_mouseWheelZoomTime_ms = 400;

  #endregion

  #region Resources

  /// <summary>
  /// Loaded once and shared by all instances.
  /// </summary>
  static ImageSource	m_panTiltCursor		= ResourceLoader.GetImageSource("ImagePtzCursor");
  static ImageSource	m_roiCursor			= ResourceLoader.GetImageSource("ImageTargetCursor");
  static ImageSource	m_deadZoneCursor	= ResourceLoader.GetImageSource("ImageCenterCursor");
  static ImageSource	m_ptzDeadZoneOverlay = ResourceLoader.GetImageSource("ImagePanStartOverlay");

  /// <summary>
  /// TryFindResource returns null when the key is not found.
  /// </summary>
  static		Brush	ms_zoomInBrush				= (Brush)System.Windows.Application.Current.TryFindResource("ZoomInBrush");
  static		Pen	    ms_zoomInPen				= (Pen)  System.Windows.Application.Current.TryFindResource("ZoomInPen");

  #endregion
 }
 #endregion
}
