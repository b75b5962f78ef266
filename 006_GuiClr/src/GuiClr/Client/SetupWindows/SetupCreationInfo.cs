using GuiClr.App;

namespace GuiClr.Client.SetupWindows
{
    /// <summary>
    /// Carries the data needed to open a setup page: its title, the selected object and the parent
    /// panel.
    /// </summary>
    public struct SetupCreationInfo
    {
        public string title;
        public Gid selectedObject;
        public TabPanel parentPanel;

        public SetupCreationInfo(string title, Gid id, TabPanel parentPanel)
        {
            this.title = title;
            this.selectedObject = id;
            this.parentPanel = parentPanel;
        }
    }
}
