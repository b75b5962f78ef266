/*
 * Immutable alarm settings built from a decoded AlarmConfigInfo, with the alarm and camera ids
 * bound to the given cluster. Missing camera or client lists become empty lists, so readers need
 * no null checks.
 */
using EagleClr;
using GuiClr;
using GuiClr.Directory;
using GuiClr.Iotas;
using ProtoBuf;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.App
{
    public class AlarmConfig : IAlarmConfig
    {
        internal AlarmConfig(ClusterGid clusterGid, AlarmConfigInfo info)
        {
            this.AlarmName = info.Name;
            this.AlarmGid = new AlarmGid(Uuid.FromByteArray(info.AlarmId), clusterGid);
            // Each camera id is rebuilt with DeviceGid.Create so that it carries this cluster; the
            // constructor can throw if an id is invalid.
            this.AssociatedCameras = (info.AssociatedCameras == null) ? new List<DeviceGid>() : info.AssociatedCameras.Select<DeviceGid, DeviceGid>(item => DeviceGid.Create(item, clusterGid)).ToList<DeviceGid>();
            this.AssociatedClients = (info.AssociatedClients == null) ? new List<Gid>() : info.AssociatedClients.Select<AlarmClientInfo, Gid>(item => item.Gid).ToList<Gid>();
        }

        public AlarmGid AlarmGid { get; }

        public string AlarmName { get; }

        public List<DeviceGid> AssociatedCameras { get; }

        public List<Gid> AssociatedClients { get; }
    }
}
