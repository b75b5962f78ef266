namespace GuiClr.App
{
    /// <summary>
    /// An event as alarms and search results carry it; what it is about is told by the event
    /// category interfaces it also implements (IEventCategoryDevice, ...).
    /// </summary>
    public interface IEvent
    {
    }
}
