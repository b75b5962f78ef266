using Localization = EagleClr.Localization;

namespace GuiClr.Client.SetupWindows
{
internal partial class GeneralDeviceSetupPage
{
    // The page information (GeneralDeviceSetupPageInformation) reads these statics, as the other
    // older pages' IsAvailable/GetImage.

    /// <summary>
    /// A page for a single camera: offered when the setup target is a device entity.
    /// </summary>
    public static bool IsAvailable(ref SetupAvailabilityInfo_t info)
    {
        return (info.targetType & SetupTargetType_t.deviceEntity) == SetupTargetType_t.deviceEntity;
    }

    /// <summary>
    /// The title: the string id 021's GeneralDeviceSettings (the current page for the same settings) uses.
    /// </summary>
    public static string GetString()
    {
        return Localization.GetString("GeneralDeviceSetupText");
    }

    /// <summary>
    /// No description, as GenericSetupPageInformation's default.
    /// </summary>
    public static string GetDescription()
    {
        return "";
    }
}
}
