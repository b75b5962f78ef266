/*
 * Display and event data for an entity: icon id, name, orientation, its events and its cones.
 */
using System.Collections.Generic;

namespace GuiClr.MapComponent.Parser.Interfaces.Json
{
    public interface IJsonEntityProperties
    {
        string IconId { get; }
        string Name { get; }
        double Orientation { get; }
        IEnumerable<IJsonEntityEvent> EntityEvents { get; }

        IEnumerable<IJsonEntityCone> Cones
            { get; }
    }
}
