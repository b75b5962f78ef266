/*
 * Shared base for map event handlers. It holds the receiver proxy that shows events, the factory
 * that builds them, and an optional map tree mediator attached after construction.
 */
using System;
using GuiClr.App;

namespace GuiClr.MapComponent.Events
{
    public abstract class MapEventHandler<T> : IMapEventHandler<T> where T : IMapEvent
    {
        protected IMapTreeMediator m_mapTreeMediator;
        protected IMapEventsReceiverProxy m_mapReceiverProxy;
        protected IMapEventFactory m_mapEventFactory;

        public abstract void Dispose();

        public MapEventHandler(IMapEventsReceiverProxy mapReceiverProxy, IMapEventFactory mapEventFactory)
        {
            // Both dependencies are required; a null argument throws ArgumentException during
            // construction.
            m_mapReceiverProxy = mapReceiverProxy ?? throw new ArgumentException("mapReceiverProxy");
            m_mapEventFactory = mapEventFactory ?? throw new ArgumentException("mapEventFactory");
        }

        public void AttachMapTreeMediator(IMapTreeMediator mapTreeActionsHandler)
        {
            m_mapTreeMediator = mapTreeActionsHandler;
        }

        public void NotifyMapEventsReceiverProxy(T mapEvent)
        {
            m_mapReceiverProxy.ShowEvent(mapEvent);
        }
    }
}
