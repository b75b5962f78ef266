using System;
using GuiClr.App;
using ProtoBuf;

namespace GuiClr.Audit
{
    /// <summary>
    /// The site-health record the server keeps under /Status/SiteHealth/* (an IotaExtended
    /// holding Pb.CmnSys.SystemInfos.SiteHealthInfo: state, site name, cluster id), read with the
    /// GUI's own types. The cluster id goes through the Gid surrogate.
    /// </summary>
    [ProtoContract(Name = "SiteHealthInfo")]
    public class SiteHealthInfo
    {
        [ProtoMember(1, Name = "site_health_state", IsRequired = false)]
        public SiteHealthClusterStatus SiteState { get; set; }

        [ProtoMember(2, Name = "site_name", IsRequired = false)]
        public string SiteName { get; set; }

        [ProtoMember(3, Name = "cluster_gid", IsRequired = false)]
        public ClusterGid SiteGid { get; set; }
    }
}
