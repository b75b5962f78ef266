using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Res;
using Localization = EagleClr.Localization;

namespace GuiClr.Client.TextTransact
{
    /// <summary>
    /// The page as SetupPanel lists it (no file held the older page's GetString/IsAvailable): the
    /// text-transaction (POS) sources are a server's, offered to users who may set up the server's
    /// POS transactions (Privilege.SetupServerPOSTransactions), in the server's advanced group beside
    /// the LPR page that SetupPanel lists after it. The title id follows the older pages' names
    /// (ROISetupPage's "ROISetupPageText", BackupSetupPage's "BackupSetupPageText"); the vector is the
    /// POS icon the system tree shows for a text source.
    /// </summary>
    partial class TransactMgmtSetupPage
    {
        public static ISetupPageInfo Info
        {
            get
            {
                return new SetupPageInfo< TransactMgmtSetupPage >( Localization.GetString( "TransactMgmtSetupPageText" ),
                    ResourceLoader.GetSvgSource( "SvgIconsSystemTreePos" ),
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
            return GuiManager.Instance.PermissionsManager.IsAllowed( Privilege.SetupServerPOSTransactions, info.gid );
        }
    }
}
