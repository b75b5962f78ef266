/*
 * Exposes an alarm's ids, name and enabled flag, and raises requests to update its watch-list
 * link.
 */
using System;

using GuiClr.App;

namespace GuiClr.Directory
{
    public interface IAlarmConfig
    {
        event Action<byte [], bool> UpdateWatchListLinkRequested;

        byte [] AlarmId { get; }
        AlarmGid AlarmGid { get; }
        bool Enabled { get; }
        string AlarmName { get; }
    }
}
