namespace GuiClr.ImagePanel
{
    /// <summary>
    /// IVisualRoiObservable.
    /// </summary>
    public interface IVisualRoiObservable
    {
        /// <summary>
        /// Registers for notifications.
        /// </summary>
        /// <param name="observer">IVisualRoiObserver.</param>
        void Attach(IVisualRoiObserver observer);

        /// <summary>
        /// Unregister to notifications.
        /// </summary>
        /// <param name="observer">IVisualRoiObserver.</param>
        void Detach(IVisualRoiObserver observer);

        /// <summary>
        /// Notifies registered.
        /// </summary>
        void Notify();
    }
}
