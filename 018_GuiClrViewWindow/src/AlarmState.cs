/*
 * Alarm states are bit flags that combine into one value, and StateChangedHandler receives the
 * resulting combined state.
 */
using System;

namespace GuiClr.ViewWindow
{
    [Flags]
    public enum AlarmState
    {
        None = 0,
        Acknowledged = 0x1,
        AutoAcknowledged = 0x2,
        Active = 0x4,
        AssignedToOthers = 0x08,
        AssignedToMe = 0x10,
        Purged = 0x20,
    }

    public delegate void StateChangedHandler(AlarmState newState);
}
