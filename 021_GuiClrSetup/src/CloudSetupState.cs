/*
 * Each named state has its own bit, so one value can combine several states and be tested with a
 * bitwise AND; None, which is zero, means no state is set.
 */
using System;

namespace GuiClr.Setup
{
    [Flags]
    public enum CloudSetupState
    {
        None = 0,
        Connect = 1 << 0,
        Connecting = 1 << 1,
        Connected = 1 << 2,
        Disconnect = 1 << 3,
        DisconnectConfrim = 1 << 4,
        Disconnected = 1 << 5,
        Loading = 1 << 6,
        ActivationError = 1 << 7,
        Error = 1 << 8,
        UnexpectedError = 1 << 9,
        Unreachable = 1 << 10,
        Claiming = 1 << 12,
        CancelClaiming = 1 << 13,
        Unclaimable = 1 << 14,
        ClaimedConnecting = 1 << 15,
        NotSupported = 1 << 16,
    }
}
