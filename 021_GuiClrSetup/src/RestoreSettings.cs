using System.Linq;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Res;
using Localization = EagleClr.Localization;

namespace GuiClr.Setup
{
    /// <summary>
    /// A setup panel page: the server's restore-settings page (the counterpart of BackupSettings),
    /// offered for a server to users who may back up settings. SetupPanel lists it; no file held it, so
    /// it is written in its plainest form from what the panel expects: its Info and the rule that
    /// offers it. It holds no settings of its own.
    /// </summary>
    public class RestoreSettings : SetupPage
    {
        public RestoreSettings()
        {
            SetupButtons = SetupButtonType.Close;
        }

        public static ISetupPageInfo Info
        {
            get
            {
                return new SetupPageInfo<RestoreSettings>(Localization.GetString("RestoreSettingsTitle"), ResourceLoader.GetSvgSource("SvgIconsSetupBackupSettings"), Localization.GetString("SetupCategoryServerAdvanced"), OnSetupAvailabilityChanged_);
            }
        }

        protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            if (info.gid == null || info.gid.Type != GidType.Server)
            {
                return false;
            }
            return GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.BackupSettings, info.gid);
        }
    }
}
