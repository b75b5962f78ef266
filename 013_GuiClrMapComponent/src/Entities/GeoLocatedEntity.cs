using GuiClr.App;
using GuiClr.MapComponent.Interfaces;

namespace GuiClr.MapComponent.Entities
{
    /// <summary>
    /// Represents an object on a building level that has a geo-location and shows in the map.
    /// </summary>
    public class GeoLocatedEntity : IGeoLocatedEntity
    {
        /// <summary>
        /// Immutable after construction; the position is stored as longitude and latitude in
        /// degrees.
        /// </summary>
        public GeoLocatedEntity(Gid gid, string name, double longitude, double latitude, string iconReference)
        {
            Gid = gid;
            Longitude = longitude;
            Latitude = latitude;
            Name = name;
            IconReference = iconReference;
        }

        public Gid Gid { get; private set; }

        public string Name { get; private set; }

        public double Longitude { get; private set; }

        public double Latitude { get; private set; }

        public string IconReference { get; private set; }
    }
}
