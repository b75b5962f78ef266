namespace GuiClr.ImagePanel
{
    /// <summary>
    /// The overlay a video intercom session shows on its image panel (ringing, on call).
    /// </summary>
    public interface IVideoIntercomOverlay
    {
    }
}
