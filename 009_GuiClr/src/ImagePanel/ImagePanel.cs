/*
 * Drives a single video display panel. It picks a live or playback source, lays out the border,
 * alert strip and image window, and lets the user edit an ROI with the mouse. It also turns mouse,
 * wheel and joystick input into digital zoom or paced pan-tilt and zoom commands, and keeps mask,
 * overlay and drag-rectangle state. Most setters compare against the stored field and only call
 * DoLayout_, UpdateZoomState_ or UpdateCursor_ on a real change. Points and rectangles move
 * between display space and image space through the Rotate overloads, which read the rotation held
 * in the native state behind NativeImpl. Dispose calls Destruct_ first, so handlers are unhooked
 * while the objects they hang on still exist, and then releases the timers, native state and VC
 * objects.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using EagleClr;
using GuiClr.App;
using CmnClient.Models;
using CmnSys;
using GuiClr.Base.Helpers;

namespace GuiClr.ImagePanel
{
	public partial class ImagePanel : ChildPanel, IImagePanelObserverHost
	{
		/// <summary>
		/// Only streamModePlayback selects playback; any other mode value falls through to the live
		/// source.
		/// </summary>
		public unsafe void SetImageSourceLivePlayback( StreamMode_t streamMode, DeviceAddress* device )
		{
			if ( streamMode == StreamMode_t.streamModePlayback )
				SetImageSourcePlayback( device );
			else
				SetImageSourceLive( device );
		}

		/// <summary>
		/// A null panel is ignored and the current source is kept; otherwise this panel's source is
		/// set from the address of the other panel's native imageSource.
		/// </summary>
		public unsafe void CloneImageSource( ImagePanel pImagePanel )
		{
			if ( pImagePanel != null )
				SetImageSource_( &pImagePanel.NativeImpl->imageSource );
		}

		/// <summary>
		/// Keeps the current device and server and only switches the source to live.
		/// </summary>
		public unsafe void GoLiveMode()
		{
			SetImageSourceLive( DeviceAndServer );
		}

		/// <summary>
		/// Uses the same device address as GoLiveMode, so toggling between the two modes never
		/// changes the device.
		/// </summary>
		public unsafe void GoPlaybackMode()
		{
			SetImageSourcePlayback( DeviceAndServer );
		}

		public void Suspend()
		{
		}

		public void Resume()
		{
		}

		/// <summary>
		/// Zooms about the image centre (0.5, 0.5) with factor 0.8, through the same overload that
		/// the wheel and click handlers call with the cursor position.
		/// </summary>
		public void Zoom( bool bIn )
		{
			Zoom( bIn, 0.5F, 0.5F, 0.8F );
		}

		/// <summary>
		/// Layout is redone only on a real transition, because ImageWindowBounds_ subtracts the
		/// border on each side only while it is enabled.
		/// </summary>
		public void EnableBorder()
		{
			if ( !m_borderEnabled )
			{
				m_borderEnabled = true;
				DoLayout_();
			}
		}

		public void DisableBorder()
		{
			if ( m_borderEnabled )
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
		/// Clamps to 1..20, so 0 becomes 1 and 35 becomes 20; OnSelectedChanged_ feeds 7 or 4 here.
		/// A disabled border does not affect the image bounds, so no layout is needed in that case.
		/// </summary>
		public void SetBorderWidth( uint width )
		{
			if ( width < 1U )
				width = 1U;
			else if ( width > 20U )
				width = 20U;

			if ( width != m_borderWidth )
			{
				m_borderWidth = width;
				if ( m_borderEnabled )
					DoLayout_();
			}
		}

		/// <summary>
		/// Overlay bitmask kept by OnOverlaysChanged_, either copied whole or with only bit 2048
		/// tracked, depending on UseDefaultOverlays.
		/// </summary>
		public uint EnumeratedOverlays
		{
			get
			{
				return m_enumeratedOverlays;
			}
		}

		public bool UseDefaultOverlays
		{
			set
			{
				m_bUseDefaultOverlays = value;
			}
		}

		/// <summary>
		/// Mouse ROI hover and ROI drags are only possible while this is imagePanelStateNone.
		/// </summary>
		public ImagePanelState_t DefaultState
		{
			get
			{
				return m_defaultState;
			}
			set
			{
				// Setting the same value again neither updates the cursor nor raises
				// DefaultStateChanged.
				if ( m_defaultState != value )
				{
					m_defaultState = value;
					UpdateCursor_();
					raise_DefaultStateChanged();
				}
			}
		}

		public event VoidHandler DefaultStateChanged;

		protected void raise_DefaultStateChanged()
		{
			// The delegate is copied to a local before the null test, so a handler removed between
			// the test and the call cannot cause a call through null; the raise_ methods below
			// follow the same pattern.
			VoidHandler handler = DefaultStateChanged;
			if ( handler != null )
				handler();
		}

		public ZoomState_t FixedState
		{
			get
			{
				return m_fixedState;
			}
			set
			{
				if ( m_fixedState != value )
				{
					// Changes only recompute the zoom state, so they do not touch the layout.
					m_fixedState = value;
					UpdateZoomState_();
				}
			}
		}

		public bool AllowZoomAndPan
		{
			get
			{
				return m_bAllowZoomAndPan;
			}
			set
			{
				// Turning this off forces zoomStateNone directly rather than recomputing. That
				// also lets the ROI mouse handlers run, since they require zoomStateNone, and the
				// wheel handler stops zooming because it checks this flag.
				if ( m_bAllowZoomAndPan != value )
				{
					m_bAllowZoomAndPan = value;
					if ( value )
						UpdateZoomState_();
					else
						m_zoomState = ZoomState_t.zoomStateNone;

					UpdateCursor_();
				}
			}
		}

		public bool AllowMechanicalZoomAndPan
		{
			set
			{
				if ( m_bAllowMechanicalZoomAndPan != value )
				{
					// Write-only flag; each change recomputes the zoom state.
					m_bAllowMechanicalZoomAndPan = value;
					UpdateZoomState_();
				}
			}
		}

		public override bool Armed
		{
			get
			{
				return m_bArmed;
			}
		}

		/// <summary>
		/// Returns the address of a field in the native state rather than a copy, which is why
		/// GoLiveMode and GoPlaybackMode can pass it straight back into the source setters.
		/// </summary>
		public unsafe DeviceAddress* DeviceAndServer
		{
			get
			{
				return &NativeImpl->deviceAndServer;
			}
		}

		/// <summary>
		/// The cast to ushort is unchecked, so a window wider than 65535 pixels would wrap.
		/// </summary>
		public virtual ushort ImagePanelWidth
		{
			get
			{
				return (ushort) m_pImageWindow.Width;
			}
		}

		public virtual ushort ImagePanelHeight
		{
			get
			{
				return (ushort) m_pImageWindow.Height;
			}
		}

		public virtual bool StreamingEnabled
		{
			get
			{
				return Active;
			}
		}

		public virtual IntPtr StreamGroupM
		{
			get
			{
				return StreamGroup.StreamGroupModel;
			}
		}

		public virtual unsafe IntPtr ImageSource
		{
			get
			{
				return new IntPtr( (void*) Module1.GetImageSource( &NativeImpl->imageSource ) );
			}
		}

		/// <summary>
		/// Gives the handle of the inner image window, not of the panel itself, so native rendering
		/// targets the child control.
		/// </summary>
		public virtual unsafe HWND__* ParentWindowHandle
		{
			get
			{
				IntPtr handle = m_pImageWindow.Handle;
				return (HWND__*) handle.ToPointer();
			}
		}

		/// <summary>
		/// Stored bounds are in image orientation; this rotates them to display orientation
		/// (bToImageSpace false). UnrotatedImageBounds returns the stored value as is.
		/// </summary>
		public Rectangle ImageBounds
		{
			get
			{
				return Rotate( m_imageBounds, false );
			}
		}

		public Rectangle UnrotatedImageBounds
		{
			get
			{
				return m_imageBounds;
			}
		}

		public Rectangle DefaultImageBounds
		{
			get
			{
				return m_defaultImageBounds;
			}
		}

		public unsafe Media.ImgRotation_t Rotation
		{
			get
			{
				return (Media.ImgRotation_t) NativeImpl->rotation;
			}
		}

		public event VoidHandler ImageBoundsChanged;

		protected void raise_ImageBoundsChanged()
		{
			VoidHandler handler = ImageBoundsChanged;
			if ( handler != null )
				handler();
		}

		public event VoidHandler DeviceAndServerChanged;

		protected void raise_DeviceAndServerChanged()
		{
			VoidHandler handler = DeviceAndServerChanged;
			if ( handler != null )
				handler();
		}

		public event VoidHandler StreamModeChanged;

		protected void raise_StreamModeChanged()
		{
			VoidHandler handler = StreamModeChanged;
			if ( handler != null )
				handler();
		}

		public Control ImageWindow
		{
			get
			{
				return m_pImageWindow;
			}
		}

		public bool AllowDroppedDevices
		{
			set
			{
				m_bAllowDroppedDevices = value;
			}
		}

		public bool SelectDeviceOnClick
		{
			set
			{
				m_bSelectDeviceOnClick = value;
			}
		}

		public bool HighlightSelected
		{
			set
			{
				// Only stores the flag; OnPaint and OnSelectedChanged_ read it on their next run.
				if ( m_bHighlightSelected != value )
					m_bHighlightSelected = value;
			}
		}

		public bool MatchImageAspectRatio
		{
			get
			{
				return m_bMatchImageAspectRatio;
			}
			set
			{
				// Toggling triggers layout, because ImageWindowBounds_ letterboxes the image
				// window only while this is set.
				if ( m_bMatchImageAspectRatio != value )
				{
					m_bMatchImageAspectRatio = value;
					DoLayout_();
				}
			}
		}

		public Size SelectionBlockSize
		{
			get
			{
				return m_selectionBlockSize;
			}
			set
			{
				// The mask is refilled only when the block width is positive and image bounds are
				// known; otherwise the new size is just stored.
				if ( m_selectionBlockSize != value )
				{
					m_selectionBlockSize = value;
					if ( m_selectionBlockSize.Width > 0 && !ImageBounds.IsEmpty )
						FillMask_( true, false );
				}
			}
		}

		public event ImagePanelHandler StreamingEnabledChanged;

		protected void raise_StreamingEnabledChanged( ImagePanel pImagePanel )
		{
			ImagePanelHandler handler = StreamingEnabledChanged;
			if ( handler != null )
				handler( pImagePanel );
		}

		public event VoidHandler MaskChanged;

		protected void raise_MaskChanged()
		{
			VoidHandler handler = MaskChanged;
			if ( handler != null )
				handler();
		}

		/// <summary>
		/// Passes true as the second argument, whereas the SelectionBlockSize setter passes false.
		/// </summary>
		public void FillMask( bool bSet )
		{
			FillMask_( bSet, true );
		}

		public unsafe Media.FeatureVector* Mask
		{
			get
			{
				return Module1.GetMask( &NativeImpl->mask );
			}
			set
			{
				// Null resets the native mask, recreates the feature vector and pushes the change
				// into the feature-vector mask.
				if ( value == null )
				{
					Module1.ResetMask( &NativeImpl->mask );
					CreateFeatureVector_();
					UpdateFeatureVectorMask_( false );
				}
				else
				{
					// The mask dimensions are taken from the incoming vector before it is
					// assigned, and the resample flag is cleared until the branch below decides.
					m_bResampleMask = false;
					NativeImpl->maskWidth = Module1.GetFeatureVectorWidth( value );
					NativeImpl->maskHeight = Module1.GetFeatureVectorHeight( value );

					// This tests the mask that was already held, before the assignment. If that
					// mask was non-empty and image bounds exist, the new mask is applied at once.
					// Otherwise m_bResampleMask is set so it is applied later.
					if ( !Module1.IsMaskEmpty( &NativeImpl->mask ) && !ImageBounds.IsEmpty )
					{
						Module1.AssignMask( &NativeImpl->mask, value );
						UpdateFeatureVectorMask_( false );
					}
					else
					{
						Module1.AssignMask( &NativeImpl->mask, value );
						m_bResampleMask = true;
					}
				}
			}
		}

		public Rectangle ROI
		{
			get
			{
				return m_roi;
			}
			set
			{
				// A zero width or height clears the ROI to (-1,-1,-1,-1). HasROI rejects that
				// value because of the negative left, so (10,10,0,50) removes the ROI.
				if ( value.Width == 0 || value.Height == 0 )
					value = new Rectangle( -1, -1, -1, -1 );

				if ( m_roi != value )
				{
					// Layout must follow the change, because DoLayout_ shrinks the image window to
					// the ROI's place while an ROI exists.
					m_roi = value;
					DoLayout_();
					Invalidate();
				}
			}
		}

		public bool HasROI
		{
			get
			{
				Rectangle imageBounds = ImageBounds;
				// Needs known image bounds as well as a non-negative ROI, so an ROI set before the
				// first image arrives has no effect until bounds exist.
				return !imageBounds.IsEmpty && m_roi.Left >= 0 && m_roi.Top >= 0 && m_roi.Width >= 0 && m_roi.Height >= 0;
			}
		}

		public event ROIChangeRequestHandler ROIChange;

		/// <summary>
		/// The rectangle is passed by ref so handlers may adjust it; OnMouseMove_ passes it in
		/// image orientation, together with the handle state.
		/// </summary>
		protected void raise_ROIChange( ref Rectangle roi, ImagePanelROIState_t roiState )
		{
			ROIChangeRequestHandler handler = ROIChange;
			if ( handler != null )
				handler( ref roi, roiState );
		}

		public event VoidHandler ROICommitted;

		protected void raise_ROICommitted()
		{
			VoidHandler handler = ROICommitted;
			if ( handler != null )
				handler();
		}

		public static event ImagePanelHandler FocusedImagePanelChanged;

		/// <summary>
		/// Static event, raised for any panel; the panel that took focus is passed to the handlers.
		/// </summary>
		protected static void raise_FocusedImagePanelChanged( ImagePanel pImagePanel )
		{
			ImagePanelHandler handler = FocusedImagePanelChanged;
			if ( handler != null )
				handler( pImagePanel );
		}

		public RectangleF DragRectangle
		{
			get
			{
				return m_dragRectangle;
			}
			set
			{
				// An all-zero rectangle means reset. SetDefaultDragRectangle_ then recomputes a
				// centred square and raises DragRectangleChanged. Any other value only redraws the
				// overlay and raises nothing.
				m_dragRectangle = value;
				if ( m_dragRectangle.Left == 0.0F && m_dragRectangle.Top == 0.0F && m_dragRectangle.Width == 0.0F && m_dragRectangle.Height == 0.0F )
					SetDefaultDragRectangle_();
				else
					UpdateDragRectangleOverlay_();
			}
		}

		public event VoidHandler DragRectangleChanged;

		protected void raise_DragRectangleChanged()
		{
			VoidHandler handler = DragRectangleChanged;
			if ( handler != null )
				handler();
		}

		public bool DragRectangleOneMegapixel
		{
			get
			{
				return m_bDragRectangleOneMegapixel;
			}
			set
			{
				m_bDragRectangleOneMegapixel = value;
			}
		}

		public bool SendHistograms
		{
			get
			{
				return m_bSendHistograms;
			}
		}

		public event HistogramHandler Histogram;

		protected unsafe void raise_Histogram( HistogramPtr_t* pHistogram )
		{
			HistogramHandler handler = Histogram;
			if ( handler != null )
				handler( pHistogram );
		}

		public bool SendMotionFeatureVectors
		{
			get
			{
				return m_bSendMotionFeatureVectors;
			}
		}

		public event FeatureVectorHandler MotionFeatureVector;

		protected unsafe void raise_MotionFeatureVector( Media.FeatureVector* pFeatureVector )
		{
			FeatureVectorHandler handler = MotionFeatureVector;
			if ( handler != null )
				handler( pFeatureVector );
		}

		public bool ShowContextMenu
		{
			get
			{
				return m_bShowContextMenu;
			}
			set
			{
				m_bShowContextMenu = value;
			}
		}

		public bool ShowCaptionBar
		{
			get
			{
				return m_bShowCaptionBar;
			}
			set
			{
				if ( m_bShowCaptionBar != value )
				{
					// The top-right group and every observer follow the flag; UpdateFocusButton_
					// does nothing while it is false.
					m_bShowCaptionBar = value;
					m_pTopRightGroup.Visible = value;

					foreach ( ImagePanelObserver observer in m_observers )
						observer.ShowCaptionBar = m_bShowCaptionBar;
				}
			}
		}

		public bool ShowVolumeControl
		{
			get
			{
				return m_pClientSpeaker != null;
			}
			set
			{
				// The speaker's presence is the flag. Speaker and microphone are created and
				// removed as a pair, and each control is removed from the group before it is
				// disposed.
				if ( ( m_pClientSpeaker != null ) != value )
				{
					if ( value )
					{
						m_pClientSpeaker = new ImagePanelClientSpeaker();
						m_pClientMicrophone = new ImagePanelClientMicrophone();
						m_pBottomRightGroup.AddControl( m_pClientSpeaker );
						m_pBottomRightGroup.AddControl( m_pClientMicrophone );
					}
					else
					{
						m_pBottomRightGroup.RemoveControl( m_pClientSpeaker );
						m_pBottomRightGroup.RemoveControl( m_pClientMicrophone );

						if ( m_pClientSpeaker != null )
							m_pClientSpeaker.Dispose();
						m_pClientSpeaker = null;

						if ( m_pClientMicrophone != null )
							m_pClientMicrophone.Dispose();
						m_pClientMicrophone = null;
					}
				}
			}
		}

		public ImagePanelClientSpeaker ClientSpeaker
		{
			get
			{
				return m_pClientSpeaker;
			}
		}

		public ImagePanelClientMicrophone ClientMicrophone
		{
			get
			{
				return m_pClientMicrophone;
			}
		}

		public ImagePanelRecording Recording
		{
			get
			{
				return m_pRecording;
			}
		}

		public ImagePanelDigitalOutput DigitalOutput
		{
			get
			{
				return m_pDigitalOutput;
			}
		}

		public ImagePanelTextTransact TextTransact
		{
			get
			{
				return m_pTextTransact;
			}
		}

		public unsafe ImagePanelAlert Alert
		{
			get
			{
				// Returns the alert held by the alert control, or null when no control exists.
				if ( m_pAlert == null )
					return null;

				return m_pAlert.Alert;
			}
			set
			{
				// Null disposes the alert strip, and if a flash is running also zeroes the count
				// and stops the flash timer, then redoes the layout so the image window regains
				// the strip's height.
				if ( value == null )
				{
					if ( m_pAlert != null )
					{
						m_pAlert.Dispose();
						m_pAlert = null;

						// Recolours once with the control gone; the second call below recolours
						// again after the flash count is reset.
						UpdateBorderColour_();

						if ( m_flashCount > 0 )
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
					// The strip is created once and reused for later alerts; its DeviceChange
					// switches this panel to a live source.
					if ( m_pAlert == null )
					{
						m_pAlert = new ImagePanelAlertControl( this );
						m_pAlert.DeviceChange += SetImageSourceLive;
						DoLayout_();
					}

					m_pAlert.Alert = value;
					Start();
					UpdateBorderColour_();
				}

				// Raised on every assignment, including null assigned while no alert was present.
				raise_AlertChanged();
			}
		}

		public event VoidHandler AlertChanged;

		protected void raise_AlertChanged()
		{
			VoidHandler handler = AlertChanged;
			if ( handler != null )
				handler();
		}

		public void ToggleFocusMode()
		{
			// Without a parent view panel nothing toggles, but the focus button is still
			// refreshed.
			if ( ParentViewPanel != null )
			{
				if ( ParentViewPanel.FocusMode )
					ParentViewPanel.LeaveFocusMode();
				else
					ParentViewPanel.EnterFocusMode( this );
			}

			UpdateFocusButton_();
		}

		public event PointHandler ContextMenuShown;

		protected void raise_ContextMenuShown( ref Point mousePoint )
		{
			PointHandler handler = ContextMenuShown;
			if ( handler != null )
				handler( ref mousePoint );
		}

		public void Flash()
		{
			// Starts the flash cycle. OnFlashTimerTick_ alternates the count between 3 and 2, so
			// UpdateBorderColour_ alternates between the alert brush and the normal brush. Setting
			// Alert to null resets the count to 0 and stops the timer.
			m_flashCount = 3;
			UpdateBorderColour_();
			m_flashTimer.Start();
		}

		public bool RegisterModeWithTracker
		{
			get
			{
				return m_bRegisterModeWithTracker;
			}
		}

		public virtual Control WindowControl
		{
			get
			{
				return this;
			}
		}

		public override ChildPanel Clone()
		{
			// The clone shows the same source and is started at once; the alert is carried over
			// only from an armed panel, and the clone flashes to show it.
			ImagePanel pImagePanel = new ImagePanel();
			pImagePanel.CloneImageSource( this );
			pImagePanel.Start();

			if ( Armed && Alert != null )
			{
				ImagePanelAlertManager.Instance.SetImagePanelAlert( pImagePanel, Alert );
				pImagePanel.Flash();
			}

			return pImagePanel;
		}

		public static event ImagePanelHandler ImagePanelCreated;

		protected static void raise_ImagePanelCreated( ImagePanel pImagePanel )
		{
			ImagePanelHandler handler = ImagePanelCreated;
			if ( handler != null )
				handler( pImagePanel );
		}

		/// <summary>
		/// Maps an ROI edge or corner handle through the rotation; bToImageSpace picks the
		/// direction. With 180 degrees left and right swap. With 90 degrees towards image space
		/// roiLeft becomes roiBottom. Unrotated states and roiNone come back unchanged.
		/// </summary>
		public ImagePanelROIState_t Rotate( ImagePanelROIState_t state, bool bToImageSpace )
		{
			Media.ImgRotation_t rotation = Rotation;

			if ( rotation == Media.ImgRotation_t.imgRotation180 )
			{
				switch ( state )
				{
					case ImagePanelROIState_t.roiLeft:			return ImagePanelROIState_t.roiRight;
					case ImagePanelROIState_t.roiTop:			return ImagePanelROIState_t.roiBottom;
					case ImagePanelROIState_t.roiRight:			return ImagePanelROIState_t.roiLeft;
					case ImagePanelROIState_t.roiBottom:		return ImagePanelROIState_t.roiTop;
					case ImagePanelROIState_t.roiTopLeft:		return ImagePanelROIState_t.roiBottomRight;
					case ImagePanelROIState_t.roiTopRight:		return ImagePanelROIState_t.roiBottomLeft;
					case ImagePanelROIState_t.roiBottomRight:	return ImagePanelROIState_t.roiTopLeft;
					case ImagePanelROIState_t.roiBottomLeft:	return ImagePanelROIState_t.roiTopRight;
				}
			}
			else if ( ( rotation == Media.ImgRotation_t.imgRotation90 && bToImageSpace ) || ( rotation == Media.ImgRotation_t.imgRotation270 && !bToImageSpace ) )
			{
				switch ( state )
				{
					case ImagePanelROIState_t.roiLeft:			return ImagePanelROIState_t.roiBottom;
					case ImagePanelROIState_t.roiTop:			return ImagePanelROIState_t.roiLeft;
					case ImagePanelROIState_t.roiRight:			return ImagePanelROIState_t.roiTop;
					case ImagePanelROIState_t.roiBottom:		return ImagePanelROIState_t.roiRight;
					case ImagePanelROIState_t.roiTopLeft:		return ImagePanelROIState_t.roiBottomLeft;
					case ImagePanelROIState_t.roiTopRight:		return ImagePanelROIState_t.roiTopLeft;
					case ImagePanelROIState_t.roiBottomRight:	return ImagePanelROIState_t.roiTopRight;
					case ImagePanelROIState_t.roiBottomLeft:	return ImagePanelROIState_t.roiBottomRight;
				}
			}
			else if ( ( rotation == Media.ImgRotation_t.imgRotation270 && bToImageSpace ) || ( rotation == Media.ImgRotation_t.imgRotation90 && !bToImageSpace ) )
			{
				switch ( state )
				{
					case ImagePanelROIState_t.roiLeft:			return ImagePanelROIState_t.roiTop;
					case ImagePanelROIState_t.roiTop:			return ImagePanelROIState_t.roiRight;
					case ImagePanelROIState_t.roiRight:			return ImagePanelROIState_t.roiBottom;
					case ImagePanelROIState_t.roiBottom:		return ImagePanelROIState_t.roiLeft;
					case ImagePanelROIState_t.roiTopLeft:		return ImagePanelROIState_t.roiTopRight;
					case ImagePanelROIState_t.roiTopRight:		return ImagePanelROIState_t.roiBottomRight;
					case ImagePanelROIState_t.roiBottomRight:	return ImagePanelROIState_t.roiBottomLeft;
					case ImagePanelROIState_t.roiBottomLeft:	return ImagePanelROIState_t.roiTopLeft;
				}
			}

			return state;
		}

		/// <summary>
		/// Rotates two opposite corners and rebuilds with Min and Abs, so the size stays
		/// non-negative after a flip. On normalized input (0.1,0.2,0.3,0.4) at 180 degrees the
		/// corners become (0.9,0.8) and (0.6,0.4), giving (0.6,0.4,0.3,0.4).
		/// </summary>
		public RectangleF Rotate( RectangleF rect, bool bToImageSpace )
		{
			PointF topLeft = Rotate( new PointF( rect.Left, rect.Top ), bToImageSpace );
			PointF bottomRight = Rotate( new PointF( rect.Right, rect.Bottom ), bToImageSpace );

			return new RectangleF( Math.Min( topLeft.X, bottomRight.X ), Math.Min( topLeft.Y, bottomRight.Y ), Math.Abs( topLeft.X - bottomRight.X ), Math.Abs( topLeft.Y - bottomRight.Y ) );
		}

		/// <summary>
		/// Works in normalized 0..1 coordinates. 180 degrees mirrors both axes. 90 degrees towards
		/// image space maps (x,y) to (y,1-x), so (0.2,0.7) becomes (0.7,0.8). The reverse direction
		/// uses the opposite formula, so a round trip returns the input.
		/// </summary>
		public PointF Rotate( PointF point, bool bToImageSpace )
		{
			Media.ImgRotation_t rotation = Rotation;

			if ( rotation == Media.ImgRotation_t.imgRotation180 )
				return new PointF( (float) ( 1.0 - point.X ), (float) ( 1.0 - point.Y ) );

			if ( ( rotation == Media.ImgRotation_t.imgRotation90 && bToImageSpace ) || ( rotation == Media.ImgRotation_t.imgRotation270 && !bToImageSpace ) )
				return new PointF( point.Y, (float) ( 1.0 - point.X ) );

			if ( ( rotation == Media.ImgRotation_t.imgRotation270 && bToImageSpace ) || ( rotation == Media.ImgRotation_t.imgRotation90 && !bToImageSpace ) )
				return new PointF( (float) ( 1.0 - point.Y ), point.X );

			return point;
		}

		public Rectangle Rotate( Rectangle rect, bool bToImageSpace )
		{
			// An all-zero rectangle is returned unchanged, so Rectangle.Empty stays empty and
			// IsEmpty tests on rotated bounds still work.
			if ( rect.X == 0 && rect.Y == 0 && rect.Width == 0 && rect.Height == 0 )
				return rect;

			Point topLeft = Rotate( new Point( rect.Left, rect.Top ), bToImageSpace );
			Point bottomRight = Rotate( new Point( rect.Right, rect.Bottom ), bToImageSpace );

			return new Rectangle( Math.Min( topLeft.X, bottomRight.X ), Math.Min( topLeft.Y, bottomRight.Y ), Math.Abs( topLeft.X - bottomRight.X ), Math.Abs( topLeft.Y - bottomRight.Y ) );
		}

		public Point Rotate( Point point, bool bToImageSpace )
		{
			Media.ImgRotation_t rotation = Rotation;
			// Integer points are mirrored against int.MaxValue instead of the image size, so the
			// results are large numbers. Only a round trip is meaningful: at 180 degrees (10,20)
			// becomes (MaxValue-10, MaxValue-20), and rotating that again gives (10,20).
			Size extent = new Size( int.MaxValue, int.MaxValue );

			if ( rotation == Media.ImgRotation_t.imgRotation180 )
				return new Point( extent.Width - Math.Min( point.X, extent.Width ), extent.Height - Math.Min( point.Y, extent.Height ) );

			// Towards image space at 90 degrees (x,y) becomes (y, MaxValue-x); the reverse branch
			// below turns that back into (x,y).
			if ( ( rotation == Media.ImgRotation_t.imgRotation90 && bToImageSpace ) || ( rotation == Media.ImgRotation_t.imgRotation270 && !bToImageSpace ) )
				return new Point( point.Y, extent.Height - Math.Min( point.X, extent.Height ) );

			if ( ( rotation == Media.ImgRotation_t.imgRotation270 && bToImageSpace ) || ( rotation == Media.ImgRotation_t.imgRotation90 && !bToImageSpace ) )
				return new Point( extent.Width - Math.Min( point.Y, extent.Width ), point.X );

			return point;
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			// In ROI mode the panel is black, the full-image frame is filled with the workspace
			// colour 3 px beyond its edges, and an etched border surrounds the image window.
			if ( HasROI )
			{
				e.Graphics.Clear( Color.Black );

				Rectangle imageBounds = ImageWindowBounds_;
				Rectangle windowBounds = m_pImageWindow.Bounds;

				imageBounds.Inflate( 3, 3 );
				e.Graphics.FillRectangle( SystemBrushes.AppWorkspace, imageBounds );

				windowBounds.Inflate( 3, 3 );
				ControlPaint.DrawBorder3D( e.Graphics, windowBounds, Border3DStyle.Etched );

				// While an ROI drag hides the image window, a translucent white wash (alpha 40)
				// marks where the window sits.
				if ( m_state == ImagePanelState_t.imagePanelStateROI )
				{
					using ( SolidBrush brush = new SolidBrush( Color.FromArgb( 40, 255, 255, 255 ) ) )
						e.Graphics.FillRectangle( brush, m_pImageWindow.Bounds );
				}
			}
			else
			{
				e.Graphics.Clear( BackColor );

				if ( m_borderEnabled )
				{
					Rectangle rect = new Rectangle( 0, 0, Width, Height );
					// The solid border is drawn first, the alert strip is filled with the same
					// brush, and the 3 px selection border is drawn last over the outer edge.
					DrawHelper.DrawSolidBorder( e.Graphics, m_pBorderBrush, ref rect, (int) m_borderWidth );

					if ( m_pAlert != null )
						e.Graphics.FillRectangle( m_pBorderBrush, m_pAlert.Bounds );

					if ( Selected && m_bHighlightSelected )
					{
						Brush selectedBrush = DrawHelper.GetControlBrush( DrawHelper.BrushType_t.selectedBrush );
						DrawHelper.DrawSolidBorder( e.Graphics, selectedBrush, ref rect, 3 );
					}

					base.OnPaint( e );
				}
			}
		}

		protected virtual void OnDragEnter_( object sender, DragEventArgs e )
		{
			// Drag events are forwarded only while dropped devices are allowed and the panel is
			// not armed. The same handlers are also attached to the image window, which is why
			// they take a sender.
			if ( m_bAllowDroppedDevices && !m_bArmed )
				raise_UnhandledDragEnter( this, e );
		}

		protected override void OnDragEnter( DragEventArgs e )
		{
			OnDragEnter_( this, e );
		}

		protected virtual void OnDragDrop_( object sender, DragEventArgs e )
		{
			if ( m_bAllowDroppedDevices && !m_bArmed )
				raise_UnhandledDragDrop( this, e );
		}

		protected override void OnDragDrop( DragEventArgs e )
		{
			OnDragDrop_( this, e );
		}

		/// <summary>
		/// Paces pan-tilt commands. A non-active value stops both timers and sends a stop. While
		/// the pending timer runs, new values are only queued, so fast mouse moves send at most one
		/// command per tick. Otherwise the command is sent now and the pending timer starts.
		/// OnPendingCommandTimerTick_ sends any queued value, and when none is left it hands over
		/// to the continuous timer, which repeats the last value.
		/// </summary>
		protected virtual void SendPanTiltCommand_( bool bPtzActive, ImagePanelPTZValues_t ptzValues )
		{
			// Zoom-in values are sent once as active, and only when the incoming flag is inactive;
			// no timers are involved.
			if ( ptzValues.state == ImagePanelPTZState_t.imagePanelPTZZoomingIn )
			{
				if ( !bPtzActive )
					DoSendPTZCommand_( true, ptzValues );
			}
			else if ( !bPtzActive )
			{
				m_continuousCommandTimer.Stop();
				m_pendingCommandTimer.Stop();
				DoSendPTZCommand_( false, ptzValues );
			}
			else if ( m_pendingCommandTimer.Enabled )
			{
				m_pendingPtzState = ptzValues;
				m_continuousPtzState = ptzValues;
			}
			else
			{
				DoSendPTZCommand_( true, ptzValues );
				m_continuousPtzState = ptzValues;
				m_pendingPtzState = new ImagePanelPTZValues_t();
				m_continuousCommandTimer.Stop();
				m_pendingCommandTimer.Start();
			}
		}

		protected virtual void SendZoomCommand_( ZoomCommand_t command )
		{
			// m_zoomCommand still holds the previous command throughout this switch and is updated
			// only at the end, so each comparison below is against the last command.
			switch ( command )
			{
				case ZoomCommand_t.none:
					// Stopping affects only continuous zoom; a step zoom is left to end when its
					// 350 ms deadline passes in OnZoomTimerTick_.
					if ( m_zoomCommand == ZoomCommand_t.startZoomIn || m_zoomCommand == ZoomCommand_t.startZoomOut )
					{
						m_zoomTimer.Stop();
						DoSendZoomCommand_( false, false );
					}
					break;

				case ZoomCommand_t.stepIn:
				case ZoomCommand_t.stepOut:
					// Each wheel step pushes the stop deadline 350 ms ahead, but a command is sent
					// only when the direction changes, so a stream of stepIn keeps one zoom
					// running.
					m_stopZoomTime = DateTime.Now.AddMilliseconds( 350.0 );
					m_zoomTimer.Start();
					if ( command != m_zoomCommand )
						DoSendZoomCommand_( true, command == ZoomCommand_t.stepIn );
					break;

				case ZoomCommand_t.startZoomIn:
				case ZoomCommand_t.startZoomOut:
					if ( command != m_zoomCommand )
					{
						// Continuous zoom gets a 5 s deadline, and OnZoomTimerTick_ re-sends the
						// start and extends it, so holding the joystick keeps the zoom going
						// indefinitely.
						m_stopZoomTime = DateTime.Now.AddMilliseconds( 5000.0 );
						m_zoomTimer.Start();
						DoSendZoomCommand_( true, command == ZoomCommand_t.startZoomIn );
					}
					break;
			}

			m_zoomCommand = command;
		}

		protected override void OnSelectedChanged_()
		{
			// A highlighted selected panel gets a 7 px border and others get 4 px; SetBorderWidth
			// redoes the layout only if the width really changed.
			uint borderWidth = ( Selected && m_bHighlightSelected ) ? 7U : 4U;
			SetBorderWidth( borderWidth );
			UpdateZoomState_();
			Invalidate();
			UpdateSelectedState_();
		}

		protected override void OnSelectedByUser_()
		{
			// The alert is cleared when the user selects the panel, but only if the alert asks for
			// that.
			if ( m_pAlert != null && m_pAlert.Alert != null && m_pAlert.Alert.ClearOnSelection )
				m_pAlert.Alert.Clear();
		}

		protected override void OnClose_()
		{
			// Closing an armed panel that shows an alert only clears the alert and returns, so the
			// panel stays open.
			if ( m_bArmed && m_pAlert != null && m_pAlert.Alert != null )
			{
				m_pAlert.Alert.Clear();
				return;
			}

			base.OnClose_();
		}

		protected unsafe ImagePanelNativeImpl* NativeImpl
		{
			get
			{
				// Every native field access in this class goes through this reference; it stays
				// usable until Dispose releases m_pNativeImpl.
				return m_pNativeImpl.GetRef();
			}
		}

		private void Destruct_()
		{
			// The panel is taken off the armed list while its alert is still present, and only
			// then is the alert cleared.
			if ( m_pAlert != null && m_pAlert.Alert != null && m_bArmed )
				ImagePanelAlertManager.Instance.RemoveArmedPanel( this );

			if ( m_pAlert != null && m_pAlert.Alert != null )
				m_pAlert.Alert.Clear();

			Clear();

			m_continuousCommandTimer.Stop();
			m_continuousCommandTimer.Tick -= OnContinuousCommandTimerTick_;
			m_pendingCommandTimer.Stop();
			m_pendingCommandTimer.Tick -= OnPendingCommandTimerTick_;

			m_pUserRightsVC.UserRightsChanged -= OnUserRightsChanged_;

			StateManager pManager = GuiManager.Instance.GetStateManager();
			pManager.RefreshEvent -= OnRefreshEvent_;
			// VC handlers are detached before MemberSelection itself is detached and the VC is
			// cleared.
			DetachFromVC_();

			if ( m_pVC.MemberSelection.IsAttached() )
				m_pVC.MemberSelection.Detach();

			m_pVC.Clear();

			// Observers are disposed before the list is emptied, so none remain reachable after
			// teardown.
			foreach ( ImagePanelObserver pObserver in m_observers )
				if ( pObserver != null )
					pObserver.Dispose();

			m_observers.Clear();

			// The armed-permission handler is removed only when the AlertsArmedNextEvent
			// capability is present.
			if ( GuiClr.App.GuiManager.Instance.HasCap( AppCaps_t.AlertsArmedNextEvent ) )
				m_pUserRightsVC.PermissionChanged[ Permission_t.alarmManagementArmed ] -= OnArmedPanelsEnabled_;

			pManager.ZoomStateChanged -= OnZoomStateChanged_;
			pManager.ImagePanelOverlaysChanged -= OnOverlaysChanged_;

			GuiClr.App.GuiManager.Instance.KeyboardManager.CtrlDownChanged -= OnCtrlDownChanged_;

			m_pImageWindow.MouseEnter -= OnImageWindowMouseEnter_;
			m_pImageWindow.MouseLeave -= OnImageWindowMouseLeave_;
			m_pImageWindow.MouseUp -= OnImageWindowMouseUp_;
			m_pImageWindow.MouseDown -= OnImageWindowMouseDown_;
			m_pImageWindow.MouseMove -= OnImageWindowMouseMove_;
			m_pImageWindow.MouseWheel -= OnImageWindowMouseWheel_;
			m_pImageWindow.MouseClick -= OnImageWindowMouseClick_;
			m_pImageWindow.MouseDoubleClick -= OnMouseDoubleClick_;
			m_pImageWindow.DragEnter -= OnDragEnter_;
			m_pImageWindow.DragDrop -= OnDragDrop_;

			// The panel's own MouseEnter and MouseLeave share the image-window handlers, so both
			// sets are removed.
			this.MouseUp -= OnMouseUp_;
			this.MouseDown -= OnMouseDown_;
			this.MouseMove -= OnMouseMove_;
			this.MouseEnter -= OnImageWindowMouseEnter_;
			this.MouseLeave -= OnImageWindowMouseLeave_;

			if ( m_pPlaybackContextItem != null )
				m_pPlaybackContextItem.Dispose();
			m_pPlaybackContextItem = null;

			if ( m_pLiveContextItem != null )
				m_pLiveContextItem.Dispose();
			m_pLiveContextItem = null;

			if ( m_pDragContextMenu != null )
				m_pDragContextMenu.Dispose();
			m_pDragContextMenu = null;
		}

		unsafe private void OnImageWindowMouseEnter_( object sender, EventArgs e )
		{
			UpdateFocusButton_();

			// Observers are marked hot on each entry, but PTZ overlays are refreshed only on the
			// first entry after the mouse was away.
			foreach ( ImagePanelObserver observer in m_observers )
				observer.ImagePanelHot = true;

			if ( !m_bMousePresent )
			{
				m_bMousePresent = true;
				UpdatePTZOverlays_();
			}

			// If keyboard focus is on an ImagePanel, this one or another, it moves to this image
			// window so drops and key input target the panel under the mouse.
			if ( m_bAllowDroppedDevices )
			{
				HWND__* hWnd = Module1.GetFocus();
				if ( hWnd != null )
				{
					Control control = Control.FromChildHandle( new IntPtr( hWnd ) );
					if ( control != null && typeof( ImagePanel ).IsInstanceOfType( control ) )
						m_pImageWindow.Select();
				}
			}
		}

		private void OnImageWindowMouseWheel_( object sender, MouseEventArgs e )
		{
			if ( m_bMousePresent && m_bAllowZoomAndPan )
			{
				float magnitude;

				bool bDirectionIn;
				// A zero delta counts as outwards, so in mechanical zoom it still sends stepOut;
				// the digital branch below skips zero.
				if ( e.Delta > 0.0F )
					bDirectionIn = true;
				else
					bDirectionIn = false;

				if ( m_zoomState == ZoomState_t.zoomStateMechanical )
				{
					ZoomCommand_t command = bDirectionIn ? ZoomCommand_t.stepIn : ZoomCommand_t.stepOut;
					SendZoomCommand_( command );
				}
				else if ( e.Delta != 0 )
				{
					float normMouseX = (float) e.X / m_pImageWindow.Width;
					float normMouseY = (float) e.Y / m_pImageWindow.Height;
					// The zoom factor is 1 - |delta|/3000, capped at 1. A delta of 120 gives
					// magnitude 0.04 and factor 0.96, while 3600 caps at magnitude 1 and factor 0.
					magnitude = Math.Abs( e.Delta / 3000.0F );
					if ( magnitude > 1.0F )
						magnitude = 1.0F;

					Zoom( bDirectionIn, normMouseX, normMouseY, ( 1.0F - magnitude ) );
				}
			}
		}

		private void OnImageWindowMouseClick_( object sender, MouseEventArgs e )
		{
			// A click after a drag larger than 20 px in either direction, or with any button but
			// the left, is not a zoom click.
			if ( m_dragRect.Width > 20 || m_dragRect.Height > 20 || e.Button != MouseButtons.Left )
				return;

			float normMouseX = (float) e.X / m_pImageWindow.Width;
			float normMouseY = (float) e.Y / m_pImageWindow.Height;

			bool bZoomingIn = false;

			// Only the zooming-in and zooming-out states zoom; every other state ignores the
			// click.
			switch ( m_state )
			{
				case ImagePanelState_t.imagePanelStateZoomingIn:
					bZoomingIn = true;
					break;

				case ImagePanelState_t.imagePanelStateZoomingOut:
					break;

				default:
					return;
			}

			// A click zooms about the cursor with factor 0.9, a little less strongly than
			// Zoom(bool) with 0.8.
			Zoom( bZoomingIn, normMouseX, normMouseY, 0.9F );
		}

		private void OnMouseUp_( object sender, MouseEventArgs e )
		{
			// Releasing the mouse ends an ROI drag, shows the image window again and tells
			// listeners the ROI is final.
			if ( m_state == ImagePanelState_t.imagePanelStateROI )
			{
				m_state = ImagePanelState_t.imagePanelStateNone;
				m_pImageWindow.Visible = true;
				raise_ROICommitted();
			}
		}

		unsafe private void OnMouseDown_( object sender, MouseEventArgs e )
		{
			// Mouse-down handling only takes place in a session.
			if ( IsSession() )
			{
				if ( m_bSelectDeviceOnClick )
					raise_FocusedImagePanelChanged( this );

				if ( m_bSelectDeviceOnClick )
				{
					// The panel is selected when either echid or chSecondary of its device is
					// zero.
					if ( DeviceAndServer->device.echid == 0 || DeviceAndServer->device.chSecondary == 0 )
						SelectPanel( true );
				}

				// An ROI drag starts only with the left button on an ROI handle, with no zoom mode
				// and no default state. Hiding the image window lets OnPaint draw the ROI frame in
				// its place.
				if ( m_zoomState == ZoomState_t.zoomStateNone && e.Button == MouseButtons.Left && m_defaultState == ImagePanelState_t.imagePanelStateNone && HasROI && m_roiState != ImagePanelROIState_t.roiNone )
				{
					m_state = ImagePanelState_t.imagePanelStateROI;
					m_pImageWindow.Visible = false;
				}
			}
		}

		private void OnMouseMove_( object sender, MouseEventArgs e )
		{
			// Hovering tracks which ROI handle is under the cursor and stores it in image
			// orientation, changing the cursor only when the handle changes.
			if ( m_state == ImagePanelState_t.imagePanelStateNone && m_zoomState == ZoomState_t.zoomStateNone && m_defaultState == ImagePanelState_t.imagePanelStateNone && HasROI )
			{
				ImagePanelROIState_t roiState = Rotate( GetROIState_( e.Location ), true );
				if ( roiState != m_roiState )
				{
					m_roiState = roiState;
					UpdateCursor_();
				}
			}
			else if ( m_state == ImagePanelState_t.imagePanelStateNone && m_zoomState == ZoomState_t.zoomStateNone && m_defaultState == ImagePanelState_t.imagePanelStateNone && HasDragRectangle_() && m_roiState != ImagePanelROIState_t.roiNone )
			{
				// Without an ROI but with a drag rectangle, any leftover handle is cleared so the
				// cursor falls back.
				m_roiState = ImagePanelROIState_t.roiNone;
				UpdateCursor_();
			}
			else
			{
				if ( m_state != ImagePanelState_t.imagePanelStateROI )
					return;

				// The ROI and handle are brought into display orientation so the edge logic below
				// matches what the user sees.
				Rectangle roi = Rotate( m_roi, false );
				ImagePanelROIState_t roiState = Rotate( m_roiState, false );
				Rectangle imageBounds = ImageWindowBounds_;
				Rectangle defaultImageBounds = Rotate( m_defaultImageBounds, false );

				// The mouse is clamped to the image frame, so dragging past an edge pins the ROI
				// to the image boundary.
				int x = Math.Max( e.X, imageBounds.Left );
				int y = Math.Max( e.Y, imageBounds.Top );
				x = Math.Min( x, imageBounds.Right );
				y = Math.Min( y, imageBounds.Bottom );

				// The clamped position is normalized over the frame and scaled onto the full
				// image. With a 400 px frame starting at x=100 and an image 1920 wide, a mouse at
				// x=300 gives 0.5 and image x 960.
				float normMouseX = (float) ( x - imageBounds.Left ) / imageBounds.Width;
				float normMouseY = (float) ( y - imageBounds.Top ) / imageBounds.Height;

				int dx = (int) ( defaultImageBounds.Width * normMouseX );
				int imageMouseX = defaultImageBounds.Left + dx;

				int dy = (int) ( defaultImageBounds.Height * normMouseY );
				int imageMouseY = defaultImageBounds.Top + dy;

				switch ( roiState )
				{
					case ImagePanelROIState_t.roiLeft:
					case ImagePanelROIState_t.roiTopLeft:
					case ImagePanelROIState_t.roiBottomLeft:
						// Left-side handles move the left edge and keep the right edge fixed. With
						// the right edge at 1500 and image x 960, the ROI becomes X=960,
						// Width=540.
						int right = roi.Right;
						roi.X = imageMouseX;
						roi.Width = right - roi.X;
						break;
				}

				switch ( roiState )
				{
					case ImagePanelROIState_t.roiTop:
					case ImagePanelROIState_t.roiTopLeft:
					case ImagePanelROIState_t.roiTopRight:
						int bottom = roi.Bottom;
						roi.Y = imageMouseY;
						roi.Height = bottom - roi.Y;
						break;
				}

				switch ( roiState )
				{
					case ImagePanelROIState_t.roiRight:
					case ImagePanelROIState_t.roiTopRight:
					case ImagePanelROIState_t.roiBottomRight:
						// Right-side handles keep the left edge and move only the right edge.
						roi.Width = imageMouseX - roi.Left;
						break;
				}

				switch ( roiState )
				{
					case ImagePanelROIState_t.roiBottom:
					case ImagePanelROIState_t.roiBottomRight:
					case ImagePanelROIState_t.roiBottomLeft:
						roi.Height = imageMouseY - roi.Top;
						break;
				}

				// m_roi is not written here. The rotated result goes out through ROIChange by ref,
				// with the handle still in image orientation.
				roi = Rotate( roi, true );
				raise_ROIChange( ref roi, m_roiState );
			}
		}

		private void OnCtrlDownChanged_( bool bCtrlDown )
		{
			UpdateCursor_();
		}

		unsafe private void OnDragContextPlayback_( object sender, EventArgs e )
		{
			MenuItem item = sender as MenuItem;
			if ( item != null )
			{
				// The device comes from the menu item's tag; an item without that tag does
				// nothing.
				TagDeviceIdAndServerUuid_t tag = item.Tag as TagDeviceIdAndServerUuid_t;
				if ( tag != null )
				{
					SetImageSourcePlayback( tag.Device );
					Start();
				}
			}
		}

		unsafe private void OnDragContextLive_( object sender, EventArgs e )
		{
			MenuItem item = sender as MenuItem;
			if ( item != null )
			{
				TagDeviceIdAndServerUuid_t tag = item.Tag as TagDeviceIdAndServerUuid_t;
				if ( tag != null )
				{
					SetImageSourceLive( tag.Device );
					Start();
				}
			}
		}

		private void OnResize_( object sender, EventArgs e )
		{
			DoLayout_();
			Invalidate();
		}

		private void OnRefreshEvent_( object sender, EventArgs e )
		{
			// One-shot handler: it hides the cover, refreshes an active non-session panel, and
			// unsubscribes itself so later refresh events no longer reach it.
			m_pCover.Visible = false;
			if ( Active && !IsSession() )
				Refresh();

			GuiClr.App.GuiManager.Instance.GetStateManager().RefreshEvent -= OnRefreshEvent_;
		}

		private void OnSnapshotClicked_()
		{
			SaveSnapshot();
		}

		private void OnArmedClicked_()
		{
			// Arming and disarming go through the alert manager, which is also what Clone and
			// Destruct_ use.
			if ( !Armed )
				ImagePanelAlertManager.Instance.AddArmedPanel( this );
			else
				ImagePanelAlertManager.Instance.RemoveArmedPanel( this );
		}

		private void DoLayout_()
		{
			Rectangle imageBounds = ImageWindowBounds_;

			// With an ROI, the image window is shrunk to the ROI's share of the full-image frame.
			// For full bounds (0,0,1000,500), ROI (250,0,500,250) and frame (5,5,400,200), the
			// window becomes (105,5,200,100).
			if ( HasROI )
			{
				Rectangle defaultImageBounds = DefaultImageBounds;

				// Until the full image bounds are known the frame is used as is, which avoids
				// dividing by zero width or height.
				if ( !defaultImageBounds.IsEmpty )
				{
					defaultImageBounds = Rotate( defaultImageBounds, false );

					Rectangle roiRect = Rotate( m_roi, false );

					double w = (double) ( roiRect.Left - defaultImageBounds.Left );
					float normMouseX = (float) ( w / defaultImageBounds.Width );

					w = (double) ( roiRect.Top - defaultImageBounds.Top );
					float normMouseY = (float) ( w / defaultImageBounds.Height );

					w = (double) roiRect.Width;
					float roiNormWidth = (float) ( w / defaultImageBounds.Width );

					w = (double) roiRect.Height;
					float roiNormHeight = (float) ( w / defaultImageBounds.Height );

					int width = imageBounds.Width;
					int height = imageBounds.Height;

					float dx = width;
					imageBounds.X = (int) ( (float) imageBounds.X + dx * normMouseX );

					float dy = height;
					imageBounds.Y = (int) ( (float) imageBounds.Y + dy * normMouseY );

					imageBounds.Width = (int) ( dx * roiNormWidth );
					imageBounds.Height = (int) ( dy * roiNormHeight );
				}
			}

			m_pImageWindow.Bounds = imageBounds;

			// Observers get the new client size after every layout, so their drawings scale with
			// the window.
			foreach ( ImagePanelObserver observer in m_observers )
				observer.WindowSize = m_pImageWindow.ClientSize;

			UpdatePTZOverlays_();

			if ( m_pAlert != null )
			{
				// The alert strip spans the width inside the border along the bottom, and is
				// lifted 4 px when the panel is selected.
				int alertHeightAdjust = !Selected ? 0 : 4;
				Size clientSize = ClientSize;

				int h = ClientSize.Height;
				int y = h - alertHeightAdjust;

				Rectangle alertRect = new Rectangle( (int) m_borderWidth, y - k_alertHeight, ( clientSize.Width - ( (int) m_borderWidth << 1 ) ), k_alertHeight );
				m_pAlert.Bounds = alertRect;
			}
		}

		private void OnZoomStateChanged_( ZoomState_t oldZoomState, ZoomState_t newZoomState )
		{
			UpdateZoomState_();
		}

		unsafe private void UpdateBorderColour_()
		{
			Brush origBrush = m_pBorderBrush;

			if ( IsSession() )
			{
				// In a session, an even flash count shows the normal colour (red while a backup is
				// shown, otherwise green) when a flash is running or there is no alert. An odd
				// count, or a steady alert with count 0, shows the alert brush.
				if ( m_flashCount % 2 == 0 && ( m_flashCount != 0 || m_pAlert == null ) )
				{
					if ( NativeImpl->bDisplayingBackup == 1 )
						m_pBorderBrush = DrawHelper.GetControlBrush( DrawHelper.BrushType_t.redBrush );
					else
						m_pBorderBrush = DrawHelper.GetControlBrush( DrawHelper.BrushType_t.greenBrush );
				}
				else
					m_pBorderBrush = ChildPanel.ms_pAlertBrush;
			}
			else
				m_pBorderBrush = Brushes.White;

			// Repaints only when the brush reference really changes, so the flash timer ticks do
			// not cause extra paints.
			if ( m_pBorderBrush != origBrush )
				Invalidate();
		}

		private void ShowContextMenu_( ref Point mousePoint )
		{
			if ( ShowContextMenu )
			{
				ImagePanelContext context = new ImagePanelContext( this );
				context.Show( this, mousePoint );
			}

			// Raised even when the menu is suppressed, so listeners can show their own menu at the
			// point.
			raise_ContextMenuShown( ref mousePoint );
		}

		private ImagePanelROIState_t GetROIState_( Point mousePoint )
		{
			if ( !HasROI )
				return ImagePanelROIState_t.roiNone;

			// The image window is inflated by 5 px and the mouse must be within 10 px of an
			// inflated edge, which gives about a ±5 px band around each real edge. For window
			// (100,100,400,300), the point (97,250) is roiLeft.
			Rectangle rect = m_pImageWindow.Bounds;
			rect.Inflate( 5, 5 );
			if ( !rect.Contains( mousePoint ) )
				return ImagePanelROIState_t.roiNone;

			bool bLeft = mousePoint.X - rect.Left < 10;
			bool bTop = mousePoint.Y - rect.Top < 10;
			bool bRight = rect.Right - mousePoint.X < 10;
			bool bBottom = rect.Bottom - mousePoint.Y < 10;

			// Corners are tested before single edges, so a point near two edges always resolves to
			// the corner.
			if ( bLeft && bTop )
				return ImagePanelROIState_t.roiTopLeft;

			if ( bRight && bTop )
				return ImagePanelROIState_t.roiTopRight;

			if ( bLeft && bBottom )
				return ImagePanelROIState_t.roiBottomLeft;

			if ( bRight && bBottom )
				return ImagePanelROIState_t.roiBottomRight;

			if ( bLeft )
				return ImagePanelROIState_t.roiLeft;

			if ( bTop )
				return ImagePanelROIState_t.roiTop;

			if ( bRight )
				return ImagePanelROIState_t.roiRight;

			if ( bBottom )
				return ImagePanelROIState_t.roiBottom;

			return ImagePanelROIState_t.roiNone;
		}

		private Rectangle ImageWindowBounds_
		{
			get
			{
				Rectangle bounds;
				Size clientSize;
				Size size;

				Size client = ClientSize;
				int width = client.Width;
				client = ClientSize;
				int height = client.Height;

				int b = 0;
				int a = 0;

				// a is the top offset and b the left offset; with a border enabled both start at
				// its width and the size loses it twice.
				if ( m_borderEnabled )
				{
					uint borderWidth = m_borderWidth;
					b = (int) borderWidth;
					a = (int) borderWidth;
					width -= (int) borderWidth * 2;
					height -= (int) borderWidth * 2;
				}

				// With an alert strip, the height shrinks by k_alertHeight minus 4, leaving room
				// for the strip placed by DoLayout_.
				if ( m_pAlert != null )
					height = 4 - k_alertHeight + height;

				Rectangle imageBounds = ImageBounds;

				// An ROI adds a 5 px margin on each side for the handles, and the aspect ratio
				// comes from the full image bounds rather than the ROI.
				if ( HasROI )
				{
					b += 5;
					a += 5;
					width -= 10;
					height -= 10;
					imageBounds = Rotate( m_defaultImageBounds, false );
				}

				// Letterboxes to the image aspect ratio. A 800x600 client with a 1920x1080 image
				// gives a ratio of 1.778, which is more than 1.333, so the height becomes 450 and
				// the top offset (600-450)/2=75, giving (0,75,800,450). The centring offset is
				// taken from the full client size.
				if ( m_bMatchImageAspectRatio && !imageBounds.IsEmpty )
				{
					double w = (float) imageBounds.Width;
					float targetAspectRatio = (float) ( w / imageBounds.Height );
					int boundedWidth = width;
					float boundedHeight = height;
					w = (double) boundedWidth;
					if ( (float) ( w / boundedHeight ) > (double) targetAspectRatio )
					{
						width = (int) ( boundedHeight * targetAspectRatio );
						clientSize = base.ClientSize;
						b = ( clientSize.Width - width ) / 2;
					}
					else
					{
						height = (int) ( (double) boundedWidth / (double) targetAspectRatio );
						size = base.ClientSize;
						a = ( size.Height - height ) / 2;
					}
				}

				bounds = new Rectangle( b, a, width, height );
				return bounds;
			}
		}

		unsafe private void OnHistogram_( HistogramPtr_t* pHistogram )
		{
			raise_Histogram( pHistogram );
		}

		unsafe private void OnMotionFeatureVector_( FeatureVectorPtr_t* pFeatureVector )
		{
			// Converts the native pointer before raising, so listeners get the feature vector
			// itself.
			raise_MotionFeatureVector( Module1.GetFeatureVector( pFeatureVector ) );
		}

		private void OnImageSourceValid_( bool bValid )
		{
			UpdateSnapshotState_();
		}

		private ImagePanelPTZValues_t GetPTZState_( PtzInputType_t type, double pointX, double pointY, double normMouseX, double normMouseY, double boxMouseX, double boxMouseY )
		{
			double angle;
			PointF pointNorm;
			double zoomMagnitude, hZoomMinAngle, vZoomMinAngle, vSpeedMinAngle, vertAngleRadToTop, horAngleRadToRight, angleRadToBottom, angleRadToLeft, angleRadToRight;
			RectangleF roiRect;
			float normRoiAxisX, normRoiAxisY, normRoiMouseX, normRoiMouseY;
			PointF imagePoint;
			PointF normImagePoint;
			ImagePanelPTZState_t mouseState;

			// A camera without any pan, tilt, absolute, zoom or zoom-to-ROI capability gets the
			// false-constructed value.
			if ( ( m_ptzCaps & ( ImagePanelPTZCaps_t.pan | ImagePanelPTZCaps_t.tilt | ImagePanelPTZCaps_t.absolute | ImagePanelPTZCaps_t.zoom | ImagePanelPTZCaps_t.zoomToRoi ) ) == 0 )
				return new ImagePanelPTZValues_t( false );
			else if ( type == PtzInputType_t.joystick && ( Math.Abs( pointX ) < 0.001 && Math.Abs( pointY ) < 0.001 ) )
				return new ImagePanelPTZValues_t( true );
			else if ( ( m_ptzCaps & ImagePanelPTZCaps_t.absolute ) == ImagePanelPTZCaps_t.absolute && m_state == ImagePanelState_t.imagePanelStatePTZ && ( type == PtzInputType_t.mouseDown || type == PtzInputType_t.mouseChanged ) )
			{
				// During an absolute-capable PTZ mouse action that is panning or centring, the
				// absolute point is sent at once, ahead of the zoom-to-ROI path.
				mouseState = m_mousePtzState.state;

				if ( mouseState == ImagePanelPTZState_t.imagePanelPTZPanning || mouseState == ImagePanelPTZState_t.imagePanelPTZCenter )
				{
					normImagePoint = new PointF( (float) normMouseX, (float) normMouseY );
					imagePoint = new PointF( (float) boxMouseX, (float) boxMouseY );
					return new ImagePanelPTZValues_t( imagePoint, normImagePoint );
				}
			}

			if ( type != PtzInputType_t.joystick && ( m_ptzCaps & ImagePanelPTZCaps_t.zoomToRoi ) == ImagePanelPTZCaps_t.zoomToRoi )
			{
				// The ROI runs from the mouse-down point, normalized over the window, to the
				// current position. That position arrives in -1..1 and is mapped to 0..1 by
				// (n+1)/2, so 0.2 becomes 0.6.
				normRoiAxisX = (float) m_mouseDownPoint.X / m_pImageWindow.Width;
				normRoiAxisY = (float) m_mouseDownPoint.Y / m_pImageWindow.Height;
				normRoiMouseX = (float) ( ( normMouseX + 1.0 ) * 0.5 );
				normRoiMouseY = (float) ( ( normMouseY + 1.0 ) * 0.5 );

				roiRect = new RectangleF( Math.Min( normRoiAxisX, normRoiMouseX ), Math.Min( normRoiAxisY, normRoiMouseY ), Math.Abs( (float) ( normRoiAxisX - normRoiMouseX ) ), Math.Abs( (float) ( normRoiAxisY - normRoiMouseY ) ) );
				return new ImagePanelPTZValues_t( roiRect, m_mouseDownTime );
			}
			else if ( ( m_ptzCaps & ImagePanelPTZCaps_t.absolute ) == ImagePanelPTZCaps_t.absolute )
			{
				pointNorm = new PointF( (float) normMouseX, (float) normMouseY );
				imagePoint = new PointF( (float) boxMouseX, (float) boxMouseY );
				return new ImagePanelPTZValues_t( imagePoint, pointNorm );
			}

			// Without simultaneous pan-tilt, each straight sector is 2·atan2(0.6,1), about 1.081
			// rad, and each diagonal is (π − 2·1.081)/2, about 0.490 rad.
			vertAngleRadToTop = Math.Atan2( 0.6, 1.0 ) * 2.0;
			horAngleRadToRight = Math.Atan2( 0.6, 1.0 ) * 2.0;

			angleRadToBottom = ( Math.PI - vertAngleRadToTop - horAngleRadToRight ) * 0.5;

			if ( ( m_ptzCaps & ImagePanelPTZCaps_t.panTiltSimultaneous ) != ImagePanelPTZCaps_t.panTiltSimultaneous )
			{
				// Without simultaneous pan-tilt the straight sectors become π/2 each and the
				// diagonals vanish, so only four directions remain.
				vertAngleRadToTop = Math.Atan2( 1.0, 1.0 ) * 2.0;
				horAngleRadToRight = Math.PI - vertAngleRadToTop;
				angleRadToBottom = 0.0;
			}

			if ( pointX == 0.0 && pointY == 0.0 )
				return new ImagePanelPTZValues_t( true );

			// The speed is the larger axis value, rounded up to a multiple of SPEED_STEP and
			// clamped to 0..1.
			zoomMagnitude = Math.Max( Math.Abs( pointX ), Math.Abs( pointY ) );
			zoomMagnitude = Math.Ceiling( zoomMagnitude / Module1.SPEED_STEP ) * Module1.SPEED_STEP;
			zoomMagnitude = Math.Min( Math.Max( zoomMagnitude, 0.0 ), 1.0 );
			// Offsetting by half a straight sector plus π turns left into the first sector. A
			// pointer straight down (0, 0.5) gives -π/2+0.540+π ≈ 2.111, which falls between 1.571
			// and 2.652 and so is bottom.
			angle = Math.Atan2( pointY * -1.0, pointX ) + ( vertAngleRadToTop * 0.5 + Math.PI );
			pointNorm = new PointF( (float) normMouseX, (float) normMouseY );

			if ( angle < vertAngleRadToTop )
				return new ImagePanelPTZValues_t( ImagePanelPTZState_t.imagePanelPTZLeft, zoomMagnitude, pointNorm );

			angleRadToLeft = angleRadToBottom + vertAngleRadToTop;
			if ( angle < angleRadToLeft )
				return new ImagePanelPTZValues_t( ImagePanelPTZState_t.imagePanelPTZBottomLeft, zoomMagnitude, pointNorm );

			if ( angle < angleRadToLeft + horAngleRadToRight )
				return new ImagePanelPTZValues_t( ImagePanelPTZState_t.imagePanelPTZBottom, zoomMagnitude, pointNorm );

			angleRadToRight = angleRadToBottom * 2.0;

			if ( angle < angleRadToRight + vertAngleRadToTop + horAngleRadToRight )
				return new ImagePanelPTZValues_t( ImagePanelPTZState_t.imagePanelPTZBottomRight, zoomMagnitude, pointNorm );

			hZoomMinAngle = vertAngleRadToTop * 2.0;

			if ( angle < hZoomMinAngle + angleRadToRight + horAngleRadToRight )
				return new ImagePanelPTZValues_t( ImagePanelPTZState_t.imagePanelPTZRight, zoomMagnitude, pointNorm );

			vZoomMinAngle = angleRadToBottom * 3.0 + hZoomMinAngle;
			if ( angle < vZoomMinAngle + horAngleRadToRight )
				return new ImagePanelPTZValues_t( ImagePanelPTZState_t.imagePanelPTZTopRight, zoomMagnitude, pointNorm );

			vSpeedMinAngle = horAngleRadToRight * 2.0;

			if ( angle < vSpeedMinAngle + vZoomMinAngle )
				return new ImagePanelPTZValues_t( ImagePanelPTZState_t.imagePanelPTZTop, zoomMagnitude, pointNorm );

			if ( angle < angleRadToBottom * 4.0 + hZoomMinAngle + vSpeedMinAngle )
				return new ImagePanelPTZValues_t( ImagePanelPTZState_t.imagePanelPTZTopLeft, zoomMagnitude, pointNorm );

			// Anything beyond the top-left threshold wraps back to the first sector, left.
			return new ImagePanelPTZValues_t( ImagePanelPTZState_t.imagePanelPTZLeft, zoomMagnitude, pointNorm );
		}

		private ImagePanelPTZValues_t GetPTZState_( PtzInputType_t type, Point mousePoint )
		{
			// Measures the mouse offset from the window centre in pixels, with y positive
			// downwards.
			double pointX = (double) mousePoint.X - (double) m_pImageWindow.Width * 0.5;
			double pointY = (double) mousePoint.Y - (double) m_pImageWindow.Height * 0.5;

			// A 15 px dead zone around the centre gets the true-constructed value, except while a
			// PTZ zoom-in is under way.
			if ( Math.Abs( pointX ) < 15.0 && Math.Abs( pointY ) < 15.0 && ( m_state != ImagePanelState_t.imagePanelStatePTZ || m_mousePtzState.state != ImagePanelPTZState_t.imagePanelPTZZoomingIn ) )
				return new ImagePanelPTZValues_t( true );

			double minSize = Math.Min( m_pImageWindow.Width, m_pImageWindow.Height );
			double radius = minSize * 0.5;
			// Box coordinates are divided by half the smaller side so they stay round; norm
			// coordinates use each axis' own half-size.
			double boxMouseX = pointX / radius;
			double boxMouseY = pointY / radius;
			double speedRange = ( minSize - 30.0 ) * 0.5;

			double speedX = 0.0;
			double speedY = 0.0;

			// Speed is zero within 30 px of the centre and grows linearly to ±1 over the remaining
			// half side. In a 640x480 window the range is 225, so pointX=140 gives speed 110/225 ≈
			// 0.489, norm 0.4375 and box 0.583.
			if ( pointX > 30.0 )
				speedX = ( pointX - 30.0 ) / speedRange;
			else if ( pointX < -30.0 )
				speedX = ( pointX + 30.0 ) / speedRange;

			if ( pointY > 30.0 )
				speedY = ( pointY - 30.0 ) / speedRange;
			else if ( pointY < -30.0 )
				speedY = ( pointY + 30.0 ) / speedRange;

			double normMouseX = pointX / ( (double) m_pImageWindow.Width * 0.5 );
			double normMouseY = pointY / ( (double) m_pImageWindow.Height * 0.5 );

			speedX = Math.Min( Math.Max( speedX, -1.0 ), 1.0 );
			speedY = Math.Min( Math.Max( speedY, -1.0 ), 1.0 );
			boxMouseX = Math.Min( Math.Max( boxMouseX, -1.0 ), 1.0 );
			boxMouseY = Math.Min( Math.Max( boxMouseY, -1.0 ), 1.0 );
			normMouseX = Math.Min( Math.Max( normMouseX, -1.0 ), 1.0 );
			normMouseY = Math.Min( Math.Max( normMouseY, -1.0 ), 1.0 );

			return GetPTZState_( type, speedX, speedY, normMouseX, normMouseY, boxMouseX, boxMouseY );
		}

		private void OnJoystickMoved_( float x, float y )
		{
			// The joystick value serves as speed, norm and box input. Readings that give
			// imagePanelPTZNone or repeat the last state are dropped, and only centre counts as
			// inactive.
			ImagePanelPTZValues_t typeZ = GetPTZState_( PtzInputType_t.joystick, x, y, x, y, x, y );
			if ( typeZ.state == ImagePanelPTZState_t.imagePanelPTZNone || ImagePanelPTZValues_t.op_Equality( ref typeZ, ref m_ptzState ) )
				return;

			m_ptzState = typeZ;
			SendPanTiltCommand_( m_ptzState.state != ImagePanelPTZState_t.imagePanelPTZCenter, m_ptzState );
		}

		private void OnJoystickZoomed_( float z )
		{
			ZoomCommand_t zoomCommand = ZoomCommand_t.none;
			// Deflection beyond ±0.5 starts continuous zoom; in between it sends none, which stops
			// only continuous zoom.
			if ( z > 0.5F )
				zoomCommand = ZoomCommand_t.startZoomIn;
			else if ( z < -0.5F )
				zoomCommand = ZoomCommand_t.startZoomOut;

			SendZoomCommand_( zoomCommand );
		}

		private bool HasDragRectangle_()
		{
			// Checks that no part of the drag rectangle is negative; the width and height may be
			// zero.
			if ( m_dragRect.Left >= 0 && m_dragRect.Top >= 0 && m_dragRect.Width >= 0 )
				return m_dragRect.Height >= 0;
			else
				return false;
		}

		private void SetDefaultDragRectangle_()
		{
			Rectangle imageBounds = ImageBounds;

			if ( imageBounds.IsEmpty )
				return;

			int imageArea = imageBounds.Width * imageBounds.Height;

			// The side is sqrt(1024²/area), capped at 1, and the square is centred. A 1920x1080
			// image gives 1024/1440 ≈ 0.711 per axis at offset 0.144, about one megapixel; images
			// smaller than that get the whole frame.
			double z = Math.Sqrt( 1024.0 * 1024.0 ) / Math.Sqrt( (double) imageArea );
			float imageSize = (float) Math.Min( z, 1.0 );
			float offset = (float) ( ( 1.0 - imageSize ) * 0.5 );

			RectangleF rect = new RectangleF( offset, offset, imageSize, imageSize );
			m_dragRectangle = rect;
			UpdateDragRectangleOverlay_();
			raise_DragRectangleChanged();
		}

		unsafe private void AttachToVC_()
		{
			// These subscriptions must mirror DetachFromVC_ exactly, since Destruct_ relies on it
			// to drop the VC handlers.
			m_pVC.MemberSelection.ImageBoundsChanged += OnImageBoundsChanged_;
			m_pVC.MemberSelection.Histogram += OnHistogram_;
			m_pVC.MemberSelection.MotionFeatureVector += OnMotionFeatureVector_;
			m_pVC.MemberSelection.JoystickMoved += OnJoystickMoved_;
			m_pVC.MemberSelection.JoystickZoomed += OnJoystickZoomed_;
			m_pVC.MemberSelection.ImageSourceValid += OnImageSourceValid_;
			m_pVC.MemberSelection.InfoChanged += OnInfoChanged_;
		}

		unsafe private void DetachFromVC_()
		{
			m_pVC.MemberSelection.ImageBoundsChanged -= OnImageBoundsChanged_;
			m_pVC.MemberSelection.Histogram -= OnHistogram_;
			m_pVC.MemberSelection.MotionFeatureVector -= OnMotionFeatureVector_;
			m_pVC.MemberSelection.JoystickMoved -= OnJoystickMoved_;
			m_pVC.MemberSelection.JoystickZoomed -= OnJoystickZoomed_;
			m_pVC.MemberSelection.ImageSourceValid -= OnImageSourceValid_;
			m_pVC.MemberSelection.InfoChanged -= OnInfoChanged_;
		}

		private void DoDragDrop_()
		{
			// DoDragDrop blocks until the drop ends, so the drag state only holds for the drag,
			// and the state goes back to none afterwards.
			m_state = ImagePanelState_t.imagePanelStateDragAndDrop;
			m_dragBoxFromMouseDown = Rectangle.Empty;
			DataObject data = new DataObject();
			data.SetData( typeof( ClientRefObject ), new ClientObjectPanel( this ) );
			DragDropEffects effect = DragDropEffects.Copy;
			// An armed panel can only be copied; an unarmed one may also be moved.
			if ( !m_bArmed )
				effect = DragDropEffects.Copy | DragDropEffects.Move;
			DoDragDrop( data, effect );
			m_state = ImagePanelState_t.imagePanelStateNone;
		}

		private void OnOverlaysChanged_( uint overlays )
		{
			if ( !m_bUseDefaultOverlays )
			{
				// With custom overlays only bit 2048 follows the shared setting and the other bits
				// are kept; 4294965247U is every bit except 2048.
				if ( ( overlays & 2048U ) != 0U )
					m_enumeratedOverlays |= 2048U;
				else
					m_enumeratedOverlays &= 4294965247U;
			}
			else
				m_enumeratedOverlays = overlays;
		}

		private void UpdateFocusButton_()
		{
			if ( !m_bShowCaptionBar )
				return;

			// The button shows maximize unless the parent view is in focus mode, and the image and
			// tooltip are reloaded only when that choice changes.
			bool bShowMaximize = ParentViewPanel == null || !ParentViewPanel.FocusMode;
			if ( bShowMaximize == m_bFocusButtonShowingMaximize )
				return;

			m_bFocusButtonShowingMaximize = bShowMaximize;
			if ( bShowMaximize )
			{
				m_pFocusButton.Image = ResourceLoader.GetBitmap( "OverlayMaximize" );
				m_pFocusButton.ToolTip = Owl.Localization.GetString( "ImagePanelFocusModeMaximizeToolTip" );
			}
			else
			{
				m_pFocusButton.Image = ResourceLoader.GetBitmap( "OverlayRestore" );
				m_pFocusButton.ToolTip = Owl.Localization.GetString( "ImagePanelFocusModeRestoreToolTip" );
			}
		}

		private void OnContinuousCommandTimerTick_( object sender, EventArgs e )
		{
			// Repeats the last active pan-tilt value each tick, keeping motion going while the
			// input is held still.
			DoSendPTZCommand_( true, m_continuousPtzState );
		}

		private void OnPendingCommandTimerTick_( object sender, EventArgs e )
		{
			// With nothing queued, the pending phase ends and the continuous timer takes over.
			if ( m_pendingPtzState.state == ImagePanelPTZState_t.imagePanelPTZNone )
			{
				m_pendingCommandTimer.Stop();
				m_continuousCommandTimer.Start();
			}
			else
			{
				DoSendPTZCommand_( true, m_pendingPtzState );
				m_pendingPtzState = new ImagePanelPTZValues_t();
			}
		}

		private void OnZoomTimerTick_( object sender, EventArgs e )
		{
			switch ( m_zoomCommand )
			{
				case ZoomCommand_t.stepIn:
				case ZoomCommand_t.stepOut:
					// A step zoom is stopped once its deadline passes, and the command is reset so
					// the next step sends again.
					if ( DateTime.Now >= m_stopZoomTime )
					{
						DoSendZoomCommand_( false, false );
						m_zoomTimer.Stop();
						m_zoomCommand = ZoomCommand_t.none;
					}
					break;

				case ZoomCommand_t.startZoomIn:
				case ZoomCommand_t.startZoomOut:
					// A continuous zoom is re-sent and given another 5 s, so it runs until a none
					// command arrives.
					if ( DateTime.Now >= m_stopZoomTime )
					{
						bool bDirectionIn = m_zoomCommand == ZoomCommand_t.startZoomIn;
						DoSendZoomCommand_( true, bDirectionIn );
						m_stopZoomTime = DateTime.Now.AddMilliseconds( 5000.0 );
					}
					break;
			}
		}

		private void OnFlashTimerTick_( object sender, EventArgs e )
		{
			// Alternates between 3 and 2, so the colour toggles on each tick; the count never
			// reaches 0 here.
			if ( m_flashCount == 3 )
				m_flashCount = 2;
			else
				m_flashCount = 3;

			UpdateBorderColour_();
		}

		private void OnArmedPanelsEnabled_( bool bEnabled )
		{
			m_pArmedButton.Visible = bEnabled;
		}

		unsafe private bool Sideways_
		{
			get
			{
				return NativeImpl->rotation == 1 || NativeImpl->rotation == 3;
			}
		}

		private Point SnapToBlock_( Point point )
		{
			// Snaps down to the block grid relative to the image origin. With 16x16 blocks and
			// origin 0, the point (37,50) becomes (32,48).
			Rectangle imageBounds = m_imageBounds;
			point.X -= imageBounds.Left;
			point.Y -= imageBounds.Top;
			int mx = point.X % m_selectionBlockSize.Width;
			point.X -= mx;
			int my = point.Y % m_selectionBlockSize.Height;
			point.Y -= my;

			return new Point( imageBounds.Left + point.X, imageBounds.Top + point.Y );
		}

		private Rectangle SnapToBlock_( Rectangle rect )
		{
			Rectangle imageBounds = m_imageBounds;
			rect.X -= imageBounds.Left;
			rect.Y -= imageBounds.Top;

			// Left and top round down to the grid, while right and bottom round down and then gain
			// a full block. With 16 px blocks, (5,5,20,20) becomes (0,0,32,32), and a right edge
			// already at 32 becomes 48.
			int lx = rect.Left % m_selectionBlockSize.Width;
			int x1 = rect.Left - lx;

			int ty = rect.Top % m_selectionBlockSize.Height;
			int y1 = rect.Top - ty;

			int rx = rect.Right % m_selectionBlockSize.Width;
			int x2 = rect.Right - rx;
			int width = m_selectionBlockSize.Width + x2;

			int by = rect.Bottom % m_selectionBlockSize.Height;
			int y2 = rect.Bottom - by;
			int height = m_selectionBlockSize.Height + y2;

			return new Rectangle( imageBounds.Left + x1, imageBounds.Top + y1, width - x1, height - y1 );
		}

		protected override void Dispose( bool bDisposing )
		{
			// Each release runs in a finally block, so an exception in one step does not skip the
			// later ones. Destruct_ runs first, so handlers are removed while timers and VC
			// objects still exist.
			if ( bDisposing )
			{
				try
				{
					Destruct_();
				}
				finally
				{
					try
					{
						base.Dispose( true );
					}
					finally
					{
						try
						{
							m_flashTimer.Dispose();
						}
						finally
						{
							try
							{
								m_pNativeImpl.Dispose();
							}
							finally
							{
								try
								{
									m_pVC.Dispose();
								}
								finally
								{
									try
									{
										m_zoomTimer.Dispose();
									}
									finally
									{
										try
										{
											m_pendingCommandTimer.Dispose();
										}
										finally
										{
											try
											{
												m_continuousCommandTimer.Dispose();
											}
											finally
											{
												m_pDeviceCmdVC.Dispose();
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
				// Without bDisposing only Destruct_ and the base release run; the timers, native
				// state and VC objects are not disposed here.
				try
				{
					Destruct_();
				}
				finally
				{
					base.Dispose( false );
				}
			}
		}
	}
}
