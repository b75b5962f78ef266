namespace GuiClr.App
{
    /// <summary>
    /// These are single states, not flags.
    /// </summary>
    public enum ConnectionState
    {
        Disconnected = 0,
        Initializing = 1,
        Connected = 2,
        LongFailed = 3,
        FactoryDefault = 4
    }
}
