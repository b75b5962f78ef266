/*
 * Builds a version-to-edition-to-counts table from licence records, summing the counts of all
 * records that share a version and server class. Every version that appears is then padded with
 * empty entries for each common edition. This lets later steps index any common edition directly
 * without a missing-key check.
 */
using System.Collections.Generic;
using System.Linq;

namespace LicenseLibrary
{
    /// <summary>
    /// Converts a list of license data to a 'FeaturesByEditionByVersion' dictionary.
    /// </summary>
    internal static class LicenseEligibilityExtensions
    {
        public static FeaturesByEditionByVersion ToFeatureDictionary(this IEnumerable<LicenseFeatureInfo> featureInfoList, ILogger logger = null)
        {
            logger?.LogInfo("Building license dictionary");

            var featuresDictionary = new FeaturesByEditionByVersion();
            featureInfoList.ToList().ForEach(licenseInfo =>
            {
                // Editions outside the common list, such as Universal, get an entry only when a
                // licence names them.
                uint majorVersion = licenseInfo.MajorVersion;
                var licenseServerClass = licenseInfo.ServerClass;

                // Get feature dictionary for license version.
                if (!featuresDictionary.TryGetValue(majorVersion, out var featuresByEditionDictionary))
                {
                    logger?.LogDebug($"\tCreating new entry for version {majorVersion}");
                    featuresByEditionDictionary = new FeaturesByEdition();
                    featuresDictionary[majorVersion] = featuresByEditionDictionary;
                }

                // Add feature counts to dictionary
                if (!featuresByEditionDictionary.ContainsKey(licenseServerClass))
                {
                    logger?.LogDebug($"\tCreating entry for edition '{licenseServerClass}'");
                    // The licence's own FeatureCounts object is stored, not a copy; later += and
                    // other updates replace the entry with a new object instead of altering it.
                    featuresByEditionDictionary[licenseServerClass] = licenseInfo.FeatureCounts;
                }
                else
                {
                    logger?.LogDebug($"\tAdding to existing entry for edition '{licenseServerClass}'");
                    // Uses the saturating operator, so two licences of 40000 devices each give
                    // 65535, not a wrapped value.
                    featuresByEditionDictionary[licenseServerClass] += licenseInfo.FeatureCounts;
                }
            });

            // Without this padding, the direct indexing in EditionTrickleDown and
            // ApplyServerLimits would throw KeyNotFoundException for an edition that no licence
            // named.
            foreach (var majorVersion in featuresDictionary.Keys)
            {
                foreach (var edition in ServerClass.CommonEditionList)
                {
                    if (featuresDictionary[majorVersion].ContainsKey(edition)) continue;
                    logger?.LogDebug($"\tCreating empty entry for version {majorVersion} - {edition}");
                    featuresDictionary[majorVersion][edition] = new FeatureCounts();
                }
            }

            return featuresDictionary;
        }
    }
}
