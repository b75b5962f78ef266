namespace GuiClr.App
{
    /// <summary>
    /// Events that are emitted from a particular device
    /// </summary>
    public interface IEventCategoryDevice : IEvent
    {
        /// <summary>
        /// GID of the device that emitted the event
        /// </summary>
        DeviceGid DeviceGid { get; }
    }
}
