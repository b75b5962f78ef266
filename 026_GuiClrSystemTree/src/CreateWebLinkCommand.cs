/*
 * Menu command that opens the web link editor for a given entity. Availability is computed once in
 * the constructor. It needs the entity's cluster to be known, available and authenticated, plus
 * the ManageWebLinks privilege for that entity. Site-group entities also need a connected,
 * authenticated server of the same cluster that supports AddSiteViewItem.
 */
using System.Linq;
using System.Windows;

using EagleClr;
using GuiClr.App;
using GuiClr.SavedViews;
using GuiClr.Controls;
using Localization = EagleClr.Localization;

namespace GuiClr.SystemTree
{
    /// <summary>
    /// This command opens the editor for a new Web Link.
    /// </summary>
    public class CreateWebLinkCommand : Command
    {
        private ClusterGid m_clusterGid;
        private Gid m_gid;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="gid">device to be initially put into the web link</param>
        public CreateWebLinkCommand(Gid gid)
        {
            m_gid = gid;
            Text = Localization.GetString("WebLinkCreateWebLinkText");
            m_clusterGid = m_gid.ToClusterGid;
            ClusterInfo cluster = GuiManager.Instance.SystemCatalog.GetCluster(m_clusterGid);
            Available = false;
            // Cluster gids are compared after casting both sides to Gid; the server found here
            // matters only in the site-group check below.
            var server = GuiManager.Instance.SystemCatalog.Servers.FirstOrDefault(s => s.IsAuthenticated && s.IsConnected && (Gid)s.Id.ToClusterGid == (Gid)gid.ToClusterGid);
            Available = (cluster != null) && cluster.IsAvailable && cluster.IsAuthenticated && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ManageWebLinks, gid);
            if (gid is SiteGroupGid)
            {
                Available = Available && server != null && server.Caps[ServerCap.AddSiteViewItem];
            }
        }

        /// <summary>
        /// Execute
        /// </summary>
        protected override void Execute_()
        {
            // The editor opens for the gid given to the constructor, not for its cluster.
            GuiManager.Instance.EditWebLink(m_gid);
        }
        
    }
}
