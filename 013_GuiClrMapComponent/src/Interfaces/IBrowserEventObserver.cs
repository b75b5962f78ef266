namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// This observer will get BrowserLoading events and Notify any registered pages with the event.
    /// </summary>
    public interface IBrowserEventObserver
    {
        /// <summary>
        /// Name under which this observer is bound into the browser's JavaScript.
        /// </summary>
        string BindableObjectName { get; }
        /// <summary>
        /// True while the browser is loading and false once loading has finished.
        /// </summary>
        void NotifyLoadingStateChanged(bool isLoading);
    }
}
