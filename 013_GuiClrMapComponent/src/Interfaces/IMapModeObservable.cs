namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// Custom observable that will observer states for a mapmodel. Used so that the MVVM programming model can
    /// communicate with the map object model in a clean manner;
    /// </summary>
    public interface IMapModeObservable
    {
        /// <summary>
        /// Holds one observer; detaching clears it.
        /// </summary>
        void AttachMapModeObserver(IMapModeObserver observer);
        void DetachMapModeObserver();
    }
}
