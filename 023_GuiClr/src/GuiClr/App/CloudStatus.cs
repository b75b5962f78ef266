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
        NotSupported = 9, // Cloud capabilities not supported
        // ClusterOps' (019) names: no cloud service on the site, no server to reach, and two
        // states with no counterpart here (no cloud talker: an older server, or an error).
        SiteDoesNotSupportCloudService = NotSupported,
        HostUnavailable = Unknown_Unreachable,
        RALVIBEX710Needed = 20,
        Error = 21,
        // The cloud page's (021) names; a claimed site in error has no counterpart (a value of
        // its own).
        ClaimedConnecting = Claimed_Connecting,
        ClaimedUnreachable = Claimed_Unreachable,
        ClaimingUnreachable = Claimable_Unreachable,
        Unreachable = Unknown_Unreachable,
        ClaimedError = 22
    }
}
