/*
 * Entity whose properties also carry the ids of a level and a building.
 */
namespace GuiClr.MapComponent.Parser.Interfaces.Json
{
    public interface IJsonLevelEntity : IJsonEntity
    {
        IJsonLevelEntityProperties Properties { get; }
    }
}
