namespace GuiClr.Primitives {
    /// <summary>
    /// Which way MultiPen.Draw moves the bounds after each pen: inwards or outwards.
    /// </summary>
    public enum MultiPenInsetMode {
        inset,
        outset
    }
}
