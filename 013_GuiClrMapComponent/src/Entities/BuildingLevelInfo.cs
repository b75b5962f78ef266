/*
 * Pairs a level with its ordinal position in a building and is used as the element type of a
 * building's level list. Both values are set once by the constructor and can't be changed from
 * outside.
 */
using EagleClr;
using GuiClr.App;

namespace GuiClr.MapComponent.Entities
{
    using Newtonsoft.Json;

    public class BuildingLevelInfo : IBuildingLevelInfo
    {
        #region C'tor
        public BuildingLevelInfo(int ordinal, ILevel level)
        {
            Ordinal = ordinal;
            Level = level;
        }
        #endregion
        #region IBuildingLevelInfo

        public int Ordinal { get; private set; }

        public ILevel Level { get; private set; }

        #endregion
    }
}
