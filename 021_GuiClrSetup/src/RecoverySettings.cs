/*
 * A server setup page that binds two replay settings in the directory, the count of recordings to
 * retrieve and the rate control flag, and warns when rate control is turned off. The static Info
 * descriptor registers the page with its availability check. That check admits only server items
 * that exist in the system catalog and pass the permission check. Once an item is selected, the
 * page either closes or attaches its properties and opens.
 */
using System;
using EagleClr;
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.Res;
using GuiClr.Client.SetupWindows;

namespace GuiClr.Setup
{
	public class RecoverySettings : DirectorySetupPage
	{
        public RecoverySettings()
            : base(false)
		{
			SetupButtons = SetupButtonType.Ok | SetupButtonType.Apply | SetupButtonType.Cancel;
		}

		public static ISetupPageInfo Info
		{
			get
			{
				return new SetupPageInfo<RecoverySettings>(Localization.GetString("RecoverySettingsSetupText"),
					ResourceLoader.GetSvgSource("SvgIconsSetupRecovery"),
					Localization.GetString("SetupCategoryServerGeneral"),
                    OnSetupAvailabilityChanged_);
			}
		}

		/// <summary>
		/// Returns false for ids that are not of server type or are not a ServerGid, before the
		/// catalog or permissions are queried.
		/// </summary>
		protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
		{
			if (info.gid.Type != GidType.Server)
				return false;

			var serverGid = info.gid as ServerGid;
			if (serverGid == null)
				return false;

			return GuiManager.Instance.SystemCatalog.GetServer(serverGid) != null
				&& GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.EditSystemItems | Privilege.EventConfig, info.gid);
		}
        protected override void OnSelectObject_()
		{
			if (SelectedObject.Type != GidType.Server)
			{
				CloseView_();
				return;
			}

			AttachToDirectory_("/Setup/Server/ReplayConfig/MaxRecordingsToRetrieve", "MaxRecordingsToRetrieve", new UInt32DirectoryDependencyProperty());

            // Kept in a field so the change handler can read the current value.
            m_rateControlDependencyProperty = new BoolDirectoryDependencyProperty();
			AttachToDirectory_("/Setup/Server/ReplayConfig/RateControl", "RateControl", m_rateControlDependencyProperty);
            m_rateControlDependencyProperty.ValueChanged += OnRateControlChanged_;

            OpenView_();
        }

        /// <summary>
        /// Reads the property's current value rather than the argument. The message is queued on
        /// the dispatcher, so the modal box opens after the change notification returns.
        /// </summary>
        private void OnRateControlChanged_(bool value)
        {
            if (!m_rateControlDependencyProperty.ValAttribute.Value)
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    DialogManager.ShowModalMessageBox(Localization.GetString("RateControlDisabledMessage"));
                }));
            }
        }

        private BoolDirectoryDependencyProperty m_rateControlDependencyProperty;

    }
}
