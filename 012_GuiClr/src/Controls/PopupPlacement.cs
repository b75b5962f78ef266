namespace GuiClr.Controls
{
    /// <summary>
    /// Custom placements that PopupBehaviours.Placement gives a popup; None and Default leave the
    /// popup's own placement.
    /// </summary>
    public enum PopupPlacement
    {
        None,
        Default,
        TopCenter,
        BottomCenter,
        RightClockWise
    }
}
