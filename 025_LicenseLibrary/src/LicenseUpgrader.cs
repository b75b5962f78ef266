/*
 * Applies upgrade licences for one version to the regular feature table, which it changes in
 * place. Edition upgrades lift counts from the edition below into the upgrade's edition within the
 * same version. Version upgrades stored under version v + 1 carry counts from version v into v +
 * 1, creating that version's table if needed. Both methods are no-ops when either table lacks the
 * needed version. The calculator runs both for each version in ascending order.
 */
using System.Linq;

namespace LicenseLibrary
{
    internal sealed class LicenseUpgrader
    {
        private readonly ILogger m_logger;

        public LicenseUpgrader(ILogger logger = null)
        {
            m_logger = logger;
        }

        public void ApplyEditionUpgrades(FeaturesByEditionByVersion upgradesByEditionByVersion, FeaturesByEditionByVersion featuresByEditionByVersion, uint version)
        {
            m_logger?.LogInfo($"Applying edition upgrades for version {version}.");
            // Without regular licences at this version, there is nothing for an edition upgrade to
            // act on.
            if (!featuresByEditionByVersion.TryGetValue(version, out var regularEditionDictionary))
            {
                m_logger?.LogInfo($"\tNo regular licenses for version {version}.");
                return;
            }

            if (!upgradesByEditionByVersion.TryGetValue(version, out var editionUpgradeByEditionDictionary))
            {
                m_logger?.LogInfo($"\tNo edition upgrade licenses for version {version}.");
                return;
            }

            // Keys sort by edition value (Enterprise, Standard, Core, Universal), so the reverse
            // visits Core and Standard before Enterprise. A Standard upgrade therefore raises the
            // Standard counts before they are used as the cap for an Enterprise upgrade.
            foreach (var upgradeEdition in editionUpgradeByEditionDictionary.Keys.Reverse())
            {
                if (!editionUpgradeByEditionDictionary[upgradeEdition].ContainsFeatures())
                {
                    m_logger?.LogInfo($"\tEdition upgrade for version {version} - '{upgradeEdition}' contains no features.");
                    continue;
                }

                // The edition being upgraded from is the one numerically above: Enterprise
                // upgrades Standard and Standard upgrades Core. Core and Universal have none and
                // are logged as invalid.
                if (!upgradeEdition.TryGetLowerEdition(out var editionToUpgrade))
                {
                    m_logger?.LogWarning($"\tInvalid edition upgrade found. Version {version} - '{upgradeEdition}'.");
                    continue;
                }

                if (!regularEditionDictionary.TryGetValue(editionToUpgrade, out var featresToUpgrade) || featresToUpgrade.ContainsFeatures() == false)
                {
                    m_logger?.LogInfo($"\tNo licenses to upgrade for version {version} - '{editionToUpgrade}'.");
                    continue;
                }

                var beforeUpgrade = regularEditionDictionary[editionToUpgrade];
                // The regular upgrade edition entry exists for common editions because of the
                // padding in ToFeatureDictionary.
                var upgradeAmount = regularEditionDictionary[upgradeEdition] + editionUpgradeByEditionDictionary[upgradeEdition];
                m_logger?.LogDebug($"\tUpgraded license from '{editionToUpgrade}' to '{upgradeEdition}'.");
                // Result is the existing counts plus the upgrade, capped by the lower edition,
                // which already includes trickled-down higher counts. E.g. Enterprise 2,
                // Enterprise upgrade 5, Standard 10 gives min(7, 10) = 7; with Standard 4 it gives
                // 4.
                regularEditionDictionary[upgradeEdition] = FeatureCounts.MinimumFeatures(upgradeAmount, beforeUpgrade);
            }
        }

        public void ApplyVersionUpgrades(FeaturesByEditionByVersion upgradesByEditionByVersion, FeaturesByEditionByVersion featuresByEditionByVersion, uint version)
        {
            m_logger?.LogInfo($"Applying version upgrades for version {version}.");
            // Version-upgrade licences are keyed by the version they upgrade to, so upgrades for
            // version v are looked up under v + 1.
            var upgradedVersion = version + 1;

            if (!featuresByEditionByVersion.TryGetValue(version, out var regularEditionDictionary))
            {
                m_logger?.LogInfo($"\tNo regular licenses for version {version}.");
                return;
            }

            if (!upgradesByEditionByVersion.TryGetValue(upgradedVersion, out var upgradeEditionDictionary))
            {
                m_logger?.LogInfo($"\tNo upgrade licenses for version {version}.");
                return;
            }

            // A target version with no regular licences of its own still receives upgraded counts,
            // so it is created with empty common editions.
            if (!featuresByEditionByVersion.TryGetValue(upgradedVersion, out var newVersionRegularEditionDictionary))
            {
                m_logger?.LogDebug($"\tCreating new dictionary entry for version {upgradedVersion}.");
                newVersionRegularEditionDictionary = new FeaturesByEdition();
                featuresByEditionByVersion[upgradedVersion] = newVersionRegularEditionDictionary;
                foreach (var edition in ServerClass.CommonEditionList)
                {
                    featuresByEditionByVersion[upgradedVersion][edition] = new FeatureCounts();
                }
            }

            foreach (var upgradesEdition in upgradeEditionDictionary.Keys.Reverse())
            {
                // Ensures an entry exists even for editions outside the common list, such as
                // Universal, so that the += below has something to add to.
                if (!newVersionRegularEditionDictionary.ContainsKey(upgradesEdition))
                {
                    m_logger?.LogDebug($"\tCreating new dictionary entry for version {upgradedVersion} - '{upgradesEdition}'.");
                    newVersionRegularEditionDictionary[upgradesEdition] = new FeatureCounts();
                }

                if (!upgradeEditionDictionary[upgradesEdition].ContainsFeatures())
                {
                    m_logger?.LogInfo($"\tVersion upgrade for version {upgradedVersion} - '{upgradesEdition}' contains no features.");
                    continue;
                }

                if (!regularEditionDictionary.TryGetValue(upgradesEdition, out var featuresToUpgrade) || featuresToUpgrade.ContainsFeatures() == false)
                {
                    m_logger?.LogInfo($"\tNo licenses to upgrade for version {version} - '{upgradesEdition}'.");
                    continue;
                }

                // Only as many units move up as are held at the old version, e.g. 20 Core devices
                // at version 7 and a version-8 Core upgrade of 15 add 15 to version 8; with an
                // upgrade of 30 they add 20.
                var legalUpgrade = FeatureCounts.MinimumFeatures(featuresToUpgrade, upgradeEditionDictionary[upgradesEdition]);

                m_logger?.LogDebug($"\tUpgraded license from version {version} to {upgradedVersion}.");
                // Adds to whatever version v + 1 already holds, using the saturating operator.
                newVersionRegularEditionDictionary[upgradesEdition] += legalUpgrade;
            }
        }
    }
}
