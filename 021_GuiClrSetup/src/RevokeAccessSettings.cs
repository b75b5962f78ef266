using System.Collections.Generic;
using GuiClr.App;
using GuiClr.Controls;

namespace GuiClr.Setup
{
    /// <summary>
    /// One child site as its parent recorded it: its id and last known name (a row of
    /// RevokeAccessSettings).
    /// </summary>
    public class ClusterGidProxy
    {
        public ClusterGidProxy(ClusterGid id, string name)
        {
            Id = id;
            Name = name;
        }

        public ClusterGid Id { get; private set; }

        public string Name { get; private set; }
    }

    /// <summary>
    /// The dialog in which a parent site's operator picks the child site whose access to revoke
    /// (021 ClusterMgmtCluster): OK closes with the selected site, Cancel with none.
    /// </summary>
    public class RevokeAccessSettings : ProxyBase, IClosable
    {
        private ClusterGidProxy m_selectedCluster;

        public RevokeAccessSettings(IList<ClusterGidProxy> clusters)
        {
            AvailableClusters = clusters;
            OkCommand = new Command(() => RequestClose?.Invoke(true));
            CancelCommand = new Command(() =>
            {
                SelectedCluster = null;
                RequestClose?.Invoke(false);
            });
        }

        public IList<ClusterGidProxy> AvailableClusters { get; private set; }

        public ClusterGidProxy SelectedCluster
        {
            get { return m_selectedCluster; }
            set { SetValue_(ref m_selectedCluster, value, "SelectedCluster"); }
        }

        public Command OkCommand { get; private set; }

        public Command CancelCommand { get; private set; }

        public event BoolHandler RequestClose;

        public void Closed()
        {
        }
    }
}
