namespace GuiClr.Directory
{
    /// <summary>
    /// None is zero, so a default value means no expiry applies.
    /// </summary>
    public enum AppearanceWatchExpiry
    {
        None = 0,
        TimeToLive = 1,
    }
}
