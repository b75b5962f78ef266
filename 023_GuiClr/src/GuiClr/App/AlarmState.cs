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
        Deleted = Purged
    }
}
