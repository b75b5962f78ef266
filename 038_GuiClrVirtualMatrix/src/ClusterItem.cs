/*
 * Wraps one catalog cluster as a bindable list item holding its name, a localized status text and
 * the credentials used to log in to it. The constructor reads the cluster's current info and
 * subscribes to the catalog's change event for this cluster id. Each change refreshes name and
 * status, starts a login when the cluster is reachable but not authenticated, and raises property
 * notifications. Dispose removes the subscription.
 */
using System;
using System.Text;
using GuiClr.App;

namespace GuiClr.VirtualMatrix
{
  public class ClusterItem : ProxyBase, IDisposable, IComparable<ClusterItem>
  {
    public ClusterItem(ClusterGid gid, string username, string password)
    {
      m_clusterGid = gid;
      m_username = username;
      m_password = password;

      // m_catalog is already set here, because its field initializer runs before the constructor
      // body.
      ClusterInfo clusterInfo = m_catalog.GetCluster(gid);
      if (clusterInfo != null)
      {
        m_clusterName = clusterInfo.Name;
        UpdateStatus_(clusterInfo);
      }
      else
      {
        // A cluster missing from the catalog gets a placeholder name and the unavailable status.
        m_clusterName = EagleClr.Localization.GetString("UnknownText");
        m_statusString = EagleClr.Localization.GetString("VMASiteSettingsClusterStatusUnavailable");
      }

      m_catalog.ClusterInfoChanged[m_clusterGid] += OnClusterInfoChanged_;
    }

    public void Login()
    {
      GuiManager.Instance.LoginManager.Login(m_clusterGid, m_username,
                                             m_password, null, LoginResultCondition.None);
    }

    private void UpdateStatus_(ClusterInfo clusterInfo)
    {
      // Unavailability is checked before authentication, so an unreachable cluster reads as
      // unavailable even when it is also unauthenticated.
      if (clusterInfo.IsAvailable && clusterInfo.IsAuthenticated)
      {
        m_statusString = EagleClr.Localization.GetString("VMASiteSettingsClusterStatusConnected");
      }
      else if (!clusterInfo.IsAvailable)
      {
        m_statusString = EagleClr.Localization.GetString("VMASiteSettingsClusterStatusUnavailable");
      }
      else if (!clusterInfo.IsAuthenticated)
      {
        m_statusString = EagleClr.Localization.GetString("VMASiteSettingsClusterStatusAuthenticationFailed");
      }
    }

    private void OnClusterInfoChanged_(ClusterInfo clusterInfo)
    {
      m_clusterGid = clusterInfo.Id;
      m_clusterName = clusterInfo.Name;
      UpdateStatus_(clusterInfo);

      // Re-runs the login with the stored credentials each time the cluster is reachable but still
      // not authenticated.
      if (clusterInfo.IsAvailable && !clusterInfo.IsAuthenticated)
      {
        Login();
      }

      RaisePropertyChanged_("ClusterName");
      RaisePropertyChanged_("Status");
    }

    public void Dispose()
    {
      m_catalog.ClusterInfoChanged[m_clusterGid] -= OnClusterInfoChanged_;
    }

    public string ClusterName { get { return m_clusterName; } }

    public string Status { get { return m_statusString; } }

    public ClusterGid Id { get { return m_clusterGid; } }

    public string Username { get { return m_username; } }

    public string Password { get { return m_password; } }

    public int CompareTo(ClusterItem other)
    {
      // Sorts items by cluster name, using the culture-sensitive string comparison.
      return this.ClusterName.CompareTo(other.ClusterName);
    }

    ClusterGid m_clusterGid;
    string m_clusterName;
    string m_statusString;
    string m_username;
    string m_password;

    ISystemCatalog m_catalog = GuiManager.Instance.SystemCatalog;
  }
}
