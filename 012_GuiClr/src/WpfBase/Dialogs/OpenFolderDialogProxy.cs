using System.Windows.Forms;

namespace GuiClr.WpfBase.Dialogs
{
    /// <summary>
    /// A folder picker as view models use it, so tests can stand in for the window.
    /// </summary>
    public interface IOpenFolderDialog
    {
        string InitialDirectory { get; set; }
        string Header { get; set; }
        bool RestoreDirectory { get; set; }
        string FileName { get; }
        bool? ShowDialog();
    }

    /// <summary>
    /// IOpenFolderDialog over the Windows Forms folder browser: it starts in InitialDirectory,
    /// shows Header as its description, and FileName is the folder chosen. The browser keeps
    /// the process's current directory, so RestoreDirectory holds whatever is asked.
    /// </summary>
    public class OpenFolderDialogProxy : IOpenFolderDialog
    {
        private readonly FolderBrowserDialog m_dialog = new FolderBrowserDialog();

        public string InitialDirectory { get; set; }
        public string Header { get => m_dialog.Description; set => m_dialog.Description = value; }
        public bool RestoreDirectory { get; set; }
        public string FileName => m_dialog.SelectedPath;

        public bool? ShowDialog()
        {
            m_dialog.SelectedPath = InitialDirectory ?? string.Empty;
            return m_dialog.ShowDialog() == DialogResult.OK;
        }
    }
}
