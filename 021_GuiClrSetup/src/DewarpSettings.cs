/*
 * Builds the dewarp setup page for a non-root camera device, binding its dewarping enable,
 * diameter scale, center point, lens type and view perspective attributes under
 * Setup/Devices/<device id>/Camera. OnSelectObject_ attaches these attributes and sets the enable
 * and customize-availability flags from the catalog's camera info. The enable command later
 * recomputes both flags when the checkbox changes. The availability check limits the page to
 * permitted devices whose root advertises the dewarp capability.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Input;

using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Setup;
using GuiClr.Directory;
using GuiClr.Res;

namespace GuiClr.Setup
{
	public class DewarpSettings : DirectorySetupPage
	{
		#region Service Fields
		/// <summary>
		/// Page-local state for the checkboxes; these flags live in fields, not in directory
		/// attributes.
		/// </summary>
		private bool m_bEnableDewarping = false;
		private bool m_customizeDewarping = false;
		private bool m_isCustomizeDewarpingAvailable = false;
		#endregion

		#region Properties

		/// <summary>
		/// A new Command is built on each read, wrapping OnDewarpingEnableCommand with no validity
		/// check and no tooltip.
		/// </summary>
		public ICommand DewarpingEnableCommand
		{
			get
			{
				return new Command(
					actionWithArgs: OnDewarpingEnableCommand,
					isValid: null,
					toolTip: null);
			}
		}

		public bool GetEnableDewarpingCheckBoxChecked()
		{
			return m_bEnableDewarping;
		}

		public bool GetAdjustImageCheckBoxEnabled()
		{
			return  m_isCustomizeDewarpingAvailable;
		}

		public bool GetAdjustImageCheckBoxChecked()
		{
			return m_customizeDewarping;
		}

		/// <summary>
		/// Receives the checkbox state as an object. Unchecking clears both dewarping flags;
		/// checking sets enable and re-derives customize availability from the camera's lens type.
		/// </summary>
		public void OnDewarpingEnableCommand(object bIsChecked)
		{
            var selDevice = SelectedObject as DeviceGid;
            // Any argument that is not a bool returns early and leaves all flags unchanged.
            if (!(bIsChecked is bool)) return;

            bool bCheck = (bool)bIsChecked;

			// Availability is cleared first, so it stays false unless the checked branch sets it
			// again.
			m_isCustomizeDewarpingAvailable = false;

			if (!bCheck)
			{
				m_bEnableDewarping = false;
				m_customizeDewarping = false;
				// Only the unchecked branch notifies CustomizeDewarping, because only that branch
				// changes it.
				RaisePropertyChanged_("CustomizeDewarping");
			}
			else
			{
				m_bEnableDewarping = true;

                // Looks up the selected device in the catalog; a non-camera entity leaves
                // availability false.
                var cameraInfo = GuiManager.Instance.SystemCatalog.GetEntity(selDevice) as IEntityInfoCamera;

                if (null != cameraInfo)
                {
                    if (cameraInfo.LensType == LensType.LensTypeEagleCy3220
                     || (DeviceTypesOps.LensIsFisheye(cameraInfo.LensType) && cameraInfo.LensType == LensType.LensTypeNone))
                    {
                        m_isCustomizeDewarpingAvailable = true;
                    }
                }
			}

			// Raised in both branches, because availability was reset above in every case.
			RaisePropertyChanged_("CustomizeDewarpingAvailable");
		}

		#endregion //Properties

		#region Constructor

		/// <summary>
		/// Unlike the network page, this page also offers a Defaults button.
		/// </summary>
		public DewarpSettings()
			:
			base(true)
		{
            SetupButtons = SetupButtonType.SaveButton
                         | SetupButtonType.ApplyButton
                         | SetupButtonType.CancelButton
                         | SetupButtonType.DefaultsButton;
		}

        #endregion //Constructor

        #region Setup Properties

        /// <summary>
        /// Offers the page only for non-root devices where the user holds ConfigureCamera and whose
        /// root has setup info containing the dewarp capability flag. Each check returns false as
        /// soon as it fails.
        /// </summary>
        protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            if (info.gid == null || info.gid.Type != GidType.Device)
            {
                return false;
            }

            var deviceGid = info.gid as DeviceGid;

            // Root devices never get this page.
            if (deviceGid.IsRoot)
            {
                return false;
            }

            if (!GuiManager.Instance.PermissionsManager.IsAllowed
                (Privilege.ConfigureCamera, deviceGid))
            {
                return false;
            }

            var rootinfo = GuiManager.Instance.SystemCatalog.GetRoot(deviceGid);
            if (rootinfo == null || rootinfo.SetupInfo == null)
            {
                return false;
            }

            if (!rootinfo.SetupInfo.GeneralCaps.HasFlag(SetupGeneralCaps.SetupGeneralCapsDewarpSettings))
            {
                return false;
            }

            return true;
        }

		protected override void OnSelectObject_()
		{
            // Any selection that is not a DeviceGid closes the view.
            var selDevice = SelectedObject as DeviceGid;

            if (null == selDevice)
            {
                CloseView_();
                return;
            }

            // Published through the Device dependency property.
            Device = selDevice;

            // Unlike the network page, the path uses the selected device's own id, not its root's.
            string thisDirectoryRoot = "Setup/Devices/" + selDevice.DeviceIdString;

            AttachToDirectory_(
            thisDirectoryRoot + "/Camera/DewarpingEnable",
            "DewarpingEnable",
            new BoolDirectoryDependencyProperty()
            );


            AttachToDirectory_(
            thisDirectoryRoot + "/Camera/DiameterScaleX",
            "DiameterScaleX",
            new FloatDirectoryDependencyProperty()
            );

            AttachToDirectory_(
            thisDirectoryRoot + "/Camera/DiameterScaleY",
            "DiameterScaleY",
            new FloatDirectoryDependencyProperty()
            );

            AttachToDirectory_(
            thisDirectoryRoot + "/Camera/CenterPointX",
            "CenterPointX",
            new FloatDirectoryDependencyProperty()
            );

            AttachToDirectory_(
            thisDirectoryRoot + "/Camera/CenterPointY",
            "CenterPointY",
            new FloatDirectoryDependencyProperty()
            );

            // The lens type uses non-localized enum options, while view perspective below uses
            // localized ones.
            AttachToDirectory_(
            thisDirectoryRoot + "/Camera/CameraLensType",
            "LensType",
            new StringEnumOptionsDependencyProperty()
            );

            AttachToDirectory_(
                thisDirectoryRoot + "/Camera/CameraViewPerspective",
                "ViewPerspective",
                new LocalizedStringEnumOptionsDependencyProperty()
            );

            // Seeds the checkbox flags from the catalog before the view opens.
            var cameraInfo = GuiManager.Instance.SystemCatalog.GetEntity(selDevice) as IEntityInfoCamera;

            if (cameraInfo != null)
            {
                m_bEnableDewarping = cameraInfo.DewarpingEnable;

                if (DeviceTypesOps.LensIsFisheye(cameraInfo.LensType) && cameraInfo.LensType == LensType.LensTypeNone)
                {
                    m_isCustomizeDewarpingAvailable = true;
                }
            }

            OpenView_();
		}
		
		public DeviceGid Device
		{
			get
			{
                return (DeviceGid)GetValue(DeviceProperty);
			}
			set
			{
				SetValue(DeviceProperty, value);
			}
		}

		/// <summary>
		/// WPF dependency property for Device, registered with a default of null.
		/// </summary>
		public static readonly DependencyProperty DeviceProperty =
		DependencyProperty.Register("Device",
		typeof(DeviceGid), typeof(DewarpSettings),
		new UIPropertyMetadata(null)
		);

		/// <summary>
		/// The setter stores the value through SetValue_ and then raises the change notification
		/// again.
		/// </summary>
		public bool CustomizeDewarping
		{
			get
			{
				return m_customizeDewarping;
			}
			set
			{
				SetValue_(ref m_customizeDewarping, value, () => CustomizeDewarping);
				RaisePropertyChanged_(() => CustomizeDewarping);
			}
		}

		public bool CustomizeDewarpingAvailable
		{
			get
			{
				return m_isCustomizeDewarpingAvailable;
			}
			set
			{
				SetValue_(ref m_isCustomizeDewarpingAvailable, value, () => CustomizeDewarpingAvailable);
				RaisePropertyChanged_(() => CustomizeDewarpingAvailable);
			}
		}

		/// <summary>
		/// Registration record: localized title, dewarp icon, the device images category and the
		/// availability filter above; a new instance is built on each read.
		/// </summary>
		public static ISetupPageInfo Info
		{
			get
			{
				return new SetupPageInfo<DewarpSettings>(
					(string)EagleClr.Localization.GetString("DewarpSettingsSetupPageText"),
					ResourceLoader.GetSvgSource("SvgIconsSetupDewarp"),
                    (string)EagleClr.Localization.GetString("SetupCategoryDeviceImages"),
					OnSetupAvailabilityChanged_);
			}
		}

		#endregion //Setup Properties
	}
}
