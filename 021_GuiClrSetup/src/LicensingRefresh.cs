/*
 * Refreshes site licenses for a cluster using the first of the product keys it was given; a null
 * key list is treated as empty.
 */
using System.Collections.Generic;
using System.Linq;
using GuiClr.App;

namespace GuiClr.Setup
{
    /// <summary>
    ///     Middle management for handling SiteLicense "refresh"
    /// </summary>
    public class LicensingRefresh : LicensingDialogBase
    {
        public LicensingRefresh(ClusterGid clusterGid,
            IEnumerable<string> existingProductKeys,
            LicenseServerClass selectedEdition) :
            base(clusterGid, selectedEdition)
        {
            m_clusterGid = clusterGid;
            m_existingProductKeys = existingProductKeys ?? Enumerable.Empty<string>();
        }

        public void RefreshLicenses()
        {
            // First() throws InvalidOperationException when no keys were supplied, including when
            // null was passed.
            RefreshSiteLicenses_(m_clusterGid, m_existingProductKeys.First());
        }

        private IEnumerable<string> m_existingProductKeys;
        private ClusterGid m_clusterGid;
    }
}
