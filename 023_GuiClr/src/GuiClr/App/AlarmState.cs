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
        All = 0x1F
    }
}
