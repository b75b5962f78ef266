namespace GuiClr.Client
{
    /// <summary>
    /// The page layout patterns the older setup pages place their controls by (RuleMgmtSetupPage
    /// names Layout4; TransactMgmtSetupPage names Layout9). No file held them; only the members the
    /// pages read are here. Their values are not in these sources: these are picked from how the page
    /// uses them, in 96-dpi pixels scaled like GuiClr.Layout's buffers.
    /// </summary>
    internal static partial class Patterns
    {
        /// <summary>
        /// A list on the left and the selection's details to its right, with a column of buttons
        /// under the details.
        /// </summary>
        internal static class Layout4
        {
            /// <summary>Width of the list (and of its label).</summary>
            internal static int LstX { get { return GuiClr.Layout.ScaleX( 200 ); } }

            /// <summary>Bottom edge of the list, which the details area also ends at.</summary>
            internal static int LstSelX { get { return GuiClr.Layout.ScaleX( 300 ); } }

            /// <summary>Right edge of the details area.</summary>
            internal static int LabX { get { return GuiClr.Layout.ScaleX( 600 ); } }

            /// <summary>
            /// Width the button column takes: the page centres its buttons between the list and
            /// LabX less this, so it is a button's width.
            /// </summary>
            internal static int SelSpaceX { get { return GuiClr.Layout.s_defaultButtonSize.Width; } }
        }
    }
}
