namespace GuiClr.MapComponent.Events
{
    /// <summary>
    /// Map event carrying a camera's online or offline status.
    /// </summary>
    public interface ICameraStatusMapEvent : IMapEvent
    {
    }
}
