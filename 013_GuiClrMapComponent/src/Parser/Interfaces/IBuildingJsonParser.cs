/*
 * Contract for turning one JSON building into a building, given a factory and a set of levels. The
 * outcome comes wrapped in a validation result rather than as a bare building.
 */
using System.Collections.Generic;

using GuiClr.App;
using GuiClr.App.ValidationResults;
using GuiClr.MapComponent.Parser.Interfaces.Json;
using GuiClr.MapComponent.Interfaces;

namespace GuiClr.MapComponent.Parser.Interfaces
{
    public interface IBuildingJsonParser
    {
        ValidationResult<IBuilding> Parse(IFmtFactory fmtFactory, IJsonBuilding jsonBuilding,
                                          IEnumerable<ILevel> levels);
    }
}
