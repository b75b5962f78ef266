/*
 * Hosts an image window inside a child panel and drives it for a live or playback stream: border
 * and alert-strip layout, region-of-interest (ROI) editing, digital and mechanical zoom,
 * pan/tilt/zoom (PTZ) commands from mouse and joystick, overlays, drag and drop, and teardown.
 * Most property setters act only on a real change and then call DoLayout_, which sizes the image
 * window from ImageWindowBounds_ and the ROI and pushes the new size to every observer. Events
 * from the view controller are hooked in AttachToVC_ and feed the histogram, feature-vector,
 * joystick and image-source handlers. Those handlers raise panel events or go through
 * SendPanTiltCommand_ and SendZoomCommand_, which pace repeated commands with timers. Dispose runs
 * Destruct_ first so every handler is unhooked before the timers, native implementation and view
 * controllers are disposed.
 */
namespace GuiClr.ImagePanel
{
	#region Using Directives

	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	using CmnClient.Models;

	using GuiClr.App;
	using GuiClr.Base.Helpers;
	using GuiClr.Controls;
	using GuiClr.Views;

	#endregion

	public partial class ImagePanel : ChildPanel, IImagePanelObserverHost
	{
		/// <summary>
		/// Teardown used on the Dispose(true) path; it shares Destruct_ with FinalDestruct.
		/// </summary>
		private void Destruct()
		{
			Destruct_();
		}

		/// <summary>
		/// Teardown used on the Dispose(false) path; it runs the same Destruct_ as the managed
		/// path.
		/// </summary>
		private void FinalDestruct()
		{
			Destruct_();
		}

		/// <summary>
		/// Only streamModePlayback selects playback; every other mode falls through to a live
		/// source for the same device.
		/// </summary>
		public unsafe void SetImageSourceLivePlayback(StreamMode_t streamMode, CmnSys.DeviceAddress* device)
		{
			if (streamMode == StreamMode_t.streamModePlayback)
			{
				SetImageSourcePlayback(device);
				return;
			}
			SetImageSourceLive(device);
		}

		/// <summary>
		/// Takes the address of the other panel's native manImageSource_ field and passes it to
		/// SetImageSource_, so both panels are set from the same source; a null panel leaves this
		/// one unchanged.
		/// </summary>
		public unsafe void CloneImageSource(ImagePanel pImagePanel)
		{
			if (pImagePanel != null)
			{
				SetImageSource_(&pImagePanel.NativeImpl->manImageSource_);
			}
		}

		public void Suspend()
		{
		}

		public void Resume()
		{
		}

		/// <summary>
		/// Zooms about the centre of the image window (normalised 0.5, 0.5) with a fixed factor of
		/// 0.8.
		/// </summary>
		public void Zoom(bool @in)
		{
			Zoom(@in, 0.5f, 0.5f, 0.8f);
		}

		/// <summary>
		/// Lays out again only on a real change, because ImageWindowBounds_ takes the border width
		/// off each side only while the border is enabled.
		/// </summary>
		public void EnableBorder()
		{
			if (!m_borderEnabled)
			{
				m_borderEnabled = true;
				DoLayout_();
			}
		}

		public void DisableBorder()
		{
			if (m_borderEnabled)
			{
				m_borderEnabled = false;
				DoLayout_();
			}
		}

		public bool IsBorderEnabled()
		{
			return m_borderEnabled;
		}

		/// <summary>
		/// Clamps the width to the range 1 to 20, so 0 becomes 1 and 25 becomes 20. A layout pass
		/// follows only when the width changed and the border is shown, since the width has no
		/// effect on layout otherwise.
		/// </summary>
		public void SetBorderWidth(uint width)
		{
			if (width < 1)
			{
				width = 1;
			}
			else if (width > 20)
			{
				width = 20;
			}
			if (width != m_borderWidth)
			{
				m_borderWidth = width;
				if (m_borderEnabled)
				{
					DoLayout_();
				}
			}
		}

		public uint EnumeratedOverlays
		{
			get { return m_enumeratedOverlays; }
		}

		public bool UseDefaultOverlays
		{
			set { m_bUseDefaultOverlays = value; }
		}

		/// <summary>
		/// A change updates the cursor and then raises DefaultStateChanged; assigning the current
		/// value does neither.
		/// </summary>
		public ImagePanelState_t DefaultState
		{
			get { return m_defaultState; }
			set
			{
				if (m_defaultState != value)
				{
					m_defaultState = value;
					UpdateCursor_();
					raise_DefaultStateChanged();
				}
			}
		}

		/// <summary>
		/// Each event uses synchronized add and remove accessors. Each raise_ method copies the
		/// delegate into a local before its null check, so an unsubscribe on another thread between
		/// the check and the call cannot leave a null delegate to invoke.
		/// </summary>
		[method: MethodImpl(MethodImplOptions.Synchronized)]
		public event VoidHandler DefaultStateChanged;

		protected void raise_DefaultStateChanged()
		{
			VoidHandler pHandler = DefaultStateChanged;
			if (pHandler != null)
			{
				pHandler();
			}
		}

		public ZoomState_t FixedState
		{
			get { return m_fixedState; }
			set
			{
				if (m_fixedState != value)
				{
					m_fixedState = value;
					UpdateZoomState_();
				}
			}
		}

		/// <summary>
		/// Turning zoom and pan off forces m_zoomState to zoomNone directly, while turning it on
		/// recomputes the state through UpdateZoomState_. The cursor is refreshed in both cases.
		/// </summary>
		public bool AllowZoomAndPan
		{
			get { return m_bAllowZoomAndPan; }
			set
			{
				if (m_bAllowZoomAndPan != value)
				{
					m_bAllowZoomAndPan = value;
					if (value)
					{
						UpdateZoomState_();
					}
					else
					{
						m_zoomState = ZoomState_t.zoomNone;
					}
					UpdateCursor_();
				}
			}
		}

		/// <summary>
		/// A change recomputes the zoom state, so it takes effect right away.
		/// </summary>
		public bool AllowMechanicalZoomAndPan
		{
			set
			{
				if (m_bAllowMechanicalZoomAndPan != value)
				{
					m_bAllowMechanicalZoomAndPan = value;
					UpdateZoomState_();
				}
			}
		}

		public override bool Armed
		{
			get { return m_bArmed; }
		}

		/// <summary>
		/// The window width is cast to ushort, so a width above 65535 wraps around.
		/// </summary>
		public virtual ushort ImagePanelWidth
		{
			get { return (ushort)m_pImageWindow.Width; }
		}

		public virtual ushort ImagePanelHeight
		{
			get { return (ushort)m_pImageWindow.Height; }
		}

		public virtual bool StreamingEnabled
		{
			get { return Active; }
		}

		public virtual IntPtr StreamGroupM
		{
			get { return StreamGroup.StreamGroupModel; }
		}

		/// <summary>
		/// Returns the raw address obtained through NativeHelpers.GetPointer from the native
		/// implementation's manImageSource_ field.
		/// </summary>
		public virtual unsafe IntPtr ImageSource
		{
			get
			{
				boost.ImageSourcePtr* imageSource = &NativeImpl->manImageSource_;
				return new IntPtr((void*)NativeHelpers.GetPointer(imageSource));
			}
		}

		/// <summary>
		/// Reads the image window's Handle, which in WinForms creates the window handle if it does
		/// not exist yet.
		/// </summary>
		public virtual unsafe HWND__* ParentWindowHandle
		{
			get
			{
				IntPtr handle = m_pImageWindow.Handle;
				return (HWND__*)handle.ToPointer();
			}
		}

		/// <summary>
		/// m_imageBounds is kept in image space; this getter rotates it into display orientation,
		/// and UnrotatedImageBounds returns it as stored.
		/// </summary>
		public Rectangle ImageBounds
		{
			get { return Rotate(m_imageBounds, false); }
		}

		public Rectangle UnrotatedImageBounds
		{
			get { return m_imageBounds; }
		}

		public Rectangle DefaultImageBounds
		{
			get { return m_defaultImageBounds; }
		}

		[method: MethodImpl(MethodImplOptions.Synchronized)]
		public event VoidHandler ImageBoundsChanged;

		protected void raise_ImageBoundsChanged()
		{
			VoidHandler pHandler = ImageBoundsChanged;
			if (pHandler != null)
			{
				pHandler();
			}
		}

		[method: MethodImpl(MethodImplOptions.Synchronized)]
		public event VoidHandler DeviceAndServerChanged;

		protected void raise_DeviceAndServerChanged()
		{
			VoidHandler pHandler = DeviceAndServerChanged;
			if (pHandler != null)
			{
				pHandler();
			}
		}

		[method: MethodImpl(MethodImplOptions.Synchronized)]
		public event VoidHandler StreamModeChanged;

		protected void raise_StreamModeChanged()
		{
			VoidHandler pHandler = StreamModeChanged;
			if (pHandler != null)
			{
				pHandler();
			}
		}

		public Control ImageWindow
		{
			get { return m_pImageWindow; }
		}

		public bool AllowDroppedDevices
		{
			set { m_bAllowDroppedDevices = value; }
		}

		public bool SelectDeviceOnClick
		{
			set { m_bSelectDeviceOnClick = value; }
		}

		public bool HighlightSelected
		{
			set
			{
				if (m_bHighlightSelected != value)
				{
					m_bHighlightSelected = value;
				}
			}
		}

		public bool MatchImageAspectRatio
		{
			get { return m_bMatchImageAspectRatio; }
			set
			{
				if (m_bMatchImageAspectRatio != value)
				{
					m_bMatchImageAspectRatio = value;
					DoLayout_();
				}
			}
		}

		/// <summary>
		/// After a change, the mask is refilled only when the block width is positive and the image
		/// bounds are known. The second argument passed to FillMask_ here is false, while FillMask
		/// passes true.
		/// </summary>
		public Size SelectionBlockSize
		{
			get { return m_selectionBlockSize; }
			set
			{
				if (m_selectionBlockSize != value)
				{
					m_selectionBlockSize = value;
					if (m_selectionBlockSize.Width > 0)
					{
						Rectangle rect = ImageBounds;
						if (!rect.IsEmpty)
						{
							FillMask_(true, false);
						}
					}
				}
			}
		}

		[method: MethodImpl(MethodImplOptions.Synchronized)]
		public event ImagePanelHandler StreamingEnabledChanged;

		protected void raise_StreamingEnabledChanged(ImagePanel value0)
		{
			ImagePanelHandler pHandler = StreamingEnabledChanged;
			if (pHandler != null)
			{
				pHandler(value0);
			}
		}

		[method: MethodImpl(MethodImplOptions.Synchronized)]
		public event VoidHandler MaskChanged;

		protected void raise_MaskChanged()
		{
			VoidHandler pHandler = MaskChanged;
			if (pHandler != null)
			{
				pHandler();
			}
		}

		public void FillMask(bool bSet)
		{
			FillMask_(bSet, true);
		}

		/// <summary>
		/// A zero width or height is stored as (-1, -1, -1, -1). HasROI rejects that value because
		/// its left edge is negative. A real change lays the panel out again and repaints it.
		/// </summary>
		public Rectangle ROI
		{
			get { return m_roi; }
			set
			{
				if (value.Width == 0 || value.Height == 0)
				{
					Rectangle impliedRoi = new Rectangle(-1, -1, -1, -1);
					value = impliedRoi;
				}
				if (m_roi != value)
				{
					m_roi = value;
					DoLayout_();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// True only when image bounds exist and every ROI component is zero or more; the cleared
		/// value (-1, -1, -1, -1) yields false.
		/// </summary>
		public bool HasROI
		{
			get
			{
				Rectangle imageBounds = ImageBounds;
				return !imageBounds.IsEmpty && m_roi.Left >= 0 && m_roi.Top >= 0 && m_roi.Width >= 0 && m_roi.Height >= 0;
			}
		}

		[method: MethodImpl(MethodImplOptions.Synchronized)]
		public event ROIChangeRequestHandler ROIChange;

		/// <summary>
		/// value0 is passed by ref so a handler can adjust the proposed ROI; the adjusted value
		/// stays local here and is not written back to m_roi.
		/// </summary>
		protected void raise_ROIChange(ref Rectangle value0, ImagePanelROIState_t value1)
		{
			ROIChangeRequestHandler pHandler = ROIChange;
			if (pHandler != null)
			{
				pHandler(ref value0, value1);
			}
		}

		[method: MethodImpl(MethodImplOptions.Synchronized)]
		public event VoidHandler ROICommitted;

		protected void raise_ROICommitted()
		{
			VoidHandler pHandler = ROICommitted;
			if (pHandler != null)
			{
				pHandler();
			}
		}

		[method: MethodImpl(MethodImplOptions.Synchronized)]
		public static event ImagePanelHandler FocusedImagePanelChanged;

		protected static void raise_FocusedImagePanelChanged(ImagePanel value0)
		{
			ImagePanelHandler pHandler = FocusedImagePanelChanged;
			if (pHandler != null)
			{
				pHandler(value0);
			}
		}

		/// <summary>
		/// An all-zero rectangle resets to the default size through SetDefaultDragRectangle_, which
		/// also raises DragRectangleChanged. Any other value only refreshes the overlay and raises
		/// no event.
		/// </summary>
		public RectangleF DragRectangle
		{
			get { return m_dragRectangle; }
			set
			{
				m_dragRectangle = value;
				if (m_dragRectangle.Left == 0f && m_dragRectangle.Top == 0f && m_dragRectangle.Width == 0f && m_dragRectangle.Height == 0f)
				{
					SetDefaultDragRectangle_();
				}
				else
				{
					UpdateDragRectangleOverlay_();
				}
			}
		}

		[method: MethodImpl(MethodImplOptions.Synchronized)]
		public event VoidHandler DragRectangleChanged;

		protected void raise_DragRectangleChanged()
		{
			VoidHandler pHandler = DragRectangleChanged;
			if (pHandler != null)
			{
				pHandler();
			}
		}

		public bool DragRectangleOneMegapixel
		{
			get { return m_bDragRectangleOneMegapixel; }
			set { m_bDragRectangleOneMegapixel = value; }
		}

		public bool SendHistograms
		{
			get { return m_bSendHistograms; }
		}

		[method: MethodImpl(MethodImplOptions.Synchronized)]
		public event HistogramHandler Histogram;

		protected unsafe void raise_Histogram(boost.HistogramPtr* value0)
		{
			HistogramHandler pHandler = Histogram;
			if (pHandler != null)
			{
				pHandler(value0);
			}
		}

		public bool SendMotionFeatureVectors
		{
			get { return m_bSendMotionFeatureVectors; }
		}

		[method: MethodImpl(MethodImplOptions.Synchronized)]
		public event FeatureVectorHandler MotionFeatureVector;

		protected unsafe void raise_MotionFeatureVector(Media.FeatureVector* value0)
		{
			FeatureVectorHandler pHandler = MotionFeatureVector;
			if (pHandler != null)
			{
				pHandler(value0);
			}
		}

		public bool ShowContextMenu
		{
			get { return m_bShowContextMenu; }
			set { m_bShowContextMenu = value; }
		}

		/// <summary>
		/// Shows or hides the top-right button group and copies the flag to every observer.
		/// </summary>
		public bool ShowCaptionBar
		{
			get { return m_bShowCaptionBar; }
			set
			{
				if (m_bShowCaptionBar != value)
				{
					m_bShowCaptionBar = value;
					m_pTopRightGroup.Visible = value;
					foreach (ImagePanelObserver observer in m_observers)
					{
						observer.ShowCaptionBar = m_bShowCaptionBar;
					}
				}
			}
		}

		/// <summary>
		/// Whether the speaker exists is the flag's state. Turning it on creates both the speaker
		/// and microphone controls; turning it off removes, disposes and nulls both.
		/// </summary>
		public bool ShowVolumeControl
		{
			get { return m_pClientSpeaker != null; }
			set
			{
				if ((m_pClientSpeaker != null) != value)
				{
					if (value)
					{
						m_pClientSpeaker = new ImagePanelClientSpeaker();
						m_pClientMicrophone = new ImagePanelClientMicrophone();
						m_pBottomRightGroup.AddControl(m_pClientSpeaker);
						m_pBottomRightGroup.AddControl(m_pClientMicrophone);
					}
					else
					{
						m_pBottomRightGroup.RemoveControl(m_pClientSpeaker);
						m_pBottomRightGroup.RemoveControl(m_pClientMicrophone);
						if (m_pClientSpeaker != null)
						{
							((IDisposable)m_pClientSpeaker).Dispose();
						}
						m_pClientSpeaker = null;
						if (m_pClientMicrophone != null)
						{
							((IDisposable)m_pClientMicrophone).Dispose();
						}
						m_pClientMicrophone = null;
					}
				}
			}
		}

		public ImagePanelClientSpeaker ClientSpeaker
		{
			get { return m_pClientSpeaker; }
		}

		public ImagePanelClientMicrophone ClientMicrophone
		{
			get { return m_pClientMicrophone; }
		}

		public ImagePanelRecording Recording
		{
			get { return m_pRecording; }
		}

		public ImagePanelDigitalOutput DigitalOutput
		{
			get { return m_pDigitalOutput; }
		}

		public ImagePanelTextTransact TextTransact
		{
			get { return m_pTextTransact; }
		}

		/// <summary>
		/// The getter returns null when there is no alert control. Setting null disposes the
		/// control, stops any flashing and lays out again, because ImageWindowBounds_ and DoLayout_
		/// both reserve room for the alert strip. A non-null alert creates the control on first
		/// use, wires its DeviceChange to SetImageSourceLive, and starts the stream. AlertChanged
		/// fires on every set, including null when no alert existed.
		/// </summary>
		public ImagePanelAlert Alert
		{
			get
			{
				if (m_pAlert == null)
				{
					return null;
				}
				return m_pAlert.Alert;
			}
			set
			{
				if (value == null)
				{
					if (m_pAlert != null)
					{
						((IDisposable)m_pAlert).Dispose();
						m_pAlert = null;
						UpdateBorderColour_();
						// Stopping the flash resets the count to zero before the colour update, so
						// the border leaves its alternating flash colour.
						if (m_flashCount > 0)
						{
							m_flashCount = 0;
							m_flashTimer.Stop();
							UpdateBorderColour_();
						}
						DoLayout_();
					}
				}
				else
				{
					if (m_pAlert == null)
					{
						m_pAlert = new ImagePanelAlertControl(this);
						m_pAlert.DeviceChange += new DeviceChangeHandler(SetImageSourceLive);
						DoLayout_();
					}
					m_pAlert.Alert = value;
					Start();
					UpdateBorderColour_();
				}
				raise_AlertChanged();
			}
		}

		[method: MethodImpl(MethodImplOptions.Synchronized)]
		public event VoidHandler AlertChanged;

		protected void raise_AlertChanged()
		{
			VoidHandler pHandler = AlertChanged;
			if (pHandler != null)
			{
				pHandler();
			}
		}

		/// <summary>
		/// Enters or leaves focus mode through the parent view panel. The focus button is refreshed
		/// even when there is no parent.
		/// </summary>
		public void ToggleFocusMode()
		{
			if (ParentViewPanel != null)
			{
				if (ParentViewPanel.FocusMode)
				{
					ParentViewPanel.LeaveFocusMode();
				}
				else
				{
					ParentViewPanel.EnterFocusMode(this);
				}
			}
			UpdateFocusButton_();
		}

		[method: MethodImpl(MethodImplOptions.Synchronized)]
		public event PointHandler ContextMenuShown;

		protected void raise_ContextMenuShown(ref Point value0)
		{
			PointHandler pHandler = ContextMenuShown;
			if (pHandler != null)
			{
				pHandler(ref value0);
			}
		}

		/// <summary>
		/// Starts the flash at count 3. OnFlashTimerTick_ then alternates the count between 3 and 2
		/// on each tick until clearing the alert resets it to 0.
		/// </summary>
		public void Flash()
		{
			m_flashCount = 3;
			UpdateBorderColour_();
			m_flashTimer.Start();
		}

		public bool RegisterModeWithTracker
		{
			get { return m_bRegisterModeWithTracker; }
		}

		public virtual Control WindowControl
		{
			get { return this; }
		}

		/// <summary>
		/// The clone shares this panel's image source and is started immediately. The alert is
		/// copied through the alert manager, followed by a flash, only when this panel is armed and
		/// holds an alert.
		/// </summary>
		public override ChildPanel Clone()
		{
			ImagePanel pPanel = new ImagePanel();
			pPanel.CloneImageSource(this);
			pPanel.Start();
			if (Armed)
			{
				if (Alert != null)
				{
					ImagePanelAlertManager.Instance.SetImagePanelAlert(pPanel, Alert);
					pPanel.Flash();
				}
			}
			return pPanel;
		}

		[method: MethodImpl(MethodImplOptions.Synchronized)]
		public static event ImagePanelHandler ImagePanelCreated;

		protected static void raise_ImagePanelCreated(ImagePanel value0)
		{
			ImagePanelHandler pHandler = ImagePanelCreated;
			if (pHandler != null)
			{
				pHandler(value0);
			}
		}

		/// <summary>
		/// Rotates both corners and rebuilds the rectangle from the minimum and absolute
		/// difference, so corners swapped by the rotation still give a positive size; corners that
		/// end up at (10, 2) and (4, 8) give (4, 2, 6, 6).
		/// </summary>
		public RectangleF Rotate(RectangleF rect, bool bToImageSpace)
		{
			PointF topLeft = new PointF(rect.Left, rect.Top);
			PointF bottomRight = new PointF(rect.Right, rect.Bottom);
			topLeft = Rotate(topLeft, bToImageSpace);
			bottomRight = Rotate(bottomRight, bToImageSpace);
			return new RectangleF(Math.Min(topLeft.X, bottomRight.X), Math.Min(topLeft.Y, bottomRight.Y), Math.Abs(topLeft.X - bottomRight.X), Math.Abs(topLeft.Y - bottomRight.Y));
		}

		/// <summary>
		/// An all-zero rectangle is returned unchanged, so empty bounds stay empty instead of being
		/// rotated.
		/// </summary>
		public Rectangle Rotate(Rectangle rect, bool bToImageSpace)
		{
			if (rect.X == 0 && rect.Y == 0 && rect.Width == 0 && rect.Height == 0)
			{
				return rect;
			}
			Point topLeft = new Point(rect.Left, rect.Top);
			Point bottomRight = new Point(rect.Right, rect.Bottom);
			topLeft = Rotate(topLeft, bToImageSpace);
			bottomRight = Rotate(bottomRight, bToImageSpace);
			return new Rectangle(Math.Min(topLeft.X, bottomRight.X), Math.Min(topLeft.Y, bottomRight.Y), Math.Abs(topLeft.X - bottomRight.X), Math.Abs(topLeft.Y - bottomRight.Y));
		}

		/// <summary>
		/// With an ROI, the panel clears to black, fills the full image area grown by 3 pixels on
		/// each side, and draws an etched frame around the actual window bounds. During an ROI drag
		/// the image window is hidden, so a white wash at alpha 40 marks its area instead.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (HasROI)
			{
				Color black = Color.Black;
				e.Graphics.Clear(black);
				Rectangle r = ImageWindowBounds_, s = m_pImageWindow.Bounds;
				r.X -= 3;
				r.Y -= 3;
				r.Width += 6;
				r.Height += 6;
				e.Graphics.FillRectangle(SystemBrushes.AppWorkspace, r);
				s.X -= 3;
				s.Y -= 3;
				s.Width += 6;
				s.Height += 6;
				ControlPaint.DrawBorder3D(e.Graphics, s, Border3DStyle.Etched);
				if (m_state == ImagePanelState_t.imagePanelStateROI)
				{
					using (SolidBrush pBrush = new SolidBrush(Color.FromArgb(40, 255, 255, 255)))
					{
						e.Graphics.FillRectangle(pBrush, m_pImageWindow.Bounds);
					}
				}
			}
			else
			{
				// Without an ROI, the border, the alert strip fill and the 3-pixel selection
				// shadow are drawn only when the border is enabled; base.OnPaint is also called
				// only in that case.
				Color backColor = this.BackColor;
				e.Graphics.Clear(backColor);
				if (m_borderEnabled)
				{
					Rectangle rect = new Rectangle(0, 0, Width, Height);
					DrawHelper.DrawSolidBorder(e.Graphics, m_pBorderBrush, ref rect, (int)m_borderWidth);
					if (m_pAlert != null)
					{
						Rectangle cachedBounds = m_pAlert.Bounds;
						e.Graphics.FillRectangle(m_pBorderBrush, cachedBounds);
					}
					if (Selected && m_bHighlightSelected)
					{
						Brush shadow = DrawHelper.GetControlBrush(DrawHelper.BrushType_t.Alpha);
						DrawHelper.DrawSolidBorder(e.Graphics, shadow, ref rect, 3);
					}
					base.OnPaint(e);
				}
			}
		}

		/// <summary>
		/// Drag-and-drop events are passed on as unhandled events only when dropped devices are
		/// allowed and the panel is not armed. The panel-level overrides below route into the same
		/// handlers used for the image window.
		/// </summary>
		protected virtual void OnDragEnter_(object sender, DragEventArgs e)
		{
			if (m_bAllowDroppedDevices && !m_bArmed)
			{
				raise_UnhandledDragEnter(this, e);
			}
		}

		protected override void OnDragEnter(DragEventArgs e)
		{
			OnDragEnter_(this, e);
		}

		protected virtual void OnDragDrop_(object sender, DragEventArgs e)
		{
			if (m_bAllowDroppedDevices && !m_bArmed)
			{
				raise_UnhandledDragDrop(this, e);
			}
		}

		protected override void OnDragDrop(DragEventArgs e)
		{
			OnDragDrop_(this, e);
		}

		/// <summary>
		/// Zooming-in sends only when PTZ is not active. For other states, an inactive request
		/// stops both timers and sends a stop command. An active request sent while the pending
		/// timer runs is only queued, as both the pending and continuous state. Otherwise it is
		/// sent immediately, the queue is cleared and the pending timer starts, which limits sends
		/// to one per pending tick.
		/// </summary>
		protected virtual void SendPanTiltCommand_(bool bPtzActive, ImagePanelPTZValues_t ptzValues)
		{
			if (ptzValues.state == ImagePanelPTZState_t.imagePanelPTZZoomingIn)
			{
				if (!bPtzActive)
				{
					DoSendPTZCommand_(true, ptzValues);
				}
			}
			else
			{
				if (!bPtzActive)
				{
					m_continuousCommandTimer.Stop();
					m_pendingCommandTimer.Stop();
					DoSendPTZCommand_(false, ptzValues);
				}
				else if (m_pendingCommandTimer.Enabled)
				{
					m_pendingPtzState = ptzValues;
					m_continuousPtzState = ptzValues;
				}
				else
				{
					DoSendPTZCommand_(true, ptzValues);
					m_continuousPtzState = ptzValues;
					m_pendingPtzState = default(ImagePanelPTZValues_t);
					m_continuousCommandTimer.Stop();
					m_pendingCommandTimer.Start();
				}
			}
		}

		/// <summary>
		/// none stops only a continuous zoom. Each step command pushes the stop time 350 ms ahead
		/// and restarts the timer, sending a start only when the command differs from the last one.
		/// A continuous zoom sets a 5000 ms deadline and sends only on a change. m_zoomCommand
		/// always records the latest request.
		/// </summary>
		protected virtual void SendZoomCommand_(ZoomCommand_t command)
		{
			switch (command)
			{
			case ZoomCommand_t.none:
				if (m_zoomCommand == ZoomCommand_t.startZoomIn || m_zoomCommand == ZoomCommand_t.startZoomOut)
				{
					m_zoomTimer.Stop();
					DoSendZoomCommand_(false, false);
				}
				break;
			case ZoomCommand_t.stepIn:
			case ZoomCommand_t.stepOut:
				{
					DateTime now = DateTime.Now;
					m_stopZoomTime = now.AddMilliseconds(350.0);
					m_zoomTimer.Start();
					if (command != m_zoomCommand)
					{
						DoSendZoomCommand_(true, command == ZoomCommand_t.stepIn);
					}
				}
				break;
			case ZoomCommand_t.startZoomIn:
			case ZoomCommand_t.startZoomOut:
				if (command != m_zoomCommand)
				{
					DateTime now = DateTime.Now;
					m_stopZoomTime = now.AddMilliseconds(5000.0);
					m_zoomTimer.Start();
					DoSendZoomCommand_(true, command == ZoomCommand_t.startZoomIn);
				}
				break;
			default:
				break;
			}
			m_zoomCommand = command;
		}

		/// <summary>
		/// The border becomes 7 pixels when the panel is selected and highlighting is on, and 4
		/// otherwise; SetBorderWidth then clamps the value and lays out again if needed.
		/// </summary>
		protected override void OnSelectedChanged_()
		{
			int width;
			if (Selected && m_bHighlightSelected)
			{
				width = 7;
			}
			else
			{
				width = 4;
			}
			SetBorderWidth((uint)width);
			UpdateZoomState_();
			Invalidate();
			UpdateSelectedState_();
		}

		/// <summary>
		/// A user selection clears the current alert only when that alert is marked
		/// ClearOnSelection.
		/// </summary>
		protected override void OnSelectedByUser_()
		{
			if (m_pAlert != null && m_pAlert.Alert != null && m_pAlert.Alert.ClearOnSelection)
			{
				m_pAlert.Alert.Clear();
			}
		}

		/// <summary>
		/// Closing an armed panel that holds an alert only clears the alert, and the panel stays
		/// open; any other panel closes through the base class.
		/// </summary>
		protected override void OnClose_()
		{
			if (m_bArmed && m_pAlert != null && m_pAlert.Alert != null)
			{
				m_pAlert.Alert.Clear();
			}
			else
			{
				base.OnClose_();
			}
		}

		protected unsafe ImagePanelNativeImpl* NativeImpl
		{
			get { return m_pNativeImpl.GetRef(); }
		}

		/// <summary>
		/// The armed panel is removed from the alert manager before its alert is cleared, while the
		/// alert is still present to test. Every handler hooked into shared singletons, the view
		/// controller and the image window is then unhooked, so those sources cannot call into the
		/// disposed panel or keep it reachable.
		/// </summary>
		private void Destruct_()
		{
			if (m_pAlert != null && m_pAlert.Alert != null && m_bArmed)
			{
				ImagePanelAlertManager.Instance.RemoveArmedPanel(this);
			}
			if (m_pAlert != null && m_pAlert.Alert != null)
			{
				m_pAlert.Alert.Clear();
			}
			Clear();
			m_continuousCommandTimer.Stop();
			m_continuousCommandTimer.Tick -= new EventHandler(OnContinuousCommandTimerTick_);
			m_pendingCommandTimer.Stop();
			m_pendingCommandTimer.Tick -= new EventHandler(OnPendingCommandTimerTick_);
			m_pUserRightsVC.UserRightsChanged -= new UuidHandler(OnUserRightsChanged_);
			StateManager stateManager = GuiManager.Instance.GetStateManager();
			stateManager.RefreshEvent -= new EventHandler(OnRefreshEvent_);
			DetachFromVC_();
			// Detaches the view controller only when it is attached, after its events have been
			// unhooked by DetachFromVC_.
			if (m_pVC.op_MemberSelection().IsAttached())
			{
				m_pVC.op_MemberSelection().Detach();
			}
			m_pVC.Clear();
			foreach (ImagePanelObserver observer in m_observers)
			{
				if (observer != null)
				{
					((IDisposable)observer).Dispose();
				}
			}
			m_observers.Clear();
			// This unsubscribe is guarded by the same armedPanels capability check.
			if (GuiManager.Instance.HasCap(AppCaps_t.armedPanels))
			{
				m_pUserRightsVC.PermissionChanged[Permission_t.armedPanels] -= new BoolHandler(OnArmedPanelsEnabled_);
			}
			stateManager.ZoomStateChanged -= new ZoomStateHandler(OnZoomStateChanged_);
			stateManager.ImagePanelOverlaysChanged -= new ImagePanelOverlaysHandler(OnOverlaysChanged_);
			GuiManager.Instance.KeyboardManager.CtrlDownChanged -= new BoolHandler(OnCtrlDownChanged_);
			m_pImageWindow.MouseEnter -= new EventHandler(OnImageWindowMouseEnter_);
			m_pImageWindow.MouseLeave -= new EventHandler(OnImageWindowMouseLeave_);
			m_pImageWindow.MouseUp -= new MouseEventHandler(OnImageWindowMouseUp_);
			m_pImageWindow.MouseDown -= new MouseEventHandler(OnImageWindowMouseDown_);
			m_pImageWindow.MouseMove -= new MouseEventHandler(OnImageWindowMouseMove_);
			m_pImageWindow.MouseWheel -= new MouseEventHandler(OnImageWindowMouseWheel_);
			m_pImageWindow.MouseClick -= new MouseEventHandler(OnImageWindowMouseClick_);
			m_pImageWindow.MouseDoubleClick -= new MouseEventHandler(OnMouseDoubleClick_);
			m_pImageWindow.DragEnter -= new DragEventHandler(OnDragEnter_);
			m_pImageWindow.DragDrop -= new DragEventHandler(OnDragDrop_);
			this.MouseUp -= new MouseEventHandler(OnMouseUp_);
			this.MouseDown -= new MouseEventHandler(OnMouseDown_);
			this.MouseMove -= new MouseEventHandler(OnMouseMove_);
			this.MouseEnter -= new EventHandler(OnImageWindowMouseEnter_);
			this.MouseLeave -= new EventHandler(OnImageWindowMouseLeave_);
			if (m_pPlaybackContextItem != null)
			{
				((IDisposable)m_pPlaybackContextItem).Dispose();
			}
			m_pPlaybackContextItem = null;
			if (m_pLiveContextItem != null)
			{
				((IDisposable)m_pLiveContextItem).Dispose();
			}
			m_pLiveContextItem = null;
			if (m_pDragContextMenu != null)
			{
				((IDisposable)m_pDragContextMenu).Dispose();
			}
			m_pDragContextMenu = null;
		}

		/// <summary>
		/// Wheel input counts only while the mouse is over the panel and zoom and pan are allowed.
		/// In mechanical mode each notch sends one step command. Otherwise the zoom centres on the
		/// cursor with factor 1 - |delta|/3000, capped, so a delta of 120 gives 0.96 and a delta of
		/// 3600 or more gives 0.
		/// </summary>
		private void OnImageWindowMouseWheel_(object sender, MouseEventArgs e)
		{
			if (m_bMousePresent && m_bAllowZoomAndPan)
			{
				bool bZoomIn = e.Delta > 0;
				if (m_zoomState == ZoomState_t.zoomMechanical)
				{
					ZoomCommand_t zoom = bZoomIn ? ZoomCommand_t.stepIn : ZoomCommand_t.stepOut;
					SendZoomCommand_(zoom);
				}
				else if (e.Delta != 0)
				{
					float normalizedMouseX = e.X / (float)m_pImageWindow.Width;
					float normalizedMouseY = e.Y / (float)m_pImageWindow.Height;
					float value = Math.Abs(e.Delta / 3000.0f);
					if (value > 1.0f)
					{
						value = 1.0f;
					}
					Zoom(bZoomIn, normalizedMouseX, normalizedMouseY, 1.0f - value);
				}
			}
		}

		/// <summary>
		/// A click counts only if the drag stayed within 20 pixels each way and used the left
		/// button; in a zoom-in or zoom-out state it zooms at the click point by a factor of 0.9.
		/// </summary>
		private void OnImageWindowMouseClick_(object sender, MouseEventArgs e)
		{
			if (m_dragRect.Width <= 20 && m_dragRect.Height <= 20 && e.Button == MouseButtons.Left)
			{
				float normalizedMouseX = e.X / (float)m_pImageWindow.Width;
				float normalizedMouseY = e.Y / (float)m_pImageWindow.Height;
				if (m_state == ImagePanelState_t.imagePanelStateZoomingIn || m_state == ImagePanelState_t.imagePanelStateZoomingOut)
				{
					bool bZoomIn = m_state == ImagePanelState_t.imagePanelStateZoomingIn;
					Zoom(bZoomIn, normalizedMouseX, normalizedMouseY, 0.9f);
				}
			}
		}

		/// <summary>
		/// Ends an ROI drag: the state goes back to none, the image window is shown again, and
		/// ROICommitted tells listeners the last proposed ROI is final.
		/// </summary>
		private void OnMouseUp_(object sender, MouseEventArgs e)
		{
			if (m_state == ImagePanelState_t.imagePanelStateROI)
			{
				m_state = ImagePanelState_t.imagePanelStateNone;
				m_pImageWindow.Visible = true;
				raise_ROICommitted();
			}
		}

		/// <summary>
		/// Selects the panel only when the device id or the server uuid is valid. An ROI drag
		/// starts only when there is no zoom, the left button is pressed, the default state is
		/// none, an ROI exists, and the cursor is on an ROI edge. The image window is then hidden
		/// so OnPaint shows the highlight.
		/// </summary>
		private unsafe void OnMouseDown_(object sender, MouseEventArgs e)
		{
			if (IsSession())
			{
				if (m_bSelectDeviceOnClick)
				{
					raise_FocusedImagePanelChanged(this);
				}
				if (m_bSelectDeviceOnClick && (NativeHelpers.IsValidDeviceId(NativeHelpers.GetDeviceId(DeviceAndServer)) || NativeHelpers.IsValidServerUuid(NativeHelpers.GetServerUuid(DeviceAndServer))))
				{
					SelectPanel(true);
				}
				if (m_zoomState == ZoomState_t.zoomNone && e.Button == MouseButtons.Left && m_defaultState == ImagePanelState_t.imagePanelStateNone && HasROI && m_roiState != ImagePanelROIState_t.roiNone)
				{
					m_state = ImagePanelState_t.imagePanelStateROI;
					m_pImageWindow.Visible = false;
				}
			}
		}

		/// <summary>
		/// While hovering, the edge under the cursor is hit-tested and rotated into image space,
		/// and the cursor changes only when that edge changes. Without an ROI but with a drag
		/// rectangle, a stale edge state is cleared.
		/// </summary>
		private void OnMouseMove_(object sender, MouseEventArgs e)
		{
			if (m_state == ImagePanelState_t.imagePanelStateNone && m_zoomState == ZoomState_t.zoomNone && m_defaultState == ImagePanelState_t.imagePanelStateNone && HasROI)
			{
				Point point = e.Location;
				ImagePanelROIState_t newState = Rotate(GetROIState_(ref point), true);
				if (newState != m_roiState)
				{
					m_roiState = newState;
					UpdateCursor_();
				}
			}
			else if (m_state == ImagePanelState_t.imagePanelStateNone && m_zoomState == ZoomState_t.zoomNone && m_defaultState == ImagePanelState_t.imagePanelStateNone && HasDragRectangle_() && m_roiState != ImagePanelROIState_t.roiNone)
			{
				m_roiState = ImagePanelROIState_t.roiNone;
				UpdateCursor_();
			}
			else if (m_state == ImagePanelState_t.imagePanelStateROI)
			{
				// The mouse is clamped into the window and normalised, then mapped into the
				// default image bounds. With window (10, 10, 200, 100), mouse (110, 60) and image
				// (0, 0, 640, 480), the point maps to (320, 240). Left and top edges keep the
				// opposite edge fixed, while right and bottom edges change only the size.
				Rectangle prevROI = Rotate(m_roi, false);
				ImagePanelROIState_t roiState = Rotate(m_roiState, false);
				Rectangle imageWindowBounds = ImageWindowBounds_;
				Rectangle imageBounds = Rotate(m_defaultImageBounds, false);
				int clippedX = Math.Min(Math.Max(e.X, imageWindowBounds.Left), imageWindowBounds.Right);
				int clippedY = Math.Min(Math.Max(e.Y, imageWindowBounds.Top), imageWindowBounds.Bottom);
				float normalizedX = (clippedX - imageWindowBounds.Left) / (float)imageWindowBounds.Width;
				float normalizedY = (clippedY - imageWindowBounds.Top) / (float)imageWindowBounds.Height;
				int imageX = imageBounds.Left + (int)(imageBounds.Width * normalizedX);
				int imageY = imageBounds.Top + (int)(imageBounds.Height * normalizedY);
				switch (roiState)
				{
				case ImagePanelROIState_t.roiLeft:
				case ImagePanelROIState_t.roiTopLeft:
				case ImagePanelROIState_t.roiBottomLeft:
					{
						int right = prevROI.Right;
						prevROI.X = imageX;
						prevROI.Width = right - prevROI.X;
					}
					break;
				default:
					break;
				}
				switch (roiState)
				{
				case ImagePanelROIState_t.roiTop:
				case ImagePanelROIState_t.roiTopLeft:
				case ImagePanelROIState_t.roiTopRight:
					{
						int bottom = prevROI.Bottom;
						prevROI.Y = imageY;
						prevROI.Height = bottom - prevROI.Y;
					}
					break;
				default:
					break;
				}
				switch (roiState)
				{
				case ImagePanelROIState_t.roiRight:
				case ImagePanelROIState_t.roiTopRight:
				case ImagePanelROIState_t.roiBottomRight:
					prevROI.Width = imageX - prevROI.Left;
					break;
				default:
					break;
				}
				switch (roiState)
				{
				case ImagePanelROIState_t.roiBottom:
				case ImagePanelROIState_t.roiBottomRight:
				case ImagePanelROIState_t.roiBottomLeft:
					prevROI.Height = imageY - prevROI.Top;
					break;
				default:
					break;
				}
				// The edited rectangle is rotated back into image space and offered through
				// ROIChange; m_roi itself changes only when a handler assigns ROI.
				prevROI = Rotate(prevROI, true);
				raise_ROIChange(ref prevROI, m_roiState);
			}
		}

		private void OnCtrlDownChanged_(bool bCtrlDown)
		{
			UpdateCursor_();
		}

		/// <summary>
		/// The menu item's tag carries the dropped device; an item with any other tag is ignored.
		/// </summary>
		private unsafe void OnDragContextPlayback_(object sender, EventArgs e)
		{
			MenuItem menuItem = sender as MenuItem;
			if (menuItem != null)
			{
				TagDeviceIdAndServerUuid_t data = menuItem.Tag as TagDeviceIdAndServerUuid_t;
				if (data != null)
				{
					SetImageSourcePlayback(data.Device);
					Start();
				}
			}
		}

		private unsafe void OnDragContextLive_(object sender, EventArgs e)
		{
			MenuItem menuItem = sender as MenuItem;
			if (menuItem != null)
			{
				TagDeviceIdAndServerUuid_t data = menuItem.Tag as TagDeviceIdAndServerUuid_t;
				if (data != null)
				{
					SetImageSourceLive(data.Device);
					Start();
				}
			}
		}

		private void OnResize_(object sender, EventArgs e)
		{
			DoLayout_();
			Invalidate();
		}

		/// <summary>
		/// Runs once: it hides the cover, refreshes an active non-session panel, and then
		/// unsubscribes itself from the state manager.
		/// </summary>
		private void OnRefreshEvent_(object sender, EventArgs e)
		{
			m_pCover.Visible = false;
			if (Active && !IsSession())
			{
				Refresh();
			}
			GuiManager.Instance.GetStateManager().RefreshEvent -= new EventHandler(OnRefreshEvent_);
		}

		private void OnSnapshotClicked_()
		{
			SaveSnapshot();
		}

		/// <summary>
		/// Toggles armed status through the alert manager, chosen by the current Armed value.
		/// </summary>
		private void OnArmedClicked_()
		{
			if (!Armed)
			{
				ImagePanelAlertManager.Instance.AddArmedPanel(this);
			}
			else
			{
				ImagePanelAlertManager.Instance.RemoveArmedPanel(this);
			}
		}

		/// <summary>
		/// With an ROI, the image window shrinks to the ROI's share of the default image bounds.
		/// Available (5, 5, 400, 300), image 640x480 and ROI (160, 120, 320, 240) give (105, 80,
		/// 200, 150). Observers then receive the new client size, the PTZ overlays are updated, and
		/// the alert strip is placed along the bottom, inset by the border, raised 4 pixels when
		/// selected.
		/// </summary>
		private void DoLayout_()
		{
			Rectangle imageWindowBounds = ImageWindowBounds_;
			if (HasROI)
			{
				Rectangle useImageBounds = DefaultImageBounds;
				if (!useImageBounds.IsEmpty)
				{
					Rectangle actualImageBounds = Rotate(useImageBounds, false);
					Rectangle actualROI = Rotate(m_roi, false);
					float normalizedX = (actualROI.Left - actualImageBounds.Left) / (float)actualImageBounds.Width;
					float normalizedY = (actualROI.Top - actualImageBounds.Top) / (float)actualImageBounds.Height;
					float normalizedWidth = actualROI.Width / (float)actualImageBounds.Width;
					float normalizedHeight = actualROI.Height / (float)actualImageBounds.Height;
					float width = imageWindowBounds.Width;
					float height = imageWindowBounds.Height;
					imageWindowBounds.X = (int)(imageWindowBounds.X + width * normalizedX);
					imageWindowBounds.Y = (int)(imageWindowBounds.Y + height * normalizedY);
					imageWindowBounds.Width = (int)(width * normalizedWidth);
					imageWindowBounds.Height = (int)(height * normalizedHeight);
				}
			}
			m_pImageWindow.Bounds = imageWindowBounds;
			foreach (ImagePanelObserver observer in m_observers)
			{
				observer.WindowSize = m_pImageWindow.ClientSize;
			}
			UpdatePTZOverlays_();
			if (m_pAlert != null)
			{
				int adjust = ClientSize.Height - (Selected ? 4 : 0);
				Rectangle alertBounds = new Rectangle((int)m_borderWidth, adjust - ChildPanel.k_alertHeight, ClientSize.Width - (int)m_borderWidth * 2, ChildPanel.k_alertHeight);
				m_pAlert.Bounds = alertBounds;
			}
		}

		private void OnZoomStateChanged_(ZoomState_t oldZoomState, ZoomState_t newZoomState)
		{
			UpdateZoomState_();
		}

		/// <summary>
		/// The menu appears only when ShowContextMenu is set, but ContextMenuShown is raised either
		/// way.
		/// </summary>
		private void ShowContextMenu_(ref Point mousePoint)
		{
			if (ShowContextMenu)
			{
				new ImagePanelContext(this).Show(this, mousePoint);
			}
			raise_ContextMenuShown(ref mousePoint);
		}

		/// <summary>
		/// Window bounds are grown by 5 pixels and edges are tested within 10 pixels, so each hit
		/// band runs from 5 outside to 5 inside the real edge. Corners win over single edges. With
		/// bounds (100, 100, 200, 100), point (97, 150) gives roiLeft.
		/// </summary>
		private ImagePanelROIState_t GetROIState_(ref Point mousePoint)
		{
			if (!HasROI)
			{
				return ImagePanelROIState_t.roiNone;
			}
			Rectangle imageWindowBounds = m_pImageWindow.Bounds;
			imageWindowBounds.Inflate(5, 5);
			if (!imageWindowBounds.Contains(mousePoint))
			{
				return ImagePanelROIState_t.roiNone;
			}
			bool left = mousePoint.X - imageWindowBounds.Left < 10;
			bool top = mousePoint.Y - imageWindowBounds.Top < 10;
			bool right = imageWindowBounds.Right - mousePoint.X < 10;
			bool bottom = imageWindowBounds.Bottom - mousePoint.Y < 10;
			if (left && top)
			{
				return ImagePanelROIState_t.roiTopLeft;
			}
			else if (right && top)
			{
				return ImagePanelROIState_t.roiTopRight;
			}
			else if (left && bottom)
			{
				return ImagePanelROIState_t.roiBottomLeft;
			}
			else if (right && bottom)
			{
				return ImagePanelROIState_t.roiBottomRight;
			}
			else if (left)
			{
				return ImagePanelROIState_t.roiLeft;
			}
			else if (top)
			{
				return ImagePanelROIState_t.roiTop;
			}
			else if (right)
			{
				return ImagePanelROIState_t.roiRight;
			}
			else if (bottom)
			{
				return ImagePanelROIState_t.roiBottom;
			}
			return ImagePanelROIState_t.roiNone;
		}

		/// <summary>
		/// Starts from the client size, takes the border off each side, and adjusts the height for
		/// the alert strip. An ROI adds a 5-pixel margin and uses the default image bounds. Aspect
		/// matching centres the result in the whole client area; a 400x300 client with a 1920x1080
		/// image gives height 225 and top 37.
		/// </summary>
		private Rectangle ImageWindowBounds_
		{
			get
			{
				int width = ClientSize.Width;
				int height = ClientSize.Height;
				int left = 0;
				int top = 0;
				if (m_borderEnabled)
				{
					int borderWidth = (int)m_borderWidth;
					left = borderWidth;
					top = borderWidth;
					int adjust = borderWidth * 2;
					width = width - adjust;
					height = height - adjust;
				}
				if (m_pAlert != null)
				{
					height = height + (4 - ChildPanel.k_alertHeight);
				}
				Rectangle imageBounds = this.ImageBounds;
				if (HasROI)
				{
					left = left + 5;
					top = top + 5;
					width = width - (5 + 5);
					height = height - (5 + 5);
					imageBounds = Rotate(m_defaultImageBounds, false);
				}
				if (m_bMatchImageAspectRatio && !imageBounds.IsEmpty)
				{
					float imageAspectRatio = imageBounds.Width / (float)imageBounds.Height;
					if (width / (float)height > imageAspectRatio)
					{
						width = (int)(height * imageAspectRatio);
						left = (ClientSize.Width - width) / 2;
					}
					else
					{
						height = (int)(width / imageAspectRatio);
						top = (ClientSize.Height - height) / 2;
					}
				}
				return new Rectangle(left, top, width, height);
			}
		}

		private unsafe void OnHistogram_(boost.HistogramPtr* pHistogram)
		{
			raise_Histogram(pHistogram);
		}

		private unsafe void OnMotionFeatureVector_(boost.FeatureVectorPtr* pFeatureVector)
		{
			raise_MotionFeatureVector(NativeHelpers.GetFeatureVector(pFeatureVector));
		}

		private void OnImageSourceValid_(bool bValid)
		{
			UpdateSnapshotState_();
		}

		/// <summary>
		/// Returns a disabled value without pan or tilt capability, and a centre value for a
		/// joystick near zero. In absolute mode with the mouse already panning, the position is
		/// returned. For mouse input with zoom-to-ROI, the drag from the mouse-down point is mapped
		/// from -1..1 into 0..1 rectangle fractions. Otherwise absolute mode returns the position,
		/// and relative mode picks a direction sector.
		/// </summary>
		private ImagePanelPTZValues_t GetPTZState_(PtzInputType_t type, double pointX, double pointY, double normMouseX, double normMouseY, double boxMouseX, double boxMouseY)
		{
			if ((m_ptzCaps & (ImagePanelPTZCaps_t.panLeft | ImagePanelPTZCaps_t.panRight | ImagePanelPTZCaps_t.tiltUp | ImagePanelPTZCaps_t.tiltDown | ImagePanelPTZCaps_t.panTiltAbsolute)) == 0)
			{
				return new ImagePanelPTZValues_t(false);
			}
			const double kStep = 0.1;
			if (type == PtzInputType_t.joystick && Math.Abs(pointX) < 0.001 && Math.Abs(pointY) < 0.001)
			{
				return new ImagePanelPTZValues_t(true);
			}
			bool bAbsolute = (m_ptzCaps & ImagePanelPTZCaps_t.panTiltAbsolute) == ImagePanelPTZCaps_t.panTiltAbsolute;
			if (bAbsolute && m_state == ImagePanelState_t.imagePanelStatePTZ)
			{
				if (type == PtzInputType_t.mouse || type == PtzInputType_t.mouseChanged)
				{
					ImagePanelPTZState_t priorState = m_mousePtzState.state;
					if (priorState == ImagePanelPTZState_t.imagePanelPTZPanning || priorState == ImagePanelPTZState_t.imagePanelPTZCenter)
					{
						return new ImagePanelPTZValues_t(new PointF((float)boxMouseX, (float)boxMouseY), new PointF((float)normMouseX, (float)normMouseY));
					}
				}
			}
			if (type != PtzInputType_t.joystick && (m_ptzCaps & ImagePanelPTZCaps_t.zoomToRoi) == ImagePanelPTZCaps_t.zoomToRoi)
			{
				float mouseDownX = m_mouseDownPoint.X / (float)m_pImageWindow.Width;
				float mouseDownY = m_mouseDownPoint.Y / (float)m_pImageWindow.Height;
				float normX = (float)((normMouseX + 1.0) * 0.5);
				float normY = (float)((normMouseY + 1.0) * 0.5);
				RectangleF dragRect = new RectangleF(Math.Min(normX, mouseDownX), Math.Min(normY, mouseDownY), Math.Abs(normX - mouseDownX), Math.Abs(normY - mouseDownY));
				return new ImagePanelPTZValues_t(dragRect, m_mouseDownTime);
			}
			if (bAbsolute)
			{
				return new ImagePanelPTZValues_t(new PointF((float)boxMouseX, (float)boxMouseY), new PointF((float)normMouseX, (float)normMouseY));
			}
			// Horizontal and vertical sectors are each 2*atan(0.6), about 1.08 rad wide, and each
			// diagonal gets half of what remains, about 0.49 rad, so all eight sectors cover 2π.
			// Without simultaneous pan and tilt, the diagonal sectors become zero and only four
			// directions remain.
			double horizUpperLimit = Math.Atan2(0.6, 1.0) * 2.0;
			double vertUpperLimit = Math.Atan2(0.6, 1.0) * 2.0;
			double diagLimit = (Math.PI - horizUpperLimit - vertUpperLimit) * 0.5;
			if ((m_ptzCaps & ImagePanelPTZCaps_t.panTiltSimultaneous) != ImagePanelPTZCaps_t.panTiltSimultaneous)
			{
				horizUpperLimit = Math.Atan2(1.0, 1.0) * 2.0;
				vertUpperLimit = Math.PI - horizUpperLimit;
				diagLimit = 0.0;
			}
			if (pointX == 0.0 && pointY == 0.0)
			{
				return new ImagePanelPTZValues_t(true);
			}
			// Speed is the larger axis value rounded up to a 0.1 step and clamped to 0..1, so 0.23
			// becomes 0.3.
			double speedFactor = Math.Max(Math.Abs(pointX), Math.Abs(pointY));
			speedFactor = Math.Ceiling(speedFactor / kStep) * kStep;
			speedFactor = Math.Min(Math.Max(speedFactor, 0.0), 1.0);
			// Y is negated and the angle is shifted by π plus half a horizontal sector, so left
			// starts at the lowest angles and the sectors run left, bottom-left, bottom, and on
			// around. A point (0, 1) gives about 2.11 rad, inside bottom (1.57 to 2.65). Angles
			// past the last sector wrap back to left.
			double angle = Math.Atan2(pointY * -1.0, pointX) + (horizUpperLimit * 0.5 + Math.PI);
			PointF normalizedMousePosition = new PointF((float)normMouseX, (float)normMouseY);
			if (angle < horizUpperLimit)
			{
				return new ImagePanelPTZValues_t(ImagePanelPTZState_t.imagePanelPTZLeft, speedFactor, normalizedMousePosition);
			}
			double limit0 = diagLimit + horizUpperLimit;
			if (angle < limit0)
			{
				return new ImagePanelPTZValues_t(ImagePanelPTZState_t.imagePanelPTZBottomLeft, speedFactor, normalizedMousePosition);
			}
			if (angle < limit0 + vertUpperLimit)
			{
				return new ImagePanelPTZValues_t(ImagePanelPTZState_t.imagePanelPTZBottom, speedFactor, normalizedMousePosition);
			}
			double limit2 = diagLimit * 2.0;
			if (angle < limit2 + horizUpperLimit + vertUpperLimit)
			{
				return new ImagePanelPTZValues_t(ImagePanelPTZState_t.imagePanelPTZBottomRight, speedFactor, normalizedMousePosition);
			}
			double limit3 = horizUpperLimit * 2.0;
			if (angle < limit3 + limit2 + vertUpperLimit)
			{
				return new ImagePanelPTZValues_t(ImagePanelPTZState_t.imagePanelPTZRight, speedFactor, normalizedMousePosition);
			}
			double limit4 = diagLimit * 3.0 + limit3;
			if (angle < limit4 + vertUpperLimit)
			{
				return new ImagePanelPTZValues_t(ImagePanelPTZState_t.imagePanelPTZTopRight, speedFactor, normalizedMousePosition);
			}
			double limit5 = vertUpperLimit * 2.0;
			if (angle < limit5 + limit4)
			{
				return new ImagePanelPTZValues_t(ImagePanelPTZState_t.imagePanelPTZTop, speedFactor, normalizedMousePosition);
			}
			if (angle < diagLimit * 4.0 + limit3 + limit5)
			{
				return new ImagePanelPTZValues_t(ImagePanelPTZState_t.imagePanelPTZTopLeft, speedFactor, normalizedMousePosition);
			}
			return new ImagePanelPTZValues_t(ImagePanelPTZState_t.imagePanelPTZLeft, speedFactor, normalizedMousePosition);
		}

		/// <summary>
		/// Offsets are measured from the window centre. Within 15 pixels the result is centre,
		/// unless a zoom-in is already in progress. Box values start past a 30-pixel band and scale
		/// over half of the smaller side less 30. In a 400x300 window, an offset of 135 gives box
		/// 0.78, normalised 0.675 and box-mouse 0.9.
		/// </summary>
		private ImagePanelPTZValues_t GetPTZState_(PtzInputType_t type, ref Point mousePoint)
		{
			double mouseX = mousePoint.X;
			double mouseY = mousePoint.Y;
			double normX = mouseX - m_pImageWindow.Width * 0.5;
			double normY = mouseY - m_pImageWindow.Height * 0.5;
			if (Math.Abs(normX) < 15.0 && Math.Abs(normY) < 15.0)
			{
				if (m_state != ImagePanelState_t.imagePanelStatePTZ || m_mousePtzState.state != ImagePanelPTZState_t.imagePanelPTZZoomingIn)
				{
					return new ImagePanelPTZValues_t(true);
				}
			}
			double minDimension = Math.Min(m_pImageWindow.Width, m_pImageWindow.Height);
			double boxPtzX = 0.0;
			double boxPtzY = 0.0;
			double minHalfDimension = minDimension * 0.5;
			double boxPtzMouseX = normX / minHalfDimension;
			double boxPtzMouseY = normY / minHalfDimension;
			double lengthOfBox = (minDimension - 30.0) * 0.5;
			if (normX > 30.0)
			{
				boxPtzX = (normX - 30.0) / lengthOfBox;
			}
			else if (normX < -30.0)
			{
				boxPtzX = (normX + 30.0) / lengthOfBox;
			}
			if (normY > 30.0)
			{
				boxPtzY = (normY - 30.0) / lengthOfBox;
			}
			else if (normY < -30.0)
			{
				boxPtzY = (normY + 30.0) / lengthOfBox;
			}
			normX /= m_pImageWindow.Width * 0.5;
			normY /= m_pImageWindow.Height * 0.5;
			boxPtzX = Math.Min(Math.Max(boxPtzX, -1.0), 1.0);
			boxPtzY = Math.Min(Math.Max(boxPtzY, -1.0), 1.0);
			boxPtzMouseX = Math.Min(Math.Max(boxPtzMouseX, -1.0), 1.0);
			boxPtzMouseY = Math.Min(Math.Max(boxPtzMouseY, -1.0), 1.0);
			normX = Math.Min(Math.Max(normX, -1.0), 1.0);
			normY = Math.Min(Math.Max(normY, -1.0), 1.0);
			return GetPTZState_(type, boxPtzX, boxPtzY, normX, normY, boxPtzMouseX, boxPtzMouseY);
		}

		/// <summary>
		/// Ignores results of none and repeats of the current state; a centre result is sent as an
		/// inactive request, which stops movement.
		/// </summary>
		private void OnJoystickMoved_(float x, float y)
		{
			double pointX = x;
			double pointY = y;
			ImagePanelPTZValues_t ptzState = GetPTZState_(PtzInputType_t.joystick, pointX, pointY, pointX, pointY, pointX, pointY);
			if (ptzState.state != ImagePanelPTZState_t.imagePanelPTZNone && !(ptzState == m_ptzState))
			{
				m_ptzState = ptzState;
				bool bPtzActive;
				if (m_ptzState.state == ImagePanelPTZState_t.imagePanelPTZCenter)
				{
					bPtzActive = false;
				}
				else
				{
					bPtzActive = true;
				}
				SendPanTiltCommand_(bPtzActive, m_ptzState);
			}
		}

		/// <summary>
		/// Zoom starts only past ±0.5 on the axis; anything between maps to none, which stops a
		/// continuous zoom.
		/// </summary>
		private void OnJoystickZoomed_(float z)
		{
			ZoomCommand_t req = ZoomCommand_t.none;
			if (z > 0.50f)
			{
				req = ZoomCommand_t.startZoomIn;
			}
			else if (z < -0.50f)
			{
				req = ZoomCommand_t.startZoomOut;
			}
			SendZoomCommand_(req);
		}

		private bool HasDragRectangle_()
		{
			return m_dragRect.Left >= 0 && m_dragRect.Top >= 0 && m_dragRect.Width >= 0 && m_dragRect.Height >= 0;
		}

		/// <summary>
		/// Builds a centred square of fractions sized so the area covers about 1048576 pixels. A
		/// 1920x1080 image gives size 1024/1440, about 0.711, with a margin of 0.144. Images at or
		/// below that pixel count get the whole frame.
		/// </summary>
		private void SetDefaultDragRectangle_()
		{
			Rectangle imageBounds = ImageBounds;
			if (!imageBounds.IsEmpty)
			{
				int nativePixels = imageBounds.Width * imageBounds.Height;
				double targetPixelsSqrt = Math.Sqrt(1048576.0) / Math.Sqrt((double)nativePixels);
				float targetSize = (float)Math.Min(targetPixelsSqrt, 1.0);
				float margin = (float)((1.0 - targetSize) * 0.5);
				RectangleF defaultDragRectangle = new RectangleF(margin, margin, targetSize, targetSize);
				m_dragRectangle = defaultDragRectangle;
				UpdateDragRectangleOverlay_();
				raise_DragRectangleChanged();
			}
		}

		/// <summary>
		/// Must stay in step with DetachFromVC_, which removes exactly these seven handlers.
		/// </summary>
		private unsafe void AttachToVC_()
		{
			m_pVC.op_MemberSelection().ImageBoundsChanged += new VoidHandler(OnImageBoundsChanged_);
			m_pVC.op_MemberSelection().Histogram += new HistogramPtrHandler(OnHistogram_);
			m_pVC.op_MemberSelection().MotionFeatureVector += new FeatureVectorPtrHandler(OnMotionFeatureVector_);
			m_pVC.op_MemberSelection().JoystickMoved += new FloatFloatHandler(OnJoystickMoved_);
			m_pVC.op_MemberSelection().JoystickZoomed += new FloatHandler(OnJoystickZoomed_);
			m_pVC.op_MemberSelection().ImageSourceValid += new BoolHandler(OnImageSourceValid_);
			m_pVC.op_MemberSelection().InfoChanged += new InfoChangedHandler(OnInfoChanged_);
		}

		private unsafe void DetachFromVC_()
		{
			m_pVC.op_MemberSelection().ImageBoundsChanged -= new VoidHandler(OnImageBoundsChanged_);
			m_pVC.op_MemberSelection().Histogram -= new HistogramPtrHandler(OnHistogram_);
			m_pVC.op_MemberSelection().MotionFeatureVector -= new FeatureVectorPtrHandler(OnMotionFeatureVector_);
			m_pVC.op_MemberSelection().JoystickMoved -= new FloatFloatHandler(OnJoystickMoved_);
			m_pVC.op_MemberSelection().JoystickZoomed -= new FloatHandler(OnJoystickZoomed_);
			m_pVC.op_MemberSelection().ImageSourceValid -= new BoolHandler(OnImageSourceValid_);
			m_pVC.op_MemberSelection().InfoChanged -= new InfoChangedHandler(OnInfoChanged_);
		}

		/// <summary>
		/// DoDragDrop blocks until the drag ends, so the drag-and-drop state lasts for the whole
		/// operation. An armed panel offers copy only, while others allow move or copy.
		/// </summary>
		private void DoDragDrop_()
		{
			m_state = ImagePanelState_t.imagePanelStateDragAndDrop;
			m_dragBoxFromMouseDown = Rectangle.Empty;
			DataObject dataObject = new DataObject();
			dataObject.SetData(typeof(ClientRefObject), new ClientObjectPanel(this));
			DragDropEffects effects = DragDropEffects.Copy;
			if (m_bArmed)
			{
				effects = DragDropEffects.Copy;
			}
			else
			{
				effects = DragDropEffects.Move | DragDropEffects.Copy;
			}
			this.DoDragDrop(dataObject, effects);
			m_state = ImagePanelState_t.imagePanelStateNone;
		}

		/// <summary>
		/// With default overlays, the global set is adopted as is. Otherwise only the
		/// clientSpeakers bit follows the global set, and the other enumerated bits keep their
		/// values.
		/// </summary>
		private void OnOverlaysChanged_(uint overlays)
		{
			if (!m_bUseDefaultOverlays)
			{
				if ((overlays & (uint)ImagePanelOverlayType.clientSpeakers) != 0)
				{
					m_enumeratedOverlays = EnumeratedOverlays | (uint)ImagePanelOverlayType.clientSpeakers;
				}
				else
				{
					m_enumeratedOverlays = EnumeratedOverlays & ~(uint)ImagePanelOverlayType.clientSpeakers;
				}
			}
			else
			{
				m_enumeratedOverlays = overlays;
			}
		}

		/// <summary>
		/// Resends the last continuous PTZ state on every tick while the continuous timer runs.
		/// </summary>
		private void OnContinuousCommandTimerTick_(object sender, EventArgs e)
		{
			DoSendPTZCommand_(true, m_continuousPtzState);
		}

		/// <summary>
		/// A queued state is sent and then cleared. A tick with nothing queued hands over to the
		/// continuous timer, which keeps repeating the last state.
		/// </summary>
		private void OnPendingCommandTimerTick_(object sender, EventArgs e)
		{
			if (m_pendingPtzState.state == ImagePanelPTZState_t.imagePanelPTZNone)
			{
				m_pendingCommandTimer.Stop();
				m_continuousCommandTimer.Start();
			}
			else
			{
				DoSendPTZCommand_(true, m_pendingPtzState);
				m_pendingPtzState = default(ImagePanelPTZValues_t);
			}
		}

		/// <summary>
		/// Step zooms stop once their deadline passes and reset m_zoomCommand. Continuous zooms
		/// resend their start command every 5000 ms until SendZoomCommand_ receives none.
		/// </summary>
		private void OnZoomTimerTick_(object sender, EventArgs e)
		{
			if (m_zoomCommand == ZoomCommand_t.stepIn || m_zoomCommand == ZoomCommand_t.stepOut)
			{
				if (DateTime.Now >= m_stopZoomTime)
				{
					DoSendZoomCommand_(false, false);
					m_zoomTimer.Stop();
					m_zoomCommand = ZoomCommand_t.none;
				}
			}
			else if (m_zoomCommand == ZoomCommand_t.startZoomIn || m_zoomCommand == ZoomCommand_t.startZoomOut)
			{
				if (DateTime.Now >= m_stopZoomTime)
				{
					DoSendZoomCommand_(true, m_zoomCommand == ZoomCommand_t.startZoomIn);
					DateTime now = DateTime.Now;
					m_stopZoomTime = now.AddMilliseconds(5000.0);
				}
			}
		}

		/// <summary>
		/// Alternates the count between 3 and 2 so UpdateBorderColour_ switches colours on each
		/// tick.
		/// </summary>
		private void OnFlashTimerTick_(object sender, EventArgs e)
		{
			if (m_flashCount == 3)
			{
				m_flashCount = 2;
			}
			else
			{
				m_flashCount = 3;
			}
			UpdateBorderColour_();
		}

		private void OnArmedPanelsEnabled_(bool bEnabled)
		{
			m_pArmedButton.Visible = bEnabled;
		}

		/// <summary>
		/// Snaps to the block grid relative to the image origin. With a 16-pixel block and image
		/// left 10, x 45 becomes 42. The C# % operator keeps the sign, so negative offsets round
		/// toward zero, and a zero block size throws DivideByZeroException.
		/// </summary>
		private Point SnapToBlock_(Point point)
		{
			Rectangle imageBounds = m_imageBounds;
			point.X -= imageBounds.Left;
			point.Y -= imageBounds.Top;
			int extraWidth = point.X % m_selectionBlockSize.Width;
			point.X = point.X - extraWidth;
			int extraHeight = point.Y % m_selectionBlockSize.Height;
			point.Y = point.Y - extraHeight;
			return new Point(imageBounds.Left + point.X, imageBounds.Top + point.Y);
		}

		/// <summary>
		/// Left and top round down to the grid, while right and bottom round down and then add one
		/// block. With a 16-pixel block, x from 5 to 37 becomes 0 to 48, and a right edge already
		/// at 32 still grows to 48.
		/// </summary>
		private Rectangle SnapToBlock_(Rectangle rect)
		{
			Rectangle imageBounds = m_imageBounds;
			rect.X -= imageBounds.Left;
			rect.Y -= imageBounds.Top;
			int extraWidth = rect.Left % m_selectionBlockSize.Width;
			int blocksWide = rect.Left - extraWidth;
			int extraHeight = rect.Top % m_selectionBlockSize.Height;
			int blocksHigh = rect.Top - extraHeight;
			int extraRightWidth = rect.Right % m_selectionBlockSize.Width;
			int blocksRightWide = rect.Right - extraRightWidth;
			int wideRight = m_selectionBlockSize.Width + blocksRightWide;
			int extraBottomHeight = rect.Bottom % m_selectionBlockSize.Height;
			int blocksBottomHigh = rect.Bottom - extraBottomHeight;
			int highBottom = m_selectionBlockSize.Height + blocksBottomHigh;
			rect = new Rectangle(imageBounds.Left + blocksWide, imageBounds.Top + blocksHigh, wideRight - blocksWide, highBottom - blocksHigh);
			return rect;
		}

		/// <summary>
		/// Destruct runs first, while the view controller and timers are still alive for unhooking.
		/// The nested finally blocks ensure each later resource is disposed even if an earlier
		/// disposal throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					Destruct();
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						try
						{
							((IDisposable)m_flashTimer).Dispose();
						}
						finally
						{
							try
							{
								((IDisposable)m_pNativeImpl).Dispose();
							}
							finally
							{
								try
								{
									((IDisposable)m_pVC).Dispose();
								}
								finally
								{
									try
									{
										((IDisposable)m_zoomTimer).Dispose();
									}
									finally
									{
										try
										{
											((IDisposable)m_pendingCommandTimer).Dispose();
										}
										finally
										{
											try
											{
												((IDisposable)m_continuousCommandTimer).Dispose();
											}
											finally
											{
												((IDisposable)m_pDeviceCmdVC).Dispose();
											}
										}
									}
								}
							}
						}
					}
				}
			}
			else
			{
				try
				{
					FinalDestruct();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
