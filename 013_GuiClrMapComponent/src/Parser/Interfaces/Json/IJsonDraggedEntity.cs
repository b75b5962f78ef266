/*
 * Entity data for a drag, with id, icon, name, status, its cones, and a screen point in place of
 * the geographic point other entities carry.
 */
using System.Collections.Generic;
using GuiClr.MapComponent.Parser.Json;

namespace GuiClr.MapComponent.Parser.Interfaces.Json
{
    public interface IJsonDraggedEntity
    {
        string Id { get; }
        string IconId { get; }
        string Name { get; }

        EntityStatusType Status { get; }

        JsonScreenPoint ScreenPoint { get; }
        IEnumerable<IJsonEntityCone> Cones { get; }
    }
}
