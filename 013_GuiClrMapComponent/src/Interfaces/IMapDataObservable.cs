namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// The MapData observable will inform any Observer of events happening with map data.
    /// </summary>
    public interface IMapDataObservable
    {
        /// <summary>
        /// Holds one observer; DetachMapDataObserver takes no argument, so it clears that observer.
        /// </summary>
        void AttachMapDataObserver(IMapDataObserver observer);
        void DetachMapDataObserver();
    }
}
