/*
 * Turns mouse input over an image panel into digital pan, zoom and region selection, and applies
 * the results to the containing ImagePanel. It keeps a copy of the app-wide zoom state, updated
 * through the state manager's ZoomStateChanged event with Ptz folded into None. Two local selector
 * flags take priority over that state. A mouse press fixes the active gesture, records the start
 * point and captures the mouse. Moves either pan live or redraw the rubber-band rectangle through
 * OnRender. Release applies the gesture, resets it to None and frees the capture. Dispose detaches
 * the event handler from the state manager.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

using GuiClr.App;
using GuiClr.Res;
using GuiClr.Utils;
using GuiClr.Win32;

using System.Linq;
using System.Collections.Generic;
using GuiClr.App.DataTracking;
using GuiClr.App.Enums;
using GuiClr.WpfBase.Enums;
using GuiClr.Controls;
using Cursors = System.Windows.Input.Cursors;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// Manager/state for a dragable UI element on imagepanels which allows PTZ via mouse dragging
    /// on a non-ZPTZ device.
    /// NOTE: Should only expose/use these methods to the parent panel, and not do anything outside
    /// of its containing panel's scope, e.g., do not engage the global engine state.
    /// </summary>
    internal class DigitalPtz : InputPassthroughPanel, IDisposable
    {
        #region Construction/destruction

        public DigitalPtz()
        {
            AllowDrop = true;

            // Using old stuff, since a lot of the old stuff might attach itself to this event too.
            GuiManager.Instance.GetStateManager().ZoomStateChanged += OnZoomStateChanged_;
            // The event only reports later changes, so the current state is read once here to
            // start in step with the rest of the app.
            m_zoomState = GuiManager.Instance.GetStateManager().GetZoomState();

            // This should never happen, but just in case.
            if (ZoomState_t.Ptz == m_zoomState)
                m_zoomState = ZoomState_t.None;

            // Sets the cursor at once from the initial state instead of waiting for the first
            // state change.
            UpdateCursor_();
        }

        public void Dispose()
        {
            // Can be IDisposable, but won't be unless there is a BIG issue.
            if (IsMouseCaptured)
            {
                ReleaseMouseCapture();
                // Passing a null rectangle to ClipCursor frees the cursor to move over the whole
                // screen again.
                User32.ClipCursor(IntPtr.Zero);
            }

            // Without this the state manager keeps a reference to this panel and goes on calling
            // the handler after disposal.
            GuiManager.Instance.GetStateManager().ZoomStateChanged -= OnZoomStateChanged_;
        }

        #endregion

        #region Events
        /// <summary>
        /// Mirrors the app zoom state and gives the app tools precedence: picking pan or zoom turns
        /// off either selector tool, so the two kinds of tool are never active together from this
        /// side.
        /// </summary>
        private void OnZoomStateChanged_(ZoomState_t oldState, ZoomState_t newState)
        {
            m_zoomState =  newState;
            
            // This should never happen, but just in case.
            if (m_zoomState == ZoomState_t.Ptz)
                m_zoomState = ZoomState_t.None;

            // If the ZoomState or Appearance tool is selected, then deselect the appearance tool.
            if (m_zoomState != ZoomState_t.None && IsIdentitySelectorActive)
                IsIdentitySelectorActive = false;

            // If the ZoomState or Appearance tool is selected, then deselect the upload image tool.
            if (m_zoomState != ZoomState_t.None && IsUploadImageSelectorActive )
                IsUploadImageSelectorActive = false;

            // Refreshes the cursor for the new state; while a drag holds capture the grab cursor
            // stays.
            UpdateCursor_();
        }

        /// <summary>
        /// Set the cursor according to the current pan/zoom state and whether this is currently
        /// panning/zooming.
        /// </summary>
        private void UpdateCursor_()
        {
            if (IsMouseCaptured)
            {
                // While a drag is in progress the grab cursor is shown for every gesture, zoom and
                // selection included.
                Cursor = ms_handGrabCursor;
            }
            else
            {
                switch (GetZoomState_())
                {
                    case ZoomState.Pan:
                        Cursor = ms_handCursor;
                        break;
                    case ZoomState.ZoomIn:
                        Cursor = ms_zoomInCursor;
                        break;
                    case ZoomState.ZoomOut:
                        Cursor = ms_zoomOutCursor;
                        break;
                    case ZoomState.IdentitySelect:
                        Cursor = ms_identitySelectorCursor;
                        break;
                    case ZoomState.UploadImage:
                        // The upload tool shares the pen cursor with the identity tool.
                        Cursor = ms_identitySelectorCursor;
                        break;
                    default:
                        // A null Cursor lets WPF use the cursor of the parent element.
                        Cursor = null;
                        break;
                }
            }
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            // When mouse actions are off, the event is marked handled so it does not bubble, and
            // no gesture starts.
            if (!IsMouseActionsEnabled)
            {
                e.Handled = true;
                return;
            }

            base.OnMouseDown(e);

            Focus();

            ZoomState state = GetZoomState_();
            // The right button always pans, whatever tool is selected.
            if (e.ChangedButton == MouseButton.Right)
            {
                state = ZoomState.Pan;
            }

            // There won't be any double left clicks, but it's dangerous to eat them.
            if (ZoomState.None == state || ZoomState.Pan == state)
            {
                // A double click in pan or no-tool mode returns before anything is captured or
                // marked handled, so elements further up still receive it.
                if (2 == e.ClickCount)
                    return;
            }

            // Eat the event if it's Zoom
            if (ZoomState.Pan != state && ZoomState.None != state)
            {
                // Zoom and selection presses are consumed; pan and no-tool presses stay unhandled
                // and keep bubbling.
                e.Handled = true;
            }

            // With no tool and no right button, nothing is captured and no gesture starts.
            if (ZoomState.None != state)
            {
                m_activeState = state;
                // All three points start at the press position, so a release without movement
                // gives a zero-size rectangle and a zero pan delta.
                m_startPoint = e.GetPosition(this);
                m_lastPoint = m_startPoint;
                m_currentPoint = m_startPoint;
                // Capture keeps move and up events coming even when the drag leaves the panel;
                // OnMouseUp releases it.
                this.CaptureMouse();
                UpdateCursor_();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!IsMouseActionsEnabled)
            {
                e.Handled = true;
                return;
            }

            base.OnMouseMove(e);

            // Only a gesture started in OnMouseDown reacts to movement.
            if (ZoomState.None == m_activeState)
                return;

            ImagePanel imagePanel = ImagePanel.GetImagePanel(this);
            if (null == imagePanel)
                return;
            
            Point currentPoint = e.GetPosition(this);

            // Stored for OnRender and OnMouseUp, which use this last move position rather than the
            // release position.
            m_currentPoint = currentPoint;

            switch (m_activeState)
            {
                case ZoomState.Pan:
                    // Total offset from the press, start minus current, so dragging left or up
                    // gives positive values. Example: width 400, press X 300, now X 200 gives 100
                    // px and a totalDeltaX of 0.25.
                    double deltaPixelX = m_startPoint.X - currentPoint.X;
                    double deltaPixelY = m_startPoint.Y - currentPoint.Y;
                    float totalDeltaX = (float)(deltaPixelX / this.RenderSize.Width);
                    float totalDeltaY = (float)(deltaPixelY / this.RenderSize.Height);

                    // Previous delta.
                    double prevX = m_lastPoint.X;
                    double prevY = m_lastPoint.Y;
                    // Despite the name, this is the previous pointer position as a fraction of the
                    // panel size, not a delta.
                    float prevDeltaX = (float)(prevX / this.RenderSize.Width);
                    float prevDeltaY = (float)(prevY / this.RenderSize.Height);

                    // Current delta.
                    float deltaX = (float)(currentPoint.X / this.RenderSize.Width);
                    float deltaY = (float)(currentPoint.Y / this.RenderSize.Height);

                    // The argument order mixes the axes: total X, total Y, then previous and
                    // current X, then previous and current Y.
                    imagePanel.Pan(totalDeltaX, totalDeltaY, prevDeltaX, deltaX, prevDeltaY, deltaY);

                    // Must have done something.
                    e.Handled = true;
                    // Updated after the pan so the next move reports this position as the previous
                    // one.
                    m_lastPoint = currentPoint;
                    break;
                // Just update their zoom rect.
                case ZoomState.ZoomIn:
                case ZoomState.ZoomOut:
                case ZoomState.IdentitySelect:
                case ZoomState.UploadImage:
                    // Only a redraw is needed; OnRender draws the rectangle from m_startPoint to
                    // the m_currentPoint stored above.
                    InvalidateVisual();
                    e.Handled = true;
                    break;
            } // end switch m_activeState
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            if (!IsMouseActionsEnabled)
            {
                e.Handled = true;
                return;
            }

            base.OnMouseUp(e);

            Point endPoint = e.GetPosition(this);

            ImagePanel imagePanel = ImagePanel.GetImagePanel(this);
            if (null == imagePanel)
                return;

            // Check if the user intended to make a region rather than click in a spot
            bool isClick = (Math.Abs(m_startPoint.X - m_currentPoint.X) < SystemParameters.MinimumHorizontalDragDistance)
                || (Math.Abs(m_startPoint.Y - m_currentPoint.Y) < SystemParameters.MinimumVerticalDragDistance);

            switch (m_activeState)
            {
                case ZoomState.Pan:
                    // The final pan uses the release position, normalised by render size in the
                    // same way as during the move.
                    double deltaX = m_startPoint.X - endPoint.X;
                    double deltaY = m_startPoint.Y - endPoint.Y;

                    imagePanel.Pan((float)(deltaX / RenderSize.Width), (float)(deltaY / RenderSize.Height), true, false);

                    e.Handled = true;
                    break;
                case ZoomState.ZoomIn:
                case ZoomState.ZoomOut:
                    if (isClick)
                    {
                        // The click point as a fraction of the panel size is used as the zoom
                        // centre.
                        float zoomPointX = (float)m_currentPoint.X / (float)RenderSize.Width;
                        float zoomPointY = (float)m_currentPoint.Y / (float)RenderSize.Height;
                        // Zoom in passes 0.9 and zoom out 1.1; the wheel uses the same convention
                        // of values below 1 for zooming in.
                        float zoomMultiplier = m_activeState == ZoomState.ZoomIn ? 0.9f : 1.1f;

                        imagePanel.Zoom(zoomPointX, zoomPointY, zoomMultiplier);
                        InvalidateVisual();
                    }
                    else
                    {
                        // Rect built from two points orders the corners itself, so a drag in any
                        // direction gives a positive width and height.
                        Rect rect = new Rect(m_startPoint, m_currentPoint);
                        // Converts the rectangle to fractions of the panel. Example: an 800x600
                        // panel and a drag from (200,150) to (600,450) give (0.25, 0.25, 0.5,
                        // 0.5).
                        Rect normalized = new Rect(
                            rect.Left / RenderSize.Width,
                            rect.Top / RenderSize.Height,
                            rect.Width / RenderSize.Width,
                            rect.Height / RenderSize.Height);
                        imagePanel.Zoom(normalized, (m_activeState == ZoomState.ZoomIn));

                        // Must have done something.
                        e.Handled = true;
                        InvalidateVisual();
                    }
                    break;
                case ZoomState.IdentitySelect:
                case ZoomState.UploadImage:
                    // Selection tools act only on a real drag; a plain click does nothing here.
                    if (!isClick)
                    {
                        Size songUiSize = imagePanel.Metadata.DisplaySize;

                        // The exact differences in width and height between the contents
                        //  and what the user sees.
                        double contentLeftMargin = (RenderSize.Width - songUiSize.Width) / 2;
                        // The margins assume the displayed content is centred in the panel.
                        // Example: panel width 800, content width 600 gives a left margin of 100,
                        // so a rectangle edge at 250 maps to (250-100)/600 = 0.25.
                        double contentTopMargin = (RenderSize.Height - songUiSize.Height) / 2;

                        Rect rect = new Rect(m_startPoint, m_currentPoint);
                        var normInputRegion = new Rect(
                            (rect.Left - contentLeftMargin) / songUiSize.Width,
                            (rect.Top - contentTopMargin) / songUiSize.Height,
                            rect.Width / songUiSize.Width,
                            rect.Height / songUiSize.Height);

                        if (m_activeState == ZoomState.IdentitySelect)
                        {
                            // Before the options are created, the region goes through Denormalize
                            // with the panel's InputRoi, then ClipToUnit, then RotateAroundPoint
                            // by the reverse of the panel rotation about the centre of
                            // DefaultInputRoi.
                            IIdentityWatchListOptions options = GuiManager.Instance.CreateIdentityWatchListOptions(
                                imagePanel.DeviceId,
                                normInputRegion.Denormalize(imagePanel.InputRoi)
                                    .ClipToUnit()
                                    .RotateAroundPoint(RotationOps.GetReverseRotationDegree(imagePanel.Rotation),
                                        MatrixOps.DefaultInputRoi.CenterPoint().X,
                                        MatrixOps.DefaultInputRoi.CenterPoint().Y),
                                imagePanel.Timestamp);
                            // Only when the modal dialog returns true is the face added, the event
                            // recorded and the tool switched off.
                            if (DialogManager.ShowModal(options))
                            {
                                GuiManager.Instance.FaceWatchListManager.AddFaceWatchListItem(imagePanel.DeviceId.ToClusterGid, options.Face, options.TargetWatchList);

                                IDataTrackingFacade dataTrackingFacade = GuiManager.Instance.DataTrackingFacade;
                                DataTrackingActions action;
                                Dictionary<string, string> eventProperties;
                                DataTrackingCategories category;

                                action = DataTrackingActions.CreateFaceTracker;
                                category = DataTrackingCategories.IntelligentFindCategory;
                                // The single property records whether the face's LongDescription
                                // has any element, as the text of a bool.
                                eventProperties = new Dictionary<string, string>
                                                 {
											         {DataTrackingTags.FacialFeatures.ToString(), options.Face.LongDescription.Any().ToString()}
										        };
                                dataTrackingFacade.RecordEvent(action, eventProperties, category);

                                imagePanel.ToggleIdentitySelectorTool();
                            }
                        }
                        else
                        {
                            // Uses the same region conversion as the identity branch, sent as a
                            // tuple with device id and timestamp; the upload tool is turned off
                            // only if the search options were accepted.
                            if ( GuiManager.Instance.ShowFacetSearchOptions( 
                               new Tuple<DeviceGid, Rect, DateTime>(
                                        imagePanel.DeviceId,
                                        normInputRegion.Denormalize(imagePanel.InputRoi)
                                            .ClipToUnit()
                                            .RotateAroundPoint(RotationOps.GetReverseRotationDegree(imagePanel.Rotation),
                                              MatrixOps.DefaultInputRoi.CenterPoint().X,
                                              MatrixOps.DefaultInputRoi.CenterPoint().Y),
                                              imagePanel.Timestamp)) )
                            {
                                imagePanel.ToggleAppearanceSearchFromImageSelectorTool();
                            }
                        }

                        e.Handled = true;
                        InvalidateVisual();
                    }
                    break;
            } // end switch m_activeState

            // Every gesture ends here. Capture is released before the cursor update, so the tool
            // cursor comes back instead of the grab cursor.
            m_activeState = ZoomState.None;
            ReleaseMouseCapture();
            UpdateCursor_();
        }

        protected override void OnMouseWheel(System.Windows.Input.MouseWheelEventArgs e)
        {
            if (!IsMouseActionsEnabled)
            {
                e.Handled = true;
                return;
            }

            base.OnMouseWheel(e);

            ImagePanel imagePanel = ImagePanel.GetImagePanel(this);
            if (null == imagePanel)
                return;

            // The wheel zooms around the pointer position without starting a gesture or capturing
            // the mouse.
            Point mousePos = e.GetPosition(this);

            // We're only given back X/Y.
            // Convert, but don't worry about M/L, because the normalized value is 0..1.
            float x_normalized = (float)(mousePos.X / RenderSize.Width);
            float y_normalized = (float)(mousePos.Y / RenderSize.Height);

            // Calculate by how much to zoom.
            // The possible delta values are 120/-120.
            float notches = (float)Math.Min(
                e.Delta / 1500.0f,
                1.0);
            // Invert
            notches = 1.0f - notches;

            imagePanel.Zoom(x_normalized, y_normalized, notches);

            e.Handled = true;
        }

        #endregion // Events

        protected override void OnRender(DrawingContext drawingContext)
        {
            // Clipped to the panel bounds so a captured drag that leaves the panel does not draw
            // outside it.
            Rect rect = new Rect(m_startPoint, m_currentPoint);
            rect.Intersect(new Rect(0, 0, RenderSize.Width, RenderSize.Height));

            // Pan and None draw nothing; the selection tools reuse the zoom-in look.
            switch (m_activeState)
            {
                case ZoomState.ZoomIn:
                    drawingContext.DrawRectangle(ms_zoomInBrush, ms_zoomInPen, rect);
                    break;
                case ZoomState.ZoomOut:
                    drawingContext.DrawRectangle(ms_zoomOutBrush, ms_zoomOutPen, rect);
                    break;
                case ZoomState.IdentitySelect:
                case ZoomState.UploadImage:
                    drawingContext.DrawRectangle(ms_identityBrush, ms_identityPen, rect);
                    break;
            }
        }

        protected override HitTestResult HitTestCore(PointHitTestParameters hitTestParameters)
        {
            // Reports a hit at every point, so the panel receives mouse input over its whole area
            // even where it draws nothing.
            return new PointHitTestResult( this, hitTestParameters.HitPoint );
        }

        #region Implementation - types, enumerations, constants, and fields

        public bool IsMouseActionsEnabled
        {
            get { return m_bIsMouseActionsEnabled; }
            set { m_bIsMouseActionsEnabled = value; }
        }

        /// <summary>
        /// True if the Appearance Selector tool is selected.
        /// </summary>
        public bool IsIdentitySelectorActive
        {
            get { return m_bIsIdentitySelectorActive; }
            set 
                { m_bIsIdentitySelectorActive = value;
                  // Turning the tool on resets the app zoom state to None. The state-change
                  // handler only clears this flag when the new state is not None, and the flag is
                  // already set, so the tool stays on.
                  if (m_bIsIdentitySelectorActive)
                     GuiManager.Instance.GetStateManager().SetZoomState(ZoomState_t.None);

                  // Appearance search on the image panel is switched off while this tool is on and
                  // back on when it is turned off.
                  ImagePanel.GetImagePanel(this).AllowAppearanceSearch = !m_bIsIdentitySelectorActive;
                  UpdateCursor_();
                }
        }

        /// <summary>
        /// True if the UploadImage Selector tool is selected.
        /// </summary>
        public bool IsUploadImageSelectorActive
        {
            get { return m_bIsUploadImageSelectorActive; }
            set
            {
                // Same pattern as IsIdentitySelectorActive, for the upload tool.
                m_bIsUploadImageSelectorActive = value;
                if (m_bIsUploadImageSelectorActive)
                    GuiManager.Instance.GetStateManager().SetZoomState(ZoomState_t.None);

                ImagePanel.GetImagePanel(this).AllowAppearanceSearch = !m_bIsUploadImageSelectorActive;
                UpdateCursor_();
            }
        }

        /// <summary>
        /// Converts from app zoom state to panel zoom state.
        /// </summary>
        private ZoomState GetZoomState_()
        {
            // Identity select is checked before upload, so if both flags are set the identity tool
            // wins.
            if (IsIdentitySelectorActive)
                return ZoomState.IdentitySelect;

            if (IsUploadImageSelectorActive)
                return ZoomState.UploadImage;

            switch (m_zoomState)
            {
                case ZoomState_t.Pan: return ZoomState.Pan;
                case ZoomState_t.ZoomIn: return ZoomState.ZoomIn;
                case ZoomState_t.ZoomOut: return ZoomState.ZoomOut;
                // Ptz and any other app state give no panel gesture.
                default:
                     return ZoomState.None;
            }
        }

        /// <summary>
        /// Looked up once when the type loads, from the application resources; the identity brush
        /// and pen below reuse the zoom-in resources.
        /// </summary>
        private static readonly Brush ms_zoomInBrush =
            ((Brush)System.Windows.Application.Current.TryFindResource("ZoomInBrush"));
        private static readonly Pen ms_zoomInPen =
            ((Pen)System.Windows.Application.Current.TryFindResource("ZoomInPen"));
        private static readonly Brush ms_zoomOutBrush =
            ((Brush)System.Windows.Application.Current.TryFindResource("ZoomOutBrush"));
        private static readonly Pen ms_zoomOutPen =
            ((Pen)System.Windows.Application.Current.TryFindResource("ZoomOutPen"));
        private static readonly Brush ms_identityBrush =
            ((Brush)System.Windows.Application.Current.TryFindResource("ZoomInBrush"));
        private static readonly Pen ms_identityPen =
            ((Pen)System.Windows.Application.Current.TryFindResource("ZoomInPen"));
        private static readonly Cursor ms_handCursor =
            ResourceCache.GetCursor(Res.Cursors.Pan);
        private static readonly Cursor ms_handGrabCursor =
            ResourceCache.GetCursor(Res.Cursors.HandGrab);
        private static readonly Cursor ms_zoomInCursor =
            ResourceCache.GetCursor(Res.Cursors.ZoomIn);
        private static readonly Cursor ms_zoomOutCursor =
            ResourceCache.GetCursor(Res.Cursors.ZoomOut);
        private static readonly Cursor ms_identitySelectorCursor = Cursors.Pen;

        private enum ZoomState
        {
            None,
            ZoomIn,
            ZoomOut,
            Pan,
            IdentitySelect,
            UploadImage,
        }

        /// <summary>
        /// Mouse handling is on by default; turning it off makes every mouse handler consume its
        /// event and do nothing.
        /// </summary>
        private bool m_bIsMouseActionsEnabled = true;
        private bool m_bIsIdentitySelectorActive = false;
        private bool m_bIsUploadImageSelectorActive = false;

        /// <summary>
        /// The app zoom state as last seen; never Ptz, because Ptz is stored as None.
        /// </summary>
        private ZoomState_t m_zoomState;
        /// <summary>
        /// The gesture fixed at mouse down; None when no drag is in progress.
        /// </summary>
        private ZoomState m_activeState;

        // The coordinates for the zoom rectangle
        private Point m_startPoint;
        private Point m_lastPoint;
        private Point m_currentPoint;

        #endregion // Implementation
    } // end of class DigitalPtz
}
