namespace GuiClr.App
{
    /// <summary>
    /// Whether a saved view's panel shows live or recorded video.
    /// </summary>
    public enum StreamMode
    {
        unknown,
        live,
        playback
    }
}
