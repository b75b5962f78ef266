using System.Linq;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Res;
using Localization = EagleClr.Localization;

namespace GuiClr.Setup
{
    /// <summary>
    /// A setup panel page: the server's licence plate recognition settings page, offered for a server
    /// with the LPR setup cap to users who may set up the server's LPR. SetupPanel lists it; no file
    /// held it, so it is written in its plainest form from what the panel expects: its Info and the
    /// rule that offers it. It holds no settings of its own.
    /// </summary>
    public class LprSettings : SetupPage
    {
        public LprSettings()
        {
            SetupButtons = SetupButtonType.Close;
        }

        public static ISetupPageInfo Info
        {
            get
            {
                return new SetupPageInfo<LprSettings>(Localization.GetString("LprSetupText"), ResourceLoader.GetSvgSource("SvgIconsSetupLprList"), Localization.GetString("SetupCategoryServerAdvanced"), OnSetupAvailabilityChanged_);
            }
        }

        protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            if (info.gid == null || info.gid.Type != GidType.Server)
            {
                return false;
            }
            IServerInfo server = GuiManager.Instance.SystemCatalog.GetServer((ServerGid)info.gid);
            if (server == null || !server.Caps[ServerCap.LprSetup])
            {
                return false;
            }
            return GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.SetupServerLPR, info.gid);
        }
    }
}
