/*
 * Door filter bits for none, linked or all doors, combinable with OR. The aliases reuse these
 * three bits.
 */
using System;

namespace GuiClr.App
{
    [Flags]
    public enum AccessControlDoorFilterCaps
    {
        noDoors = 1 << 0,
        linkedDoors = 1 << 1,
        allDoors = 1 << 2,
        // The door links page's (021) names.
        Hide = noDoors,
        ShowLinked = linkedDoors,
        Show = allDoors
    }
}
