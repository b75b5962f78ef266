/*
 * Indexable list of entities whose properties name a level and a building.
 */
using System.Collections.Generic;

namespace GuiClr.MapComponent.Parser.Interfaces.Json
{
    public interface IJsonLevelEntities
    {
        IList<IJsonLevelEntity> Objects { get; }
    }
}
