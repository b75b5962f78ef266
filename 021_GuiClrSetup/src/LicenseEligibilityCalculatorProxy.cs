/*
 * Adapts a license library eligibility calculator for the GUI. It calculates feature counts for a
 * version, picks the entry for the target server class as converted by the adapter, and returns
 * camera channels plus only those special features whose count is nonzero.
 */
using System.Collections.Generic;

namespace GuiClr.Setup
{
    public class LicenseEligibilityCalculatorProxy : ILicenseEligibilityCalculatorProxy
    {
        private GuiClr.App.ILicenseEligibilityAdapter m_adapter;
        private LicenseLibrary.ILicenseEligibilityCalculator m_calculator;

        public LicenseEligibilityCalculatorProxy(GuiClr.App.ILicenseEligibilityAdapter adapter, LicenseLibrary.ILicenseEligibilityCalculator calculator = null)
        {
            m_adapter = adapter;
            LicenseEligibilityLogger logger = new LicenseEligibilityLogger();
            // An injected calculator is used as is. Otherwise a default one is built from the same
            // adapter and a new LicenseEligibilityLogger.
            m_calculator = calculator ?? new LicenseLibrary.LicenseEligibilityCalculator(adapter, logger);
        }

        public LicenseEligibilityFeatureCounts CalculateFeatureCounts(uint version, GuiClr.App.LicenseServerClass targetServerClass)
        {
            var results = m_calculator.CalculateFeatureCounts(version);
            var vmsClass = m_adapter.ConvertServerClass(targetServerClass);

            // A null result, or one with no entry for the class, gives empty counts: zero camera
            // channels and no special features.
            if (results == null || !results.ContainsKey(vmsClass))
            {
                return new LicenseEligibilityFeatureCounts();
            }

            var featureCounts = results[vmsClass];

            return ConvertResults_(featureCounts);
        }

        private LicenseEligibilityFeatureCounts ConvertResults_(LicenseLibrary.FeatureCounts featureCounts)
        {
            var eligibilityFeatureCounts = new LicenseEligibilityFeatureCounts
            {
                CameraChannels = featureCounts.DeviceConnections
            };

            // The ushort counts widen to uint when copied into SpecialFeatures.
            var specialFeatures = new Dictionary<SpecialFeatureType, ushort>
            {
                { SpecialFeatureType.Analytics, featureCounts.AnalyticsChannels },
                { SpecialFeatureType.FaceMatch, featureCounts.FaceMatchChannels },
                { SpecialFeatureType.Failover, featureCounts.FailoverChannels },
                { SpecialFeatureType.FIPS, featureCounts.FipsDeviceConnections },
                { SpecialFeatureType.LPR, featureCounts.OpenAlprChannels },
                { SpecialFeatureType.POS, featureCounts.TextTransactSources },
                { SpecialFeatureType.WeaponDetection, featureCounts.WeaponDetectionChannels }
            };

            foreach (var pair in specialFeatures)
            {
                var specialFeature = pair.Key;
                var channels = pair.Value;

                // Zero counts are left out. For example, Analytics 4 and FaceMatch 0 produce a
                // single entry, Analytics mapped to 4.
                if (channels > 0)
                {
                    eligibilityFeatureCounts.SpecialFeatures.Add(specialFeature, channels);
                }
            }

            return eligibilityFeatureCounts;
        }
    }
}
