/*
 * Starts and stops map event handling as one unit. On start it asks the handler factory for
 * camera-status and alarm-status handlers and gives each the map tree mediator; on stop it
 * disposes both. m_isListeningToEvents makes repeated start or stop calls do nothing.
 */
using System;
using GuiClr.App;

namespace GuiClr.MapComponent.Events
{
    public class MapEventsFacade : IMapEventsFacade
    {
        private IMapTreeMediator m_mapTreeMediator;
        private IMapEventsReceiverProxy m_receiverProxy;
        private IMapEventHandlerFactory m_mapEventHandlerFactory;
        private IMapEventHandler<ICameraStatusMapEvent> m_cameraStatusEventHandler;
        private IMapEventHandler<IAlarmStatusMapEvent> m_alarmStatusEventHandler;
        private bool m_isListeningToEvents;

        public MapEventsFacade(IMapEventsReceiverProxy receiverProxy, IMapEventHandlerFactory mapEventHandlerFactory)
        {
            m_receiverProxy = receiverProxy ?? throw new ArgumentException("receiverProxy");
            m_mapEventHandlerFactory = mapEventHandlerFactory ?? throw new ArgumentException("mapEventHandlerFactory");
        }

        public void AttachMapTreeMediator(IMapTreeMediator mapTreeActionsHandler)
        {
            m_mapTreeMediator = mapTreeActionsHandler;
        }

        public void StartListeningToEvents()
        {
            if (m_isListeningToEvents)
            {
                return;
            }

            m_isListeningToEvents = true;
            m_cameraStatusEventHandler = m_mapEventHandlerFactory.CreateCameraStatusEventHandler(m_receiverProxy);
            // The mediator must be attached before StartListeningToEvents, because attaching it
            // later only sets the field and does not reach handlers that already exist.
            m_cameraStatusEventHandler.AttachMapTreeMediator(m_mapTreeMediator);

            m_alarmStatusEventHandler = m_mapEventHandlerFactory.CreateAlarmStatusEventHandler(m_receiverProxy);
            m_alarmStatusEventHandler.AttachMapTreeMediator(m_mapTreeMediator);
        }

        public void StopListeningToEvents()
        {
            if (!m_isListeningToEvents)
            {
                return;
            }

            m_isListeningToEvents = false;
            // The handlers are disposed but the fields keep them; a later start replaces them with
            // new instances.
            m_cameraStatusEventHandler.Dispose();
            m_alarmStatusEventHandler.Dispose();
        }

        public void Dispose()
        {
            // Stops first so both handlers are disposed before the dependencies are dropped.
            StopListeningToEvents();
            m_receiverProxy = null;
            m_mapEventHandlerFactory = null;
        }
    }
}
