// Stand-in for the site's server: the PbRpc "MapsModify" and "MapsRead" services that 017 sends,
// keeping the site's buildings and the cameras' placement (on a building level, or outdoors) in memory.
using System.Collections.Generic;
using System.Linq;
using Pb.CmnSys;
using Pb.Rpc.Svc.Client;

namespace Server
{
    public class MapsModifyService
    {
        public class Placement
        {
            public string Level;   // the level's id in hex; null outdoors
            public SetCameraLocation Location;
            public SetCameraFov Fov;
        }

        public MapsModifyService(SiteServer server) { }

        /// <summary>Buildings in the order added, and camera placements, by id in hex.</summary>
        public List<AddBuilding> Buildings { get; } = new List<AddBuilding>();
        public Dictionary<string, Placement> Cameras { get; } = new Dictionary<string, Placement>();

        private static string Id_(Gid gid) => SiteServer.Hex(gid?.id);

        public AddBuildingsRsp AddBuildings(Call call, AddBuildingsReq req)
        {
            call.RequireSession();
            lock (this)
                foreach (var building in req.buildings)
                {
                    Buildings.RemoveAll(b => Id_(b.building_gid) == Id_(building.building_gid));
                    Buildings.Add(building);
                }
            return new AddBuildingsRsp();
        }

        public DeleteBuildingRsp DeleteBuildings(Call call, DeleteBuildingReq req)
        {
            call.RequireSession();
            lock (this)
                return new DeleteBuildingRsp { building_error = Buildings.RemoveAll(b => Id_(b.building_gid) == Id_(req.building_gid)) > 0 ? 0 : RpcError.NotFound };
        }

        private void Place_(IEnumerable<SetCameraLocation> locations, string level)
        {
            foreach (var location in locations)
                Cameras[Id_(location.device_gid)] = new Placement { Level = level, Location = location };
        }

        public SetCameraLocationsRsp SetCameraLocations(Call call, SetCameraLocationsReq req)
        {
            call.RequireSession();
            lock (this) Place_(req.camera_locations, Id_(req.level_gid));
            return new SetCameraLocationsRsp();
        }

        public SetCameraLocationNonMapsRsp SetCameraLocationsNoMaps(Call call, SetCameraLocationNonMapsReq req)
        {
            call.RequireSession();
            lock (this) Place_(req.camera_locations, null);
            var rsp = new SetCameraLocationNonMapsRsp();
            rsp.results.AddRange(req.camera_locations.Select(l => new SetLocationCameraResult { device_gid = l.device_gid }));
            return rsp;
        }

        public ResetCameraLocationsRsp ResetCameraLocations(Call call, ResetCameraLocationsReq req)
        {
            call.RequireSession();
            lock (this)
                foreach (var camera in Cameras.Where(c => c.Value.Level == Id_(req.level_gid)).Select(c => c.Key).ToList())
                    Cameras.Remove(camera);
            return new ResetCameraLocationsRsp();
        }

        public ResetCameraLocationsNoLevelRsp ResetCameraLocationsNoLevel(Call call, ResetCameraLocationsNoLevelReq req)
        {
            call.RequireSession();
            lock (this)
                foreach (var device in req.device_gids)
                    Cameras.Remove(Id_(device));
            return new ResetCameraLocationsNoLevelRsp();
        }

        public SetCamerasFovRsp SetCamerasFov(Call call, SetCamerasFovReq req)
        {
            call.RequireSession();
            lock (this)
            {
                if (req.camera_fovs.Any(f => !Cameras.ContainsKey(Id_(f.device_gid))))
                    return new SetCamerasFovRsp { error = RpcError.NotFound };
                foreach (var fov in req.camera_fovs)
                    Cameras[Id_(fov.device_gid)].Fov = fov;
            }
            return new SetCamerasFovRsp();
        }
    }

    public class MapsReadService
    {
        private readonly SiteServer m_server;
        public MapsReadService(SiteServer server) { m_server = server; }

        public GetBuildingsRsp GetBuildings(Call call, GetBuildingsReq req)
        {
            call.RequireSession();
            var maps = m_server.Service<MapsModifyService>();
            var rsp = new GetBuildingsRsp();
            lock (maps)
                foreach (var b in maps.Buildings)
                {
                    var building = new GetBuilding { building_gid = b.building_gid, name = b.name, address = b.address, outline = b.outline, fmt_id = b.fmt_id };
                    building.level_infos.AddRange(b.level_infos);
                    rsp.buildings.Add(building);
                }
            return rsp;
        }

        /// <summary>The cameras placed outdoors, on no building level.</summary>
        public GetOutdoorDevicesRsp GetOutdoorDevices(Call call, GetOutdoorDevicesReq req)
        {
            call.RequireSession();
            var maps = m_server.Service<MapsModifyService>();
            var rsp = new GetOutdoorDevicesRsp();
            lock (maps)
                rsp.outdoor_devices.AddRange(maps.Cameras.Values.Where(p => p.Level == null).Select(p => new OutdoorDevice { device_gid = p.Location.device_gid }));
            return rsp;
        }
    }
}
