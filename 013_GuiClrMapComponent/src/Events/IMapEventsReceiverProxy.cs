using System.Threading.Tasks;

namespace GuiClr.MapComponent.Events
{
    /// <summary>
    /// This will be the receiver of the map event.
    /// Shows the event in the Javascript map.
    /// </summary>
    public interface IMapEventsReceiverProxy
    {
        /// <summary>
        /// Asynchronous because showing an event runs script in the embedded browser.
        /// </summary>
        Task ShowEvent(IMapEvent mapEvent);
    }
}
