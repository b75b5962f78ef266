namespace GuiClr.Utils
{
    /// <summary>
    /// The aspect ratios ResolutionOps recognises, each also turned sideways; Other is any
    /// ratio not within tolerance of one of them.
    /// </summary>
    public enum AspectRatio
    {
        AspectRatio_Other,
        AspectRatio_16x9,
        AspectRatio_Rotated_16x9,
        AspectRatio_3x2,
        AspectRatio_Rotated_3x2,
        AspectRatio_4x3,
        AspectRatio_Rotated_4x3,
        AspectRatio_5x4,
        AspectRatio_Rotated_5x4
    }
}
