/*
 * Wraps one catalog cluster, or a made-up "all clusters" entry, as an item the login panel can
 * bind to. The constructor copies the catalog entry's name and availability and then subscribes to
 * that cluster's change event. Each later change raises PropertyChanged, and when availability
 * flips it also tells the owning panel so the panel can keep its count of available clusters.
 * Dispose removes the subscription, and sorting puts the all-clusters entry first and orders the
 * rest by name.
 */
using System;
using System.Text;
using System.ComponentModel;
using GuiClr.Containers;
using GuiClr;
using EagleClr;

namespace GuiClr.App.LoginMgmt
{
    public class ClusterInfo : IDisposable, INotifyPropertyChanged, IComparable<ClusterInfo>
    {
        public ClusterInfo(GuiClr.App.ClusterInfo info, LoginPanelDeprecated parent)
        {
            m_parent = parent;
            m_bAvailable = false;

            if (info != null)
            {
                m_id = info.Id;
                // The current state is applied through the change handler before subscribing.
                // Because m_bAvailable starts false, a cluster that is already available reports
                // to the parent at once, so m_parent must be set first.
                OnClusterInfoChanged_(info);
                GuiManager.Instance.SystemCatalog.ClusterInfoChanged[m_id] += OnClusterInfoChanged_;
            }
            else
            {
                // The all-clusters entry gets a newly generated id so it can sit in the panel's
                // map as its own key. It never subscribes to catalog changes and is always
                // available.
                m_id = ClusterGid.Generate();
                m_name = (string)Localization.GetString("LoginAllComboItem");
                m_bAvailable = true;
                m_bIsAllClusters = true;
            }
        }

        public void Dispose()
        {
            if (m_id != null)
                GuiManager.Instance.SystemCatalog.ClusterInfoChanged[m_id] -= OnClusterInfoChanged_;
        }

        private void OnClusterInfoChanged_(GuiClr.App.ClusterInfo info)
        {
            if (m_name != info.Name)
            {
                m_name = info.Name;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Name"));
            }

            // A cluster counts as available only if it can be reached and is not yet logged in. A
            // cluster that is already authenticated therefore drops out of the login choices.
            bool bAvailable = !info.IsAuthenticated && info.IsAvailable;

            if (bAvailable != m_bAvailable)
            {
                m_bAvailable = bAvailable;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsAvailable"));
                m_parent.ClusterAvailableChanged_(this, m_bAvailable);
            }
        }

        public int CompareTo(ClusterInfo other)
        {
            // For example, comparing the all-clusters entry with a cluster named "Alpha" returns
            // -1, whatever the names are.
            if (IsAllClusters != other.IsAllClusters)
                return IsAllClusters ? -1 : 1;

            return String.Compare(Name, other.Name);
        }

        public ClusterGid Id { get { return m_id; } }
        public String Name { get { return m_name; } }
        public bool IsAvailable { get { return m_bAvailable; } }
        public bool IsAllClusters { get { return m_bIsAllClusters; } }

        public event PropertyChangedEventHandler PropertyChanged;

        private ClusterGid m_id;
        private string m_name;
        private bool m_bAvailable;
        private LoginPanelDeprecated m_parent;
        private bool m_bIsAllClusters;
    }
}
