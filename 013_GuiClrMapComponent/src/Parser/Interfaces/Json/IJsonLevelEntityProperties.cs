/*
 * Entity properties extended with the ids of a level and a building.
 */
namespace GuiClr.MapComponent.Parser.Interfaces.Json
{
    public interface IJsonLevelEntityProperties : IJsonEntityProperties
    {
        string LevelId { get; }
        string BuildingId { get; }
    }
}
