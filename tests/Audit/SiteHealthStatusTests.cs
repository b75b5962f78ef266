using System;
using System.Collections.Generic;
using System.Threading;
using GuiClr.App;
using GuiClr.Audit;
using GuiClr.Directory;
using GuiClr.Iotas;
using Xunit;

namespace Tests.Audit
{
    /// <summary>
    /// The site health panel's directory views (015 SiteHealth on /Status/SiteHealth/*, the cluster
    /// proxy on /Status/SystemHealth/*) open on '*' paths, and the handlers may be attached after
    /// Open (as 018's web browser handler does): the site file's status still reaches them on the
    /// opening thread's context, a '*' standing for one name only, and the site's state is the
    /// worst hardware health.
    /// </summary>
    public class SiteHealthStatusTests
    {
        [Fact]
        public void A_star_path_view_hears_the_site_files_status_after_it_subscribes()
        {
            var site = new ClusterGid(new EagleClr.Uuid(new Guid("6c1f4a9e-2b7d-4e51-9a0c-3f8e2d1b5a01")));
            var heard = new Dictionary<string, Iota>();
            var posted = new PostedWork();
            SynchronizationContext runner = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(posted);
            try
            {
                using (var siteHealth = new ReadOnlyDirectoryView(site))
                using (var disks = new ReadOnlyDirectoryView(site))
                {
                    siteHealth.Open(new[] { "/Status/SiteHealth/*" }, null);
                    disks.Open(new[] { "/Status/SystemHealth/*/Hardware/*/*/Health" }, null);
                    siteHealth.ValueChanged += (path, value, bIsLast) => heard[path] = value;
                    disks.ValueChanged += (path, value, bIsLast) => heard[path] = value;
                    posted.Run();
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(runner);
            }

            Assert.Equal(3, heard.Count);
            SiteHealthInfo info = ProtoBuf.Serializer.Deserialize<SiteHealthInfo>(((IotaExtended)heard["/Status/SiteHealth/" + site.UuidString()]).Value);
            Assert.Equal("Demo Site", info.SiteName);
            Assert.Equal(SiteHealthClusterStatus.Warning, info.SiteState);
            Assert.Equal("warn", ((IotaString)heard["/Status/SystemHealth/6c1f4a9e-2b7d-4e51-9a0c-3f8e2d1b5a11/Hardware/ArrayDisks/1/Health"]).Value);
        }

        /// <summary>The opening thread's context: what is posted to it runs when the thread gets to it.</summary>
        private sealed class PostedWork : SynchronizationContext
        {
            private readonly Queue<Action> m_work = new Queue<Action>();

            public override void Post(SendOrPostCallback d, object state)
            {
                lock (m_work)
                    m_work.Enqueue(() => d(state));
            }

            public void Run()
            {
                while (true)
                {
                    Action work;
                    lock (m_work)
                    {
                        if (m_work.Count == 0)
                            return;
                        work = m_work.Dequeue();
                    }
                    work();
                }
            }
        }
    }
}
