using System;

namespace GuiClr.Player
{
    /// <summary>
    /// The Player's start, doing what its native host did (Module1.InitializePlayer, then
    /// WaitForAppShutdown): the Player's GuiManager is initialized, told the file named on the
    /// command line (MainWindow.OnShown opens it, or runs the open dialog when there is none),
    /// and run: the main window is shown and the WinForms loop runs until it closes.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            GuiManager pGuiManager = GuiManager.Instance;
            if (((GuiClr.App.GuiManager)pGuiManager).Initialize() < 0)
            {
                return 1;
            }

            pGuiManager.InitialFile = args.Length > 0 ? args[0] : null;
            return pGuiManager.Run() < 0 ? 1 : 0;
        }
    }
}
