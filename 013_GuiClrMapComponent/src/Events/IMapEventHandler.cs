/*
 * A handler for one event type: it takes the map tree mediator and passes events of its type on to
 * the receiver proxy.
 */
using System;
using GuiClr.App;

namespace GuiClr.MapComponent.Events
{
    /// <summary>
    /// Source object for IMapEvents.
    /// </summary>
    public interface IMapEventHandler<T> : IDisposable where T : IMapEvent
    {
        void AttachMapTreeMediator(IMapTreeMediator mapTreeActionsHandler);
        void NotifyMapEventsReceiverProxy(T mapEvent);
    }
}
