using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using EagleClr;
using GuiClr.App;
using GuiClr.SavedViews;

namespace GuiClr.Maps
{
    /// <summary>
    /// The members MapView.cs calls and does not hold: construction, the image and the visible
    /// rectangles, zooming, the cursor and the pointer gestures that set the states OnMouseUp ends.
    /// </summary>
    public partial class MapView
    {
        /// <summary>
        /// A new view is read-only (as in a view panel) and shows the whole image; the map editor
        /// turns ReadOnly off.
        /// </summary>
        public MapView()
        {
            m_flashTimer = new System.Windows.Forms.Timer();
            m_children = new Grid();
            m_leftStackPanel = new GuiClr.Controls.StackPanel();
            m_rightStackPanel = new GuiClr.Controls.StackPanel();
            m_closeButton = new GuiClr.Controls.ImagePanelOverlayButton();
            m_focusButton = new GuiClr.Controls.ImagePanelOverlayButton();
            m_objects = new List<MapObject>();
            m_previousMaps = new List<MapGid>();
            m_nextMaps = new List<MapGid>();
            m_pNativeImpl = new Owl.NativeMapHandle();
            m_bReadOnly = true;
            m_bSelectable = true;
            m_mapOpenRoi = PanelRoi.TotalArea();
            ResetZoom_();
            Construct_();
            Edited += StoreObjects_;
        }

        /// <summary>
        /// Finishes opening a map: listens for its changes and loads its image (the default image
        /// when it has none).
        /// </summary>
        private void OnMapLoaded_(Error err)
        {
            if (m_pMap == null)
                return;
            m_pMap.MapLoaded -= OnMapLoaded_;
            m_pMap.MapChanged -= OnMapChanged_;
            m_pMap.MapChanged += OnMapChanged_;
            ResetDataTrackingVariables_();
            LoadImage_(m_pMap.ImageData);
        }

        /// <summary>
        /// Takes an object off the map (the editor's delete): it is unselected, disposed, and the
        /// map is marked edited.
        /// </summary>
        public void RemoveObject(MapObject pObject)
        {
            if (pObject == null || !m_objects.Remove(pObject))
                return;
            if (m_pSelectedObject == pObject)
                SelectObject_(null);
            if (m_pHotObject == pObject)
                m_pHotObject = null;
            if (m_pCaptureObject == pObject)
                EndCapture();
            Module1.DisposeMapObject(ref pObject);
            SetEdited();
            Invalidate(true);
        }

        /// <summary>
        /// Decodes the image; data that is missing or does not decode shows the default image.
        /// </summary>
        private void LoadImage_(Stream imageData)
        {
            if (imageData == null)
            {
                LoadDefaultImage_();
                return;
            }
            BitmapImage image = new BitmapImage();
            try
            {
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = imageData;
                image.EndInit();
            }
            catch (System.Exception)
            {
                LoadDefaultImage_();
                return;
            }
            Module1.DisposeBitmapSource(ref m_pImage);
            m_pImage = image;
            if (image.IsDownloading)
                image.DownloadCompleted += OnImageDownloadCompleted_;
            else
                OnImageDownloadCompleted_(null, null);
        }

        /// <summary>
        /// The old objects go and the map's placed objects are built again on the (new) image.
        /// </summary>
        private void RecreateMapObjects_()
        {
            foreach (MapObject o_iterator in m_objects)
            {
                MapObject o = o_iterator;
                Module1.DisposeMapObject(ref o);
            }
            m_objects.Clear();
            m_pHotObject = null;
            m_pCaptureObject = null;
            m_pSelectedObject = null;
            ResetDataTrackingVariables_();
            if (m_pMap != null)
            {
                foreach (Map.PlacedObject placed in m_pMap.Objects)
                {
                    unsafe
                    {
                        CommonSystem.NativeFloatPair fraction = new CommonSystem.NativeFloatPair { nX = placed.X, nY = placed.Y };
                        PlaceObject_(placed.Id, MapToBitmap(&fraction), placed.Label);
                    }
                }
            }
            if (m_bReadOnly)
                RecordMapLoadedAnalyticsData_();
        }

        /// <summary>
        /// Puts a camera, a linked map or a door on the map at a bitmap point; other kinds of id have
        /// no map object.
        /// </summary>
        private MapObjectClickableArea PlaceObject_(Gid id, System.Drawing.Point location, string label)
        {
            MapObjectClickableArea pObject;
            if (id is DeviceGid)
            {
                pObject = new MapObjectDevice(this, (DeviceGid)id);
                m_deviceCount++;
            }
            else if (id is MapGid)
            {
                pObject = new MapObjectMap(this, (MapGid)id);
                m_linkedMapCount++;
            }
            else if (id is AccessControlGid)
            {
                pObject = new MapObjectDoor(this, (AccessControlGid)id);
                m_doorCount++;
            }
            else
            {
                return null;
            }
            pObject.Label = label;
            pObject.Location = location;
            m_objects.Add(pObject);
            return pObject;
        }

        /// <summary>
        /// Hands the objects to the map after each edit, so saving the map stores them.
        /// </summary>
        private void StoreObjects_()
        {
            if (m_pMap == null || m_pImage == null)
                return;
            List<Map.PlacedObject> placed = new List<Map.PlacedObject>();
            foreach (MapObject o in m_objects)
            {
                Gid id = (o as MapObjectDevice)?.Id ?? (Gid)(o as MapObjectMap)?.Id ?? (o as MapObjectDoor)?.Id;
                if (id == null)
                    continue;
                System.Drawing.Point location = o.Location;
                unsafe
                {
                    CommonSystem.NativeFloatPair fraction;
                    BitmapToMap(&fraction, ref location);
                    placed.Add(new Map.PlacedObject(id, fraction.nX, fraction.nY, o.Label));
                }
            }
            m_pMap.SetObjects(placed);
        }

        /// <summary>
        /// Cameras, maps and doors dropped on an editable map are placed where they are dropped, named as
        /// the system catalog names them.
        /// </summary>
        protected override void OnDrop(DragEventArgs e)
        {
            base.OnDrop(e);
            if (!HasMap || m_bReadOnly || !e.Data.GetDataPresent(typeof(ClientRefObjects)))
                return;
            ClientRefObjects refObjs = e.Data.GetData(typeof(ClientRefObjects)) as ClientRefObjects;
            System.Drawing.Point ptDlg = WPFToWinFormsPoint_(e.GetPosition(this));
            System.Drawing.Point ptBmp = ClientToBitmap(ref ptDlg);
            bool bPlaced = false;
            foreach (ClientRefObject refObject in refObjs.objects)
            {
                Gid id = refObject.pId;
                ISystemCatalog catalog = GuiManager.Instance.SystemCatalog;
                string label = (id is DeviceGid) ? catalog.GetEntity((DeviceGid)id)?.Name
                    : (id is MapGid) ? catalog.GetMap((MapGid)id)?.Name : null;
                bPlaced |= PlaceObject_(id, ptBmp, label) != null;
            }
            if (bPlaced)
            {
                e.Handled = true;
                SetEdited();
                Invalidate(true);
            }
        }

        /// <summary>
        /// Works out the visible part of the image (m_bmpRect, m_bmpPixelRect, fractions and
        /// pixels) and where it is drawn (m_windowRect, fractions of the client area) from the
        /// centre and zoom. The image keeps its aspect: a view of another shape letterboxes it; the
        /// visible part is pulled back inside the image and the centre follows.
        /// </summary>
        private void UpdateRects_()
        {
            System.Windows.Size cs = GetClientSize_();
            if (!HasMap || cs.Width <= 0 || cs.Height <= 0)
            {
                m_bmpRect = new RectangleF(0.0f, 0.0f, 1.0f, 1.0f);
                m_windowRect = new RectangleF(0.0f, 0.0f, 1.0f, 1.0f);
                return;
            }
            RectangleF client = new RectangleF(0, 0, (float)cs.Width, (float)cs.Height);
            // A selected view keeps a 3 px border for its selection frame.
            if (m_bSelectable && Selected)
                client.Inflate(-3, -3);
            if (client.Width <= 0 || client.Height <= 0)
                return;

            float imageWidth = m_pImage.PixelWidth;
            float imageHeight = m_pImage.PixelHeight;
            float windowRatio = client.Width / client.Height;
            SizeF newSize = new SizeF(imageWidth * m_zoomFactor, imageHeight * m_zoomFactor);
            if (imageWidth / imageHeight > windowRatio)
                newSize.Height = newSize.Width / windowRatio;
            else
                newSize.Width = newSize.Height * windowRatio;

            RectangleF bmpRect = new RectangleF(imageWidth * m_centerPoint.X - newSize.Width * 0.5f, imageHeight * m_centerPoint.Y - newSize.Height * 0.5f, newSize.Width, newSize.Height);
            if (bmpRect.Right > imageWidth)
                bmpRect.X -= bmpRect.Right - imageWidth;
            if (bmpRect.Left < 0.0f)
                bmpRect.X = 0.0f;
            if (bmpRect.Bottom > imageHeight)
                bmpRect.Y -= bmpRect.Bottom - imageHeight;
            if (bmpRect.Top < 0.0f)
                bmpRect.Y = 0.0f;

            m_windowRect = new RectangleF(client.Left / (float)cs.Width, client.Top / (float)cs.Height, client.Width / (float)cs.Width, client.Height / (float)cs.Height);
            if (bmpRect.Height > imageHeight)
            {
                float ratio = imageHeight / bmpRect.Height;
                m_windowRect.Height *= ratio;
                m_windowRect.Y = (1.0f - ratio) * 0.5f;
                bmpRect.Height = imageHeight;
            }
            if (bmpRect.Width > imageWidth)
            {
                float ratio = imageWidth / bmpRect.Width;
                m_windowRect.Width *= ratio;
                m_windowRect.X = (1.0f - ratio) * 0.5f;
                bmpRect.Width = imageWidth;
            }

            m_bmpRect = new RectangleF(bmpRect.Left / imageWidth, bmpRect.Top / imageHeight, bmpRect.Width / imageWidth, bmpRect.Height / imageHeight);
            m_bmpPixelRect = new Rectangle((int)bmpRect.Left, (int)bmpRect.Top, (int)bmpRect.Width, (int)bmpRect.Height);
            m_centerPoint = new PointF(m_bmpRect.Left + m_bmpRect.Width * 0.5f, m_bmpRect.Top + m_bmpRect.Height * 0.5f);
        }

        /// <summary>
        /// Centres the map on the client point and halves (in) or doubles (out) the zoom factor;
        /// the whole image (factor 1) is as far out as it goes.
        /// </summary>
        public void ZoomToPoint(ref System.Drawing.Point client, bool bZoomIn)
        {
            if (!HasMap)
                return;
            System.Drawing.Point bitmap = ClientToBitmap(ref client);
            m_centerPoint = new PointF((float)bitmap.X / m_pImage.PixelWidth, (float)bitmap.Y / m_pImage.PixelHeight);
            m_zoomFactor = Math.Min(bZoomIn ? m_zoomFactor * 0.5f : m_zoomFactor * 2.0f, 1.0f);
            UpdateRects_();
            Invalidate(true);
        }

        /// <summary>
        /// Shows just the dragged bitmap rectangle.
        /// </summary>
        private void ZoomInToRect_(ref Rectangle rect)
        {
            Rectangle r = Normalized_(rect);
            if (!HasMap || r.Width <= 0 || r.Height <= 0)
                return;
            m_centerPoint = CenterOf_(r);
            m_zoomFactor = Math.Min(Math.Max((float)r.Width / m_pImage.PixelWidth, (float)r.Height / m_pImage.PixelHeight), 1.0f);
            UpdateRects_();
            Invalidate(true);
        }

        /// <summary>
        /// Shows what is visible now inside the dragged rectangle: the smaller the rectangle, the
        /// further out.
        /// </summary>
        private void ZoomOutToRect_(ref Rectangle rect)
        {
            Rectangle r = Normalized_(rect);
            if (!HasMap || r.Width <= 0 || r.Height <= 0)
                return;
            float scale = Math.Max((float)m_bmpPixelRect.Width / r.Width, (float)m_bmpPixelRect.Height / r.Height);
            m_centerPoint = CenterOf_(r);
            m_zoomFactor = Math.Min(m_zoomFactor * scale, 1.0f);
            UpdateRects_();
            Invalidate(true);
        }

        private PointF CenterOf_(Rectangle r)
        {
            return new PointF((r.Left + r.Width * 0.5f) / m_pImage.PixelWidth, (r.Top + r.Height * 0.5f) / m_pImage.PixelHeight);
        }

        private static Rectangle Normalized_(Rectangle r)
        {
            return Rectangle.FromLTRB(Math.Min(r.Left, r.Right), Math.Min(r.Top, r.Bottom), Math.Max(r.Left, r.Right), Math.Max(r.Top, r.Bottom));
        }

        private static System.Drawing.Point WPFToWinFormsPoint_(System.Windows.Point point)
        {
            return new System.Drawing.Point((int)point.X, (int)point.Y);
        }

        /// <summary>
        /// The captured object's cursor, then the gesture's, then the zoom mode's, then the hot
        /// object's; null leaves the default arrow.
        /// </summary>
        private void UpdateCursor_()
        {
            Cursor cursor = null;
            if (m_state == State_t.captured && m_pCaptureObject != null)
                cursor = m_pCaptureObject.Cursor;
            else if (m_state == State_t.panning)
                cursor = GuiClr.Res.ResourceCache.GetCursor(GuiClr.Res.Cursors.HandGrip);
            else if (m_state == State_t.zoomingIn || m_zoomState == ZoomState_t.zoomStateZoomIn)
                cursor = GuiClr.Res.ResourceCache.GetCursor(GuiClr.Res.Cursors.ZoomIn);
            else if (m_state == State_t.zoomingOut || m_zoomState == ZoomState_t.zoomStateZoomOut)
                cursor = GuiClr.Res.ResourceCache.GetCursor(GuiClr.Res.Cursors.ZoomOut);
            else if (m_pHotObject != null)
                cursor = m_pHotObject.Cursor;
            Cursor = cursor;
        }

        /// <summary>
        /// A press on an object that takes it captures the object; otherwise the zoom mode starts a
        /// zoom rectangle and any other press pans (a right click that does not move opens the
        /// object's context menu on release).
        /// </summary>
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            System.Drawing.Point ptDlg = WPFToWinFormsPoint_(e.GetPosition(this));
            m_dragStartWndPoint = ptDlg;
            m_lastDragPoint = ptDlg;
            if (!HasMap || m_state != State_t.normal)
                return;
            System.Drawing.Point ptBmp = ClientToBitmap(ref ptDlg);
            MapObject pObject = FindObject_(ref ptDlg, ref ptBmp);
            if (e.ChangedButton == MouseButton.Left)
            {
                SelectObject_(pObject);
                // An object under the pointer gets the press; the release then clicks it.
                if (pObject != null)
                {
                    pObject.OnMouseDown(ref ptBmp);
                    UpdateCursor_();
                    return;
                }
                if (m_zoomState == ZoomState_t.zoomStateZoomIn || m_zoomState == ZoomState_t.zoomStateZoomOut)
                {
                    m_state = (m_zoomState == ZoomState_t.zoomStateZoomIn) ? State_t.zoomingIn : State_t.zoomingOut;
                    m_dragRect = new Rectangle(ptBmp, new System.Drawing.Size(0, 0));
                }
                else
                {
                    m_state = State_t.panning;
                }
            }
            else if (e.ChangedButton == MouseButton.Right)
            {
                if (pObject != null && pObject.OnMouseRightDown())
                    return;
                m_state = State_t.panning;
            }
            UpdateCursor_();
        }

        /// <summary>
        /// Moves the captured object, pans, stretches the zoom rectangle, or tracks the object
        /// under the pointer (hot).
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!HasMap)
                return;
            System.Drawing.Point ptDlg = WPFToWinFormsPoint_(e.GetPosition(this));
            System.Drawing.Point ptBmp = ClientToBitmap(ref ptDlg);
            switch (m_state)
            {
                case State_t.captured:
                    if (m_pCaptureObject != null)
                        m_pCaptureObject.OnMouseMove(ref ptBmp);
                    break;
                case State_t.panning:
                    {
                        System.Windows.Size cs = GetClientSize_();
                        if (cs.Width > 0 && cs.Height > 0 && m_windowRect.Width > 0 && m_windowRect.Height > 0)
                        {
                            // A pointer move of the whole drawn width moves the centre by the
                            // visible width of the image.
                            float dx = (float)((ptDlg.X - m_lastDragPoint.X) / (cs.Width * m_windowRect.Width)) * m_bmpRect.Width;
                            float dy = (float)((ptDlg.Y - m_lastDragPoint.Y) / (cs.Height * m_windowRect.Height)) * m_bmpRect.Height;
                            m_centerPoint = new PointF(m_centerPoint.X - dx, m_centerPoint.Y - dy);
                            UpdateRects_();
                            Invalidate(true);
                        }
                    }
                    break;
                case State_t.zoomingIn:
                case State_t.zoomingOut:
                    m_dragRect = new Rectangle(m_dragRect.Location, new System.Drawing.Size(ptBmp.X - m_dragRect.X, ptBmp.Y - m_dragRect.Y));
                    Invalidate(false);
                    break;
                case State_t.normal:
                    {
                        MapObject pObject = FindObject_(ref ptDlg, ref ptBmp);
                        if (pObject != m_pHotObject)
                        {
                            if (m_pHotObject != null)
                            {
                                m_pHotObject.Hot = false;
                                m_pHotObject.OnMouseOver(ref ptBmp, false);
                            }
                            m_pHotObject = pObject;
                            if (pObject != null && pObject.Selectable)
                                pObject.Hot = true;
                            UpdateCursor_();
                        }
                        if (pObject != null)
                            pObject.OnMouseOver(ref ptBmp, true);
                    }
                    break;
            }
            m_lastDragPoint = ptDlg;
        }
    }
}
