// Stand-in for the native client engine's site tree (the engine is a host program that is not
// rebuilt here; see README and ClusterManager.Maps.cs): besides the cameras and maps, the
// cluster's primary site view held its access-control systems (whose doors the tree shows under
// them), its saved views, its web links and its text sources (POS), which the logical tree (026
// LogicalClusterTreeNode, NodeTreeFactory) shows. The stand-in places the site file's door
// controllers, the cluster's saved views, the site file's "webLinks" ({ "id", "name", "url" }
// each) and "textSources" ({ "id", "name", "server", "cameras" linked }) there at a login, and
// reports the links and text sources to the catalog's stores; a logout takes them out again.
using System;
using System.Collections.Generic;
using System.Linq;
using EagleClr;
using GuiClr.SavedViews;
using Newtonsoft.Json.Linq;

namespace GuiClr.App
{
    public partial class ClusterManager
    {
        /// <summary>
        /// Takes items out of the cluster's site view (018 GuiManager.DeleteMap, 026's delete
        /// commands of maps, web links and saved views): out of the items added this session and out of the view.
        /// </summary>
        public virtual void RemoveSiteViewItem(ClusterGid clusterGid, IEnumerable<Gid> items)
        {
            List<Gid> removed = items.ToList();
            lock (m_sites)
            {
                List<AddSiteViewItem_t> added;
                if (m_siteViewItems.TryGetValue(clusterGid, out added))
                    added.RemoveAll(i => removed.Contains(i.Id));
            }
            SiteView view = PrimaryView_(clusterGid);
            if (view == null)
                return;
            SiteView copy = Copy_(view);
            foreach (SiteObject item in removed.Select(id => Find_(copy, id)).Where(o => o != null && o != copy))
                ((item.Parent as SiteObject) ?? copy).Children.Remove(item);
            SiteViewDispatcher.Instance.Update(copy);
        }

        /// <summary>
        /// The site-view items of the cluster's door controllers, saved views, web links and text
        /// sources; at a login the links and text sources reach the catalog first, at a logout
        /// they leave it.
        /// </summary>
        private List<AddSiteViewItem_t> SiteTreeItems_(ClusterGid clusterGid, JObject site, bool bIsLoggedIn)
        {
            var items = (site["doors"] ?? new JArray()).Select(d => d["controller"]).GroupBy(c => (Guid)c["id"])
                .Select(c => new AddSiteViewItem_t(new AccessControlGid(new Uuid(c.Key), clusterGid, null), (string)c.First()["name"], null, null)).ToList();
            lock (m_savedViews)
            {
                Dictionary<SavedViewGid, SavedView> views;
                if (m_savedViews.TryGetValue(clusterGid, out views))
                    items.AddRange(views.Values.Select(v => new AddSiteViewItem_t(v.SavedViewGid, v.Name, null, null)));
            }
            foreach (JToken link in site["webLinks"] ?? new JArray())
            {
                var info = new WebLinkInfo(new WebLinkGid((Guid)link["id"], clusterGid), (string)link["name"], (string)link["url"], true, 1.0f);
                Catalog_.WebLinkStore.Apply(bIsLoggedIn ? info : null, bIsLoggedIn ? null : info.Id);
                items.Add(new AddSiteViewItem_t(info.Id, info.Name, null, null));
            }
            var sources = (site["textSources"] ?? new JArray()).Select(t => new TextSourceInfo(
                new TextSourceGid(new Uuid((Guid)t["id"]), new Uuid((Guid)t["server"]), new Uuid((Guid)t["server"]), new Uuid(Guid.Parse(clusterGid.GidAsString))),
                (string)t["name"], TextSourceState.Connected, (t["cameras"] ?? new JArray()).Select(c => CameraGid_(site, (Guid)c)).ToList())).ToList();
            Catalog_.ReportTextSources_(bIsLoggedIn ? sources : new List<TextSourceInfo>(), bIsLoggedIn ? new List<TextSourceGid>() : sources.Select(t => t.Id).ToList());
            items.AddRange(sources.Select(t => new AddSiteViewItem_t(t.Id, t.Name, null, null)));
            return items;
        }
    }

    public partial class SystemCatalog
    {
        /// <summary>
        /// Reports text sources to their store: new ones as added, known ones as updated.
        /// </summary>
        internal void ReportTextSources_(List<TextSourceInfo> sources, List<TextSourceGid> removed)
        {
            Report_(m_textSources.Notify.Invoke, sources, t => GetTextSource(t.Id) != null, removed);
        }
    }
}
