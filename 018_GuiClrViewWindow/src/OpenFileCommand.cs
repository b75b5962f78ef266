using EagleClr;
using GuiClr.App;
using GuiClr.Res;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Command for opening opening a video and mask file via the filesystem.
    /// </summary>
    internal class OpenFileCommand : SingletonCommand<OpenFileCommand>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public OpenFileCommand()
        {
            Text = (string)Localization.GetString("OpenFileCommandToolbarText");
            ToolTip = (string)Localization.GetString("OpenFileCommandToolTip"); ;
            Image = ResourceLoader.GetImageSource("OpenFile");
            // Availability is checked once, at construction, from the open-file capability.
            Available = GuiManager.Instance.HasCap(AppCaps_t.AC_OPEN_FILE);
        }

        /// <summary>
        /// Command execution
        /// </summary>
        protected override void Execute_()
        {
            // The import manager handles the file choice; the other panels are closed afterwards
            // in any case.
            GuiManager.Instance.ImportManager.OpenFile();

            // close any other image panels (important if an analytics panel is open)
            GuiManager.Instance.MainViewWindow.CloseTabPanelsExceptDefault();
        }
    }  // end of class OpenFileCommand
}  // end of namespace GuiClr.ViewWindow
