/*
 * Builder contract with separate steps that read a footprint's levels and its buildings. GetResult
 * yields the buildings as a validation result, two flags tell whether levels and buildings exist,
 * and Reset is declared alongside them.
 */
using System.Collections.Generic;

using GuiClr.App;
using GuiClr.App.ValidationResults;
using GuiClr.MapComponent.Parser.Interfaces.Json;

namespace GuiClr.MapComponent.Parser.Interfaces
{
    public interface IFootPrintBuilder
    {
        void ParseLevels(IJsonFootPrint jsonFootPrint);

        void ParseBuildings(IJsonFootPrint jsonFootPrint);

        ValidationResult<IEnumerable<IBuilding>> GetResult();

        void Reset();

        bool DoLevelsExist { get; }

        bool DoBuildingsExist { get; }
    }
}
