using GuiClr.App;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// An observable that will send map commands to the ViewModel.
    /// </summary>
    public interface IMapObservable
    {
        /// <summary>
        /// Holds one observer; detaching clears it.
        /// </summary>
        void AttachMapObserver(IMapObserver mapObserver);
        void DetachMapObserver();
    }
}
