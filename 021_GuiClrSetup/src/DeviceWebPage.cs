using System;
using System.Diagnostics;
using System.Windows.Input;
using GuiClr.Client.SetupWindows;
using GuiClr.Res;
using GuiClr.Client;
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.Configs;
using Localization = EagleClr.Localization;

namespace GuiClr.Setup
{
	/// <summary>
	/// Web view for the setup browser window
	/// </summary>
	internal class DeviceWebPage : SetupPage
	{
		/// <summary>
		/// The page commits nothing, so OK and Cancel are hidden.
		/// </summary>
		public DeviceWebPage()
		{
			OkCommand.Available = false;
			CancelCommand.Available = false;
		}

		/// <summary>
		/// get info
		/// </summary>
		static public ISetupPageInfo Info
		{
			get
			{
				return new SetupPageInfo<DeviceWebPage>(Localization.GetString("DeviceConfigurationText"),ResourceLoader.GetSvgSource("SvgIconsSetupNetwork"),Localization.GetString("SetupCategoryDeviceGeneral"),OnSetupAvailabilityChanged_);
			}
		}

		public string WebAddress
		{
			get { return m_endPointAddress.Length == 0 ? mk_invalidIEAddress : mk_httpPrefix + m_endPointAddress; }
		}

		private static bool IsEnabledFromConfigItem
		{
			get { return GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.EnableDeviceWebConfiguration); }
		}

		/// <summary>
		/// launch default system browser
		/// </summary>
		public ICommand OpenBrowserCommand
		{
			get { return new Command(OpenBrowser_); }
		}

		private void OpenBrowser_()
		{
			try
			{
				// Starting a URL opens it in the default browser; any failure shows the exception
				// text after the message.
				Process.Start(WebAddress);
			}
			catch (Exception e)
			{
				DialogManager.ShowModalMessageBox((string)Localization.GetString("DeviceWebBrowserLaunchFailedText") + e,null,DialogManager.Buttons.Ok,DialogManager.Icon.Error,false);
			}
		}

		/// <summary>
		/// setup availability changed
		/// </summary>
		/// <param name="info"></param>
		/// <returns></returns>
		protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
		{
			// disable for everyone if the config item is set to false
			if (!IsEnabledFromConfigItem)
				return false;

			if (info.gid.Type != GidType.Device)
				return false;

			if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.Html, info.gid))
				return false;

			// The as cast can still give null despite the type check, so it is tested.
			DeviceGid deviceGid = info.gid as DeviceGid;
			if (deviceGid == null)
				return false;

			IRootInfo rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(deviceGid);
			if (rootInfo == null)
				return false;

			// child devices of a root with built-in analytics get no web page
			if (!deviceGid.IsRoot && rootInfo.SetupInfo.AnalyticCaps.HasFlag(SetupAnalyticCaps.GalrarelAnalytics))
				return false;

			return true;
		}

		/// <summary>
		/// called to select an object
		/// </summary>
		protected override void OnSelectObject_()
		{
			if (SelectedObject.Type != GidType.Device)
				return;
			m_device = SelectedObject as DeviceGid;

			IRootInfo rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(m_device);
			if (rootInfo != null)
			{
				m_endPointAddress = rootInfo.EndpointAddress;
			}
		}

		/// <summary>
		/// called when the page is deactivated
		/// </summary>
		protected override void OnClose_()
		{
		}

		/// <summary>
		/// clean-up
		/// </summary>
		public override void Dispose()
		{
			// Disposing the page asks whether to reconnect the device.
			ConfirmReconnectNonGalrarelDevice_();
		}

		/// <summary>
		/// prompts user to reload config on devices that are not Galrarel devices
		/// </summary>
		protected void ConfirmReconnectNonGalrarelDevice_()
		{
			// The question is shown at most once, however often Dispose runs.
			if (m_reconnectConfirmationShown)
				return;

			IRootInfo rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(m_device);
			// Asked only for devices of another manufacturer than the one checked here;
			// reconnecting only on a positive answer.
			if (rootInfo!=null && rootInfo.DeviceMfg != DeviceMfg.Galrarel &&
				DialogManager.ShowModalMessageBox(Localization.GetString("DeviceReconnectQuestionText") % rootInfo.Name, Localization.GetString("DeviceConfigurationReconnectText"), DialogManager.Buttons.YesNoCancel, DialogManager.Icon.Question))
			{
				ReconnectDevice_();
			}

			// Set whether or not the dialog appeared, so a later call never asks.
			m_reconnectConfirmationShown = true;
		}

		/// <summary>
		/// reconnect device
		/// </summary>
		protected void ReconnectDevice_()
		{
			// Reload goes to the root device, so selecting a child reloads the whole root.
			DeviceGid darootd = m_device.ToRootDeviceGid;
			GuiManager.Instance.DeviceCmdManager.ReloadConfiguration(darootd);
		}

		/// <summary>
		/// override to enable/disable OK command
		/// </summary>
		/// <returns></returns>
		protected override bool IsOkCommandAvailable_()
		{
			// OK is never offered on this page.
			return false;
		}

		private string m_endPointAddress;
		private DeviceGid m_device;
		private const string mk_httpPrefix = "http://";
		private const string mk_invalidIEAddress = "res://ieframe.dll";
		bool m_reconnectConfirmationShown;
	}
}
