namespace GuiClr.ImagePanel.Analytics
{
    /// <summary>
    /// Dimming overlay.
    /// </summary>
    public interface IDimmingOverlay
    {
        /// <summary>
        /// Whether or not the panel has anomalies.
        /// </summary>
        bool HasAnomalies { get; set; }

        /// <summary>
        /// Whether or not the image should be dimmed.
        /// </summary>
        bool ShouldDim { get; }
    }
}
