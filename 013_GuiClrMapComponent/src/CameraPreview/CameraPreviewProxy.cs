/*
 * Decides which cameras the map's camera preview shows for a selected device, and exposes them as
 * a bindable collection plus a visibility flag. HandleCameraPreview tries three sources in order:
 * cameras linked to open alarms on the device, then the device alone when its root is a camera,
 * then the cameras under its root. Each path ends in ShowCameraPreview_, and turning the flag off
 * empties the collection.
 */
using System.Collections.ObjectModel;
using System.Linq;
using GuiClr.App;

namespace GuiClr.MapComponent.CameraPreview
{
    public class CameraPreviewProxy : ProxyBase, ICameraPreviewProxy
    {
        private bool m_shouldShowCameraPreview;
        private ObservableCollection<ICameraPreviewItem> m_camerasPreview;

        public CameraPreviewProxy()
        {
            CameraPreviewItems = new ObservableCollection<ICameraPreviewItem>();
        }

        public bool ShouldShowCameraPreview
        {
            get => m_shouldShowCameraPreview;
            set
            {
                if (SetValue_(ref m_shouldShowCameraPreview, value, () => ShouldShowCameraPreview))
                {
                    // The collection is cleared only when SetValue_ signals a change to false, so
                    // hiding the preview also drops its items.
                    if (m_shouldShowCameraPreview == false)
                    {
                        CameraPreviewItems.Clear();
                    }
                }
            }
        }

        public ObservableCollection<ICameraPreviewItem> CameraPreviewItems
        {
            get => m_camerasPreview;
            // Private setter: each preview replaces the whole collection through
            // ShowCameraPreview_ instead of editing it in place.
            private set => SetValue_(ref m_camerasPreview, value, () => CameraPreviewItems);
        }

        public void HandleCameraPreview(DeviceGid deviceGid)
        {
            if (deviceGid == null)
            {
                return;
            }

            // Only open alarms (active, or assigned to someone) count; any other alarm state falls
            // through to the plain camera preview.
            var alarmsForThisCamera = GuiManager.Instance.SystemCatalog.GetAuthenticatedClusters(true).SelectMany(cluster => GuiManager.Instance.SystemCatalog.GetAlarms(cluster.Id))
                .Where(alarm => alarm.AssociatedCameras.Contains(deviceGid) && (alarm.State == AlarmState.Assigned || alarm.State == AlarmState.Active))
                .ToList();

            if (alarmsForThisCamera.Any())
            {
                var camerasPreview = new System.Collections.Generic.List<ICameraPreviewItem>();

                // Each open alarm adds all of its associated cameras, not only the selected one.
                // An alarm linked to cameras A and B yields two items, and a camera in two alarms
                // appears once per alarm.
                foreach (var alarmInfo in alarmsForThisCamera)
                {
                    var cameraAlarm = alarmInfo.AssociatedCameras.Select(camera => new CameraPreviewItemWithAlarm(camera, alarmInfo));
                    camerasPreview.AddRange(cameraAlarm);
                }

                ShowCameraPreview_(camerasPreview);
            }
            else if (GuiManager.Instance.SystemCatalog.GetRoot(deviceGid).RootType == RootType.Camera)
            {
                ShowCameraPreview_(new CameraPreviewItem(deviceGid));
            }
            else
            {
                var cameraRootChildren = GuiManager.Instance.SystemCatalog.GetEntities(deviceGid.ToRootDeviceGid).OfType<IEntityInfoCamera>();

                // With more than one camera under the root, all of them are shown; with zero or
                // one, only the selected device is shown.
                if (cameraRootChildren.Count() > 1)
                {
                    var camerasPreview = new System.Collections.Generic.List<ICameraPreviewItem>();
                    var cameraItems = cameraRootChildren.Select(camera => new CameraPreviewItem(camera.Id)).ToList();
                    camerasPreview.AddRange(cameraItems);
                    ShowCameraPreview_(camerasPreview);
                }
                else
                {
                    ShowCameraPreview_(new CameraPreviewItem(deviceGid));
                }
            }
        }

        private void ShowCameraPreview_(System.Collections.Generic.IList<ICameraPreviewItem> cameras)
        {
            // Items are set before the flag, so they are in place when the preview becomes
            // visible.
            CameraPreviewItems = new ObservableCollection<ICameraPreviewItem>(cameras);
            ShouldShowCameraPreview = true;
        }

        private void ShowCameraPreview_(ICameraPreviewItem camera)
        {
            CameraPreviewItems = new ObservableCollection<ICameraPreviewItem> { camera };
            ShouldShowCameraPreview = true;
        }
    }
}
