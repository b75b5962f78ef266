using System.Linq;
using System.Windows;

using EagleClr;
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.SavedViews;
using Localization = EagleClr.Localization;

namespace GuiClr.SystemTree
{
    /// <summary>
    /// This command opens a new Map View.
    /// </summary>
    public class CreateMapViewCommand : Command
    {
        /// <summary>
        /// Also used as the permission target, and it decides whether the server capability check
        /// applies.
        /// </summary>
        private Gid m_gid; // device that should be part of the map view
        private ClusterGid m_clusterGid;

        /// <summary>
        /// Universal command that creates a new map panel.
        /// </summary>
        /// <param name="gid">device to be initially put into the map</param>
        public CreateMapViewCommand(Gid gid)
        {
            m_gid = gid;
            Text = Localization.GetString("CreateMapCommandText");
            m_clusterGid = m_gid.ToClusterGid;
            ClusterInfo cluster = GuiManager.Instance.SystemCatalog.GetCluster(m_clusterGid);

            Available = false;

            // Picks the first authenticated, connected server in the same cluster as gid; it is
            // only consulted for site groups.
            var server = GuiManager.Instance.SystemCatalog.Servers.FirstOrDefault(s => s.IsAuthenticated && s.IsConnected && (Gid)s.Id.ToClusterGid == (Gid)gid.ToClusterGid);

            // The map can only be created if the cluster is known, available and authenticated,
            // and the user may create custom views for this gid.
            Available = (cluster != null) && cluster.IsAvailable && cluster.IsAuthenticated && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ManageMaps, gid);

            if (gid is SiteGroupGid)
            {
                // Site groups also need a connected server that has the Maps capability.
                Available = Available && server != null && server.Caps[ServerCap.AddSiteViewItem];
            }
        }

        /// <summary>
        /// execute 
        /// </summary>
        protected override void Execute_()
        {
            var win = GuiManager.Instance.ActiveWindow;
            var panel = GuiManager.Instance.CreateMapPanel(m_gid);
            if (panel != null)
            {
                // CreateMapPanel can return null, in which case nothing is added to the window.
                win.AddPanelWithFocus(panel);  
            }
        }
    }

}
