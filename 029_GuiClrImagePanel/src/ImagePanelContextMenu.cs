/*
 * Provides an image-panel context menu that can open a setup panel and zoom the PTZ unit tied to a
 * camera fully out. CanZoomFullWide_ and ZoomFullWide_ find the PTZ the same way: they take the
 * first Ptz entity under the camera's root device whose ControllingCameraId equals the camera.
 * CanZoomFullWide_ reports whether that PTZ has a move capability that ZoomFullWide_ can use to
 * send its command.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GuiClr.App;
using GuiClr.App.Search;
using GuiClr.Utils;

namespace GuiClr.ImagePanel
{
  internal class ImagePanelContextMenu : ContextMenu
  {
    private void OpenSetupPanel_()
    {
      var setupPanel = GuiManager.Instance.CreateSetupPanel();
      // CreateSetupPanel can return null, in which case nothing is added to the active window.
      if (setupPanel != null)
      {
        GuiManager.Instance.ActiveWindow.AddPanelWithFocus(setupPanel);
      }
    }

    protected override void OnClosed(RoutedEventArgs e)
    {
      base.OnClosed(e);
    }

    private void ZoomFullWide_(DeviceGid device)
    {
      var ptzDevice = GuiManager.Instance.SystemCatalog
        .GetEntities(device.ToRootDeviceGid)
        .Where(entity => (entity.EntityType == EntityInfoType.Ptz) && (((EntityInfoPtz)entity).ControllingCameraId == device))
        .Select(entity => entity.Id)
        .FirstOrDefault();
      // No PTZ entity controls this camera, so there is nothing to move.
      if (ptzDevice == null)
      {
        return;
      }

      var ptz = (EntityInfoPtz)GuiManager.Instance.SystemCatalog.GetEntity(ptzDevice);
      var hasRelativeMove = false;
      var hasRelativeFovMove = false;
      var hasAbsoluteMove = false;
      // If the catalog has no entity for this id, all three flags stay false and no command is
      // sent.
      if (ptz != null)
      {
        hasRelativeMove = ptz.Capabilities.HasFlag(PtzCaps.RelativeMove);
        hasRelativeFovMove = ptz.Capabilities.HasFlag(PtzCaps.RelativeFovMove);
        hasAbsoluteMove = ptz.Capabilities.HasFlag(PtzCaps.AbsoluteMove);
      }

      // The branch order sets precedence: absolute move wins over relative move, and relative move
      // wins over relative field-of-view move, when a PTZ reports several of them.
      if (hasAbsoluteMove)
      {
        GuiManagerBase.Instance.DeviceCmdManager.AbsolutePtz(ptzDevice, false, false, true, lat:0f, lon:0f, bear:0f, hFov:0f, vFov:0f, zFrom1To100:1f); // zoom out completely
      }
      else if (hasRelativeMove)
      {
        // Zooms out at full magnitude with no pan or tilt.
        GuiManagerBase.Instance.DeviceCmdManager.RelativePtz(
            device: ptzDevice,
            pan: 0, tilt: 0, zoom: -1f,
            panTiltDir: 0, panTiltMag: 0, zoomMag: 1);
      }
      else if (hasRelativeFovMove)
      {
        GuiManagerBase.Instance.DeviceCmdManager.RelativeFovPtz(
            device: ptzDevice,
            selectionLeft: -4999.5f,
            selectionTop: -4999.5f,
            selectionRight: 5000.5f,
            selectionBottom: 5000.5f);
      }
    }

    private bool CanZoomFullWide_(DeviceGid device)
    {
      var ptzDevice = GuiManager.Instance.SystemCatalog
        .GetEntities(device.ToRootDeviceGid)
        .Where(entity => (entity.EntityType == EntityInfoType.Ptz) && (((EntityInfoPtz)entity).ControllingCameraId == device))
        .Select(entity => entity.Id)
        .FirstOrDefault();
      if (ptzDevice == null)
      {
        return false;
      }

      var ptz = (EntityInfoPtz)GuiManager.Instance.SystemCatalog.GetEntity(ptzDevice);
      if (ptz == null)
      {
        return false;
      }

     // These are the same three capabilities ZoomFullWide_ branches on, so true here means some
     // zoom command will be sent.
     return ptz.Capabilities.HasFlag(PtzCaps.RelativeMove)
         || ptz.Capabilities.HasFlag(PtzCaps.RelativeFovMove)
         || ptz.Capabilities.HasFlag(PtzCaps.AbsoluteMove);
    }
  }
}
