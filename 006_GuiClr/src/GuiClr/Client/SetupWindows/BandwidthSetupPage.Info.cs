using GuiClr.App;
using GuiClr.Res;
using Localization = EagleClr.Localization;

namespace GuiClr.Client.SetupWindows
{
    /// <summary>
    /// How SetupPanel lists the recording and bandwidth page (beside the 021 server pages) and the
    /// constructor SetupPageInfo creates it through, for the selected server.
    /// </summary>
    internal partial class BandwidthSetupPage
    {
        public BandwidthSetupPage(Gid selectedObject)
            : base(selectedObject)
        {
            m_pVC = new NativeHandles.ViewControlHandle();
            m_pNativeImpl = new NativeHandles.NativePageHandle();
            m_volumeUsagePreLabel = new GuiClr.Base.Controls.Label();
            m_volumeUsagePostLabel = new GuiClr.Base.Controls.Label();

            Construct_();
        }

        public static ISetupPageInfo Info
        {
            get
            {
                return new SetupPageInfo<BandwidthSetupPage>(
                    Localization.GetString("BandwidthSetupPageText"),
                    ResourceLoader.GetSvgSource("Bandwidth"),
                    Localization.GetString("SetupCategoryServerGeneral"),
                    OnSetupAvailabilityChanged_);
            }
        }

        /// <summary>
        /// Offered for a server the user may set recording and bandwidth up on.
        /// </summary>
        private static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            if (info.gid == null || info.gid.Type != GidType.Server)
                return false;

            return GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.SetupServerRecordingAndBW, info.gid);
        }
    }
}
