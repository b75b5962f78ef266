namespace GuiClr.Res
{
    /// <summary>
    /// The typefaces ResourceCache hands out; unmapped values give null.
    /// </summary>
    public enum Typefaces
    {
        Default,
        normal,
        kNormal,
        SmallBoldDialog,
        Monospace
    }

    /// <summary>
    /// The cursors ResourceCache hands out; unmapped values give null.
    /// </summary>
    public enum Cursors
    {
        Hand,
        HandGrip,
        HandGrab,
        ZoomIn,
        ZoomOut,
        PointerMinus,
        Pan,
        PanGrabbing,
        NoPanHand,
        CursorHand,
        CursorHandgrab,
        DeleteCorner
    }
}
