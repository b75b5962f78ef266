using System.Collections.Generic;

namespace LicenseLibrary
{
    /// <summary>
    /// Source of licences; the result may be null or contain invalid entries.
    /// </summary>
    public interface ILicenseAdapter
    {
        /// <summary>
        /// Provides a collection of feature info for every license
        /// </summary>
        IEnumerable<LicenseFeatureInfo> GetLicenses();
    }
}
