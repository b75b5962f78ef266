namespace GuiClr.App
{
    /// <summary>
    /// Tracks the objects a window shows live or in playback; the export tab takes the window's
    /// tracker.
    /// </summary>
    public interface IActiveObjectTracker
    {
    }
}
