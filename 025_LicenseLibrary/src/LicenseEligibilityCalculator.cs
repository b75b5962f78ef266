/*
 * Turns the raw licences from an adapter into the feature counts each server edition may use for
 * one major version. Invalid entries are filtered out and synthetic free upgrades are added. The
 * licences are then split into regular, edition-upgrade and version-upgrade tables, each keyed by
 * version and edition. Regular and version-upgrade tables get higher-edition counts trickled down
 * to lower editions. Edition and version upgrades are then applied to the regular table version by
 * version in ascending order. Finally, the requested version has its universal features spread
 * over the common editions and is capped at each edition's limits.
 */
using System.Collections.Generic;
using System.Linq;

namespace LicenseLibrary
{
    public class LicenseEligibilityCalculator : ILicenseEligibilityCalculator
    {
        private readonly ILicenseAdapter m_licenseAdapter;
        private readonly ILogger m_logger;

        public LicenseEligibilityCalculator(ILicenseAdapter licenseAdapter, ILogger logger = null)
        {
            m_licenseAdapter = licenseAdapter;
            m_logger = logger;
        }

        /// <summary>
        /// Calculates the capability counts for each server class in the input license set.
        /// </summary>
        /// <returns>
        /// 'FeaturesByEdition' dictionary representing the eligible features per License Server class for all licenses matching the input version.
        /// </returns>
        public FeaturesByEdition CalculateFeatureCounts(uint majorVersion)
        {
            // A missing adapter yields null here, which the validation reports as fatal and
            // answers with an empty result.
            var licenses = m_licenseAdapter?.GetLicenses();
            if (!ValidateLicenseInfo_(licenses))
            {
                return new FeaturesByEdition();
            }

            var processedLicenses = new List<LicenseFeatureInfo>();
            // Drops null, featureless, undefined-category or invalid-class licences, logging a
            // warning for each, and keeps the rest in input order.
            licenses.ToList().ForEach(license => { ProcessLicense_(license, processedLicenses); });
            // Runs before the version check, so a synthetic upgrade into a later version can make
            // that version available.
            Ralvibex7FreeUpgradeHacks.PerformFreeUpgrades(ref processedLicenses);
            // No licence of any category targets the requested version, so the costly table
            // building is skipped.
            if (!processedLicenses.Any(license => license.MajorVersion == majorVersion))
            {
                return new FeaturesByEdition();
            }

            var baseFeaturesByEditionByVersion =
                processedLicenses.Where(license => license.ChannelType == LicenseCategory.Regular).ToFeatureDictionary(m_logger);
            var editionUpgradesByEditionByVersion =
                processedLicenses.Where(license => license.ChannelType == LicenseCategory.EditionUpgrade).ToFeatureDictionary(m_logger);
            var versionUpgradesByEditionByVersion =
                processedLicenses.Where(license => license.ChannelType == LicenseCategory.VersionUpgrade).ToFeatureDictionary(m_logger);

            LicenseManipulator manipulator = new LicenseManipulator(m_logger);
            // Edition-upgrade licences are not trickled down, because each one upgrades only the
            // edition just below its own.
            manipulator.EditionTrickleDown(baseFeaturesByEditionByVersion);
            manipulator.EditionTrickleDown(versionUpgradesByEditionByVersion);

            var upgrader = new LicenseUpgrader(m_logger);
            // The set merges and sorts the versions, so version v is finished before v + 1. A
            // version upgrade from v writes its counts into the regular table for v + 1, and that
            // version is in the set because it has upgrade licences. Those carried counts are
            // therefore in place when v + 1 gets its own edition and version upgrades, so 6 to 7
            // to 8 chains work.
            new SortedSet<uint>(baseFeaturesByEditionByVersion.Keys.Concat(versionUpgradesByEditionByVersion.Keys)).ToList().ForEach(version =>
            {
                upgrader.ApplyEditionUpgrades(editionUpgradesByEditionByVersion, baseFeaturesByEditionByVersion, version);
                upgrader.ApplyVersionUpgrades(versionUpgradesByEditionByVersion, baseFeaturesByEditionByVersion, version);
            });

            // Upgrades can create or fill versions, so this lookup is done only after all of them
            // have run.
            if (!baseFeaturesByEditionByVersion.TryGetValue(majorVersion, out var featuresForSpecifiedVersion))
            {
                return new FeaturesByEdition();
            }

            // Universal counts must be merged before the caps are applied, so that the edition
            // limits also bound the universal share.
            manipulator.DistributeUniversalFeatures(featuresForSpecifiedVersion);
            manipulator.ApplyServerLimits(featuresForSpecifiedVersion);

            return featuresForSpecifiedVersion;
        }

        private bool ValidateLicenseInfo_(IEnumerable<LicenseFeatureInfo> licenses)
        {
            if (licenses == null)
            {
                // Nothing can be computed, so the caller gets an empty FeaturesByEdition.
                m_logger?.LogFatal("License list is null.");
                return false;
            }

            if (licenses.Any() == false)
            {
                m_logger?.LogWarning("No license info available.");
                return false;
            }

            return true;
        }

        private void ProcessLicense_(LicenseFeatureInfo license, List<LicenseFeatureInfo> processedLicenseInfo)
        {
            string message = null;
            if (license == null)
            {
                message = "License is null.";
            }
            else if (license.FeatureCounts == null)
            {
                message = "Invalid feature data.";
            }
            else if (!System.Enum.IsDefined(typeof(LicenseCategory), license.ChannelType))
            {
                // An enum can hold any integer, so an out-of-range value is rejected here instead
                // of reaching the category split, where it would match none of the three filters.
                message = $"Invalid license channel type '{(int) license.ChannelType}'.";
            }
            else if (license.ServerClass == null || !license.ServerClass.IsValid())
            {
                // Invalid and deprecated editions fail IsValid; Universal passes and is handled
                // later by DistributeUniversalFeatures.
                message = $"Invalid license server class '{license.ServerClass?.Edition}'.";
            }

            if (!string.IsNullOrEmpty(message))
            {
                m_logger?.LogWarning(message);
                return;
            }

            m_logger?.LogDebug("\tLicense is valid.");
            processedLicenseInfo.Add(license);
        }
    }
}
