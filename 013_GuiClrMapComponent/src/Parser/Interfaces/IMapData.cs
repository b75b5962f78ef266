/*
 * Map content made of a building sequence plus a file date.
 */
using System;
using System.Collections.Generic;

using GuiClr.App;

namespace GuiClr.MapComponent.Parser.Interfaces
{
    public interface IMapData
    {
        IEnumerable<IBuilding> Buildings { get; }

        DateTime FileDate { get; }
    }
}
