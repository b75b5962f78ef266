using System;
using System.Windows.Threading;
using GuiClr.App;
using Point = System.Drawing.Point;

namespace GuiClr.Maps
{
    /// <summary>
    /// The members of a device on a map that MapObjectDevice.cs calls and does not hold:
    /// construction, the hover preview timer and the view-cone handles.
    /// </summary>
    public partial class MapObjectDevice
    {
        private readonly DeviceGid m_id;
        private bool m_bIsMouseOver;
        private bool m_bShowViewCone;
        private System.Windows.Rect m_rectRoi = new System.Windows.Rect(0.0, 0.0, 1.0, 1.0);

        /// <summary>
        /// A device in a read-only view reports to the alarm tracker, which flashes it while its
        /// camera is in alarm; hovering it for half a second shows a preview of its picture.
        /// </summary>
        public MapObjectDevice(MapView pView, DeviceGid id)
            : base(pView)
        {
            m_id = id;
            m_pNativeDeviceObject = new Owl.NativeHandleWrapper();
            m_mouseOverTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(500) };
            m_mouseOverTimer.Tick += OnMouseOverTimerElapsed_;
            m_pPreviewPopup = new DeviceImagePreviewPopup();
            m_pPreviewPopup.MouseLeave += OnPopupMouseLeave_;
            GuiManager.Instance.SystemCatalog.ServerInfoListChanged += OnNewServerList_;

            m_pPrimaryHandle = new MapObjectHandle(pView) { Cursor = ms_rotationCursor, Visible = false };
            m_pSecondaryHandle = new MapObjectHandle(pView) { Circle = true, Visible = false };
            m_pTertiaryHandle = new MapObjectHandle(pView) { Circle = true, Visible = false };
            AddChild_(m_pPrimaryHandle);
            AddChild_(m_pSecondaryHandle);
            AddChild_(m_pTertiaryHandle);

            UpdateBrushesAndPens_();
            LoadVectorSources_();
            SetHandlePositions_();
            if (pView.ReadOnly)
                MapAlarmTracker.Instance?.AddDevice(this);
        }

        /// <summary>
        /// In a read-only view a click on a flashing camera acknowledges its first alarm through
        /// the alarm tracker.
        /// </summary>
        public override bool OnMouseClick(ref Point point)
        {
            if (View_.ReadOnly && Flashing && MapAlarmTracker.Instance != null)
                return MapAlarmTracker.Instance.Activate(this, View_);
            return base.OnMouseClick(ref point);
        }

        /// <summary>
        /// The camera the object stands for.
        /// </summary>
        public DeviceGid Id
        {
            get { return m_id; }
        }

        /// <summary>
        /// The part of the camera's picture the map shows for it (fractions of the frame, the whole
        /// frame by default); the preview asks for this part.
        /// </summary>
        public System.Windows.Rect RectROI
        {
            get { return m_rectRoi; }
            set
            {
                m_rectRoi = value;
                View_.SetEdited();
            }
        }

        /// <summary>
        /// Whether the device's view cone is drawn; only an icon can show one (CanShowViewCone).
        /// </summary>
        public bool ShowViewCone
        {
            get { return m_bShowViewCone; }
            set
            {
                if (m_bShowViewCone != value)
                {
                    m_bShowViewCone = value;
                    UpdateHandleVisibility_();
                    View_.SetEdited();
                    View_.Invalidate(false);
                }
            }
        }

        public bool CanShowViewCone
        {
            get { return Type == ClickableAreaType_t.iconAndLabel; }
        }

        /// <summary>
        /// The handles stand on the device's icon until the cone is turned, so a selected device
        /// shows them where it can be grabbed.
        /// </summary>
        private void SetHandlePositions_()
        {
            Point location = Location;
            if (m_pPrimaryHandle != null)
                m_pPrimaryHandle.Location = location;
            if (m_pSecondaryHandle != null)
                m_pSecondaryHandle.Location = location;
            if (m_pTertiaryHandle != null)
                m_pTertiaryHandle.Location = location;
        }

        /// <summary>
        /// The pointer rested on the device: the preview opens beside it (still image, as the
        /// device's connection is not known here).
        /// </summary>
        private void OnMouseOverTimerElapsed_(object sender, EventArgs e)
        {
            m_mouseOverTimer.Stop();
            if (m_bIsMouseOver)
                SetupDevicePreviewPopup_(m_pPreviewPopup, null, BoundingRectangle, m_rectRoi, true);
        }
    }
}
