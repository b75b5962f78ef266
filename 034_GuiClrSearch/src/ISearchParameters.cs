/*
 * Search parameters: devices, time bounds and a result cap, with Clone returning another
 * ISearchParameters.
 */
using System;
using System.Collections.Generic;
using GuiClr.App;

namespace GuiClr.Search
{
    public interface ISearchParameters
    {
        IEnumerable<Gid> DeviceGids { get; set; }
        DateTime StartTime { get; set; }
        DateTime EndTime { get; set; }
        ISearchParameters Clone();
        uint NumResultsCap { get; set; }
    }
}
