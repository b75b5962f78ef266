/*
 * One JSON level with id, type, feature type, name and properties, plus a validity check.
 */
namespace GuiClr.MapComponent.Parser.Interfaces.Json
{
    public interface IJsonLevel
    {
        string Id { get; }
        string Type { get; }
        string FeatureType { get; }
        IJsonLevelProperties Properties { get; }
        string Name { get; }

        bool IsValid();
    }
}
