/*
 * Shapes of a building as read from JSON: an id, a name and a feature type, a raw geometry object,
 * and properties holding an address and per-level entries that each pair an id with an ordinal.
 * The building, its properties and each level entry have their own IsValid check.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace GuiClr.MapComponent.Parser.Interfaces.Json
{
    public interface IJsonBuilding
    {
        string Id { get; }
        string Name { get; }
        string FeatureType { get; }
        JObject Geometry { get; }
        IJsonBuildingProperties Properties { get; }

        bool IsValid();
    }

    public interface IJsonBuildingProperties
    {
        string Address { get; }
        IEnumerable<IJsonBuildingPropertiesLevel> LevelInfos { get; }

        bool IsValid();
    }

    public interface IJsonBuildingPropertiesLevel
    {
        string Id { get; }
        int Ordinal { get; }

        bool IsValid();
    }
}
