/*
 * Declares a building with identifiers, name, address, outline and levels. IBuildingLevelInfo
 * pairs each level with an integer Ordinal.
 */
using GuiClr.App.Maps;
using System.Collections.Generic;

namespace GuiClr.App
{
    public interface IBuilding
    {
        MapBuildingGid BuildingGid { get; }
        string FmtId { get; }
        string Name { get; }
        string Address { get; }
        string Outline { get; }
        IEnumerable<IBuildingLevelInfo> LevelInfos { get; }
    }

    public interface IBuildingLevelInfo
    {
        int Ordinal { get; }
        ILevel Level { get; }
    }
}
