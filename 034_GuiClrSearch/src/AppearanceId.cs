using System;
using System.Collections.Generic;
using GuiClr.App;

namespace GuiClr.Search
{
    /// <summary>
    /// One detected object in recorded video, as the appearance search view control looks up its
    /// appearance signature: the camera, the time, the object and the generator that tracked it.
    /// </summary>
    public class AppearanceId
    {
        public AppearanceId(DeviceGid device, DateTime time, uint objectId, uint generatorId)
        {
            Device = device;
            Time = time;
            ObjectId = objectId;
            GeneratorId = generatorId;
        }

        public DeviceGid Device { get; }
        public DateTime Time { get; }
        public uint ObjectId { get; }
        public uint GeneratorId { get; }
    }

    /// <summary>
    /// Answer to a facet capabilities request: the facet tags the cluster supports.
    /// </summary>
    public delegate void FacetCapabilitiesHandler(List<FacetTag> supportedFacets);

    /// <summary>
    /// Answer to an appearance info request: the signature of the object asked for.
    /// </summary>
    public delegate void AppearanceInfoHandler(IAppearanceInfo appearanceInfo);
}
