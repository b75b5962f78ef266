namespace GuiClr.App
{
    /// <summary>
    /// A root's failover level (IRootInfo.FailoverLevel): 0 for the device itself, 1 and 2 for its
    /// secondary and tertiary spares.
    /// </summary>
    public static class FailoverLevel
    {
        public const int NotASpare = 0;
    }
}
