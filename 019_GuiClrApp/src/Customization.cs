using GuiClr.Configs;

namespace GuiClr.App
{
    /// <summary>
    /// The vendor's own details the client shows. Only what its callers read is here: the support
    /// phone number of the licensing dialogs (021 LicensingDialogBase), a configuration item that
    /// is empty unless the site's configuration sets it.
    /// </summary>
    public static partial class Customization
    {
        public static string VendorSupportPhoneNumber
        {
            get { return GuiManager.Instance.ConfigItemManager.GetStringConfigItem(ConfigItemNames.VendorSupportPhoneNumber); }
        }
    }
}
