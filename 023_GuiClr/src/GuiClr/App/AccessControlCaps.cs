using System;

namespace GuiClr.App
{
    /// <summary>
    /// Each capability is its own bit; the highest is loginScale at 256.
    /// </summary>
    [Flags]
    public enum AccessControlCaps
    {
        setup = 1 << 0,
        doorLink = 1 << 1,
        grantDoorAccess = 1 << 2,
        setupUsersAndGroups = 1 << 3,
        certPinning = 1 << 4,
        inputLink = 1 << 5,
        doorSwipes = 1 << 6,
        identitySearch = 1 << 7,
        loginScale = 1 << 8
    }
}
