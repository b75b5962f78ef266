namespace GuiClr.App
{
    /// <summary>
    /// A text source's connection state (TextSourceInfo.State; 026 ViewState groups them into
    /// active and disconnected).
    /// </summary>
    public enum TextSourceState
    {
        Disconnected,
        Connecting,
        Connected,
        Disconnecting
    }
}
