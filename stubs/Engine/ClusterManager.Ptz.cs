// Stand-in for the native client engine's PTZ parts of a site's cameras (the engine is a host
// program that is not rebuilt here; see README). The engine reported a PTZ camera's PTZ part to the
// catalog as an entity under the camera: what it can do, its preset, pattern and tour ranges and
// its named presets and tours. The stand-in reads them from the site file (stubs/Server/site.json):
// a camera with a "ptz" object has a PTZ part of that id, its "caps" (PtzCaps names),
// "presetMax", "tourMax" and named "presets" and "tours" ({ "index", "name" }), controlled by the
// camera. A login to the cluster brings the PTZ parts in beside the cameras, a logout takes them
// out. The commands themselves go to the server (DeviceCmdManager, DeviceMgmt.DeviceCmd).
using System;
using System.Collections.Generic;
using System.Linq;
using EagleClr;
using Newtonsoft.Json.Linq;

namespace GuiClr.App
{
    public partial class ClusterManager
    {
        private void ReportPtzEntities_(JObject site, bool bIsLoggedIn)
        {
            var entities = new List<IEntityInfo>();
            foreach (JToken camera in site["cameras"].Where(c => c["ptz"] != null))
            {
                DeviceGid cameraGid = CameraGid_(site, (Guid)camera["id"]);
                DeviceGid ptzGid = SiteDeviceGid_(site, camera, (Guid)camera["ptz"]["id"]);
                entities.Add(new EntityInfoPtz(ptzGid, (string)camera["name"], cameraGid, camera["ptz"]));
            }
            if (bIsLoggedIn)
                Catalog_.ReportEntities_(entities, new List<DeviceGid>());
            else
                Catalog_.ReportEntities_(new List<IEntityInfo>(), entities.Select(e => e.Id).ToList());
        }
    }

    public partial class SystemCatalog
    {
        /// <summary>
        /// Reports entities to the entity store as the engine's batch: new ones as added, known
        /// ones as updated, and the removed ids.
        /// </summary>
        internal void ReportEntities_(IEnumerable<IEntityInfo> entities, List<DeviceGid> removed)
        {
            Report_(m_entityInfos.Notify.Invoke, entities, e => GetEntity(e.Id) != null, removed);
        }
    }

    public partial class EntityInfoPtz
    {
        /// <summary>
        /// The PTZ part of a camera from the site file's "ptz" object; presets and tours are
        /// numbered from 1.
        /// </summary>
        internal EntityInfoPtz(DeviceGid id, string name, DeviceGid controllingCameraId, JToken ptz)
            : this(id, name, string.Empty, string.Empty, true, 0)
        {
            m_pControllingCameraId = controllingCameraId;
            m_capabilities = m_hardwareCapabilities = (ptz["caps"] ?? new JArray()).Aggregate(PtzCaps.unknown, (caps, cap) => caps | (PtzCaps)Enum.Parse(typeof(PtzCaps), (string)cap));
            m_presetMin = 1;
            m_presetMax = (int?)ptz["presetMax"] ?? 0;
            m_tourConstraints = new PtzPresetTourContraints { MinIndex = 1, MaxIndex = (int?)ptz["tourMax"] ?? 0 };
            foreach (JToken preset in ptz["presets"] ?? new JArray())
                m_pPresetList[(int)preset["index"]] = new PtzNamedPreset { LogicalId = (int)preset["index"], Name = (string)preset["name"] };
            foreach (JToken tour in ptz["tours"] ?? new JArray())
                m_pTourList[(int)tour["index"]] = new PtzPresetTour((int)tour["index"], (string)tour["name"], DateTime.MinValue, PtzTourMode.Sequential);
        }
    }
}
