namespace GuiClr.App
{
    /// <summary>
    /// Unknown is zero, so a default or unset value reads as Unknown.
    /// </summary>
    public enum CloudStatus
    {
        Unknown = 0,

        // Status is known.
        Claimable = 1, // Can be claimed.
        Claimed = 2, // Is already claimed.
        Claimable_Unreachable = 3, // Could be claimed, but unreachable.
        Claimed_Unreachable = 4, // Is already claimed, but unreachable.
        Unclaimable = 5, // Claim failed, or device could not be claimed.
        Claiming = 6, // Claiming... in progress
        Unknown_Unreachable = 7, // Unknown whether unclaimed or claimed, cannot reach.
        Claimed_Connecting = 8, // Cloud status indicates the node is claimed, but not yet connected.
        NotSupported = 9 // Cloud capabilities not supported
    }
}
