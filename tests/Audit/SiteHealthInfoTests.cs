using System;
using System.IO;
using GuiClr.App;
using GuiClr.Audit;
using Xunit;
using PbCmnSys = Pb.CmnSys;
using PbSystemInfos = Pb.CmnSys.SystemInfos;

namespace Tests.Audit
{
    /// <summary>
    /// The site-health panel decodes each /Status/SiteHealth/* directory value (the server's
    /// SiteHealthInfo message) into the GUI's SiteHealthInfo through GuiClr.App.Serializer: the
    /// state, the name and the site id must come through, and a record with no site id is one the
    /// panel skips.
    /// </summary>
    public class SiteHealthInfoTests
    {
        private static readonly Guid k_site = new Guid("0d3c1b6a-9e42-4f1d-8a77-52c0e91f3b28");

        private static byte[] Write(PbSystemInfos.SiteHealthInfo info)
        {
            using (var stream = new MemoryStream())
            {
                ProtoBuf.Serializer.Serialize(stream, info);
                return stream.ToArray();
            }
        }

        [Fact]
        public void ADirectoryValueDecodesIntoTheSitesStateNameAndId()
        {
            ClusterGid expected = (ClusterGid)(Gid)new GidProtoConvert { Id = k_site.ToByteArray(), Type = GidType.Cluster };

            byte[] value = Write(new PbSystemInfos.SiteHealthInfo
            {
                site_health_state = 2,
                site_name = "North",
                cluster_gid = new PbCmnSys.Gid { id = k_site.ToByteArray(), type = PbCmnSys.GidType.GID_TYPE_CLUSTER },
            });

            SiteHealthInfo info = Serializer.Deserialize<SiteHealthInfo>(value);

            Assert.Equal(SiteHealthClusterStatus.Warning, info.SiteState);
            Assert.Equal("North", info.SiteName);
            Assert.True(expected == info.SiteGid);

            SiteHealthInfo noSite = Serializer.Deserialize<SiteHealthInfo>(Write(new PbSystemInfos.SiteHealthInfo { site_health_state = 3 }));
            Assert.Equal(SiteHealthClusterStatus.Error, noSite.SiteState);
            Assert.Null(noSite.SiteGid);
        }
    }
}
