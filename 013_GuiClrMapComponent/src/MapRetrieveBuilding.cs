/*
 * Finds the first building whose FmtId equals the given string by a linear scan. It returns null
 * for a null or empty list, a null or empty id, or no match.
 */
using System.Collections.Generic;
using System.Linq;
using GuiClr.App;
using System.Net.Http;
using System.Collections.Concurrent;
using Newtonsoft.Json.Linq;

namespace GuiClr.MapComponent
{
    public static class MapRetrieveBuilding
    {
        public static IBuilding GetBuildingFromFmtId(List<IBuilding> buildings, string fmtId)
        {
            if (buildings == null || !buildings.Any() || string.IsNullOrEmpty(fmtId))
                return null;

            foreach (var item in buildings)
            {
                if (item.FmtId == fmtId)
                    return item;
            }
            return null;
        }
    }
}
