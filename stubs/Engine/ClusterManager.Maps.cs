// Stand-in for the native client engine's site-view items and map list (the engine is a host
// program that is not rebuilt here; see README and ClusterManager.cs). The engine placed the items
// the client added (maps, saved views, web links) in the cluster's site view and reported the
// site's maps to the catalog's map store. This stand-in keeps them with the site it read from the
// site file: the file's "maps" list ({ "id", "name" } each) and what the client adds or saves
// during the session. A login brings them into the cluster's primary site view and the map store,
// a logout takes the maps out again; a map the editor saves (MapDirectory.Put) is reported at once,
// a deleted one (MapDirectory.Remove) leaves the list and the catalog. The map directory reads a
// site map it has not stored from the file (its name, with a blank placeholder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EagleClr;
using GuiClr.Containers;
using Newtonsoft.Json.Linq;

namespace GuiClr.App
{
    public partial class ClusterManager
    {
        private readonly Dictionary<ClusterGid, List<AddSiteViewItem_t>> m_siteViewItems = new Dictionary<ClusterGid, List<AddSiteViewItem_t>>();

        /// <summary>
        /// Places new items (saved views, maps, web links) in the cluster's site view (018
        /// GuiManager and ViewPanelSynchronizer, 005 map editor): under their parent when the view
        /// holds it (else at its top), after their sibling when it is there. The maps among them
        /// join the catalog's map list. A cluster whose server was never found is NotFound.
        /// </summary>
        public virtual void AddSiteViewItem(ClusterGid clusterGid, IEnumerable<AddSiteViewItem_t> items, EagleClr.ErrorHandler resultHandler)
        {
            List<AddSiteViewItem_t> added = items.ToList();
            lock (m_sites)
            {
                if (!m_sites.ContainsKey(clusterGid))
                {
                    resultHandler?.Invoke(Error.NotFound);
                    return;
                }
                if (!m_siteViewItems.ContainsKey(clusterGid))
                    m_siteViewItems[clusterGid] = new List<AddSiteViewItem_t>();
                m_siteViewItems[clusterGid].AddRange(added);
            }

            // The maps reach the catalog first, so the tree's nodes for them find their map.
            Catalog_.ReportMaps_(added.Where(i => i.Id is MapGid).Select(i => new MapInfo((MapGid)i.Id, i.Name)));
            SiteView view = PrimaryView_(clusterGid);
            if (view != null)
            {
                SiteView copy = Copy_(view);
                Place_(copy, added);
                SiteViewDispatcher.Instance.Update(copy);
            }
            resultHandler?.Invoke(Error.Success);
        }

        /// <summary>
        /// A map deleted from the map directory (020 Map.Delete) leaves the site's map list and the
        /// catalog; true when the site listed it.
        /// </summary>
        internal static bool OnMapRemoved_(MapGid mapId)
        {
            JObject site = SiteOf_(mapId);
            if (site == null)
                return false;
            bool listed;
            lock (site)
            {
                JToken known = SiteMapEntry_(site, mapId);
                listed = known != null;
                known?.Remove();
            }
            Catalog_.RemoveMaps_(new[] { mapId });
            return listed;
        }

        /// <summary>
        /// On a login (from OnClusterLoginStateChanged_) the site's maps and the items added this
        /// session go into the view about to be handed out, and the maps into the catalog; on a
        /// logout the maps leave the catalog. Then the site's login sessions follow (Sessions.cs).
        /// </summary>
        private void OnSiteItemsLoginChanged_(ClusterGid clusterGid, JObject site, SiteView view, bool bIsLoggedIn)
        {
            // The items added this session keep their place; the site's other maps go at the top.
            var items = new List<AddSiteViewItem_t>();
            lock (m_sites)
            {
                List<AddSiteViewItem_t> added;
                if (m_siteViewItems.TryGetValue(clusterGid, out added))
                    items.AddRange(added);
            }
            items.AddRange(SiteMaps_(clusterGid, site).Where(m => !items.Any(i => i.Id == m.Id)));
            items.AddRange(SiteTreeItems_(clusterGid, site, bIsLoggedIn).Where(t => !items.Any(i => i.Id == t.Id)));
            List<MapInfo> maps = items.Where(i => i.Id is MapGid).Select(i => new MapInfo((MapGid)i.Id, i.Name)).ToList();
            if (bIsLoggedIn)
            {
                Place_(view, items);
                Catalog_.ReportMaps_(maps);
            }
            else
            {
                Catalog_.RemoveMaps_(maps.Select(m => m.Id));
            }
            OnSiteSessionsLoginChanged_(clusterGid, site, bIsLoggedIn);
        }

        /// <summary>
        /// A map the editor saved (020 Map.Save through the map directory): it is kept in the
        /// site's map list and reported to the catalog, new or renamed.
        /// </summary>
        internal static void OnMapSaved_(MapGid mapId, string name)
        {
            JObject site = SiteOf_(mapId);
            if (site == null)
                return;
            lock (site)
            {
                var maps = site["maps"] as JArray;
                if (maps == null)
                    site["maps"] = maps = new JArray();
                JToken known = SiteMapEntry_(site, mapId);
                if (known != null)
                    known["name"] = name;
                else
                    maps.Add(new JObject { ["id"] = mapId.UuidString(), ["name"] = name });
            }
            Catalog_.ReportMaps_(new[] { new MapInfo(mapId, name) });
        }

        /// <summary>
        /// A map of the site file that the map directory does not hold yet (020 Map.Load): its
        /// name and a blank placeholder floor plan; false when its site lists no such map.
        /// </summary>
        internal static bool SiteMap_(MapGid mapId, out string name, out byte[] image)
        {
            JObject site = SiteOf_(mapId);
            JToken map;
            name = null;
            image = null;
            if (site == null)
                return false;
            lock (site)
            {
                map = SiteMapEntry_(site, mapId);
            }
            if (map == null)
                return false;
            name = (string)map["name"];
            using (var blank = new System.Drawing.Bitmap(k_blankMapWidth, k_blankMapHeight))
            using (var stream = new MemoryStream())
            {
                blank.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                image = stream.ToArray();
            }
            return true;
        }

        private const int k_blankMapWidth = 800;
        private const int k_blankMapHeight = 600;

        /// <summary>
        /// The site file of the map's cluster, once a server of it was found; else null.
        /// </summary>
        private static JObject SiteOf_(MapGid mapId)
        {
            ClusterManager manager = GuiManagerBase.Instance?.ClusterManager;
            JObject site = null;
            if (manager == null || ReferenceEquals(mapId.ToClusterGid, null))
                return null;
            lock (manager.m_sites)
            {
                manager.m_sites.TryGetValue(mapId.ToClusterGid, out site);
            }
            return site;
        }

        /// <summary>
        /// The site file's entry of the map ({ "id", "name" }); null when its "maps" lists none. The caller holds the site's lock.
        /// </summary>
        private static JToken SiteMapEntry_(JObject site, MapGid mapId)
        {
            return (site["maps"] as JArray)?.FirstOrDefault(m => string.Equals((string)m["id"], mapId.UuidString(), StringComparison.OrdinalIgnoreCase));
        }

        private static List<AddSiteViewItem_t> SiteMaps_(ClusterGid clusterGid, JObject site)
        {
            lock (site)
            {
                return ((site["maps"] as JArray) ?? new JArray())
                    .Select(m => new AddSiteViewItem_t(new MapGid((Guid)m["id"], clusterGid), (string)m["name"], null, null))
                    .ToList();
            }
        }

        /// <summary>
        /// The cluster's primary site view as the dispatcher holds it now; null while it holds none.
        /// </summary>
        private static SiteView PrimaryView_(ClusterGid clusterGid)
        {
            return SiteViewDispatcher.Instance.GetSiteViews(clusterGid).FirstOrDefault(v => v.SiteViewId == SiteViewGid.CreatePrimary(clusterGid));
        }

        /// <summary>
        /// A copy of the view to change and hand out again. SiteView.DeepCopy makes the view the
        /// Parent of its top-level items; they have none, as in the view a login hands out (the
        /// tree, 026 TreeNode.GetChangesForMyChildren_, applies top-level changes to those only).
        /// </summary>
        private static SiteView Copy_(SiteView view)
        {
            var copy = (SiteView)view.DeepCopy();
            foreach (SiteObject child in copy.Children.OfType<SiteObject>())
                child.Parent = null;
            return copy;
        }

        /// <summary>
        /// Puts each item under its parent in the view (at its top, with no Parent, when the parent
        /// is not in it), after its sibling when that is there; an item already in the view keeps its place.
        /// </summary>
        private static void Place_(SiteView view, IEnumerable<AddSiteViewItem_t> items)
        {
            foreach (AddSiteViewItem_t item in items)
            {
                if (Find_(view, item.Id) != null)
                    continue;
                SiteObject parent = (ReferenceEquals(item.Parent, null) ? null : Find_(view, item.Parent)) ?? view;
                if (!parent.AllowChildren)
                    parent = view;
                SiteObject child = item.Id.Type == GidType.SiteGroup ? new SiteObjectGroup(item.Id, item.Name, false) : new SiteObject(item.Id, item.Name);
                child.Parent = parent == view ? null : parent;
                SiteObject sibling = ReferenceEquals(item.Sibling, null) ? null : parent.Children.OfType<SiteObject>().FirstOrDefault(c => c.Id == item.Sibling);
                if (sibling != null)
                    parent.Children.Insert(parent.Children.IndexOf(sibling) + 1, child);
                else
                    parent.Children.Add(child);
            }
        }

        private static SiteObject Find_(SiteObject siteObject, Gid id)
        {
            if (siteObject == null)
                return null;
            if (!ReferenceEquals(siteObject.Id, null) && siteObject.Id.Equals(id))
                return siteObject;
            foreach (IHierarchicalObject child in siteObject.Children)
            {
                SiteObject found = Find_(child as SiteObject, id);
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    public partial class SystemCatalog
    {
        /// <summary>
        /// Reports maps to the map store: new ones as added, known ones as updated.
        /// </summary>
        internal void ReportMaps_(IEnumerable<MapInfo> maps)
        {
            Report_(m_maps.Notify.Invoke, maps, m => GetMap(m.Id) != null, new List<MapGid>());
        }

        internal void RemoveMaps_(IEnumerable<MapGid> maps)
        {
            m_maps.Notify(new List<MapInfo>(), new List<MapInfo>(), new List<MapInfo>(), maps.ToList());
        }
    }

    public partial class MapInfo
    {
        internal MapInfo(MapGid id, string name)
        {
            m_id = id;
            m_name = name;
            m_children = new HashSet<Gid>();
        }
    }
}
