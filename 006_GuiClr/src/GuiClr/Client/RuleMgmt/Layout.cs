namespace GuiClr.Client.RuleMgmt
{
    /// <summary>
    /// The rule forms name the layout constants and helpers as RuleMgmt.Layout: they are GuiClr.Layout's
    /// (only its statics are used; never created).
    /// </summary>
    internal class Layout : GuiClr.Layout
    {
        private Layout() : base(0, 0)
        {
        }
    }
}
