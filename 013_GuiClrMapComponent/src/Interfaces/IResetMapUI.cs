namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// Holds the MapViewModel that the UI binds to.
    /// </summary>
    public interface IResetMapUI
    {
        /// <summary>
        /// The DataContext of the MapViewModel.
        /// </summary>
        object DataContext { get; set; }
    }
}
