using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Res;
using Localization = EagleClr.Localization;

namespace GuiClr.Client.AlarmMgmt
{
    /// <summary>
    /// The page as SetupPanel lists it (no file held the older page's GetString/IsAvailable): alarm
    /// management is offered for a cluster to users who may set up its alarms (Privilege.ClusterAlarm,
    /// the alarm setup's privilege that 021's AlarmConfig checks), in the cluster group beside the
    /// external notification page; the vector is the setup icon named for the page's own "Alarms" image.
    /// </summary>
    partial class AlarmMgmtSetupPage
    {
        public static ISetupPageInfo Info
        {
            get
            {
                return new SetupPageInfo< AlarmMgmtSetupPage >( Localization.GetString( "AlarmMgmtSetupText" ),
                    ResourceLoader.GetSvgSource( "SvgIconsSetupAlarms" ),
                    Localization.GetString( "SetupCategoryClusterGeneral" ),
                    OnSetupAvailabilityChanged_ );
            }
        }

        protected static bool OnSetupAvailabilityChanged_( ref SetupAvailabilityInfo info )
        {
            if ( info.gid == null || info.gid.Type != GidType.Cluster )
            {
                return false;
            }
            return GuiManager.Instance.PermissionsManager.IsAllowed( Privilege.ClusterAlarm, info.gid.ToClusterGid );
        }
    }
}
