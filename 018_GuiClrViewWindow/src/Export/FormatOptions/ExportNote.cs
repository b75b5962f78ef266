/*
 * Holds a free-text note for the export and a command that edits it in a modal dialog. The dialog
 * binds directly to this object, so the note text taken before opening is restored when the dialog
 * is not confirmed.
 */
using GuiClr.App;
using GuiClr.Controls;

namespace GuiClr.ViewWindow.Export.FormatOptions
{
    public class ExportNote
        : ProxyBase
    {
        public string Note
        {
            get
            {
                return m_note;
            }
            set => SetValue_(ref m_note, value, () => Note);
        }

        public System.Windows.Input.ICommand AddExportNotesCommand
        {
            get
            {
                // A new Command is returned on each read.
                return new Command(AddExportNotes_);
            }
        }
        private void AddExportNotes_()
        {
            var previousNotes = m_note;
            // Edits inside the dialog write straight into Note through the binding. When ShowModal
            // returns false the snapshot is restored, undoing them.
            if (!DialogManager.ShowModal(new ExportNoteView() { DataContext = this }))
            {
                Note = previousNotes;
            }
        }

        private string m_note;
    }
}
