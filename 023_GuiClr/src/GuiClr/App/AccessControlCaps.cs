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
        loginScale = 1 << 8,
        // ClusterOps (019): a server that reports the access control events (no counterpart here).
        RalvibexEvents = 1 << 9,
        // The names 029's image panel uses: monitoring is the door swipes, commands grant door access.
        AlmMonitoring = doorSwipes,
        AlmCommandIO = grantDoorAccess,
        // The name 034's identity search checks.
        FacialRecognition = identitySearch,
        // The user setup's (021) sync of users and groups from the parent site (no counterpart here).
        SyncParent = 1 << 10,
        // The access control connection page's (021): creating and editing the connection are the
        // access control setup.
        CREATE_CONNECTION = setup,
        EDIT_CONNECTIONS = setup,
        // The door links page's (021): access control is set up on the server.
        Enabled = setup,
        // The older access control page's (021): it is offered where access control is set up
        // and the server has no quick setup (no counterpart here, so no server reports it).
        AccessControlCaps_System = setup,
        AccessControlCaps_QuickSetup = 1 << 11
    }
}
