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
        input = 4
    }
}
