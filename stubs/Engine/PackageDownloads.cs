// Stand-in for the native client engine's package downloads behind 030's SystemBugReportVC (the
// system bug report the SystemBugReportForm fetches) and ClientPackageVC (the client upgrade package
// that ClientUpgradeForm fetches and installs, and that ClientUpgradeMonitor hears offered). The
// engine is a host program that is not rebuilt here (see README): it streamed the package from the
// server and reported progress and the outcome. Here a download asks the server stand-in for the
// package by name (GET /engine/packages/{name}: "systemBugReport" of the first logged-in server, or
// "client" of the server that offered it): the server serves the packages its site file lists. The
// bytes go to a file of that name in the temp folder; each block read raises the fraction of the
// length done, then the finish raises success, or failure for a package not served, a server not
// reached or a cancel. A login to a site whose site file lists a "client" package of a newer version
// than this client's offers it (NewPackageAvailable), from the site's first server. Progress and
// outcome come on the thread that started the download (its synchronization context); nothing is
// installed here.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using CmnClient;
using EagleClr;
using GuiClr.App;
using Newtonsoft.Json.Linq;

namespace GuiClr.Forms
{
    internal partial class SystemBugReportVC
    {
        private PackageDownload m_download;

        public void StartDownload()
        {
            m_download = new PackageDownload(GuiManagerBase.Instance.SystemCatalog.Servers.FirstOrDefault(s => s.IsAuthenticated), "systemBugReport",
                raise_SystemBugReportDownloadProgress, raise_SystemBugReportDownloadFinished);
        }

        public void CancelDownload()
        {
            m_download?.Cancel();
        }
    }

    internal partial class ClientPackageVC
    {
        private PackageDownload m_download;
        private ILoginManager m_loginManager;

        /// <summary>
        /// Hears the logins (reported on the thread that logged in), to offer a site's newer client
        /// package.
        /// </summary>
        protected override void AttachCbs_()
        {
            m_loginManager = GuiManagerBase.Instance.LoginManager;
            m_loginManager.ClusterLoginStateChanged += OnClusterLoginStateChanged_;
        }

        protected override void OnDetach_()
        {
            if (m_loginManager != null)
                m_loginManager.ClusterLoginStateChanged -= OnClusterLoginStateChanged_;
        }

        private unsafe void OnClusterLoginStateChanged_(ClusterGid clusterGid, bool bIsLoggedIn, ClusterLoginState state, bool bIsLoggedInToAnySite)
        {
            JObject site = ClusterManager.LoadSite_();
            JToken package = site?["packages"]?.FirstOrDefault(p => (string)p["name"] == "client");
            if (!bIsLoggedIn || package == null || (Guid)site["cluster"]["id"] != Guid.Parse(clusterGid.UuidString())
                || new System.Version((string)package["version"]) <= typeof(ClientPackageVC).Assembly.GetName().Version)
                return;
            Guid server = (Guid)site["servers"][0]["id"];
            CmnSys.ClientPackageVersion version = default(CmnSys.ClientPackageVersion);
            raise_NewPackageAvailable((Eagle.Uuid*)&server, &version, (ulong)package["size"]);
        }

        public unsafe void StartDownload(Eagle.Uuid* pServer)
        {
            string id = (*(Guid*)pServer).ToString();
            m_download = new PackageDownload(GuiManagerBase.Instance.SystemCatalog.Servers.FirstOrDefault(s => s.Id.UuidString() == id), "client",
                raise_PackageDownloadProgress, raise_PackageDownloadFinished);
        }

        public void CancelDownload()
        {
            m_download?.Cancel();
        }

        public void InstallPackage()
        {
        }
    }

    /// <summary>
    /// One package streamed from a server to the temp folder on a pool thread.
    /// </summary>
    internal sealed class PackageDownload
    {
        private volatile bool m_bCancelled;

        public PackageDownload(IServerInfo server, string name, Action<float> progress, Action<StreamingPackageDownloadResult_t> finished)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            IAppEndpoint endpoint = server?.SecureEndpoints.FirstOrDefault();
            ThreadPool.QueueUserWorkItem(_ =>
            {
                StreamingPackageDownloadResult_t result = StreamingPackageDownloadResult_t.Failed;
                try
                {
                    if (endpoint != null)
                    {
                        using (WebResponse response = WebRequest.Create(new Uri(endpoint.ToUri(), "/engine/packages/" + name)).GetResponse())
                        using (Stream stream = response.GetResponseStream())
                        using (FileStream file = File.Create(Path.Combine(Path.GetTempPath(), name)))
                        {
                            var buffer = new byte[16384];
                            long read = 0;
                            int count;
                            while (!m_bCancelled && (count = stream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                file.Write(buffer, 0, count);
                                read += count;
                                float done = (float)read / response.ContentLength;
                                Post_(context, () => progress(done));
                            }
                            if (!m_bCancelled)
                                result = default(StreamingPackageDownloadResult_t);
                        }
                    }
                }
                catch (WebException)
                {
                }
                catch (IOException)
                {
                }
                Post_(context, () => finished(result));
            });
        }

        public void Cancel()
        {
            m_bCancelled = true;
        }

        private static void Post_(SynchronizationContext context, Action action)
        {
            if (context != null)
                context.Post(_ => action(), null);
            else
                action();
        }
    }
}
