/*
 * Holds a primary id, the child device ids, a name, a longitude and latitude, and an icon
 * reference. All of them come from the constructor and are read-only afterwards.
 */
using System.Collections.Generic;
using GuiClr.App;

namespace GuiClr.MapComponent.Entities
{
    /// <summary>
    /// Represents a geo-located device made of several child devices.
    /// </summary>
    public class GeoLocatedMultiHead : IGeoLocatedMultiHead, IGeoLocatedEntity
    {
        /// <summary>
        /// The constructor replaces this empty list with the sequence the caller passes, storing
        /// that reference as given.
        /// </summary>
        public IEnumerable<DeviceGid> ChildIds { get; } = new List<DeviceGid>();

        /// <summary>
        /// The primary id becomes this entity's Gid, so lookups by Gid find the multi-head through
        /// its primary device.
        /// </summary>
        public GeoLocatedMultiHead(Gid primaryGid, IEnumerable<DeviceGid> childDeviceGids, string name, double longitude, double latitude, string iconReference)
        {
            Gid = primaryGid;
            ChildIds = childDeviceGids;
            Name = name;
            Longitude = longitude;
            Latitude = latitude;
            IconReference = iconReference;
        }

        public Gid Gid { get; }

        public string Name { get; }

        public string IconReference { get; }

        public double Latitude { get; }

        public double Longitude { get; }
    }
}
