using GuiClr.App;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// The observable object in this pattern.
    /// Will report loading events for the browser to all IBrowserEventObserver objects who subscribe at runtime.
    /// </summary>
    public interface IBrowserEventObservable
    {
        /// <summary>
        /// Observers receive browser loading-state changes until they are detached.
        /// </summary>
        void AttachProxy(IBrowserEventObserver observer);
        /// <summary>
        /// Detaches the given observer from loading-state notifications.
        /// </summary>
        void DetachProxy(IBrowserEventObserver observer);
    }
}
