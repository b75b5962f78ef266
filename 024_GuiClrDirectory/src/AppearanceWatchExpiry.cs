namespace GuiClr.Directory
{
    /// <summary>
    /// None is zero, so a default value means no expiry applies.
    /// </summary>
    public enum AppearanceWatchExpiry
    {
        None = 0,
        TimeToLive = 1,
        // The face watch lists' (021) name: faces expire after a duration.
        Duration = TimeToLive,
    }
}
