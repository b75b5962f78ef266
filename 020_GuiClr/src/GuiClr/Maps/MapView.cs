/*
 * Shows a map image in a WPF panel, with its map objects drawn on top, and handles pan, zoom,
 * selection, drag and drop, flashing objects and back/forward map history. The view state is a
 * normalized center point and zoom factor, which convert to and from a PanelRoi. UpdateRects_
 * turns that state into m_windowRect (the fraction of the client area the image covers) and
 * m_bmpPixelRect (the visible bitmap pixels). The coordinate helpers and OnRender both depend on
 * those two rectangles. Opening a map stores the requested ROI first, then assigns Map; once the
 * image is ready, OnImageDownloadCompleted_ applies that ROI and rebuilds the objects. Flashing
 * objects are drawn on a separate overlay panel, driven by a reference-counted timer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using EagleClr;
using GuiClr.App;
using GuiClr.SavedViews;
using GuiClr.Utils;
using GuiClr.Res;
using GuiClr.WpfBase;
using EagleCs;
using GuiClr.WpfBase.Enums;
using ChildPanel = GuiClr.SavedViews.ChildPanel;
using Exception = System.Exception;
using Localization = EagleClr.Localization;
using Uuid = EagleClr.Uuid;

namespace GuiClr.Maps
{
	public partial class MapView : ChildPanelElement, IDisposable
	{
		/// <summary>
		/// Background color of the placeholder bitmap that LoadDefaultImage_ draws when no map
		/// image is available.
		/// </summary>
		public static string k_defaultMapImageBackgroundHex = "#5C5C5C";

		/// <summary>
		/// Counters reported by RecordMapLoadedAnalyticsData_ and zeroed by
		/// ResetDataTrackingVariables_.
		/// </summary>
		private int m_deviceCount;
		private int m_devicesWithFovCount;
		private int m_devicesWithLabelCount;
		private int m_linkedMapCount;
		private int m_savedViewCount;
		private int m_doorCount;
		/// <summary>
		/// Non-null only while AttachToInput_(true) has subscribed this view to the input
		/// controller's Move and Zoom events.
		/// </summary>
		private InputVC m_pInputVC;
		private MapGid m_pMapId;
		/// <summary>
		/// Holds the id that was current before the most recent Map assignment.
		/// </summary>
		private MapGid m_pOldMapId;
		private Map m_pMap;
		/// <summary>
		/// Current interaction mode. OnMouseUp branches on it, OnRender draws the zoom rectangle
		/// from it, and the drag handlers use it to ignore this view's own drag.
		/// </summary>
		private State_t m_state;
		private ZoomState_t m_zoomState;
		private bool m_bReadOnly;
		private bool m_bAllowDragAndDrop;
		private bool m_bSelected;
		private bool m_bSelectable;
		private bool m_bIsEditing;
		private BitmapSource m_pImage;
		/// <summary>
		/// ROI waiting to be applied when the image finishes loading. OnImageDownloadCompleted_
		/// applies it and then resets it to the whole area.
		/// </summary>
		private PanelRoi m_mapOpenRoi;
		/// <summary>
		/// Normalized view center. GetRoi_ subtracts 0.5 from each axis, so (0.5, 0.5) is the
		/// unshifted view.
		/// </summary>
		private PointF m_centerPoint;
		private PointF m_centerPointPrevious;
		/// <summary>
		/// Reciprocal of the ROI zoom value. A factor of 1 gives Nz 1, and a factor of 0.5 gives Nz
		/// 2.
		/// </summary>
		private float m_zoomFactor;
		private float m_zoomFactorPrevious;
		/// <summary>
		/// Normalized part of the client area where the image is drawn. For example, Left 0.1 and
		/// Width 0.8 on a 500 px wide client draws from x 50 with a width of 400.
		/// </summary>
		private RectangleF m_windowRect;
		private RectangleF m_bmpRect;
		/// <summary>
		/// Bitmap pixels currently visible. OnRender crops to it, DrawObjects_ culls against it,
		/// and the coordinate conversions scale through it.
		/// </summary>
		private Rectangle m_bmpPixelRect;
		private System.Drawing.Point m_lastDragPoint;
		/// <summary>
		/// Mouse-down position in client pixels. OnMouseUp compares it with the release point to
		/// tell a click from a drag.
		/// </summary>
		private System.Drawing.Point m_dragStartWndPoint;
		/// <summary>
		/// Zoom rectangle in bitmap coordinates. OnRender converts it back to client coordinates
		/// before drawing.
		/// </summary>
		private Rectangle m_dragRect;
		/// <summary>
		/// The last title text. The two FormattedText objects below are rebuilt only when the map
		/// name differs from it.
		/// </summary>
		private string m_previousTitle;
		private FormattedText m_baseTitleFont;
		private FormattedText m_borderTitleFont;
		private readonly System.Windows.Forms.Timer m_flashTimer;
		/// <summary>
		/// Number of outstanding SetFlashing(true) calls. The timer runs while this is above zero.
		/// </summary>
		private int m_flashCount;
		/// <summary>
		/// Set by each timer tick and cleared by the next flash panel render, so each tick plays
		/// the pulse animation once.
		/// </summary>
		private bool m_bRenderNextFlash;
		/// <summary>
		/// Overlay grid holding the flash panel and both button stacks. The ReadOnly setter toggles
		/// its visibility.
		/// </summary>
		private readonly Grid m_children;
		private readonly GuiClr.Controls.StackPanel m_leftStackPanel;
		private readonly GuiClr.Controls.StackPanel m_rightStackPanel;
		private DelegatedRenderPanel m_flashPanel;
		private readonly GuiClr.Controls.ImagePanelOverlayButton m_closeButton;
		private readonly GuiClr.Controls.ImagePanelOverlayButton m_focusButton;
		private GuiClr.Controls.ImagePanelOverlayButton m_backButton;
		private GuiClr.Controls.ImagePanelOverlayButton m_forwardButton;
		/// <summary>
		/// Top-level map objects. They are drawn last-to-first and hit-tested first-to-last, so the
		/// first entry is both topmost and hit first.
		/// </summary>
		private readonly List<MapObject> m_objects;
		private MapObject m_pHotObject;
		private MapObject m_pCaptureObject;
		private MapObject m_pSelectedObject;
		/// <summary>
		/// Shared static state. The typeface is reassigned by every Construct_ call.
		/// </summary>
		private static Typeface ms_typeFace;
		private static System.Windows.Media.Brush ms_zoomInFill;
		private static System.Windows.Media.Pen ms_zoomInLine;
		private static System.Windows.Media.Brush ms_zoomOutFill;
		private static System.Windows.Media.Pen ms_zoomOutLine;
		private static System.Windows.Media.Effects.Effect ms_flashEffect;
		/// <summary>
		/// Back and forward history. Each list is used as a stack whose top is the last element.
		/// </summary>
		private readonly List<MapGid> m_previousMaps;
		private readonly List<MapGid> m_nextMaps;
		private readonly Owl.NativeMapHandle m_pNativeImpl;

		/// <summary>
		/// Win32 call that OnMouseUp uses to release mouse capture.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern bool ReleaseCapture();

		/// <summary>
		/// Builds the zoom-rectangle brushes once for all views: green for zooming in and blue for
		/// zooming out. Fills use alpha 31 and outlines alpha 92, so the outline stands out against
		/// a faint fill. Freezing makes them unmodifiable, so every instance can share them.
		/// </summary>
		static MapView()
		{
			ms_zoomInFill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(31, 0, 200, 0));
			ms_zoomInFill.Freeze();
			ms_zoomInLine = new System.Windows.Media.Pen(new SolidColorBrush(System.Windows.Media.Color.FromArgb(92, 0, 200, 0)), 1);
			ms_zoomInLine.Freeze();
			ms_zoomOutFill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(31, 0, 0, 200));
			ms_zoomOutFill.Freeze();
			ms_zoomOutLine = new System.Windows.Media.Pen(new SolidColorBrush(System.Windows.Media.Color.FromArgb(92, 0, 0, 200)), 1);
			ms_zoomOutLine.Freeze();
		}

		/// <summary>
		/// Gets or sets the map.
		/// </summary>
		/// <value>The map.</value>
		public Map Map
		{
			get { return m_pMap; }
			set
			{
				// A null value is ignored, so the current map is never cleared through this
				// setter.
				if (value != null)
				{
					// The handler is removed before the image is disposed, so a late
					// DownloadCompleted from the old image cannot reapply the ROI to the new map.
					if (m_pImage != null)
						m_pImage.DownloadCompleted -= OnImageDownloadCompleted_;
					Module1.DisposeBitmapSource(ref m_pImage);

					m_pOldMapId = m_pMapId;
					Module1.DisposeMap(ref m_pMap);

					m_pMap = value;
					m_pMapId = value.Id;

					// Clear out selected and captured and hot objects
					m_pHotObject = null;
					// Hot, captured and selected objects are reset so no reference from the
					// previous map carries over to the new one.
					m_pCaptureObject = null;
					m_pSelectedObject = null;

					// If the map is still loading, OnMapLoaded_ runs later from MapLoaded.
					// Otherwise it runs now with a default Error, so both paths reach the same
					// handler.
					if (m_pMap.IsLoading)
						value.MapLoaded += OnMapLoaded_;
					else
						OnMapLoaded_(default(Error));
					Gid[] gids = new Gid[] { m_pMapId };
					Gids = gids;
				}
			}
		}

		/// <summary>
		/// InputRoiChanged Event
		/// </summary>
		public event VoidHandler InputRoiChanged;
		/// <summary>
		/// InputRoiChanged event
		/// </summary>
		protected void raise_InputRoiChanged() { if (InputRoiChanged != null) InputRoiChanged(); }

		
		/// <summary>
		/// MapNavigate Event
		/// </summary>
		public event VoidHandler MapNavigate;
		/// <summary>
		/// MapNavigate event
		/// </summary>
		protected void raise_MapNavigate() { if (MapNavigate != null) MapNavigate(); }

		public PanelRoi Roi
		{
			// The getter rebuilds a PanelRoi from the center and zoom. The setter applies it,
			// recomputes both rectangles and repaints the flash panel too.
			get { return GetRoi_(); }
			set
			{
				SetRoi_(value);
				UpdateRects_();
				Invalidate(true);
			}
		}

		public bool ReadOnly
		{
			get { return m_bReadOnly; }
			set
			{
				// Acts only on a change. A read-only view shows the overlay grid with its buttons
				// and flash panel, and an editable view hides it. The flag also blocks selection
				// and drops, and it gates image reloads in OnMapChanged_ and title drawing.
				if (m_bReadOnly != value)
				{
					m_bReadOnly = value;
					m_children.Visibility = (value) ? Visibility.Visible : Visibility.Hidden;
				}
			}
		}

		public bool AllowDragAndDrop
		{
			get { return m_bAllowDragAndDrop; }
			set { m_bAllowDragAndDrop = value; }
		}

		public bool Selectable
		{
			get { return m_bSelectable; }
			set
			{
				// Only a change triggers work. UpdateRects_ is called because selectability
				// changes the image placement, as UpdateSelection_ also notes.
				if (m_bSelectable != value)
				{
					m_bSelectable = value;
					UpdateRects_();
					Invalidate(false);
				}
			}
		}

        /// <summary>
        /// Browser-style navigation: the current map goes onto the back stack and the forward stack
        /// is emptied. Example: back [A], current B, forward [C]; OpenMap(D) leaves back [A, B],
        /// forward empty and D current.
        /// </summary>
        public void OpenMap(MapGid mapId, PanelRoi mapOpenRoi)
        {
            if (Map != null)
                m_previousMaps.Add(Map.Id);
            m_nextMaps.Clear();
            OpenMap_(mapId, mapOpenRoi);
            UpdateButtonsVisibility_();
        }

        public MapGid MapId => m_pMapId;

        public List<MapGid> PreviousMaps
        {
          // Returns a copy, so changing the result does not change this view's history.
          get
          {
            List<MapGid> newMaps = new List<MapGid>();
            foreach (MapGid mapId in m_previousMaps)
            {
              newMaps.Add(mapId);
            }
            return newMaps;
          }
          set
          {
            // Replaces the whole history and refreshes the back button, which is shown only when
            // the list is non-empty.
            m_previousMaps.Clear();
            foreach (MapGid mapId in value)
            {
              m_previousMaps.Add(mapId);
            }
            UpdateButtonsVisibility_();
          }
        }

        public List<MapGid> NextMaps
        {
          // Copy semantics as in PreviousMaps. The setter refreshes the forward button.
          get
          {
            List<MapGid> newMaps = new List<MapGid>();
            foreach (MapGid mapId in m_nextMaps)
            {
              newMaps.Add(mapId);
            }
            return newMaps;
          }
          set
          {
            m_nextMaps.Clear();
            foreach (MapGid mapId in value)
            {
              m_nextMaps.Add(mapId);
            }
            UpdateButtonsVisibility_();
          }
        }

		/// <summary>
		/// Gets or sets a value indicating whether this Map is being Edited.
		/// </summary>
		/// <value>true if editing; otherwise, false.</value>
		public bool IsEditing { get { return m_bIsEditing; } set { m_bIsEditing = value; } }

		/// <summary>
		/// Only one object can hold capture. A second call while one is held does nothing and keeps
		/// the first object. The captured state makes OnMouseUp route the release to this object.
		/// </summary>
		public void StartCapture(MapObject pObject)
		{
			if (m_pCaptureObject == null)
			{
				m_pCaptureObject = pObject;

				// Change state if we were panning or dragged
				m_state = State_t.captured;

				UpdateCursor_();
				raise_CapturedObjectChanged(m_pCaptureObject);
			}
		}

		/// <summary>
		/// Unconditionally clears capture and returns to the normal state, whichever object held
		/// it.
		/// </summary>
		public void EndCapture()
		{
			m_pCaptureObject = null;

			// Revert back to normal if we were captured
			m_state = State_t.normal;

			UpdateCursor_();
			raise_CapturedObjectChanged(null);
		}

		/// <summary>
		/// CapturedObjectChanged Event
		/// </summary>
		public event MapObjectHandler CapturedObjectChanged;
		/// <summary>
		/// CapturedObjectChanged event
		/// </summary>
		protected void raise_CapturedObjectChanged(MapObject value0) { if (CapturedObjectChanged != null) CapturedObjectChanged(value0); }

		public void SetEdited()
		{
			raise_Edited();
		}

		/// <summary>
		/// Sets the Map Image to the given file.
		/// </summary>
		/// <param name="filename">The image file used to update the map.</param>
		public void SetImage(string filename)
		{
			if (Map != null)
			{
				Module1.DisposeBitmapSource(ref m_pImage);
				m_pMap.SetImage(filename);
				LoadImage_(m_pMap.ImageData);

				ResetZoom_();
			}
		}

		/// <summary>
		/// Reset all the image to default zoom and center values.
		/// </summary>
		public void ResetZoom_()
		{
			m_centerPoint = new System.Drawing.PointF(0.5f, 0.5f);
			m_centerPointPrevious = m_centerPoint;
			m_zoomFactor = 1.0f;
			m_zoomFactorPrevious = 1.0f;
			m_state = MapView.State_t.normal;
		}

		/// <summary>
		/// Accepts either a collection or a single object, which is wrapped in a new collection.
		/// Any other type does nothing.
		/// </summary>
		public void DoDragDrop(object pObject)
		{
			// We currently support ClientRefObject(s)
			ClientRefObjects refObjs = null;
			if (typeof(ClientRefObjects).IsInstanceOfType(pObject))
			{
				refObjs = (ClientRefObjects)pObject;
			}
			else if (typeof(ClientRefObject).IsInstanceOfType(pObject))
			{
				ClientRefObject tmpObj = (ClientRefObject)pObject;
				refObjs = new ClientRefObjects();
				refObjs.objects.Add(tmpObj);
			}

			// The dragAndDrop state lasts as long as the blocking DragDrop.DoDragDrop call.
			// OnDragEnter and OnDragOver check it, so the view does not accept a drop of its own
			// data.
			if (refObjs != null)
			{
				// Remember what we are doing
				m_state = State_t.dragAndDrop;

				// Do the drag and drop operation with the appalicably selected map data ...
				System.Windows.DragDrop.DoDragDrop(this, refObjs, DragDropEffects.Copy | DragDropEffects.Move);

				// Done with drag and drop, go back to normal mode
				m_state = State_t.normal;
			}
		}

		/// <summary>
		/// Edited Event
		/// </summary>
		public event VoidHandler Edited;
		/// <summary>
		/// Edited event
		/// </summary>
		protected void raise_Edited() { if (Edited != null) Edited(); }

		public Rectangle CurrentArea
		{
			// Visible bitmap region in pixels, the same rectangle OnRender crops to.
			get { return m_bmpPixelRect; }
		}

		public System.Drawing.Size BitmapSize
		{
			// Returns (0, 0) when there is no image.
			get
			{
				if (m_pImage == null)
				{
					return new System.Drawing.Size(0, 0);
				}
				else
				{
					return new System.Drawing.Size(m_pImage.PixelWidth, m_pImage.PixelHeight);
				}
			}
		}

		/// <summary>
		/// Client pixel, then normalized client, then normalized image area (clamped to 0..1), then
		/// bitmap pixel. Example: client 400x300, window rect (0.1, 0, 0.8, 1), pixel rect (100,
		/// 50, 800, 600). Point (200, 150) becomes (0.5, 0.5), then ((0.5-0.1)/0.8, 0.5) = (0.5,
		/// 0.5), then (100+400, 50+300) = (500, 350). Points outside the image area clamp to its
		/// edge.
		/// </summary>
		public System.Drawing.Point ClientToBitmap(ref System.Drawing.Point client)
		{
			System.Windows.Size cs = GetClientSize_();
			if (cs.Width > 0 && cs.Height > 0 && m_windowRect.Width > 0 && m_windowRect.Height > 0)
			{
				PointF ptDlg;

				double ptDlgXTemp = (float)client.X;
				double ptDlgYTemp = (float)client.Y;
				ptDlg = new PointF((float)(ptDlgXTemp / (float)cs.Width), (float)(ptDlgYTemp / (float)cs.Height));

				// Convert normalized Dlg point to normalized Bitmap point ...
				double ptXTemp1 = ptDlg.X;
				double ptXTemp2 = ptXTemp1 - m_windowRect.Left;
				float ptMapNx = (float)(ptXTemp2 / m_windowRect.Width);

				double ptYTemp1 = ptDlg.Y;
				double ptYTemp2 = ptYTemp1 - m_windowRect.Top;
				float ptMapNy = (float)(ptYTemp2 / m_windowRect.Height);

				ptMapNx = Math.Max(Math.Min(ptMapNx, 1.0f), 0.0f);
				ptMapNy = Math.Max(Math.Min(ptMapNy, 1.0f), 0.0f);

				// Convert normalized Map point to absolute Map point ...
				double ptBmpY = m_bmpPixelRect.Height * (double)ptMapNy;
				double ptBmpX = m_bmpPixelRect.Width * (double)ptMapNx;

				return new System.Drawing.Point((int)(m_bmpPixelRect.Left + ptBmpX), (int)(m_bmpPixelRect.Top + ptBmpY));
			}

			// Returns (0, 0) when the client or the image area has no size.
			return new System.Drawing.Point(0, 0);
		}

		/// <summary>
		/// Inverse of ClientToBitmap, without clamping, so bitmap points outside the visible region
		/// map outside the image area. Example with the same rectangles: (500, 350) becomes (0.5,
		/// 0.5), then (0.1+0.4, 0.5) = (0.5, 0.5), then (200, 150).
		/// </summary>
		public System.Drawing.Point BitmapToClient(ref System.Drawing.Point bitmap)
		{
			if (m_bmpPixelRect.Width > 0 && m_bmpPixelRect.Height > 0)
			{
				// Convert Bitmap point to normalized Map point ...
				double ptBmpY = bitmap.Y - m_bmpPixelRect.Top;
				double ptBmpX = bitmap.X - m_bmpPixelRect.Left;

				PointF ptMapN;
				ptMapN = new PointF((float)(ptBmpX / m_bmpPixelRect.Width), (float)(ptBmpY / m_bmpPixelRect.Height));

				// Convert normalized Map point to normalized Dialog point ...
				double ptMapHeight = m_windowRect.Height;
				double ptMapYImageN = ptMapN.Y * ptMapHeight;
				double ptMapWidth = m_windowRect.Width;
				double ptMapXImageN = ptMapN.X * ptMapWidth;
				PointF ptLoc = new PointF((float)(m_windowRect.Left + ptMapXImageN), (float)(m_windowRect.Top + ptMapYImageN));

				// Convert normalized Dlg point to client point ...
				System.Windows.Size dlgSize = GetClientSize_();
				double ptDlgYTemp = ptLoc.Y;
				double ptDlgXTemp = ptLoc.X;
				return new System.Drawing.Point((int)(dlgSize.Width * ptDlgXTemp), (int)(dlgSize.Height * ptDlgYTemp));
			}

			// Returns (0, 0) when the visible pixel rect is empty.
			return new System.Drawing.Point(0, 0);
		}

		/// <summary>
		/// Normalizes by the full image size, not by the visible region. It writes into the
		/// caller's buffer and returns that same pointer. Example: x 650 on a 1300 px wide image
		/// gives nX 0.5. Without an image, or if it has zero size, it writes (0, 0).
		/// </summary>
		public unsafe CommonSystem.NativeFloatPair* BitmapToMap(CommonSystem.NativeFloatPair* result, ref System.Drawing.Point bitmap)
		{
			if (m_pImage != null && m_pImage.PixelWidth != 0 && m_pImage.PixelHeight != 0)
			{
				double bmpY = (float)bitmap.Y;
				double bmpX = (float)bitmap.X;
				result->nX = (float)(bmpX / (float)m_pImage.PixelWidth);
				result->nY = (float)(bmpY / (float)m_pImage.PixelHeight);
				return result;
			}

			result->nX = 0f;
			result->nY = 0f;
			return result;
		}

		/// <summary>
		/// Inverse of BitmapToMap; the multiplication result is truncated to whole pixels. Returns
		/// (0, 0) without an image.
		/// </summary>
		public unsafe System.Drawing.Point MapToBitmap(CommonSystem.NativeFloatPair* map)
		{
			if (m_pImage == null)
			{
				return new System.Drawing.Point(0, 0);
			}
			else
			{
				double bmpHeight = m_pImage.PixelHeight;
				double bmpWidth = m_pImage.PixelWidth;
				return new System.Drawing.Point((int)(map->nX * bmpWidth), (int)(map->nY * bmpHeight));
			}
		}

		/// <summary>
		/// Set if the displayed map renders flashing devices with flash.  
		/// This function is reference counted requiring a call to this function to be 
		/// matched by setting flashing to not flashing.
		/// </summary>
		/// <param name="bFlashing">True will enable flashing tracks.</param>
		public void SetFlashing(bool bFlashing)
		{
			// Only the first enable attaches the tick handler and starts the timer. Only the
			// matching last disable detaches and stops it. Every disable repaints so flashing
			// objects redraw in their steady state.
			if (bFlashing)
			{
				if (++m_flashCount == 1)
				{
					m_flashTimer.Tick += OnFlashTimerTick_;
					m_flashTimer.Enabled = true;
					Invalidate(true);
				}
			}
			else
			{
				if (--m_flashCount == 0)
				{
					m_flashTimer.Tick -= OnFlashTimerTick_;
					m_flashTimer.Enabled = false;
				}
				Invalidate(true);
			}
		}

		/// <summary>
		/// Copies a clone of the map and the three flags. The ROI and the back/forward history are
		/// not copied.
		/// </summary>
		public override IChildPanel Clone()
		{
			MapView copyPanel = new MapView();
			if (Map != null)
				copyPanel.Map = Map.Clone();
			copyPanel.ReadOnly = ReadOnly;
			copyPanel.AllowDragAndDrop = AllowDragAndDrop;
			copyPanel.Selectable = Selectable;
			return copyPanel;
		}

		/// <summary>
		/// Save the ChildPanel state.
		/// </summary>
		public override ChildPanel SaveData()
		{
			// A fresh Uuid is generated on every save. The history is stored as copies through the
			// PreviousMaps and NextMaps getters.
			PanelRoi roi = GetRoi_();
			return new MapPanel(m_pMapId, PreviousMaps, NextMaps, roi, Uuid.Generate(), 0);
		}

		/// <summary>
		/// Load ChildPanel state.
		/// </summary>
		public override void LoadData(ChildPanel panel)
		{
			// Panels of any other type are ignored.
			var newData = panel as MapPanel;
			if (newData != null)
			{
				PanelRoi roi = newData.Roi;
				// OpenMap pushes the current map and clears the forward stack. The saved history
				// then overwrites both stacks, so those pushes do not survive.
				OpenMap(newData.Map, roi);

				m_previousMaps.Clear();
				foreach (MapGid mapGid in newData.PreviousMaps)
				{
					m_previousMaps.Add(mapGid);
				}
				m_nextMaps.Clear();
				foreach(MapGid mapGid in newData.NextMaps)
				{
					m_nextMaps.Add(mapGid);
				}
				UpdateButtonsVisibility_();
			}
		}

		public MapObject SelectedObject
		{
			get { return m_pSelectedObject; }
		}

		/// <summary>
		/// The flash panel is a separate child element, so repainting this control alone does not
		/// redraw it.
		/// </summary>
		public void Invalidate(bool bInvalidateFlash)
		{
			InvalidateVisual();
			if (bInvalidateFlash)
			{
				m_flashPanel.InvalidateVisual();
			}
		}

		/// <summary>
		/// SelectedObjectChanged Event
		/// </summary>
		public event VoidHandler SelectedObjectChanged;
		/// <summary>
		/// SelectedObjectChanged event
		/// </summary>
		protected void raise_SelectedObjectChanged() { if (SelectedObjectChanged != null) SelectedObjectChanged(); }

		/// <summary>
		/// Fills the whole client area with black. With a map, it draws the visible pixel rect
		/// scaled into the window rect, then the objects, the zoom rectangle and the title.
		/// </summary>
		protected override void OnRender(DrawingContext drawingContext)
		{
			System.Windows.Size cs = GetClientSize_();

			Rect winRect = new Rect(0, 0, cs.Width, cs.Height);
			drawingContext.DrawRectangle(System.Windows.Media.Brushes.Black, null, winRect);

			if (HasMap)
			{
				float width2 = m_windowRect.Height;
				float width1 = m_windowRect.Width;
				float dim2 = m_windowRect.Top;
				float dim1 = m_windowRect.Left;

				Rect r1 = new Rect((cs.Width) * dim1, cs.Height * dim2, (cs.Width) * width1, (cs.Height) * width2);
				RectangleGeometry r2 = new RectangleGeometry(r1);

				// Set up clip area ...
				drawingContext.PushClip(r2);

				CroppedBitmap croppedBitmap = null;
				try
				{
					// Any exception from cropping or drawing the image is ignored, so objects,
					// overlay and title still draw.
					Int32Rect rectCropped = new Int32Rect(m_bmpPixelRect.Left, m_bmpPixelRect.Top, m_bmpPixelRect.Width, m_bmpPixelRect.Height);
					croppedBitmap = new CroppedBitmap(m_pImage, rectCropped);
					drawingContext.DrawImage(croppedBitmap, r1);
				}
				catch (Exception)
				{
				}

				// Draw Objects ...
				DrawObjects_(drawingContext, m_objects, false, false);

				// Pops the clip, so the zoom rectangle and title below are not limited to the
				// image area.
				drawingContext.Pop();

				switch (m_state)
				{
					case State_t.zoomingIn:
					case State_t.zoomingOut:
						System.Windows.Media.Brush bFill;
						System.Windows.Media.Pen bLine;
						// The drag rectangle is kept in bitmap coordinates, so it follows pans and
						// zooms and is converted to client pixels on each paint.
						System.Drawing.Point dragPoint = new System.Drawing.Point(m_dragRect.Left, m_dragRect.Top);
						dragPoint = BitmapToClient(ref dragPoint);

						System.Drawing.Point bottomRight = new System.Drawing.Point(m_dragRect.Right, m_dragRect.Bottom);
						bottomRight = BitmapToClient(ref bottomRight);


						if (m_state == State_t.zoomingIn)
							bFill = ms_zoomInFill;
						else
							bFill = ms_zoomOutFill;

						if (m_state == State_t.zoomingIn)
							bLine = ms_zoomInLine;
						else
							bLine = ms_zoomOutLine;

						System.Windows.Point winRC = GeometryOps.ToPoint(bottomRight);
						System.Windows.Point clientRC = GeometryOps.ToPoint(dragPoint);

						Rect dragRect = new Rect(clientRC, winRC);
						drawingContext.DrawRectangle(bFill, bLine, dragRect);
						// A second outline 1 px inside the first gives a double border.
						Rect dragRectShrunk = GeometryOps.ShrinkBy(dragRect, 1);
						drawingContext.DrawRectangle(null, bLine, dragRectShrunk);

						break;
				}

				// Draw the map title
				if (ReadOnly && Map != null)
				{
					string title = Map.Name;
					if (!string.IsNullOrEmpty(title))
					{
						if (m_previousTitle != title)
						{
							m_previousTitle = title;
							m_baseTitleFont = new FormattedText(
								title,
								System.Globalization.CultureInfo.CurrentCulture,
								System.Windows.FlowDirection.LeftToRight,
								ms_typeFace,
								GuiClr.Base.Helpers.ResourceCache.ChildPanelFont.Size,
								System.Windows.Media.Brushes.White);

							m_borderTitleFont = new FormattedText(
								title,
								System.Globalization.CultureInfo.CurrentCulture,
								System.Windows.FlowDirection.LeftToRight,
								ms_typeFace,
								GuiClr.Base.Helpers.ResourceCache.ChildPanelFont.Size,
								System.Windows.Media.Brushes.Black);
						}

						int x = Layout.s_titlePadding;

						int y = (int)cs.Height - Layout.s_titleHeight;
						// Black copies offset 1 px left, right, up and down, with the white text
						// drawn last on top, give an outlined title readable on any image.
						System.Windows.Point offset1 = new System.Windows.Point(x - 1, y);
						drawingContext.DrawText(m_borderTitleFont, offset1);
						System.Windows.Point offset2 = new System.Windows.Point(x + 1, y);
						drawingContext.DrawText(m_borderTitleFont, offset2);
						double trueX = x;
						System.Windows.Point offset3 = new System.Windows.Point(trueX, y - 1);
						drawingContext.DrawText(m_borderTitleFont, offset3);
						System.Windows.Point offset4 = new System.Windows.Point(trueX, y + 1);
						drawingContext.DrawText(m_borderTitleFont, offset4);
						System.Windows.Point offset5 = new System.Windows.Point(trueX, y);
						drawingContext.DrawText(m_baseTitleFont, offset5);
					}
				}

				base.OnRender(drawingContext);
			}
		}

		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
		{
			base.OnRenderSizeChanged(sizeInfo);
			UpdateRects_();
			Invalidate(true);
		}

		/// <summary>
		/// A release within 4 px of the press on both axes counts as a click. For example, press
		/// (100, 100) and release (103, 98) is a click, while release (105, 100) is a drag.
		/// </summary>
		protected override void OnMouseUp(MouseButtonEventArgs e)
		{
			MapObject pObject = null;
			MapObject pChildObject = null;
			ReleaseCapture();

			System.Windows.Point pt1 = e.GetPosition(this);
			System.Drawing.Point ptDlg = WPFToWinFormsPoint_(pt1);

			bool bSingleClick = (Math.Abs(ptDlg.X - m_dragStartWndPoint.X) < 5 && Math.Abs(ptDlg.Y - m_dragStartWndPoint.Y) < 5);

			switch (m_state)
			{
				// While captured, the release always goes to the capturing object, wherever the
				// pointer is.
				case MapView.State_t.captured:
					{
						if (m_pCaptureObject != null)
						{
							MapObject o = m_pCaptureObject;
							System.Drawing.Point ptBmp = ClientToBitmap(ref ptDlg);
							o.OnMouseUp(ref ptBmp);
							if (bSingleClick)
							{
								System.Drawing.Point pt = ClientToBitmap(ref ptDlg);
								OnMouseClick_(ref pt, o);
							}
						}
					}
					break;
				// For any other state, several of the checks below can act on the same release,
				// one after another.
				default:   // We were just doing mouse moves or doing something wierd
					{
						// If we click on thing ...
						if (m_state == State_t.normal)
						{
							System.Drawing.Point ptBmp = ClientToBitmap(ref ptDlg);
							pObject = FindObject_(ref ptDlg, ref ptBmp);
							if (pObject == null)
								pObject = m_pHotObject;
							if (pObject != null)
							{
								pObject.OnMouseUp(ref ptBmp);
								if (bSingleClick)
								{
									OnMouseClick_(ref ptBmp, pObject);
								}
							}
						}

						// If we clicked on object ...
						if (m_state == State_t.panning && e.ChangedButton == MouseButton.Right && bSingleClick)
						{
							System.Drawing.Point ptBmp = ClientToBitmap(ref ptDlg);
							pChildObject = FindObject_(ref ptDlg, ref ptBmp);
							if (pChildObject == null)
								pChildObject = m_pHotObject;
							if (pChildObject != null)
							{
								SelectObject_(pChildObject);
								m_pHotObject = pChildObject;
								Invalidate(false);
								OnContextMenu_(ref ptBmp, pChildObject); // Call context menu
							}
						}

						// If we zoomed in/out handle it ...
						if (m_state == State_t.zoomingIn)
						{
							if (bSingleClick)
								ZoomToPoint(ref ptDlg, true);
							else
								ZoomInToRect_(ref m_dragRect);
						}
						if (m_state == State_t.zoomingOut)
						{
							if (bSingleClick)
								ZoomToPoint(ref ptDlg, false);
							else
								ZoomOutToRect_(ref m_dragRect);
						}

						// Every non-normal state ends with this release, and the cursor is
						// refreshed to match.
						if (m_state != State_t.normal)
						{
							m_state = State_t.normal;
							UpdateCursor_();
						}

						base.OnMouseUp(e);
					}
					break;
			}
		}

		protected override void OnMouseEnter(MouseEventArgs e)
		{
			base.OnMouseEnter(e);
		}

		/// <summary>
		/// Tells the captured and hot objects that the pointer left, so they can drop hover state.
		/// </summary>
		protected override void OnMouseLeave(MouseEventArgs e)
		{
			base.OnMouseLeave(e);

			if (HasMap)
			{
				if (m_state == MapView.State_t.captured)
				{
					if (m_pCaptureObject != null)
						m_pCaptureObject.OnMouseLeave();
				}
				if (m_pHotObject != null)
					m_pHotObject.OnMouseLeave();
			}
		}

		protected override void OnMouseWheel(MouseWheelEventArgs e)
		{
			base.OnMouseWheel(e);
			// A positive delta passes true, the same value the zoomingIn branch of OnMouseUp
			// passes to ZoomToPoint. Any other delta passes false.
			int zoomDirection = (e.Delta > 0) ? 1 : 0;
			System.Windows.Point uie = e.GetPosition(this);
			System.Drawing.Point size = WPFToWinFormsPoint_(uie);
			ZoomToPoint(ref size, zoomDirection != 0);
		}

		protected override void OnDragEnter(DragEventArgs e)
		{
			// Nothing happens without a map or during this view's own drag, and then the base
			// handler is not called either.
			if (HasMap && m_state != State_t.dragAndDrop)
			{
				// Only editable views accept, and only data carried as ClientRefObjects.
				if (!m_bReadOnly && e.Data.GetDataPresent(typeof(ClientRefObjects)))
				{
					HandleDrag(e);
				}

				base.OnDragEnter(e);
			}
		}

		protected override void OnDragOver(DragEventArgs e)
		{
			// Forward the event to the owner if we are not in read-only mode ...
			if (HasMap && m_state != State_t.dragAndDrop)
			{
				if (!m_bReadOnly && e.Data.GetDataPresent(typeof(ClientRefObjects)))
				{
					HandleDrag(e);
				}

				base.OnDragOver(e);
			}
		}

		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);
		}

		/// <summary>
		/// Offers the key to the selected object, then to each parent in turn, until one returns
		/// true.
		/// </summary>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			MapObject pObject = null;

			base.OnKeyUp(e);

			pObject = m_pSelectedObject;

			// If we have an object selected ...
			if (pObject != null)
			{
				// Look at all parents first
				do
				{
					// A fresh copy of the key is made at each level, so a handler changing its ref
					// argument does not affect what the parents receive.
					Key Key = e.Key;
					if (pObject.OnKeyPress(ref Key))
						break;
					pObject = pObject.Parent;
				} while (pObject != null);
			}
		}

		protected override void OnActiveChanged_()
		{
			base.OnActiveChanged_();

			// On deactivation, the hot object is told the pointer is no longer over it. The (0, 0)
			// point is only a placeholder argument.
			if (m_pHotObject != null && !Active)
			{
				System.Drawing.Point pt = new System.Drawing.Point(0, 0);
				m_pHotObject.OnMouseOver(ref pt, false);
			}
		}

		protected override void OnSelectedChanged_()
		{
			base.OnSelectedChanged_();
			// Keyboard or controller move and zoom input reaches this view only while the panel is
			// selected.
			AttachToInput_(Selected);
		}

		protected override void OnIsMaximizedChanged_()
		{
			// Swaps the focus button between minimize and maximize icons and tooltips to match the
			// current state.
			if (IsMaximized)
			{
				m_focusButton.VectorSource = ResourceLoader.GetSvgSource("SvgIconsImagePanelMinimize");
				m_focusButton.ToolTip = Localization.GetString("ChildPanelUnfocusToolTip");
			}
			else
			{
				m_focusButton.VectorSource = ResourceLoader.GetSvgSource("SvgIconsImagePanelMaximize");
				m_focusButton.ToolTip = Localization.GetString("ChildPanelFocusToolTip");
			}
			base.OnIsMaximizedChanged_();
		}

		protected void RecordMapLoadedAnalyticsData_()
		{
			// Number of Devices
			Dictionary<string, string> additionalDataDict = new Dictionary<string, string>();
			int deviceCount = m_deviceCount;
			int devicesWithLabelCount = m_devicesWithLabelCount;
			int devicesWithFovCount = m_devicesWithFovCount;
			// Combines the three device counters into one string. For example, 3, 1 and 2 give
			// "Devices: 3, DevicesWithFov: 1, DevicesWithLabel: 2".
			additionalDataDict[DataTrackingTags.kNumberDevices.ToString()] = "Devices: " + deviceCount + ", DevicesWithFov: " + devicesWithFovCount + ", DevicesWithLabel: " + devicesWithLabelCount;

			// Number of linked Maps
			int linkedMaps = m_linkedMapCount;
			additionalDataDict[DataTrackingTags.kNumberLinkedMaps.ToString()] = linkedMaps.ToString();
			// Number of Saved Views
			int savedView = m_savedViewCount;
			additionalDataDict[DataTrackingTags.kNumberSavedViewsOnMap.ToString()] = savedView.ToString();

			GuiManager.Instance.DataTrackingFacade.RecordEvent(DataTrackingActions.kMapLoaded, additionalDataDict);
		}

		protected void ResetDataTrackingVariables_()
		{
			m_deviceCount = 0;
			m_devicesWithFovCount = 0;
			m_devicesWithLabelCount = 0;
			m_linkedMapCount = 0;
			m_savedViewCount = 0;
		}

		/// <summary>
		/// The flash panel is added to the grid before the stack panels, so WPF draws it beneath
		/// the buttons. It ignores hit testing, so clicks reach this view. The timer interval is
		/// 1500 ms, longer than the 1200 ms flash animation, so each pulse finishes before the next
		/// tick.
		/// </summary>
		private void Construct_()
		{
			CanSelectPanel = true;
			this.Focusable = true;
			this.CacheMode = new BitmapCache();

			Children.Add(m_children);

			// Create Stack Panel and Close Button
			m_leftStackPanel.Style = (Style)this.TryFindResource("LeftStackPanelImagePanelStyle");
			m_rightStackPanel.Style = (Style)this.TryFindResource("RightStackPanelImagePanelStyle");

			// Create the panel that we render the flash animation to 'behind' all the other stuff ...
			DelegatedRenderPanel pFlashPanel = new DelegatedRenderPanel();
			m_flashPanel = pFlashPanel;
			pFlashPanel.ClipToBounds = true;
			m_flashPanel.IsHitTestVisible = false;
			pFlashPanel.Render += OnFlashPanelRender_;
			m_children.Children.Add(m_flashPanel);

			m_children.Children.Add(m_leftStackPanel);
			m_children.Children.Add(m_rightStackPanel);

			// Create Focus Button
			m_focusButton.VectorSource = ResourceLoader.GetSvgSource("SvgIconsImagePanelMaximize");
			m_focusButton.ToolTip = Localization.GetString("ChildPanelFocusToolTip");
			m_focusButton.Click += OnFocusButtonClick_;
			m_rightStackPanel.Children.Add(m_focusButton);

			// Create Close Button
			m_closeButton.VectorSource = ResourceLoader.GetDrawingGroup("IconImagePanelClose");
			m_closeButton.ToolTip = Localization.GetString("ChildPanelCloseToolTip");
			m_closeButton.Click += OnCloseButtonClick_;
			m_rightStackPanel.Children.Add(m_closeButton);

			// Create Back Button
			m_backButton = CreateImagePanelOverlayButton_("SvgIconsImagePanelBack", "MapBackButtonText", "ImagePanelOverlayButtonStyle");
			m_backButton.Click += OnBackButtonClick_;
			m_leftStackPanel.Children.Add(m_backButton);

			// Create Forward Button
			m_forwardButton = CreateImagePanelOverlayButton_("SvgIconsImagePanelForward", "MapForwardButtonText", "ImagePanelOverlayButtonStyle");
			m_forwardButton.Click += OnForwardButtonClick_;
			m_leftStackPanel.Children.Add(m_forwardButton);
			
			// This subscription is removed in Destruct_.
			GuiManager.Instance.GetStateManager().ZoomStateChanged += OnZoomStateChanged_;
			m_zoomState = GuiManager.Instance.GetStateManager().GetZoomState();

			UpdateButtonsVisibility_();

			AllowDrop = true;
			UpdateCursor_();
			m_flashTimer.Interval = 1500;
			ms_typeFace = GuiClr.Res.ResourceCache.GetTypeface(Typefaces.kNormal);
		}

		/// <summary>
		/// Stops listening to input and to zoom state changes, disposes every map object, and
		/// releases the image and the map.
		/// </summary>
		private void Destruct_()
		{
			MapObject o = null;

			AttachToInput_(false);

			foreach (MapObject o_iterator in m_objects)
			{
				o = o_iterator;
				Module1.DisposeMapObject(ref o);
			}

			m_objects.Clear();
			GuiManager.Instance.GetStateManager().ZoomStateChanged -= OnZoomStateChanged_;
			if (m_pMap != null)
				m_pMap.MapChanged -= OnMapChanged_;
			Module1.DisposeBitmapSource(ref m_pImage);
			Module1.DisposeMap(ref m_pMap);
		}

		/// <summary>
		/// The ROI is stored before Map is assigned, so the image-ready handler that follows
		/// applies it. The map is loaded with the current read-only flag.
		/// </summary>
		private void OpenMap_(MapGid mapId, PanelRoi mapOpenRoi)
		{
			Map pMap = null;
			pMap = new Map( mapId );
			pMap.Load(mapId, m_bReadOnly);

			if (pMap != null)
			{
				m_mapOpenRoi = mapOpenRoi;
				Map = pMap;
			}
			
			if (m_pMapId != null)
			{
				Gid[] gids = new Gid[] { mapId };
				Gids = gids;
			}

			// Raised after every open, including opens from the back and forward buttons.
			raise_MapNavigate();
		}

		/// <summary>
		/// Any zoom mode change clears the selection and refreshes the cursor.
		/// </summary>
		private void OnZoomStateChanged_(ZoomState_t oldZoomState, ZoomState_t newZoomState)
		{
			m_zoomState = newZoomState;
			SelectObject_(null);
			UpdateCursor_();
		}

		/// <summary>
		/// Offers the context menu to the object and then its parents, stopping at the first that
		/// returns true or at the root.
		/// </summary>
		private void OnContextMenu_(ref System.Drawing.Point point, MapObject pChildObject)
		{
			// Bubble messages up
			if (pChildObject != null)
			{
				while (!pChildObject.OnContextMenu(ref point))
				{
					pChildObject = pChildObject.Parent;
					if (pChildObject == null)
						break;
				}
			}
		}

		/// <summary>
		/// Reloads the image only for a successful change on a read-only view that has a map.
		/// </summary>
		private void OnMapChanged_(Error err)
		{
			if (!ErrorUtil.IsFailure(err) && m_pMapId != null && Map != null && m_bReadOnly)
			{
				LoadImage_(m_pMap.ImageData);
			}
		}

		/// <summary>
		/// Builds a 1300x1000 placeholder: a grey background with the localized message centered,
		/// at x = 650 - width/2 and y = 500 - height/2. The GDI+ pixels are copied into a 96 DPI
		/// Bgra32 WriteableBitmap of the same size.
		/// </summary>
		private void LoadDefaultImage_()
		{
			Bitmap bm = null;

			Module1.DisposeBitmapSource(ref m_pImage);

			System.Windows.Int32Rect r = new Int32Rect(0, 0, 1300, 1000);

			bm = new Bitmap(1300, 1000);

			Graphics g = Graphics.FromImage(bm);
			Font font = new Font(System.Drawing.SystemFonts.DialogFont.FontFamily, (float)Layout.ScaleY(35), System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);

			var theErrorMsgSize = g.MeasureString(Owl.Localization.GetString("MapImageUnavailable"), font);

			System.Drawing.Color background =
				System.Drawing.ColorTranslator.FromHtml(k_defaultMapImageBackgroundHex);
			g.Clear(background);

			g.DrawString(Owl.Localization.GetString("MapImageUnavailable"),
								  font,System.Drawing.Brushes.White,
								  (float)(1300 / 2.0 - theErrorMsgSize.Width / 2.0),
								  (float)(1000 / 2.0 - theErrorMsgSize.Height / 2.0));
			
			System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, bm.Width, bm.Height);

			System.Drawing.Imaging.BitmapData bdata = bm.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, bm.PixelFormat);

			System.Windows.Media.Imaging.WriteableBitmap wm = new System.Windows.Media.Imaging.WriteableBitmap(1300, 1000, 96, 96,
				System.Windows.Media.PixelFormats.Bgra32, null);
			wm.Lock();
			
			System.IntPtr ptr = bdata.Scan0;
			// The buffer length is Height * Stride, which covers every row of the locked GDI+
			// bitmap.
			wm.WritePixels(r, ptr, bdata.Height * bdata.Stride, bdata.Stride);
			wm.AddDirtyRect(r);

			wm.Unlock();

			m_pImage = wm;
			bm.UnlockBits(bdata);

			bm.Dispose();

			// There is no download event for an in-memory bitmap, so the completion handler is
			// called directly to apply the ROI and build the objects.
			OnImageDownloadCompleted_(null, null);
		}

		private void OnCloseButtonClick_(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private void OnFocusButtonClick_(object sender, RoutedEventArgs e)
		{
			ToggleFocus();
		}
    /// <summary>
    /// Pushes the current map onto the forward stack and opens the top of the back stack at full
    /// extent. Example: back [A, B], current C gives back [A], forward [C], current B. OpenMap_ is
    /// used rather than OpenMap, which would clear the forward stack.
    /// </summary>
    private void OnBackButtonClick_(object sender, RoutedEventArgs e)
    {
      if(m_previousMaps.Count > 0)
      {
        if (Map != null)
          m_nextMaps.Add(Map.Id);
        MapGid newMapGid = m_previousMaps[m_previousMaps.Count - 1];
        m_previousMaps.RemoveAt(m_previousMaps.Count - 1);
        PanelRoi Roi = PanelRoi.TotalArea();
        OpenMap_(newMapGid, Roi);
        UpdateButtonsVisibility_();
      }
    }
    /// <summary>
    /// Mirror of the back button. Example: back [A], current B, forward [C] gives back [A, B],
    /// forward empty, current C.
    /// </summary>
    private void OnForwardButtonClick_(object sender, RoutedEventArgs e)
    {
      if (m_nextMaps.Count > 0)
      {
        if (Map != null)
          m_previousMaps.Add(Map.Id);
        MapGid newMapGid = m_nextMaps[m_nextMaps.Count - 1];
        m_nextMaps.RemoveAt(m_nextMaps.Count - 1);
        PanelRoi Roi = PanelRoi.TotalArea();
        OpenMap_(newMapGid, Roi);
        UpdateButtonsVisibility_();
      }
    }
    private void UpdateButtonsVisibility_()
    {
      // Hidden keeps each button's layout space, so the other button does not shift when one
      // disappears.
      m_backButton.Visibility = (m_previousMaps.Count > 0) ? Visibility.Visible : Visibility.Hidden;
      m_forwardButton.Visibility = (m_nextMaps.Count > 0) ? Visibility.Visible : Visibility.Hidden;
    }

    /// <summary>
    /// Does nothing unless the view is selectable.
    /// </summary>
    private void UpdateSelection_()
		{
			if (m_bSelectable)
			{
				// This will change the image location so we need to...
				UpdateRects_();
				// Update UI so we don't have stale data
				Invalidate(false);
				// Make sure gets updates if alive or not
				AttachToInput_(Selected);
			}
		}

		/// <summary>
		/// Walks the list backwards, so the first entry paints last and appears on top. Objects
		/// that are invisible, or that do not overlap the visible pixel rect (edges inclusive), are
		/// skipped.
		/// </summary>
		private void DrawObjects_(DrawingContext drawingContext, List<MapObject> objects, bool bRenderFlash, bool bRenderFlashing)
		{
			MapObject pObject = null;

			// Draw every object
			for (int i = objects.Count - 1; i >= 0; i--)
			{
				pObject = objects[i];
				if (pObject.Visible)
				{
					// Only draw if it intersects our visible rect ...
					Rectangle bmpPixelRect1 = pObject.BoundingRectangle;
					if (bmpPixelRect1.Left <= m_bmpPixelRect.Right && bmpPixelRect1.Top <= m_bmpPixelRect.Bottom &&
						 bmpPixelRect1.Right >= m_bmpPixelRect.Left && bmpPixelRect1.Bottom >= m_bmpPixelRect.Top)
					{
						// If render flash animation and flashing ...
						if (bRenderFlash && pObject.Flashing)
						{
							TimeSpan ts = TimeSpan.FromMilliseconds(1200);
							Duration duration = new Duration(ts);
							PowerEase ease = new PowerEase();
							ease.Power = 3;
							ease.EasingMode = EasingMode.EaseOut;

							// Used to calculate how much we need to scale the colored dot
							System.Drawing.Point pt1 = new System.Drawing.Point(bmpPixelRect1.Left, bmpPixelRect1.Top), pt2 = new System.Drawing.Point(bmpPixelRect1.Right, bmpPixelRect1.Bottom);
							pt1 = BitmapToClient(ref pt1);
							pt2 = BitmapToClient(ref pt2);
							// How far to traverse from the left/top when calculating the center
							int vOff = (pt2.Y - pt1.Y) / 2;
							int hOff = (pt2.X - pt1.X) / 2;
							// Actual center point
							System.Drawing.Point org = new System.Drawing.Point(pt1.X + hOff, pt1.Y + vOff);
							// Sizes below 50 px count as 50, so the pulse grows at most 30 px per
							// axis. Example: a 20x20 px object gives 80/50 = 1.6, and a 100x60 px
							// one gives min(130/100, 90/60) = 1.3.
							double trueW = Math.Max(pt2.X - pt1.X, 50);
							double trueH = Math.Max(pt2.Y - pt1.Y, 50);
							double scaleValue = Math.Min(((trueW + 30.0) / trueW), ((trueH + 30.0) / trueH));

							ScaleTransform scaleTransform = new ScaleTransform(
								1, 1, // Scale height and width
								org.X, org.Y); // Center of transform

							DoubleAnimation animationX = new DoubleAnimation(1, // begin value
								 scaleValue, // end value
								 duration) // duration in milli-seconds
							{
								EasingFunction = ease
							};
							Storyboard.SetTarget(animationX, scaleTransform);
							Storyboard.SetTargetProperty(animationX, new PropertyPath(ScaleTransform.ScaleXProperty));
							scaleTransform.BeginAnimation(ScaleTransform.ScaleXProperty, animationX);

							DoubleAnimation animationY = new DoubleAnimation(1, // begin value
								 scaleValue, // end value
								 duration) // duration in milli-seconds
							{
								EasingFunction = ease
							};
							Storyboard.SetTarget(animationY, scaleTransform);
							Storyboard.SetTargetProperty(animationY, new PropertyPath(ScaleTransform.ScaleYProperty));
							scaleTransform.BeginAnimation(ScaleTransform.ScaleYProperty, animationY);

							drawingContext.PushTransform(scaleTransform);

							DoubleAnimation animationO = new DoubleAnimation(1.0, // begin value
								 0.0, // end value
								 duration) // duration in miliseconds
							{
								EasingFunction = ease
							};
							drawingContext.PushOpacity(1, animationO.CreateClock());

							// Draw object
							pObject.Draw(drawingContext);

							// Draw object children for flash ...
							DrawObjects_(drawingContext, pObject.Children, false, false);

							// Clean Up
							drawingContext.Pop();
							// The two Pops undo PushOpacity and PushTransform in reverse order.
							drawingContext.Pop();
						}

						// If flashing render state matches what we asked then draw ...
						if (pObject.Flashing == bRenderFlashing)
						{
							// Draw object
							pObject.Draw(drawingContext);

							// Draw object children for flash ...
							DrawObjects_(drawingContext, pObject.Children, false, false);
						}
					}
				}
			}
		}

		/// <summary>
		/// Depth-first: children are tested before their parent, so the deepest visible hit wins.
		/// An invisible object is skipped together with its whole subtree.
		/// </summary>
		private MapObject FindObject_(ref System.Drawing.Point clientPt, ref System.Drawing.Point bitmapPt, List<MapObject> pObjects)
		{
			foreach (MapObject o in pObjects)
			{
				if (o.Visible)
				{
					MapObject pChildObject = FindObject_(ref clientPt, ref bitmapPt, o.Children);
					if (pChildObject != null)
						return pChildObject;

					if (o.Intersects(ref clientPt, ref bitmapPt))
						return o;
				}
			}

			return null;
		}

		private MapObject FindObject_(ref System.Drawing.Point clientPt, ref System.Drawing.Point bitmapPt)
		{
			return FindObject_(ref clientPt, ref bitmapPt, m_objects);
		}

		/// <summary>
		/// Read-only views always clear the selection. Otherwise it climbs to the nearest ancestor
		/// that is both selectable and visible, and becomes null when none is.
		/// </summary>
		private void SelectObject_(MapObject pChildObject)
		{
			// Cannot select if this control is read only
			if (m_bReadOnly)
				pChildObject = null;

			// Bubble up the chain
			if (pChildObject != null)
			{
				while (pChildObject.Selectable == false || pChildObject.Visible == false)
				{
					pChildObject = pChildObject.Parent;
					if (pChildObject == null)
						break;
				}
			}

			// If the o ld was not the new one then select
			if (pChildObject != m_pSelectedObject)
			{
				// Reset the old ...
				if (m_pSelectedObject != null)
					m_pSelectedObject.Selected = false;

				// Update the New ...
				if (pChildObject != null)
					pChildObject.Selected = true;

				m_pSelectedObject = pChildObject;

				raise_SelectedObjectChanged();
			}
		}

		/// <summary>
		/// Bubbles the click from the object through its parents until one returns true or the root
		/// is passed.
		/// </summary>
		private void OnMouseClick_(ref System.Drawing.Point point, MapObject pChildObject)
		{
			// Bubble messages up ...
			if (pChildObject != null)
			{
				while (!pChildObject.OnMouseClick(ref point))
				{
					pChildObject = pChildObject.Parent;

					// If we have reached the root, then quit ...
					if (pChildObject == null)
						break;
				}
			}
		}

		/// <summary>
		/// Attaching or detaching twice in a row does nothing extra, so handlers are never
		/// subscribed twice.
		/// </summary>
		private void AttachToInput_(bool bAttach)
		{
			if (bAttach)
			{
				if (m_pInputVC == null)
				{
					// Get the input view controller ...
					m_pInputVC = GuiManager.Instance.InputVC;

					// Listen to it's events ...
					m_pInputVC.Move += OnInputMove_;
					m_pInputVC.Zoom += OnInputZoom_;
				}
			}
			else
			{
				if (m_pInputVC != null)
				{
					// Stop liestening to it's events ...
					m_pInputVC.Move -= OnInputMove_;
					m_pInputVC.Zoom -= OnInputZoom_;

					// Release the input view controller ...
					m_pInputVC = null;
				}
			}
		}

		/// <summary>
		/// Each unit of input moves the center by 5% of the image. For example, x = 1 moves the
		/// center from 0.5 to 0.55. This method does not clamp the center.
		/// </summary>
		private void OnInputMove_(float x, float y)
		{
			// Move relative to the current center.
			m_centerPoint.X = (float)(m_centerPoint.X + x * 0.05f);
			m_centerPoint.Y = (float)(m_centerPoint.Y + y * 0.05f);

			UpdateRects_();
			Invalidate(true);
		}

		private void OnInputZoom_(float z)
		{
			// A positive z reduces the zoom factor. Example: z 2 changes factor 1 to 0.9. The
			// factor is capped at 1, and zooming in stops at 0.05 (or where it already is, if
			// lower), so the view never turns empty or inverted.
			float newZoom = (float)Math.Max(m_zoomFactor - z * 0.05, Math.Min(m_zoomFactor, 0.05f));

			m_zoomFactor = newZoom;

			// Applies the cap at 1 from the comment above.
			m_zoomFactor = Math.Min(newZoom, 1.0f);

			UpdateRects_();

			Invalidate(true);
		}

		/// <summary>
		/// Repaints only the flash panel. The flag makes its next render play the pulse once.
		/// </summary>
		private void OnFlashTimerTick_(object sender, EventArgs e)
		{
			m_bRenderNextFlash = true;
			m_flashPanel.InvalidateVisual();
		}

		private void OnImageDownloadCompleted_(object sender, EventArgs e)
		{
			// After the pending ROI is applied, it is reset to the whole area, so a later image
			// reload without a new OpenMap_ starts from the full image.
			SetRoi_(m_mapOpenRoi);
			m_mapOpenRoi = PanelRoi.TotalArea();
			UpdateRects_();
			UpdateCursor_();

			RecreateMapObjects_();

			Invalidate(true);
			BitmapSource pImage = m_pImage;
			// The handler unsubscribes itself, so it runs once per image. The direct call with
			// null arguments from LoadDefaultImage_ also passes through here.
			if (pImage != null)
				m_pImage.DownloadCompleted -= OnImageDownloadCompleted_;
		}

		/// <summary>
		/// Render size truncated to whole device-independent pixels.
		/// </summary>
		private System.Windows.Size GetClientSize_()
		{
			System.Windows.Size ret;
			System.Windows.Size renderSize = this.RenderSize; // "RenderSize" is bounding size
			System.Windows.Size renderSize2 = this.RenderSize; // "RenderSize" is bounding size
		

			ret = new System.Windows.Size((int)(renderSize2.Width), (int)renderSize.Height);
			return ret;
		}

		/// <summary>
		/// Plays the pulse only if a tick is pending, then clears the flag so later repaints draw
		/// flashing objects without it.
		/// </summary>
		private void OnFlashPanelRender_(DrawingContext drawingContext)
		{
			DrawObjects_(drawingContext, m_objects, m_bRenderNextFlash, true);
			m_bRenderNextFlash = false;
		}

		/// <summary>
		/// Builds an overlay button with a horizontal StackPanel as content, an SVG icon and a
		/// localized tooltip.
		/// </summary>
		private GuiClr.Controls.ImagePanelOverlayButton CreateImagePanelOverlayButton_(string imageKey, string stringKey, string buttonStyleKey)
		{
			GuiClr.Controls.ImagePanelOverlayButton button = new GuiClr.Controls.ImagePanelOverlayButton();
			button.Style = (Style)this.TryFindResource(buttonStyleKey);
			// Logic to add icon and text to button.
			var stackPanel = new StackPanel() { Orientation = Orientation.Horizontal };
			button.Content = stackPanel;
			button.VectorSource = ResourceLoader.GetSvgSource(imageKey);
			button.ToolTip = Localization.GetString(stringKey);
			return button;
		}

		/// <summary>
		/// Example: center (0.6, 0.5) with factor 0.5 gives the ROI (0.1, 0, 2).
		/// </summary>
		private PanelRoi GetRoi_()
		{
			PanelRoi roi = new GuiClr.SavedViews.PanelRoi(
				m_centerPoint.X - 0.5f,
				m_centerPoint.Y - 0.5f,
				(float)(1.0 / m_zoomFactor)
			);
			return roi;
		}

		/// <summary>
		/// Inverse of GetRoi_. For example, the ROI (0.1, 0, 2) gives center (0.6, 0.5) and factor
		/// 0.5.
		/// </summary>
		private void SetRoi_(PanelRoi roi)
		{
			m_centerPoint.X = roi.Nx + 0.5f;
			m_centerPoint.Y = roi.Ny + 0.5f;
			m_zoomFactor = (float)(1.0 / roi.Nz);
		}

		/// <summary>
		/// Only the first object's Gid type decides. An accepted drag shows the Copy effect and is
		/// marked handled. Any other drag leaves the event unchanged.
		/// </summary>
		private void HandleDrag(DragEventArgs e)
		{
			// Ok, we have object(s) that we will accept as data to drop on us
			// We will only accept a set of ClientRefObject(s), wrapped up as ClientRefObjects.

			// Grab the object(s) to drop ...
			ClientRefObjects refObjs = e.Data.GetData(typeof(ClientRefObjects)) as ClientRefObjects;

			if (refObjs.objects.Count > 0)
			{
				ClientRefObject refObject = refObjs.objects[0];

				// We accept object that we can handle ...
				if (refObject.pId.Type == GidType.Device ||
					 refObject.pId.Type == GidType.Map ||
					 refObject.pId.Type == GidType.Group ||
					 refObject.pId.Type == GidType.Function ||
					 refObject.pId.Type == GidType.Dispatch)
				{
					e.Effects = DragDropEffects.Copy;
					e.Handled = true;
					return;
				}
			}
		}

		/// <summary>
		/// Drawing and input need both a map and its image.
		/// </summary>
		private bool HasMap { get { return (Map != null && m_pImage != null ? (true) : (false)); } }

		private unsafe std.NativeMapData* NativeImpl
		{
			get { return m_pNativeImpl.GetRef(); }
		}

		/// <summary>
		/// The nested finally blocks run every later cleanup step even if an earlier one throws.
		/// Without disposing, only Destruct_ runs.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					Destruct_();
				}
				finally
				{
					try
					{
						base.Dispose();
					}
					finally
					{
						try
						{
							((IDisposable)m_pNativeImpl).Dispose();
						}
						finally
						{
							m_flashTimer.Dispose();
						}
					}
				}
			}
			else
			{
				Destruct_();
			}
		}

		/// <summary>
		/// Sealed, so subclasses customize only Dispose(bool). Finalization is suppressed because
		/// cleanup has already run.
		/// </summary>
		public sealed override void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Interaction modes. OnMouseUp returns every mode except captured to normal on release.
		/// </summary>
		private enum State_t
		{
			normal = 0,
			panning = 1,
			dragAndDrop = 2,
			captured = 3,
			zoomingIn = 4,
			zoomingOut = 5,
		}
	}
}
