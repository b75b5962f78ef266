/*
 * Lists map operations that can fail, plus a seamless upload's error and success; Unknown, as 0,
 * is the default.
 */
namespace GuiClr.App.Alerts
{
  public enum MapAlertType
  {
    Unknown,
    DeleteBuildingFailure,
    GetBuildingsFailure,
    ResetCameraLocationFailure,
    ResetCameraLocationOutsideFailure,
    SetCameraFovFailure,
    SetCameraLocationFailure,
    SetCameraLocationOutsideFailure,
    GetOutdoorDevicesFailure,
    SeamlessUploadError,
    SeamlessUploadSuccess,
  }
}
