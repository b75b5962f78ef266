namespace GuiClr.ImagePanel
{
    /// <summary>
    /// IVisualRoiObserver.
    /// </summary>
    public interface IVisualRoiObserver
    {
        /// <summary>
        /// The ROI Points changed.
        /// </summary>
        void RoiPointsUpdated();

        /// <summary>
        /// Called from implementation to register.
        /// </summary>
        void AttachToRoi();
    }
}
