namespace GuiClr.ImagePanel.Analytics
{
    /// <summary>
    /// Interface for an overlay that renders metadata.
    /// </summary>
    public interface IMetadataOverlay
    {
        /// <summary>
        /// Whether or not this visual should respond to metadata changed events.
        /// </summary>
        /// <param name="bHandleUpdates">True to indicate updates should be handled, false otherwise.</param>
        void HandleMetadataUpdates(bool bHandleUpdates);
    }
}
