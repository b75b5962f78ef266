namespace GuiClr.WpfBase.Dialogs
{
    /// <summary>
    /// A save-file dialog as view models use it, so tests can stand in for the window.
    /// </summary>
    public interface ISaveFileDialog
    {
        string Filter { get; set; }
        string Header { get; set; }
        string FileName { get; set; }
        string DefaultExt { get; set; }
        string InitialDirectory { get; set; }
        bool? DialogResult { get; }
        bool? ShowDialog();
    }

    /// <summary>
    /// ISaveFileDialog over the WPF save-file dialog; Header is its title. DialogResult holds the
    /// result of the last ShowDialog.
    /// </summary>
    public class SaveFileDialogProxy : ISaveFileDialog
    {
        private readonly Microsoft.Win32.SaveFileDialog m_dialog = new Microsoft.Win32.SaveFileDialog();

        public string Filter { get => m_dialog.Filter; set => m_dialog.Filter = value; }
        public string Header { get => m_dialog.Title; set => m_dialog.Title = value; }
        public string FileName { get => m_dialog.FileName; set => m_dialog.FileName = value; }
        public string DefaultExt { get => m_dialog.DefaultExt; set => m_dialog.DefaultExt = value; }
        public string InitialDirectory { get => m_dialog.InitialDirectory; set => m_dialog.InitialDirectory = value; }
        public bool? DialogResult { get; private set; }

        public bool? ShowDialog()
        {
            DialogResult = m_dialog.ShowDialog();
            return DialogResult;
        }
    }
}
