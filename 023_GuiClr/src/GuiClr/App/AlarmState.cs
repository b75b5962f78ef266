namespace GuiClr.App
{
    /// <summary>
    /// The values are bits, and All at 0x1F is the union of all five.
    /// </summary>
    public enum AlarmState
    {
        Ack = 0x1,
        AckAuto = 0x2,
        Active = 0x4,
        Assigned = 0x8,
        Purged = 0x10,
        All = 0x1F,

        /// <summary>
        /// The names the view window's alarm checks (018) use: an active (open, triggered) alarm,
        /// an acknowledged (responded) one, one in progress (assigned to a user), a purged
        /// (deleted) one.
        /// </summary>
        ACTIVE = Active,
        Open = Active,
        Triggered = Active,
        ALARM_Multiple = Active,
        Acknowledged = Ack,
        ACKNOWLEDGED = Ack,
        ALARM_Acknowledged = Ack,
        Responded = Ack,
        InProgress = Assigned,
        ALARM_Assigned = Assigned,
        ALARM_Purged = Purged,
        Deleted = Purged,
        // The map alarm tracker's (005) names: an alarm that starts video for everyone (active)
        // and one a user has taken up (assigned), which flashes only for that user.
        StartVideoCommand = Active,
        StartUI = Assigned
    }
}
