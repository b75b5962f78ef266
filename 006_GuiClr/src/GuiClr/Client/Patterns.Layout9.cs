namespace GuiClr.Client
{
    /// <summary>
    /// The older setup pages' layout patterns: each numbered pattern gives the x and y marks a page
    /// lays its controls out against. The table is in no file; a pattern is written from the page
    /// that uses it, with marks at 96 DPI scaled like GuiClr.Layout's buffers.
    /// </summary>
    static partial class Patterns
    {
        /// <summary>
        /// A list on the left and the selected entry's details right of it (TransactMgmtSetupPage):
        /// LstX is the list's width, CanvY the page's height the list reaches down to, LabX the right
        /// edge of the details column, SelSpaceX the width of the button column the page centres
        /// between the list and LabX.
        /// </summary>
        internal static class Layout9
        {
            public static int LstX { get { return GuiClr.Layout.ScaleX( 220 ); } }

            public static int CanvY { get { return GuiClr.Layout.ScaleY( 320 ); } }

            public static int LabX { get { return GuiClr.Layout.ScaleX( 560 ); } }

            public static int SelSpaceX { get { return GuiClr.Layout.s_defaultButtonSize.Width; } }
        }
    }
}
