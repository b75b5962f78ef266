/*
 * JSON footprint holding building and level collections alongside its id, type and feature type,
 * plus a validity check.
 */
using System.Collections.Generic;

namespace GuiClr.MapComponent.Parser.Interfaces.Json
{
    public interface IJsonFootPrint
    {
        string Id { get; }
        string Type { get; }
        string FeatureType { get; }
        IEnumerable<IJsonBuilding> Buildings { get; }
        IEnumerable<IJsonLevel> Levels { get; }

        bool IsValid();
    }
}
