using System.Linq;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Res;
using Localization = EagleClr.Localization;

namespace GuiClr.Setup
{
    /// <summary>
    /// A setup panel page: the site's upgrade page (SiteUpgradeConfirmData refers back to it), offered
    /// for a site whose servers all have the site upgrade cap to users who may set up the site's
    /// general settings. SetupPanel lists it; no file held it, so it is written in its plainest form
    /// from what the panel expects: its Info and the rule that offers it. It holds no settings of its
    /// own.
    /// </summary>
    public class SiteUpgrade : SetupPage
    {
        public SiteUpgrade()
        {
            SetupButtons = SetupButtonType.Close;
        }

        public static ISetupPageInfo Info
        {
            get
            {
                return new SetupPageInfo<SiteUpgrade>(Localization.GetString("SiteUpgradeText"), ResourceLoader.GetSvgSource("SvgIconsSetupGeneral"), Localization.GetString("SetupCategoryClusterGeneral"), OnSetupAvailabilityChanged_);
            }
        }

        protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            if (info.gid == null || info.gid.Type != GidType.Cluster)
            {
                return false;
            }
            if (!GuiManager.Instance.SystemCatalog.GetServers((ClusterGid)info.gid).All(s => s.Caps[ServerCap.SiteUpgrade]))
            {
                return false;
            }
            return GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.SetupClusterGeneral, info.gid);
        }
    }

    /// <summary>
    /// Whether a server can take the upgrade (SiteUpgradeConfirmData.InternalStatus).
    /// </summary>
    public enum ServerUpgradeStatus
    {
        Ok,
        NotUpgradable
    }
}
