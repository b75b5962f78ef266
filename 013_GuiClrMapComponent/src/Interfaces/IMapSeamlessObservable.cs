namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// The MapSeamless observable will inform any Observer of events happening with map data.
    /// </summary>
    public interface IMapSeamlessObservable
    {
        /// <summary>
        /// Holds one observer; detaching clears it.
        /// </summary>
        void AttachMapSeamlessObserver(IMapSeamlessObserver observer);
        void DetachMapSeamlessObserver();
    }
}
