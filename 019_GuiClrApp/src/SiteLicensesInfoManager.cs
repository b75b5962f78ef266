/*
 * Keeps one SiteLicensesInfo per cluster in step with login state. A finished login creates a
 * fresh entry, replacing any old one, and the logout stages drop it, with Added and Removed events
 * reporting each change. Dispose unsubscribes from login changes and disposes the entries still
 * stored.
 */
using EagleClr;

namespace GuiClr.App {
    public class SiteLicensesInfoManager : System.IDisposable {
        public delegate void SiteLicensesInfoAddedHandler(SiteLicensesInfo added);
        public delegate void SiteLicensesInfoRemovedHandler(ClusterGid clusterGid);
        public event SiteLicensesInfoAddedHandler SiteLicensesInfoAdded;
        public event SiteLicensesInfoRemovedHandler SiteLicensesInfoRemoved;
        private System.Collections.Generic.Dictionary<ClusterGid, SiteLicensesInfo> m_licenseInfoStore;

        /// <summary>
        /// Internal, so only this assembly creates it, and it subscribes to the login manager
        /// straight away.
        /// </summary>
        internal SiteLicensesInfoManager() {
            m_licenseInfoStore = new System.Collections.Generic.Dictionary<ClusterGid, SiteLicensesInfo>();
            GuiManager.Instance.LoginManager.ClusterLoginStateChanged += OnClusterLoginStateChanged_;
        }

        public void Dispose() {
            GuiManager.Instance.LoginManager.ClusterLoginStateChanged -= OnClusterLoginStateChanged_;
            foreach (System.Collections.Generic.KeyValuePair<ClusterGid, SiteLicensesInfo> pair in m_licenseInfoStore) {
                pair.Value.Dispose();
            }
        }

        public SiteLicensesInfo GetSiteLicensesInfo(ClusterGid clusterGid) {
            // A null cluster returns null before the dictionary lookup. An unknown cluster also
            // returns null, because TryGetValue leaves the default.
            if (clusterGid == null) {
                return null;
            }
            SiteLicensesInfo ret;
            m_licenseInfoStore.TryGetValue(clusterGid, out ret);
            return ret;
        }

        private void OnClusterLoginStateChanged_(ClusterGid clusterGid, bool bIsLoggedIn, ClusterLoginState state, bool bIsLoggedInToAnySite) {
            // A repeat Done for a cluster already stored first removes the old entry and raises
            // Removed, so subscribers see Removed before the matching Added.
            if (state == ClusterLoginState.Done) {
                SiteLicensesInfo license;
                if (m_licenseInfoStore.TryGetValue(clusterGid, out license)) {
                    m_licenseInfoStore.Remove(clusterGid);
                    if (SiteLicensesInfoRemoved != null) {
                        SiteLicensesInfoRemoved(clusterGid);
                    }
                }

                var newLicenseData = new SiteLicensesInfo(clusterGid);
                m_licenseInfoStore.Add(clusterGid, newLicenseData);
                if (SiteLicensesInfoAdded != null) {
                    SiteLicensesInfoAdded(newLicenseData);
                }
            } else if (state == ClusterLoginState.LogoutStarted || state == ClusterLoginState.LogoutInterrupted || state == ClusterLoginState.LogoutDone) {
                // Any of the three logout states removes the entry. Removed is raised only if an
                // entry was stored, so a later logout stage for the same cluster raises nothing.
                var existingLicense = m_licenseInfoStore.Remove(clusterGid);
                if (existingLicense && SiteLicensesInfoRemoved != null) {
                    SiteLicensesInfoRemoved(clusterGid);
                }
            }
        }
    }
}
