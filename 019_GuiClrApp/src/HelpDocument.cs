namespace GuiClr.App
{
    /// <summary>
    /// The tab that shows the help pages of a site's server; the view window's GuiManager creates
    /// it (CreateHelpDocument_) and opens it beside the other tabs.
    /// </summary>
    public abstract class HelpDocument : TabPanel
    {
    }
}
