using GuiClr.App;
using GuiClr.Client.Controls;
using GuiClr.Res;
using NativeHandles;
using Localization = EagleClr.Localization;

namespace GuiClr.Client.SetupWindows
{
    /// <summary>
    /// How SetupPanel lists the privacy zones page (beside the 021 device image pages) and the
    /// constructor SetupPageInfo creates it through, for the selected device.
    /// </summary>
    internal partial class PrivacyZonesSetupPage
    {
        public PrivacyZonesSetupPage(Gid selectedObject)
            : base(selectedObject)
        {
            m_listLabel = new System.Windows.Forms.Label();
            m_list = new GuiClr.Base.Controls.ListView<PrivacyZoneItem>();
            m_addButton = new GuiClr.Base.Controls.Button();
            m_removeButton = new GuiClr.Base.Controls.Button();
            m_imagePanelToolBar = new GuiClr.Base.Controls.ToolBar();
            m_imagePanelArrowButton = new System.Windows.Forms.ToolStripButton();
            m_imagePanelPtzButton = new System.Windows.Forms.ToolStripButton();
            m_imagePanelParent = new System.Windows.Forms.Panel();
            m_privacyZoneRectHolder = new InfoItemSetupControl();
            m_privacyZoneStringHolder = new StringInfoItemControl();
            m_pDeviceCmdVC = new ViewControlHandle2();
            m_pNativeImplPrivacyZonesSetupPage = new PrivacyZonesNativeHolder();
            m_selectedPrivacyZone = -1;

            m_removeButton.Click += OnRemoveButtonClick_;
            m_imagePanelArrowButton.Click += OnImagePanelArrowButtonClicked_;
            m_imagePanelPtzButton.Click += OnImagePanelPtzButtonClicked_;

            ConstructControls_();
            Construct_();
        }

        public static ISetupPageInfo Info
        {
            get
            {
                return new SetupPageInfo<PrivacyZonesSetupPage>(
                    Localization.GetString("PrivacyZonesSetupPageText"),
                    ResourceLoader.GetSvgSource("SvgIconsSetupPrivacyZones"),
                    Localization.GetString("SetupCategoryDeviceImages"),
                    OnSetupAvailabilityChanged_);
            }
        }

        /// <summary>
        /// Offered for a device (not a root) the user may set privacy zones on, whose setup caps
        /// include privacy zones.
        /// </summary>
        private static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            DeviceGid deviceGid = info.gid as DeviceGid;
            if (deviceGid == null || deviceGid.IsRoot)
                return false;

            if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.SetupCameraPrivacyZones, deviceGid))
                return false;

            var root = GuiManager.Instance.SystemCatalog.GetRoot(deviceGid);
            return root != null && root.SetupInfo != null
                && root.SetupInfo.GeneralCaps.HasFlag(SetupGeneralCaps.PrivacyZones);
        }
    }
}
