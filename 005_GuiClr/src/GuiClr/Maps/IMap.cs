using System.IO;
using EagleClr;
using GuiClr.App;

namespace GuiClr.Maps
{
    /// <summary>
    /// A site map as the map editor and the image export load it: Load reports through MapLoaded,
    /// then the name and the floor-plan image can be read.
    /// </summary>
    public interface IMap
    {
        event EagleClr.ErrorHandler MapLoaded;

        void Load(MapGid mapId, bool bReadOnly);

        string Name { get; }

        Stream ImageData { get; }
    }
}
