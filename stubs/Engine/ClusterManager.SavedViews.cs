// Stand-in for the native client engine's saved views behind GuiClr.SavedViews.SavedViewM and the
// SystemCatalog's saved-view store (the engine is a host program that is not rebuilt here; see
// README). The engine kept each site's saved views (the client's views, the Virtual Matrix's
// monitors) and reported them to the catalog while the site was logged in. The stand-in keeps them
// in memory by cluster: the ones of the site file's "savedViews" list (stubs/Server/site.json,
// read when the cluster's site is added) and the ones the client saves or deletes (SavedViewM's
// SetSavedView, SaveAs, Save, Delete). A login to the cluster brings its views into the catalog, a
// logout takes them out; a view saved or deleted while logged in is reported at once.
// As the site kept them, they outlast the program: once the client saves or deletes a view, the
// cluster's views are written to SavedViews.json in the user's data folder (EagleClr.FileSystem.
// UserAppPath), keyed by cluster id, in the site file's form (id, name, logicalId, rows, columns,
// the camera of each image panel by position, null where a panel shows none) plus the creating
// client application ("clientApp") and "creator"; the first login to the cluster after a start reads
// them back from there instead of the site file's list.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EagleClr;
using GuiClr.SavedViews;
using Newtonsoft.Json.Linq;

namespace GuiClr.App
{
    public partial class ClusterManager
    {
        private readonly Dictionary<ClusterGid, Dictionary<SavedViewGid, SavedView>> m_savedViews = new Dictionary<ClusterGid, Dictionary<SavedViewGid, SavedView>>();
        private readonly HashSet<ClusterGid> m_savedViewClusters = new HashSet<ClusterGid>();
        private readonly HashSet<ClusterGid> m_siteSavedViewsRead = new HashSet<ClusterGid>();

        /// <summary>
        /// The view under the id while its cluster is logged in, or null.
        /// </summary>
        internal SavedView GetSavedView_(SavedViewGid gid)
        {
            lock (m_savedViews)
            {
                Dictionary<SavedViewGid, SavedView> views;
                SavedView view;
                return m_savedViewClusters.Contains(gid.ToClusterGid) && m_savedViews.TryGetValue(gid.ToClusterGid, out views) && views.TryGetValue(gid, out view) ? view : null;
            }
        }

        /// <summary>
        /// Keeps the view in its cluster, replacing the one of the same id.
        /// </summary>
        internal void SetSavedView_(SavedView view)
        {
            ClusterGid clusterGid = view.SavedViewGid.ToClusterGid;
            bool bIsLoggedIn;
            lock (m_savedViews)
            {
                ClusterViews_(clusterGid)[view.SavedViewGid] = view;
                bIsLoggedIn = m_savedViewClusters.Contains(clusterGid);
                WriteSavedViews_(clusterGid);
            }
            if (bIsLoggedIn)
                Catalog_.ReportSavedViews_(new[] { view }, new List<SavedViewGid>());
        }

        internal void DeleteSavedView_(SavedViewGid gid)
        {
            bool bWasReported;
            lock (m_savedViews)
            {
                Dictionary<SavedViewGid, SavedView> views;
                bWasReported = m_savedViews.TryGetValue(gid.ToClusterGid, out views) && views.Remove(gid) && m_savedViewClusters.Contains(gid.ToClusterGid);
                WriteSavedViews_(gid.ToClusterGid);
            }
            if (bWasReported)
                Catalog_.ReportSavedViews_(new SavedView[0], new List<SavedViewGid> { gid });
        }

        /// <summary>
        /// Takes in the cluster's views the first time it is logged in to, from the views file when
        /// the client changed them in an earlier run, else from the site file: their name, logical
        /// id, rows and columns, the cameras shown live by position (a camera the site no longer
        /// has is left out), and who created them.
        /// </summary>
        private void ReadSiteSavedViews_(ClusterGid clusterGid, JObject site)
        {
            lock (m_savedViews)
            {
                if (!m_siteSavedViewsRead.Add(clusterGid))
                    return;
                Dictionary<SavedViewGid, SavedView> views = ClusterViews_(clusterGid);
                foreach (JToken saved in ReadSavedViewsFile_()[clusterGid.GidAsString] ?? site["savedViews"] ?? new JArray())
                {
                    var gid = new SavedViewGid(new Uuid((Guid)saved["id"]), clusterGid);
                    var panels = (saved["cameras"] ?? new JArray()).Select((camera, position) => new { camera, position })
                        .Where(p => p.camera.Type != JTokenType.Null && site["cameras"].Any(c => (Guid)c["id"] == (Guid)p.camera))
                        .Select(p => (SavedViews.ChildPanel)new SavedViews.ImagePanel(
                        CameraGid_(site, (Guid)p.camera), StreamMode.Live, PanelRoi.TotalArea(), null,
                        GuiClr.ImagePanel.ImagePanelVC.DefaultPipelineColours[(int)GuiClr.ImagePanel.StreamPipelineColour.Gamma],
                        GuiClr.ImagePanel.ImagePanelVC.DefaultPipelineColours[(int)GuiClr.ImagePanel.StreamPipelineColour.Black],
                        GuiClr.ImagePanel.ImagePanelVC.DefaultPipelineColours[(int)GuiClr.ImagePanel.StreamPipelineColour.White],
                        false, 0, Uuid.Generate(), (uint)p.position)).ToList();
                    var clientApp = saved["clientApp"] == null || saved["clientApp"].Type == JTokenType.Null ? null
                        : (ClientApplicationGid)GidProtoConvert.Create(GidType.ClientApplication, (Guid)saved["clientApp"]);
                    views[gid] = new SavedView(gid, saved["creator"] == null ? Creator.Client : (Creator)Enum.Parse(typeof(Creator), (string)saved["creator"]), clientApp, panels,
                        new GuiClr.Layout((uint?)saved["rows"] ?? 1, (uint?)saved["columns"] ?? 1), TransportSettings.Default(), -1,
                        (string)saved["name"], null, null, Uuid.Generate(), 0, null, (uint?)saved["logicalId"] ?? 0);
                }
            }
        }

        private static string SavedViewsFile_ => Path.Combine(FileSystem.UserAppPath, "SavedViews.json");

        private static JObject ReadSavedViewsFile_()
        {
            return File.Exists(SavedViewsFile_) ? JObject.Parse(File.ReadAllText(SavedViewsFile_)) : new JObject();
        }

        /// <summary>
        /// Writes the cluster's views, as they are now, over its entry in the views file; a cluster
        /// whose views were never read in this run keeps its entry.
        /// </summary>
        private void WriteSavedViews_(ClusterGid clusterGid)
        {
            Dictionary<SavedViewGid, SavedView> views;
            if (!m_siteSavedViewsRead.Contains(clusterGid) || !m_savedViews.TryGetValue(clusterGid, out views))
                return;
            JObject file = ReadSavedViewsFile_();
            file[clusterGid.GidAsString] = new JArray(views.Values.Select(view =>
            {
                var panels = view.ChildPanels.OfType<SavedViews.ImagePanel>().Where(p => p.Device != null).ToList();
                var cameras = new JArray(Enumerable.Range(0, panels.Count == 0 ? 0 : (int)panels.Max(p => p.Position) + 1)
                    .Select(position => panels.FirstOrDefault(p => p.Position == position)?.Device.GidAsString));
                return new JObject
                {
                    ["id"] = view.SavedViewGid.GidAsString, ["name"] = view.Name, ["logicalId"] = view.LogicalId,
                    ["rows"] = view.Layout?.Rows ?? 1, ["columns"] = view.Layout?.Columns ?? 1, ["cameras"] = cameras,
                    ["clientApp"] = view.CreatingClientAppGid?.GidAsString, ["creator"] = view.CreatingApplication.ToString()
                };
            }));
            File.WriteAllText(SavedViewsFile_, file.ToString());
        }

        /// <summary>
        /// After a login the cluster's views come into the catalog; after a logout they go again.
        /// </summary>
        private void ReportSavedViews_(ClusterGid clusterGid, JObject site, bool bIsLoggedIn)
        {
            if (bIsLoggedIn)
                ReadSiteSavedViews_(clusterGid, site);
            List<SavedView> views;
            lock (m_savedViews)
            {
                if (bIsLoggedIn)
                    m_savedViewClusters.Add(clusterGid);
                else
                    m_savedViewClusters.Remove(clusterGid);
                views = ClusterViews_(clusterGid).Values.ToList();
            }
            if (bIsLoggedIn)
                Catalog_.ReportSavedViews_(views, new List<SavedViewGid>());
            else
                Catalog_.ReportSavedViews_(new SavedView[0], views.Select(v => v.SavedViewGid).ToList());
        }

        /// <summary>
        /// A camera of the site file by id, as the site's login brings it into the catalog.
        /// </summary>
        private static DeviceGid CameraGid_(JObject site, Guid cameraId)
        {
            return SiteDeviceGid_(site, site["cameras"].First(c => (Guid)c["id"] == cameraId), cameraId);
        }

        private Dictionary<SavedViewGid, SavedView> ClusterViews_(ClusterGid clusterGid)
        {
            Dictionary<SavedViewGid, SavedView> views;
            if (!m_savedViews.TryGetValue(clusterGid, out views))
                m_savedViews[clusterGid] = views = new Dictionary<SavedViewGid, SavedView>();
            return views;
        }
    }

    public partial class SystemCatalog
    {
        /// <summary>
        /// Reports saved views to the saved-view store as the engine's batch: new ones as added,
        /// known ones as updated, and the removed ids.
        /// </summary>
        internal void ReportSavedViews_(IEnumerable<SavedView> views, List<SavedViewGid> removed)
        {
            Report_(m_savedViews.Notify.Invoke, views.Select(v => (ISavedViewInfo)new SavedViewInfo(v)), i => GetSavedView(i.Id) != null, removed);
        }
    }
}

namespace GuiClr.SavedViews
{
    public partial class SavedViewInfo
    {
        /// <summary>
        /// The catalog's record of a saved view the engine holds.
        /// </summary>
        internal SavedViewInfo(SavedView view)
        {
            m_savedViewGid = view.SavedViewGid;
            m_name = view.Name;
            m_clientApplicationId = view.CreatingClientAppGid;
            m_creator = view.CreatingApplication;
            m_logicalId = view.LogicalId;
        }
    }
}
