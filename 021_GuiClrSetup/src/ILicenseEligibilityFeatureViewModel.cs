/*
 * Read-only license eligibility of one special feature: its type, its channels, and the channels
 * available for upgrade as text.
 */
namespace GuiClr.Setup
{
    public interface ILicenseEligibilityFeatureViewModel
    {
        string ChannelsAvailableForUpgrade { get; }

        uint Channels { get; }

        SpecialFeatureType FeatureType { get; }
    }
}
