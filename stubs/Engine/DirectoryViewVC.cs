// Stand-in for the native client engine's directory views behind GuiClr.App.DirectoryViewVC (the
// engine is a host program that is not rebuilt here; see README). The engine kept the site's
// directory of settings in sync with the servers; this stand-in keeps one directory in memory per
// site or server: a view opens on its paths and reports the entries under them, a write request
// stores or removes entries and every open view on the same directory hears the change. A site's
// directory starts with the status the servers kept (/Status/SiteHealth, /Status/SystemHealth) from
// the site file (stubs/Server/site.json: each server's "health" values; the site's state is the
// worst hardware "Health" among them).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using EagleClr;
using Newtonsoft.Json.Linq;

namespace GuiClr.App
{
    public partial class DirectoryViewVC : Owl.apl, IManagedViewModel
    {
        private static readonly Dictionary<Gid, Dictionary<string, DirectoryEntry>> ms_directories = new Dictionary<Gid, Dictionary<string, DirectoryEntry>>();
        private static readonly List<DirectoryViewVC> ms_openViews = new List<DirectoryViewVC>();

        private readonly Gid m_gid;
        private List<string> m_paths;

        public DirectoryViewVC(ClusterGid clusterGid) : this((Gid)clusterGid)
        {
        }

        public DirectoryViewVC(ServerGid serverGid) : this((Gid)serverGid)
        {
        }

        private DirectoryViewVC(Gid gid)
        {
            m_gid = gid;
            m_pNativeImpl = new NativeMem<DirectoryViewVCNativeImpl>();
        }

        public bool IsOpen
        {
            get { return m_paths != null; }
        }

        /// <summary>
        /// Opens the view on the given paths (an entry lies under a path when its path starts with
        /// it, a '*' standing for any one name); the open result comes first, then, as the engine
        /// answers later, the entries already there as one change on the opening thread's context.
        /// </summary>
        public void Open(ViewType viewType, IList<string> paths)
        {
            Open(viewType, paths as List<string> ?? new List<string>(paths));
        }

        /// <summary>The form a derived view (006 DirectorySetupVC) overrides.</summary>
        public virtual void Open(ViewType viewType, List<string> paths)
        {
            if (m_disposed)
                throw new ObjectDisposedException(GetType().Name);
            m_viewType = viewType;
            m_paths = new List<string>(paths);
            lock (ms_openViews)
                ms_openViews.Add(this);
            ViewOpenResultCb_((int)EagleClr.Error.Success);

            var change = new ViewChanged();
            foreach (DirectoryEntry entry in Directory_().Values.Where(e => Covers_(e.Path)))
                change.AddModified.Add(entry);
            if (change.AddModified.Count > 0)
                Post_(() => { if (IsOpen) raise_ViewChanged(this, change); });
        }

        private static void Post_(Action action)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            if (context != null)
                context.Post(_ => action(), null);
            else
                ThreadPool.QueueUserWorkItem(_ => action());
        }

        public virtual void Close()
        {
            if (m_paths == null)
                return;
            m_paths = null;
            lock (ms_openViews)
                ms_openViews.Remove(this);
            raise_ViewClosed(this, new ViewClosed(EagleClr.Error.Success));
        }

        public void Request(bool bCommit, IList<DirectoryEntry> modifies, IList<DirectoryEntry> creates)
        {
            Request(bCommit, modifies, creates, null, null);
        }

        /// <summary>
        /// The request as the pages send it (006 DirectorySetupVC names the parts): the entries to
        /// modify and the entries to create (those the page never received) are stored, their
        /// attributes merged into what is there, and the entries under the paths to delete are
        /// dropped; the open views on the directory hear of it. The stand-in keeps no staged state,
        /// so a commit (bCommit) and a submit store alike. The handler gets the result, then the
        /// engine answers the request (ViewRequestResultCb_) before the call returns.
        /// </summary>
        public void Request(bool bCommit, IList<DirectoryEntry> modifies, IList<DirectoryEntry> creates, IList<string> deletes, ViewRequestResultHandler handler)
        {
            Request(bCommit, modifies?.ToList(), creates?.ToList(), deletes?.ToList(), handler);
        }

        /// <summary>Sends the entries under the open paths again, as they stand.</summary>
        public virtual void Revert()
        {
            if (m_paths != null)
                Revert_(m_paths, null);
        }

        /// <summary>The engine's answer to Open: raises ViewOpenResult.</summary>
        protected virtual void ViewOpenResultCb_(int error)
        {
            _handler_ViewOpenResult?.Invoke(this, (EagleClr.Error)error);
        }

        /// <summary>The engine's answer to a request, after its handler; a derived view (006
        /// DirectorySetupVC) counts it.</summary>
        protected virtual void ViewRequestResultCb_(int error)
        {
        }

        public virtual void Request(bool bCommit, List<DirectoryEntry> modifies, List<DirectoryEntry> creates, List<string> deletes, ViewRequestResultHandler handler)
        {
            List<DirectoryEntry> stored = (modifies ?? new List<DirectoryEntry>()).Concat(creates ?? new List<DirectoryEntry>()).ToList();
            EagleClr.Error refusal = m_paths == null ? EagleClr.Error.InvalidState
                : m_viewType != ViewType.write && (stored.Count > 0 || deletes?.Count > 0) ? EagleClr.Error.ReadOnly
                : EagleClr.Error.Success;
            if (refusal != EagleClr.Error.Success)
            {
                handler?.Invoke(this, Result_(stored, deletes, refusal));
                Answer_(refusal);
                return;
            }

            Dictionary<string, DirectoryEntry> directory = Directory_();
            var change = new ViewChanged();

            foreach (DirectoryEntry entry in stored)
            {
                if (!directory.TryGetValue(entry.Path, out DirectoryEntry kept))
                    directory[entry.Path] = kept = new DirectoryEntry { Path = entry.Path };
                foreach (KeyValuePair<string, GuiClr.Iotas.Iota> attribute in entry.Attributes)
                    kept.Attributes[attribute.Key] = attribute.Value;
                change.AddModified.Add(kept);
            }
            foreach (string path in deletes ?? new List<string>())
            {
                foreach (string key in directory.Keys.Where(k => k.StartsWith(path, StringComparison.Ordinal)).ToList())
                {
                    directory.Remove(key);
                    change.Deleted.Add(key);
                }
            }

            handler?.Invoke(this, Result_(stored, deletes, EagleClr.Error.Success));
            List<DirectoryViewVC> views;
            lock (ms_openViews)
                views = ms_openViews.Where(v => v.m_gid.Equals(m_gid)).ToList();
            foreach (DirectoryViewVC view in views)
                view.OnChanged_(change);
            Answer_(EagleClr.Error.Success);
        }

        private void Answer_(EagleClr.Error error)
        {
            ViewRequestResultCb_((int)error);
        }

        private void Revert_(IList<string> revertPaths, ViewRequestResultHandler handler)
        {
            var change = new ViewChanged();
            foreach (DirectoryEntry entry in Directory_().Values.Where(e => revertPaths == null || revertPaths.Any(p => Under_(e.Path, p))))
                change.AddModified.Add(entry);
            ViewRevertResultCb_((int)EagleClr.Error.Success);
            raise_ViewChanged(this, change);
            handler?.Invoke(this, Result_(null, null, EagleClr.Error.Success));
        }

        protected void raise_ViewRevertResult(object sender, EagleClr.Error error)
        {
            _handler_ViewRevertResult?.Invoke(sender, error);
        }

        /// <summary>
        /// One feedback per requested path: accepted, or, when the request is refused, rejected
        /// with an error severity.
        /// </summary>
        private static ViewRequestResult Result_(IList<DirectoryEntry> stored, IList<string> deletes, EagleClr.Error error)
        {
            IEnumerable<string> paths = stored.Select(e => e.Path).Concat(deletes ?? new List<string>());
            var feedback = new List<Pb.CmnSys.Directory.ViewRequestFeedback>();
            foreach (string path in paths)
            {
                var item = new Pb.CmnSys.Directory.ViewRequestFeedback { path = path };
                if (error != EagleClr.Error.Success)
                    item.severity_level = (uint)EagleClr.Severity.Error;
                feedback.Add(item);
            }
            return new ViewRequestResult(error, feedback);
        }

        private void OnChanged_(ViewChanged change)
        {
            var mine = new ViewChanged();
            foreach (DirectoryEntry entry in change.AddModified.Where(e => Covers_(e.Path)))
                mine.AddModified.Add(entry);
            foreach (string path in change.Deleted.Where(Covers_))
                mine.Deleted.Add(path);
            if (mine.AddModified.Count > 0 || mine.Deleted.Count > 0)
                raise_ViewChanged(this, mine);
        }

        private bool Covers_(string path)
        {
            List<string> paths = m_paths;
            return paths != null && paths.Any(p => Under_(path, p));
        }

        private static bool Under_(string path, string openPath)
        {
            return Regex.IsMatch(path, "^" + Regex.Escape(openPath).Replace(@"\*", "[^/]*"));
        }

        private Dictionary<string, DirectoryEntry> Directory_()
        {
            lock (ms_directories)
            {
                if (!ms_directories.TryGetValue(m_gid, out Dictionary<string, DirectoryEntry> directory))
                    ms_directories[m_gid] = directory = SiteStatus_(m_gid);
                return directory;
            }
        }

        /// <summary>
        /// The status entries of the site file's site when the directory is its cluster's: each
        /// server's "health" values under /Status/SystemHealth/(server)/ and the site's record.
        /// </summary>
        private static Dictionary<string, DirectoryEntry> SiteStatus_(Gid gid)
        {
            var directory = new Dictionary<string, DirectoryEntry>();
            JObject site = ClusterManager.LoadSite_();
            var clusterGid = site == null ? null : new ClusterGid(new Uuid((Guid)site["cluster"]["id"]));
            if (clusterGid == null || !gid.Equals((Gid)clusterGid))
                return directory;
            var worst = Audit.SiteHealthHardwareStatus.healthy;
            foreach (JToken server in site["servers"])
            {
                string serverPath = "/Status/SystemHealth/" + new ServerGid(new Uuid((Guid)server["id"]), clusterGid).UuidString() + "/";
                foreach (JProperty value in server["health"]?.Children<JProperty>() ?? Enumerable.Empty<JProperty>())
                {
                    Add_(directory, serverPath + value.Name, new GuiClr.Iotas.IotaString((string)value.Value));
                    if (value.Name.EndsWith("/Health") && Enum.TryParse((string)value.Value, out Audit.SiteHealthHardwareStatus health) && health > worst)
                        worst = health;
                }
            }
            var info = new Audit.SiteHealthInfo { SiteState = new[] { Audit.SiteHealthClusterStatus.Healthy, Audit.SiteHealthClusterStatus.Unknown, Audit.SiteHealthClusterStatus.Warning, Audit.SiteHealthClusterStatus.Error }[(int)worst], SiteName = (string)site["cluster"]["name"], SiteGid = clusterGid };
            var stream = new System.IO.MemoryStream();
            ProtoBuf.Serializer.Serialize(stream, info);
            Add_(directory, "/Status/SiteHealth/" + clusterGid.UuidString(), new GuiClr.Iotas.IotaExtended("SiteHealthInfo", stream));
            return directory;
        }

        private static void Add_(Dictionary<string, DirectoryEntry> directory, string path, GuiClr.Iotas.Iota value)
        {
            var entry = new DirectoryEntry { Path = path };
            entry.Attributes["val"] = value;
            directory[path] = entry;
        }
    }
}

/// <summary>
/// The engine's start values for the native globals that 023 initializes (Module1.wvr and the
/// others); the stand-in engine starts them at zero.
/// </summary>
internal unsafe partial class Module1
{
    internal static int bjxa() => 0;

    internal static int bjxb() => 0;
}
