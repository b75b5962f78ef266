/*
 * Names a device together with a level id and a building id.
 */
namespace GuiClr.MapComponent.Parser.Interfaces.Json
{
    public interface IJsonShowInMap
    {
        string DeviceId { get; }
        string LevelId { get; }
        string BuildingId { get; }
    }
}
