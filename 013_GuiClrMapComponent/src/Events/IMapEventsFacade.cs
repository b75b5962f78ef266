using System;
using GuiClr.App;
using GuiClr.MapComponent.Parser;

namespace GuiClr.MapComponent.Events
{
    /// <summary>
    /// Source object for MapEvents, subscribing to the different event handlers that we might need.
    /// </summary>
    public interface IMapEventsFacade : IDisposable
    {
        /// <summary>
        /// Passes the tree mediator on to the handlers it manages.
        /// </summary>
        void AttachMapTreeMediator(IMapTreeMediator mapTreeActionsHandler);
        /// <summary>
        /// Starts the flow of events, which StopListeningToEvents ends.
        /// </summary>
        void StartListeningToEvents();
        void StopListeningToEvents();
    }
}
