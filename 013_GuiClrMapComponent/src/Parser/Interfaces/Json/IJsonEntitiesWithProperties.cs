/*
 * Indexable list of entities that each carry a properties block.
 */
using System.Collections.Generic;

namespace GuiClr.MapComponent.Parser.Interfaces.Json
{
    public interface IJsonEntitiesWithProperties
    {
        IList<IJsonEntityWithProperties> Objects { get; }
    }
}
