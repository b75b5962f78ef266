using System.Linq;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Res;
using Localization = EagleClr.Localization;

namespace GuiClr.Setup
{
    /// <summary>
    /// A setup panel page: the camera's image settings page (its view is CameraImageSettingsView),
    /// offered for a camera below its root to users who may set up a camera's image and display.
    /// SetupPanel lists it; no file held it, so it is written in its plainest form from what the panel
    /// expects: its Info and the rule that offers it. It holds no settings of its own.
    /// </summary>
    public class CameraImageSettings : SetupPage
    {
        public CameraImageSettings()
        {
            SetupButtons = SetupButtonType.Close;
        }

        public static ISetupPageInfo Info
        {
            get
            {
                return new SetupPageInfo<CameraImageSettings>(Localization.GetString("CameraImageSetupText"), ResourceLoader.GetSvgSource("SvgIconsSetupDimensions"), Localization.GetString("SetupCategoryDeviceImages"), OnSetupAvailabilityChanged_);
            }
        }

        protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            if (info.gid == null || info.gid.Type != GidType.Device || ((DeviceGid)info.gid).IsRoot)
            {
                return false;
            }
            IEntityInfo entity = GuiManager.Instance.SystemCatalog.GetEntity((DeviceGid)info.gid);
            if (entity == null || entity.EntityType != EntityInfoType.Camera)
            {
                return false;
            }
            return GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.SetupCameraImageAndDisplay, info.gid);
        }
    }
}
