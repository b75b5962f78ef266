using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Res;
using Localization = EagleClr.Localization;

namespace GuiClr.Client.RuleMgmt
{
    /// <summary>
    /// The page as SetupPanel lists it (no file held the older page's GetString/IsAvailable): the
    /// rules are a server's (RulesVC selects a server), offered to users who may set up the server's
    /// rules (Privilege.SetupServerRules), in the server's advanced group. The title id follows the
    /// older pages' names (ROISetupPage's "ROISetupPageText"); the vector is the setup icon named for
    /// the page's own "Rules" image.
    /// </summary>
    partial class RuleMgmtSetupPage
    {
        public static ISetupPageInfo Info
        {
            get
            {
                return new SetupPageInfo< RuleMgmtSetupPage >( Localization.GetString( "RuleMgmtSetupPageText" ),
                    ResourceLoader.GetSvgSource( "SvgIconsSetupRules" ),
                    Localization.GetString( "SetupCategoryServerAdvanced" ),
                    OnSetupAvailabilityChanged_ );
            }
        }

        protected static bool OnSetupAvailabilityChanged_( ref SetupAvailabilityInfo info )
        {
            if ( info.gid == null || info.gid.Type != GidType.Server )
            {
                return false;
            }
            return GuiManager.Instance.PermissionsManager.IsAllowed( Privilege.SetupServerRules, info.gid );
        }
    }
}
