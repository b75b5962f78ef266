/*
 * Adds to IMapFactory the creation of a device's field-of-view entity from its parsed JSON cone.
 */
using GuiClr.MapComponent.Parser.Interfaces.Json;
using GuiClr.App;

namespace GuiClr.MapComponent.Interfaces
{
    public interface IMapEntityFactory : IMapFactory
    {
        IEntityFov CreateEntityFovFromJsonEntityCone(DeviceGid deviceGid, IJsonEntityCone jsonEntityCone);
    }
}
