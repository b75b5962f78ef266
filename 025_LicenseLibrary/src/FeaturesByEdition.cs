/*
 * Feature counts keyed by server class, kept sorted by edition value.
 */
using System.Collections.Generic;

namespace LicenseLibrary
{
    public class FeaturesByEdition : SortedDictionary<ServerClass, FeatureCounts>
    {
    }
}
