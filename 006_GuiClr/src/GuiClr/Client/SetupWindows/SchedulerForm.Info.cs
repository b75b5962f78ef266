using GuiClr.App;
using GuiClr.Res;
using Localization = EagleClr.Localization;

namespace GuiClr.Client.SetupWindows
{
    /// <summary>
    /// The scheduler page as a setup panel page: SetupPanel lists SchedulerForm.Info, and
    /// SetupPageInfo creates the page with the panel's selected object. The page sets up a server's
    /// recording schedule templates, so it is offered for a server to users who may set up the
    /// server's schedule (Privilege.SetupServerSchedule), in the server pages' general group beside
    /// General, Recovery and Archive.
    /// </summary>
    internal partial class SchedulerForm
    {
        public SchedulerForm(Gid selectedObject)
            : base(selectedObject)
        {
            bool bConstructed = false;
            try
            {
                Construct_();
                bConstructed = true;
            }
            finally
            {
                if (!bConstructed)
                    base.Dispose(true);
            }
        }

        public static ISetupPageInfo Info
        {
            get
            {
                return new SetupPageInfo<SchedulerForm>(Localization.GetString("SchedulerSetupText"), ResourceLoader.GetSvgSource("SvgIconsSetupScheduling"), Localization.GetString("SetupCategoryServerGeneral"), OnSetupAvailabilityChanged_);
            }
        }

        protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            if (info.gid == null || info.gid.Type != GidType.Server)
            {
                return false;
            }
            return GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.SetupServerSchedule, info.gid);
        }
    }
}
