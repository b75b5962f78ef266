namespace GuiClr.ImagePanel.Analytics
{
    /// <summary>
    /// Bounding box corner type.
    /// </summary>
    public enum BoundingBoxCornerType
    {
        /// <summary>No corners.</summary>
        None = 0,
        /// <summary>Angle corners.</summary>
        Angle = 1,
        /// <summary>Square corners.</summary>
        Square = 2
    }
}
