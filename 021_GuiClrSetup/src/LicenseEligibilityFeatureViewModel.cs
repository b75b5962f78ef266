/*
 * Holds the plain count container the calculator proxy returns, and a view model that turns one
 * special feature and its channel count into a localized sentence for display. The feature name
 * comes from a fixed map of localization keys.
 */
using System.Collections.Generic;
using EagleClr;
using GuiClr.App;

namespace GuiClr.Setup
{

    public class LicenseEligibilityFeatureCounts
    {
        /// <summary>
        /// Public mutable fields; a new instance has zero camera channels and an empty feature
        /// dictionary.
        /// </summary>
        public uint CameraChannels = 0;
        public Dictionary<SpecialFeatureType, uint> SpecialFeatures = new Dictionary<SpecialFeatureType, uint>();
    }

    public class LicenseEligibilityFeatureViewModel : ProxyBase, ILicenseEligibilityFeatureViewModel
    {
        private readonly Dictionary<SpecialFeatureType, string> k_localizationKeyMap = new Dictionary<SpecialFeatureType, string>
        {
            { SpecialFeatureType.Analytics, "UpgradeEligibilityFeatureAnalytics" },
            { SpecialFeatureType.FaceMatch, "UpgradeEligibilityFeatureFaceMatch" },
            { SpecialFeatureType.Failover, "UpgradeEligibilityFeatureFailover" },
            { SpecialFeatureType.FIPS, "UpgradeEligibilityFeatureFIPS" },
            { SpecialFeatureType.LPR, "UpgradeEligibilityFeatureLPR" },
            { SpecialFeatureType.POS, "UpgradeEligibilityFeaturePOS" },
            { SpecialFeatureType.WeaponDetection, "UpgradeEligibilityFeatureWeaponDetection" },
        };

        public LicenseEligibilityFeatureViewModel(uint numChannels, SpecialFeatureType featureType)
        {
            Channels = numChannels;
            FeatureType = featureType;
            // Raised once after both values are set, so bound views read the computed sentence;
            // neither value changes later.
            RaisePropertyChanged_(nameof(ChannelsAvailableForUpgrade));
        }

        public uint Channels { get; private set; }
        public SpecialFeatureType FeatureType { get; private set; }
        /// <summary>
        /// The singular key is used only when Channels is 1, and 0 uses the plural. The GetString
        /// result is combined with % twice, first with the count and then with the feature name.
        /// </summary>
        public string ChannelsAvailableForUpgrade => Localization.GetString(Channels == 1 ? "FreeUpgradeFeatureAvailableChannels" : "FreeUpgradeFeatureAvailableChannelsPlural") % Channels.ToString() % GetFeatureName_(FeatureType);

        private string GetFeatureName_(SpecialFeatureType featureType)
        {
            // An unmapped feature leaves the key null, and that null is passed to GetString
            // unchanged.
            k_localizationKeyMap.TryGetValue(featureType, out var localizationKey);
            return Localization.GetString(localizationKey);
        }
    }
}
