/*
 * Per-edition feature tables keyed by major version, sorted in ascending order.
 */
using System.Collections.Generic;

namespace LicenseLibrary
{
    public class FeaturesByEditionByVersion : SortedDictionary<uint, FeaturesByEdition>
    {
    }
}
