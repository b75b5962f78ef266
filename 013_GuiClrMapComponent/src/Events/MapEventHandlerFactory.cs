/*
 * Builds the camera-status and alarm-status handlers for a given receiver proxy. All handlers from
 * one factory share the single MapEventFactory created in its constructor.
 */
namespace GuiClr.MapComponent.Events
{
    public class MapEventHandlerFactory : IMapEventHandlerFactory
    {
        private readonly IMapEventFactory m_mapEventFactory;

        public MapEventHandlerFactory()
        {
            m_mapEventFactory = new MapEventFactory();
        }

        public IMapEventHandler<ICameraStatusMapEvent> CreateCameraStatusEventHandler(IMapEventsReceiverProxy receiverProxy) => new CameraStatusEventHandler(receiverProxy, m_mapEventFactory);

        public IMapEventHandler<IAlarmStatusMapEvent> CreateAlarmStatusEventHandler(IMapEventsReceiverProxy receiverProxy) => new AlarmStatusEventHandler(receiverProxy, m_mapEventFactory);
    }
}
