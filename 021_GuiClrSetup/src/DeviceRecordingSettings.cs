/*
 * Provides a setup page for recording on a non-root device with cameras, editing its manual record
 * time and pre-record time. The static Info hands the availability check to the setup framework;
 * once a device is selected, OnSelectObject_ binds two directory values under the device's storage
 * path and then opens the view.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Directory;
using GuiClr.Res;
using System.Linq;

namespace GuiClr.Setup
{
  public class DeviceRecordingSettings : DirectorySetupPage
  {
    public DeviceRecordingSettings()
      : base(false)
    {
      SetupButtons = SetupButtonType.Default
               | SetupButtonType.Apply
               | SetupButtonType.Enabled;
    }

    protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
    {
      // Only device gids qualify, and the cast below relies on this check.
      if (info.gid.Type != GidType.Device)
      {
        return false;
      }

      // make sure we only show this for device gids
      DeviceGid deviceGid = (DeviceGid)info.gid;
      // Root device gids are excluded, so only entries below a root get this page.
      if (deviceGid.IsRoot)
      {
        return false;
      }

      // validities
      IRootInfo root = GuiManager.Instance.SystemCatalog.GetRoot(deviceGid);
      if (root != null)
      {
        // A root with no camera entity hides the page; if the root is not found, this check is
        // skipped and the permission alone decides.
        if (GuiManager.Instance.SystemCatalog.GetEntities(root.Id).All(e => e.EntityType != EntityInfoType.Camera))
        {
          return false;
        }
      }

      if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ManualRecord, info.gid))
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// The entrypoint to all settings.  The user already selected a device...
    /// Create a 'fake' BaseObjectSetupPage and execute the 'OnSelectObject_' method directly.
    /// </summary>
    protected override void OnSelectObject_()
    {
      // Selections that are not devices close the page with nothing attached.
      if (SelectedObject.Type != GidType.Device)
      {
        Close();
        return;
      }

      DeviceGid deviceId = (DeviceGid)SelectedObject;

      // Cache base path since we use it a lot
      string basePath = k_directoryPathRoot + deviceId.DeviceIdString;

      // Paths take the form /Setup/Storage/Devices/ plus DeviceIdString plus the suffix.
      AttachToDirectory_(basePath + "/ManualRecordTime_m", "ManualRecordTime", new UInt32DirectoryDependencyProperty());
      AttachToDirectory_(basePath + "/ManualRecordPreRecordTime_s", "ManualRecordPreRecordTime", new UInt32DirectoryDependencyProperty());

      OpenView_();
    }

    public static ISetupPageInfo Info
    {
      get
      {
        return new SetupPageInfo<DeviceRecordingSettings>(
               Localization.GetString("DeviceRecordingSetupText"),
               ResourceLoader.GetSvgSource("SvgIconsSetupRecorded"),
               Localization.GetString("SetupCategoryDeviceImages"),
               OnSetupAvailabilityChanged_);
      }
    }

    private const string k_directoryPathRoot = "/Setup/Storage/Devices/";
  }
}
