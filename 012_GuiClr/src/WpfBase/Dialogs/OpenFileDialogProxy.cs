using System.Windows.Forms;

namespace GuiClr.WpfBase.Dialogs
{
    /// <summary>
    /// An open-file dialog as view models use it, so tests can stand in for the window.
    /// </summary>
    public interface IOpenFileDialog
    {
        string Filter { get; set; }
        string DefaultExt { get; set; }
        bool CheckFileExists { get; set; }
        string FileName { get; }
        string SafeFileName { get; }
        DialogResult ShowDialog();
    }

    /// <summary>
    /// IOpenFileDialog over the Windows Forms open-file dialog.
    /// </summary>
    public class OpenFileDialogProxy : IOpenFileDialog
    {
        private readonly OpenFileDialog m_dialog = new OpenFileDialog();

        public string Filter { get => m_dialog.Filter; set => m_dialog.Filter = value; }
        public string DefaultExt { get => m_dialog.DefaultExt; set => m_dialog.DefaultExt = value; }
        public bool CheckFileExists { get => m_dialog.CheckFileExists; set => m_dialog.CheckFileExists = value; }
        public string FileName => m_dialog.FileName;
        public string SafeFileName => m_dialog.SafeFileName;

        public DialogResult ShowDialog()
        {
            return m_dialog.ShowDialog();
        }
    }
}
