using GuiClr.App;
using GuiClr.Res;
using Localization = EagleClr.Localization;

namespace GuiClr.Client.SetupWindows
{
    /// <summary>
    /// How SetupPanel lists the digital I/O page (beside the 021 device feature pages) and the
    /// constructor SetupPageInfo creates it through, for the selected device.
    /// </summary>
    partial class DigitalIoMgmtSetupPage
    {
        public unsafe DigitalIoMgmtSetupPage(Gid selectedObject)
            : base(selectedObject)
        {
            NativeHandles.ClientSystemHandle clientSystem = default;
            GuiClr.Client.ViewControls.ClientSystemVC.get_Instance(ref clientSystem);
            m_pClientSystemVC = clientSystem;
            m_pInputLinksSetupVC = new NativeHandles.ViewControlRef();
            m_pOutputLinksSetupVC = new NativeHandles.ViewControlRef();
            m_pNativeImpl = new NativeHandles.SetupPageNativeHolder();
            m_pDigitalInputListLabel = new System.Windows.Forms.Label();
            m_pDigitalInputList = new GuiClr.Base.Controls.ListView<DigitalInputItem>();
            m_pDigitalOutputListLabel = new System.Windows.Forms.Label();
            m_pDigitalOutputList = new GuiClr.Base.Controls.ListView<DigitalOutputItem>();

            m_pClientSystemVC.op_MemberSelection().NewServerList += OnNewServerList_;

            Construct_();
        }

        /// <summary>
        /// The server-list handler the constructor subscribes and Destruct_ unsubscribes; what the
        /// native half did on a new server list is not known from its callers, so it does nothing.
        /// </summary>
        private unsafe void OnNewServerList_(std.iz* servers)
        {
        }

        public static ISetupPageInfo Info
        {
            get
            {
                return new SetupPageInfo<DigitalIoMgmtSetupPage>(
                    Localization.GetString("DigitalIoMgmtSetupPageText"),
                    ResourceLoader.GetSvgSource("DigitalIO"),
                    Localization.GetString("SetupCategoryDeviceFeatures"),
                    OnSetupAvailabilityChanged_);
            }
        }

        /// <summary>
        /// Offered for a device the user may set digital I/O up on, whose setup caps name a
        /// digital input or output capability.
        /// </summary>
        private static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            DeviceGid deviceGid = info.gid as DeviceGid;
            if (deviceGid == null)
                return false;

            if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.SetupCameraDigitalIO, deviceGid))
                return false;

            var root = GuiManager.Instance.SystemCatalog.GetRoot(deviceGid);
            return root != null && root.SetupInfo != null
                && root.SetupInfo.DigitalIoCaps != SetupDigitalIoCaps.None;
        }
    }
}
