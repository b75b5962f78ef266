/*
 * Wraps a Windows Forms save dialog. ShowDialog copies InitialDir, Filter and FileName into the
 * dialog, then writes the chosen path back to FileName, or an empty string on Cancel. The FileOk
 * handler checks the path, adds Extension, offers to create a missing directory and asks before
 * overwriting the file or any sibling matching the name plus SearchPattern. A refusal or failure
 * at any of these steps cancels FileOk, so the dialog stays open for another choice.
 */
using System;
using sysIo = System.IO;
using System.ComponentModel;
using sysWin = System.Windows;
using sysWinMedia = System.Windows.Media;
using sysWinf = System.Windows.Forms;
using sysDrawing = System.Drawing;

using GuiClr.Controls;
using EagleClr;

namespace GuiClr.Forms
{
    public class SaveFileDialog : ProxyBase
    {
        System.Windows.Forms.SaveFileDialog m_dialog;

        public SaveFileDialog()
        {
            m_dialog = new sysWinf.SaveFileDialog();
            // Overwrite prompting and extension adding are done by OnFileDialogOk_, which appends
            // Extension itself and runs its own wider overwrite check.
            m_dialog.OverwritePrompt = false;
            m_dialog.AddExtension = false;

            m_dialog.FileOk += OnFileDialogOk_;
        }

        public string InitialDir
        {
            set;
            get;
        }

        public string Filter
        {
            set;
            get;
        }

        public string FileName
        {
            set;
            get;
        }

        public string Extension
        {
            set;
            get;
        }

        public string SearchPattern
        {
            set;
            get;
        }

        public sysWinf.DialogResult ShowDialog()
        {
            m_dialog.InitialDirectory = InitialDir;
            m_dialog.Filter = Filter;
            m_dialog.FileName = FileName;

            var retv = m_dialog.ShowDialog();

            // Callers can test FileName for an empty string to detect a cancelled dialog.
            FileName = ((retv == sysWinf.DialogResult.Cancel) ? string.Empty : m_dialog.FileName);

            return retv;
        }

        /// <summary>
        /// Runs when the user confirms a name; setting e.Cancel to true rejects it and keeps the
        /// dialog open.
        /// </summary>
        private void OnFileDialogOk_(object sender, CancelEventArgs e)
        {
            var dlg = (sysWinf.SaveFileDialog)sender;
            if (dlg == null)
            {
                e.Cancel = true;
                return;
            }

            var fileName = dlg.FileName;

            if (String.IsNullOrEmpty(sysIo.Path.GetFileName(fileName)))
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("ErrorNoFile"), Localization.GetString("MainWindowTitle"));
                e.Cancel = true;
                return;
            }

            // Example: with Extension ".txt", "C:\out\report" becomes "C:\out\report.txt"; only
            // the typed name is lowercased for the comparison.
            if (!fileName.ToLower().EndsWith(Extension))
                fileName += Extension;

            var directory = sysIo.Path.GetDirectoryName(fileName);
            if (String.IsNullOrEmpty(directory))
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("ErrorNoDirectory"), Localization.GetString("MainWindowTitle"));
                e.Cancel = true;
                return;
            }

            // A missing directory is created only if the user agrees; a creation failure shows an
            // error and keeps the dialog open.
            if (!sysIo.Directory.Exists(directory))
            {
                if (!DialogManager.ShowModalMessageBox(Localization.GetString("ErrorDirectoryDoesntExist") % directory, Localization.GetString("MainWindowTitle"), DialogManager.Buttons.YesNoCansel))
                {
                    e.Cancel = true;
                    return;
                }

                try
                {
                    sysIo.Directory.CreateDirectory(directory);
                }
                catch (Exception)
                {
                    DialogManager.ShowModalMessageBox(Localization.GetString("ErrorCreatingDirectory"), Localization.GetString("MainWindowTitle"));
                    e.Cancel = true;
                    return;
                }
            }

            // The adjusted name is written back only when accepted, so the FileName that
            // ShowDialog reads includes the appended extension.
            e.Cancel = WarnSequencedFileOverwrite_(directory, fileName);
            if (!e.Cancel)
                dlg.FileName = fileName;
        }

        /// <summary>
        /// Returns true when the user declines to overwrite. Example: "C:\out\log.txt" with
        /// SearchPattern "_*" searches C:\out for "log_*.txt".
        /// </summary>
        private bool WarnSequencedFileOverwrite_(string directory, string fileName)
        {
            var nameNoExt = sysIo.Path.GetFileNameWithoutExtension(fileName);
            var extension = sysIo.Path.GetExtension(fileName);
            var searchPattern = String.Format("{0}{1}{2}", nameNoExt, SearchPattern, extension);
            var files = sysIo.Directory.GetFiles(directory, searchPattern);

            // The prompt fires if either a pattern match or the exact file exists.
            if ((files.Length > 0) || sysIo.File.Exists(fileName))
            {
                if (!DialogManager.ShowModalMessageBox(Localization.GetString("OverwritePossiblePrompt") % nameNoExt, Localization.GetString("MainWindowTitle"), DialogManager.Buttons.YesNoCansel))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
