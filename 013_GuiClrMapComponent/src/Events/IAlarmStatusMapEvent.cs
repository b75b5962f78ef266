namespace GuiClr.MapComponent.Events
{
    /// <summary>
    /// Map event carrying one alarm of a device.
    /// </summary>
    public interface IAlarmStatusMapEvent : IMapEvent
    {
    }
}
