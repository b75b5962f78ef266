/*
 * Gives version 7 licences a free path to version 8 by adding synthetic version-upgrade licences
 * to the processed list before the tables are built. A regular or version-upgrade licence at
 * version 7 qualifies when its server class matches an entry in the free-upgrade table and that
 * entry's feature is above zero. Each qualifying licence is copied as a version-upgrade licence
 * for version 8 with the same class and counts. It is added only when an equal licence is not
 * already present. ApplyVersionUpgrades later caps these copies by the version 7 regular counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LicenseLibrary
{
    internal static class Ralvibex7FreeUpgradeHacks
    {
        internal static void PerformFreeUpgrades(ref List<LicenseFeatureInfo> licenseFeatureInfos)
        {
            var newLicenses = new List<LicenseFeatureInfo>();
            foreach (var license in FindEligibleLicenses_(licenseFeatureInfos))
            {
                var upgradedLicense = new LicenseFeatureInfo()
                {
                    MajorVersion = license.MajorVersion + 1,
                    ServerClass = license.ServerClass,
                    ChannelType = LicenseCategory.VersionUpgrade,
                    FeatureCounts = new FeatureCounts(license.FeatureCounts)
                };
                // Relies on LicenseFeatureInfo's value equality, so a real upgrade licence with
                // the same class and counts suppresses the synthetic copy.
                if (!licenseFeatureInfos.Contains(upgradedLicense))
                {
                    newLicenses.Add(upgradedLicense);
                }
            }

            // New licences are appended only after the scan, so the Contains check sees the input
            // licences and not the copies.
            licenseFeatureInfos.AddRange(newLicenses);
        }

        private static List<LicenseFeatureInfo> FindEligibleLicenses_(List<LicenseFeatureInfo> licenseFeatureInfos)
        {
            var eligibleLicenses = new List<LicenseFeatureInfo>();
            foreach (var licenseFeatureInfo in licenseFeatureInfos)
            {
                if (licenseFeatureInfo.MajorVersion != 7) continue;
                if (licenseFeatureInfo.ChannelType != LicenseCategory.Regular && licenseFeatureInfo.ChannelType != LicenseCategory.VersionUpgrade) continue;
                // Uses ServerClass's overloaded ==, matching by edition rather than by instance.
                foreach (var freeUpgrade in s_freeUpgradeEditionAndPropertyNames.Where(freeUpgrade => freeUpgrade.Item1 == licenseFeatureInfo.ServerClass))
                {
                    var featureCount = licenseFeatureInfo.FeatureCounts.GetPropertyValue(freeUpgrade.Item2);
                    // A null value means the named property does not exist; zero means the licence
                    // carries none of that feature, and neither qualifies.
                    if (featureCount != null && featureCount > 0)
                    {
                        eligibleLicenses.Add(licenseFeatureInfo);
                    }
                }
            }

            return eligibleLicenses;
        }

        private static readonly ServerClass s_coreEdition = new ServerClass(LicenseServerEdition.Core);
        private static readonly ServerClass s_universalEdition = new ServerClass(LicenseServerEdition.Universal);

        /// <summary>
        /// Core licences qualify through device connections and Universal licences through any of
        /// the six listed features.
        /// </summary>
        private static readonly List<Tuple<ServerClass, string>> s_freeUpgradeEditionAndPropertyNames = new List<Tuple<ServerClass, string>>
        {
            new Tuple<ServerClass, string>(s_coreEdition, nameof(FeatureCounts.DeviceConnections)),
            new Tuple<ServerClass, string>(s_universalEdition, nameof(FeatureCounts.AnalyticsChannels)),
            new Tuple<ServerClass, string>(s_universalEdition, nameof(FeatureCounts.FaceMatchChannels)),
            new Tuple<ServerClass, string>(s_universalEdition, nameof(FeatureCounts.FailoverChannels)),
            new Tuple<ServerClass, string>(s_universalEdition, nameof(FeatureCounts.FipsDeviceConnections)),
            new Tuple<ServerClass, string>(s_universalEdition, nameof(FeatureCounts.OpenAlprChannels)),
            new Tuple<ServerClass, string>(s_universalEdition, nameof(FeatureCounts.TextTransactSources))
        };
    }
}
