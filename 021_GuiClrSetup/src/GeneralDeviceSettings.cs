using System.Linq;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Res;
using Localization = EagleClr.Localization;

namespace GuiClr.Setup
{
    /// <summary>
    /// A setup panel page: the device's general settings page, offered for a device to users who may
    /// set up a camera's general settings. SetupPanel lists it; no file held it, so it is written in
    /// its plainest form from what the panel expects: its Info and the rule that offers it. It holds no
    /// settings of its own.
    /// </summary>
    public class GeneralDeviceSettings : SetupPage
    {
        public GeneralDeviceSettings()
        {
            SetupButtons = SetupButtonType.Close;
        }

        public static ISetupPageInfo Info
        {
            get
            {
                return new SetupPageInfo<GeneralDeviceSettings>(Localization.GetString("GeneralDeviceSetupText"), ResourceLoader.GetSvgSource("SvgIconsSetupGeneral"), Localization.GetString("SetupCategoryDeviceGeneral"), OnSetupAvailabilityChanged_);
            }
        }

        protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            if (info.gid == null || info.gid.Type != GidType.Device)
            {
                return false;
            }
            return GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.SetupCameraGeneral, info.gid);
        }
    }
}
