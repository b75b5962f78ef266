namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// Class which will fullfill certain responsibility when the map mode will change.
    /// </summary>
    public interface IMapModeObserver
    {
        /// <summary>
        /// Called when the map leaves creation mode.
        /// </summary>
        void NotifyExitCreationMode();
    }
}
