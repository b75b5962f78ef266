namespace GuiClr.App
{
    /// <summary>
    /// Zero is unknown, and the values match the status subtypes.
    /// </summary>
    public enum AccessControlEntityStatusType
    {
        unknown = 0,
        door = 1,
        panel = 2,
        subPanel = 3,
        input = 4,
        // ClusterOps (019): the door entities.
        AccessControlDoor = door,
        // The names 034's door and identity search filter by.
        Door = door,
        Device = door
    }
}
