namespace GuiClr.Client.SetupWindows
{
internal partial class GeneralDeviceSetupPage
{
    /// <summary>
    /// The page's layout code names GuiClr.Layout as plain Layout, which inside a control is the
    /// Control.Layout event; this name stands for GuiClr.Layout here (only its statics are used).
    /// </summary>
    private new class Layout : GuiClr.Layout
    {
        private Layout() : base(0, 0)
        {
        }
    }
}
}
