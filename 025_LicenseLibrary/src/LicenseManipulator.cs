/*
 * Reshapes per-edition feature tables in place. EditionTrickleDown adds each edition's counts to
 * the next edition down for every version. DistributeUniversalFeatures folds the Universal entry
 * into the common editions that already have features and then drops it. ApplyServerLimits caps
 * each common edition. The calculator calls the last two in that order on the single version it
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LicenseLibrary
{
    internal sealed class LicenseManipulator
    {
        private readonly ILogger m_logger;

        public LicenseManipulator(ILogger logger = null)
        {
            m_logger = logger;
        }

        // Moves higher editions to all eligible lower editions
        public void EditionTrickleDown(FeaturesByEditionByVersion featuresByEditionByVersion)
        {
            m_logger?.LogInfo("Applying server edition tickle-down.");
            foreach (var majorVersion in featuresByEditionByVersion.Keys)
            {
                m_logger?.LogDebug($"\tVersion {majorVersion}"); 
                // The reversed list visits Enterprise, Standard, then Core, so counts cascade:
                // with Enterprise 5, Standard 3 and Core 2, Standard becomes 8 and then Core
                // becomes 10. Core has no lower edition and is skipped.
                foreach (var edition in ServerClass.CommonEditionList.Reverse())
                {
                    m_logger?.LogDebug($"\t\tEdition {edition}"); 
                    var features = featuresByEditionByVersion[majorVersion][edition];
                    if (edition.TryGetLowerEdition(out var lowerEdition) == false) continue;
                    try
                    {
                        featuresByEditionByVersion[majorVersion][lowerEdition] += features;
                        m_logger?.LogDebug($"\t\t\tAdded {edition} features to {lowerEdition}"); 
                    }
                    catch (KeyNotFoundException)
                    {
                    }
                }
            }
        }

        // Forces licenses to the defined server class limits
        public void ApplyServerLimits(FeaturesByEdition featuresByEdition)
        {
            m_logger?.LogInfo("Applying server class limits.");
            foreach (var edition in ServerClass.CommonEditionList)
            {
                m_logger?.LogDebug($"\tApplying limits for '{edition}'");
                // Caps per feature, e.g. Core DeviceConnections 30 becomes 24 and
                // FaceMatchChannels 5 becomes 0; features limited to ushort.MaxValue pass through
                // unchanged.
                featuresByEdition[edition] = FeatureCounts.MinimumFeatures(featuresByEdition[edition], ServerClassLimits.ServerClassLimitsDict[edition].ToFeatureCounts());
            }
        }

        // Distributes features from the 'Universal' edition to all other editions and removes 'Universal'
        public void DistributeUniversalFeatures(FeaturesByEdition featuresByEdition)
        {
            m_logger?.LogInfo("Applying universal features.");
            var universalEdition = new ServerClass(LicenseServerEdition.Universal);
            // Only editions already holding a non-zero count receive universal features, so an
            // edition that is licensed for nothing stays empty.
            if (featuresByEdition.TryGetValue(universalEdition, out var universalFeatures))
            {
                m_logger?.LogDebug("\tUniversal features found.");
                ServerClass.CommonEditionList.ToList().ForEach(edition =>
                {
                    if (featuresByEdition[edition].ContainsFeatures())
                    {
                        m_logger?.LogDebug($"\t\tAdding universal features to '{edition}'.");
                        featuresByEdition[edition] += universalFeatures;
                    }
                });

                // Removed so the returned table holds the common editions only; ServerClassLimits
                // has no row for Universal.
                featuresByEdition.Remove(universalEdition);
            }
        }
    }
}
