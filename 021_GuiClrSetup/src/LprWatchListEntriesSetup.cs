/*
 * Edits the license-plate entries of a single watch list and exposes them to a view as a
 * refreshable collection along with add, remove, edit, import and export commands. Entries are
 * stored in a dictionary keyed by a normalized plate produced by TranslateLicensePlate_, which
 * maps Arabic-Indic digits to ASCII, can upper-case the plate, and removes whitespace, so plates
 * that differ only in those ways share one key. Every edit to the dictionary is followed by
 * Refresh on the default view over its Values so the bound list redraws. Import reads text lines
 * of "plate,confidence" on a worker task, and export writes the same layout preceded by "#"
 * comment lines, which import skips.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Data;
using System.Windows.Input;
using GuiClr.Commands;
using GuiClr.Controls;
using GuiClr.App;
using GuiClr.Configs;
using EagleClr;
using EagleCs;
using System.IO;
using GuiClr;
using System.Windows.Forms;
using System.Threading.Tasks;
using Exception = System.Exception;

namespace GuiClr.Setup
{
    /// <summary>
    /// Groups the setup data for a specific watch list.
    /// </summary>
    public class LprWatchListEntriesSetup : NotifyingDependencyObject, IDisposable, IValidatable
    {
        #region Public interface

        public LprWatchListEntriesSetup(bool bClusterHasCapability, LprWatchList selectedWatchList)
        {
            m_name = selectedWatchList.Name;
            m_description = selectedWatchList.Description;
            m_bClusterHasCap = bClusterHasCapability;
            m_importCommand = new AwaitableDelegateCommand(Import_, () => true);
            m_addCommand = new Command(() => AddWatch_());
            m_removeCommand = new Command(() => RemoveWatch_());
            m_editCommand = new Command(() => Edit_());
            m_exportCommand = new Command(() => Export_());
            // The view wraps the dictionary's live Values collection, so it shows later changes
            // only after Refresh, which is why every edit path calls it.
            m_results = CollectionViewSource.GetDefaultView(m_watches.Values);
            // Must be read before the loop below, because TranslateLicensePlate_ uses this flag to
            // build the keys.
            m_bUpperCaseLprPlate = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.UpperCaseLprPlate);
            foreach (LprWatch currentWatch in selectedWatchList.Watches.OfType<LprWatch>())
            {
                // Plates that normalize to the same key collapse into one entry, the last one
                // winning, and a watch with an empty plate is dropped.
                string key = TranslateLicensePlate_(currentWatch.LicensePlate);
                if (!string.IsNullOrEmpty(key))
                {
                    m_watches[key] = currentWatch;
                }
            }
        }

        public void Dispose()
        {
            m_watches = null;
            m_importCommand = null;
            m_addCommand = null;
            m_removeCommand = null;
            m_editCommand = null;
            m_exportCommand = null;
        }

        #endregion Public interface

        #region Constants

        /// <summary>
        /// Default match confidence on the 0 to 1 scale, used for new watches and for imported
        /// lines with no confidence or one that cannot be parsed.
        /// </summary>
        private const float k_defaultConfidenceLevel = 0.5f;

        #endregion Constants

        #region Public Properties

        /// <summary>
        /// Flag to indicate whether an import process is ongoing.
        /// </summary>
        public bool IsLoading
        {
            get
            {
                return m_bIsLoading;
            }
            private set
            {
                SetValue_(ref m_bIsLoading, value, () => IsLoading);
            }
        }
        /// <summary>
        /// Current watch list name.
        /// </summary>
        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }
        /// <summary>
        /// Current watch list description.
        /// </summary>
        public string Description
        {
            get
            {
                return m_description;
            }
            set
            {
                m_description = value;
            }
        }
        /// <summary>
        /// Current watch selection.
        /// </summary>
        public LprWatch SelectedWatch
        {
            get
            {
                return m_selectedWatch;
            }
            set
            {
                m_selectedWatch = value;
                // Selection changes raise a notification for IsLicensePlateSelected because that
                // property is computed from SelectedWatch and has no backing field.
                RaisePropertyChanged_(() => IsLicensePlateSelected);
            }
        }
        /// <summary>
        /// Helper flag for selection state.
        /// </summary>
        public bool IsLicensePlateSelected
        {
            get
            {
                return SelectedWatch != null;
            }
        }
        /// <summary>
        /// Current list of license plates in this list configuration.
        /// </summary>
        public ICollectionView Watches
        {
            get
            {
                return m_results;
            }
        }
        /// <summary>
        /// Flag indicating whether this cluster supports name and description custom attributes.
        /// </summary>
        public bool SupportsNameAndDescription
        {
            get
            {
                return m_bClusterHasCap;
            }
        }
        /// <summary>
        /// Add watch command.
        /// </summary>
        public ICommand AddCommand
        {
            get
            {
                return m_addCommand;
            }
        }
        /// <summary>
        /// Remove watch command.
        /// </summary>
        public ICommand RemoveCommand
        {
            get
            {
                return m_removeCommand;
            }
        }
        /// <summary>
        /// Edit watch command.
        /// </summary>
        public ICommand EditCommand
        {
            get
            {
                return m_editCommand;
            }
        }
        /// <summary>
        /// Export watch list command.
        /// </summary>
        public ICommand ExportCommand
        {
            get
            {
                return m_exportCommand;
            }
        }
        /// <summary>
        /// Import watch list command.
        /// </summary>
        public AwaitableDelegateCommand ImportCommand
        {
            get
            {
                return m_importCommand;
            }
        }

        #endregion Public Properties

        #region IValidatable

        /// <summary>
        /// Validates the entries of the watch list.
        /// </summary>
        public virtual bool Validate()
        {
            // Only the list name is checked; the entries themselves are not validated here.
            if (string.IsNullOrWhiteSpace(Name))
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("LprWatchListNameCannotBeEmptyError"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Error);
                return false;
            }
            return true;
        }

        #endregion IValidatable

        #region Private Data

        private ICommand m_addCommand;
        private ICommand m_removeCommand;
        private ICommand m_editCommand;
        private ICommand m_exportCommand;
        private AwaitableDelegateCommand m_importCommand;
        private Dictionary<string, LprWatch> m_watches = new Dictionary<string, LprWatch>();
        private ICollectionView m_results;
        private LprWatch m_selectedWatch;
        private string m_name;
        private string m_description;
        private bool m_bClusterHasCap;
        /// <summary>
        /// Starts as true, but the constructor replaces it with the configured value.
        /// </summary>
        private bool m_bUpperCaseLprPlate = true;
        private bool m_bIsLoading;

        #endregion Private Data

        #region Private Methods

        /// <summary>
        /// Helper to add a watch to the list.
        /// </summary>
        private void AddWatch_()
        {
            LprWatch newWatch = new LprWatch();
            // New watches start at the default confidence before the dialog lets the user change
            // it.
            newWatch.Confidence = k_defaultConfidenceLevel;
            bool bResult = DialogManager.ShowModal(newWatch, Localization.GetString("LprAddWatchListTitle"));
            if (bResult)
            {
                if (string.IsNullOrEmpty(newWatch.LicensePlate) ||
                    string.IsNullOrWhiteSpace(newWatch.LicensePlate))
                {
                    DialogManager.ShowModalMessageBox(Localization.GetString("LprWatchListLicenseCannotBeEmptyError"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Error);
                    return;
                }
                // The duplicate check compares normalized plates, so "ab 12" is rejected when
                // "AB12" is already present and upper-casing is on.
                if (m_watches.Any(w => TranslateLicensePlate_(w.Value.LicensePlate) == TranslateLicensePlate_(newWatch.LicensePlate)))
                {
                    DialogManager.ShowModalMessageBox(Localization.GetString("LprWatchListAlreadyExistError"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Error);
                    return;
                }
                // The entry is keyed by the normalized plate, but the watch keeps the plate as
                // typed.
                m_watches[TranslateLicensePlate_(newWatch.LicensePlate)] = newWatch;
                m_results.Refresh();
            }
        }
        /// <summary>
        /// Helper to remove a watch from the list.
        /// </summary>
        private void RemoveWatch_()
        {
            if (m_selectedWatch == null)
            {
                return;
            }
            // The key is rebuilt from the selected plate, which matches the key it was stored
            // under as long as the plate has not changed since.
            m_watches.Remove(TranslateLicensePlate_(m_selectedWatch.LicensePlate));
            m_selectedWatch = null;
            m_results.Refresh();
        }
        /// <summary>
        /// Read the file from the specified location and intialize the watch list with its content. Override the
        /// existing list if overwrite is set.
        /// </summary>
        private void ImportFromFile_(string fileName, bool bOverwrite)
        {
            if (bOverwrite)
            {
                // With overwrite, the file fully replaces the list; without it, file entries are
                // merged and replace existing entries that have the same key.
                m_watches.Clear();
            }
            using (StreamReader reader = new StreamReader(fileName))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    LprWatch watch = new LprWatch();
                    // Lines beginning with "#" are comments, which also skips the header that
                    // Export_ writes.
                    if (!line.StartsWith("#"))
                    {
                        if (line.Contains(","))
                        {
                            // Only the first comma splits plate from confidence; for example "AB
                            // 123,0.8" gives plate "AB 123" and confidence 0.8.
                            watch.LicensePlate = line.Substring(0, line.IndexOf(','));
                            float confidence;
                            // Text that cannot be parsed falls back to 0.5, and a parsed value is
                            // then clamped to 0 to 1, so 1.7 becomes 1.0 and -0.2 becomes 0.0.
                            confidence = float.TryParse(line.Substring(line.IndexOf(',') + 1), out confidence) ? confidence : k_defaultConfidenceLevel;
                            confidence = Math.Min(confidence, 1.0f);
                            confidence = Math.Max(confidence, 0.0f);
                            watch.Confidence = confidence;
                        }
                        else
                        {
                            watch.LicensePlate = line;
                            watch.Confidence = k_defaultConfidenceLevel;
                        }
                        if (m_bUpperCaseLprPlate)
                        {
                            // When the setting is on, imported plates are stored upper-cased,
                            // unlike plates added by hand.
                            watch.LicensePlate = watch.LicensePlate.ToUpper();
                        }
                        string key = TranslateLicensePlate_(watch.LicensePlate);
                        // Blank lines produce an empty key and are skipped; a later line with the
                        // same key replaces an earlier one.
                        if (!string.IsNullOrEmpty(key))
                        {
                            m_watches[key] = watch;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Import watch list from a specified file.
        /// </summary>
        private async Task Import_()
        {
            // The overwrite choice is made before the file is picked, and it is used even if the
            // file dialog is then cancelled.
            LprWatchListEntriesOverwritePopup overwriteModal = new LprWatchListEntriesOverwritePopup();
            DialogManager.ShowModal(overwriteModal);
            bool bOverwrite = overwriteModal.Overwrite;

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = false;
            dlg.Filter = EagleCs.FilterBuilder.Build(FileFilter.Text, FileFilter.Csv, FileFilter.All);
            // The loading flag is set before the file dialog opens and cleared after any outcome,
            // including cancel and a failed read.
            IsLoading = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The file is read on a worker task, and any exception from opening or reading
                    // it leads to a single generic import error message.
                    await Task.Run(() => ImportFromFile_(dlg.FileName, bOverwrite));
                }
                catch (Exception)
                {
                    DialogManager.ShowModalMessageBox(Localization.GetString("LprImportError"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Error);
                }
            }
            IsLoading = false;
            // The view is refreshed once after the import, because the dictionary was changed away
            // from the view.
            m_results.Refresh();
        }
        /// <summary>
        /// Export watch list to a specified file.
        /// </summary>
        private void Export_()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = EagleCs.FilterBuilder.Build(FileFilter.Text, FileFilter.Csv, FileFilter.All);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                using (StreamWriter writer = new StreamWriter(dlg.FileName, false))
                {
                    // The three header lines start with "#" so ImportFromFile_ skips them when the
                    // file is read back.
                    writer.WriteLine("# License plate watch list specified as: License plate, Confidence");
                    writer.WriteLine("# License plate - any valid license plate string (123 ABC)");
                    writer.WriteLine("# Confidence - 0.00 = 0% match required, 1.00 = 100% match required");
                    foreach (KeyValuePair<string, LprWatch> keyValue in m_watches)
                    {
                        // Each entry is written as "plate, confidence" with two decimals, for
                        // example "AB123, 0.80", which the import parser splits at the comma.
                        writer.WriteLine(keyValue.Value.LicensePlate + ", " + keyValue.Value.Confidence.ToString("n2"));
                    }
                }
            }
        }
        /// <summary>
        /// Helper to edit a watch from the list.
        /// </summary>
        private void Edit_()
        {
            // The dialog edits a copy, so cancelling it or entering an empty plate leaves the
            // selected watch and its key unchanged.
            LprWatch oldWatch = new LprWatch();
            oldWatch.LicensePlate = m_selectedWatch.LicensePlate;
            oldWatch.Confidence = m_selectedWatch.Confidence;

            bool bResult = DialogManager.ShowModal(oldWatch, Localization.GetString("LprAddWatchListTitle"));
            if (bResult)
            {
                if (string.IsNullOrEmpty(oldWatch.LicensePlate) ||
                    string.IsNullOrWhiteSpace(oldWatch.LicensePlate))
                {
                    DialogManager.ShowModalMessageBox(Localization.GetString("LprWatchListLicenseCannotBeEmptyError"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Error);
                    return;
                }
                // The old key is removed before the plate changes, because the key comes from the
                // plate; the same object is then stored under the key for its new plate.
                m_watches.Remove(TranslateLicensePlate_(m_selectedWatch.LicensePlate));
                m_selectedWatch.LicensePlate = oldWatch.LicensePlate;
                m_selectedWatch.Confidence = oldWatch.Confidence;
                m_watches[TranslateLicensePlate_(m_selectedWatch.LicensePlate)] = m_selectedWatch;
            }
            m_results.Refresh();
        }

        /// <summary>
        /// Normalize the provided license plate.
        /// </summary>
        private string TranslateLicensePlate_(string licensePlate)
        {
            if (string.IsNullOrEmpty(licensePlate))
            {
                return string.Empty;
            }
            // convert numbers to English numbers.
            string translatedPlate = licensePlate.Replace('٠', '0')
                                                    .Replace('١', '1')
                                                    .Replace('٢', '2')
                                                    .Replace('٣', '3')
                                                    .Replace('٤', '4')
                                                    .Replace('٥', '5')
                                                    .Replace('٦', '6')
                                                    .Replace('٧', '7')
                                                    .Replace('٨', '8')
                                                    .Replace('٩', '9');
            // For example, with upper-casing on, " ab ١٢ " becomes "AB12" after digit mapping,
            // upper-casing and whitespace removal.
            if (m_bUpperCaseLprPlate)
            {
                translatedPlate = translatedPlate.ToUpper();
            }
            // remove white spaces
            translatedPlate = Regex.Replace(translatedPlate, @"\s+", string.Empty);
            return translatedPlate;
        }

        #endregion Private Methods
    }
}
