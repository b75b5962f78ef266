namespace GuiClr.MapComponent.Events
{
    /// <summary>
    /// Creates the handlers for the different map events.
    /// </summary>
    public interface IMapEventHandlerFactory
    {
        /// <summary>
        /// Each handler forwards its events to the given receiver proxy.
        /// </summary>
        IMapEventHandler<ICameraStatusMapEvent> CreateCameraStatusEventHandler(IMapEventsReceiverProxy receiverProxy);
        /// <summary>
        /// Each handler forwards its events to the given receiver proxy.
        /// </summary>
        IMapEventHandler<IAlarmStatusMapEvent> CreateAlarmStatusEventHandler(IMapEventsReceiverProxy receiverProxy);
    }
}
