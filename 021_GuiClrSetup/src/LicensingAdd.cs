/*
 * Backs the dialog for adding product keys. It holds an observable list of key rows, and each row
 * is checked again whenever its text changes. It also keeps the original text of keys rejected
 * during a clipboard import. AddMultipleKeys splits pasted text, cleans each piece, appends the
 * valid ones as Verified rows and records the rejects. Every row it creates subscribes
 * OnKeyPropertyChanged_, so edits revalidate the row and re-announce the summary properties.
 * Clear, remove and an empty import refill the list with a blank row, and the activation actions
 * pass the entered keys plus the existing ones to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Telerik.Windows.Controls.Input;
using System.Xml;
using EagleClr;
using EagleCs;
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.WpfBase;
using LicensingClr;
using LicensingCs;
using NetCs;
using Localization = EagleClr.Localization;

namespace GuiClr.Setup
{
    /// <summary>
    /// One key row; its setters go through SetValue_ for change notification, which LicensingAdd
    /// listens to in order to revalidate Key edits.
    /// </summary>
    public class ProductKeyInfo : ProxyBase
    {
        private string m_key;
        private ProductKeyVerificationState m_state;
        private bool m_bIsLast;

        public string Key { get => m_key; set => SetValue_(ref m_key, value, () => Key); }
        public ProductKeyVerificationState State { get => m_state; set => SetValue_(ref m_state, value, () => State); }
        public bool IsLast { get => m_bIsLast; set => SetValue_(ref m_bIsLast, value, () => IsLast); }

        public ProductKeyInfo()
        {
        }
    }

    /// <summary>
    /// Binds the paste action to LicensingAdd.AddMultipleKeys; CanExecute returns true
    /// unconditionally, so the action is enabled regardless of clipboard contents.
    /// </summary>
    public class MultiPasteCommand : ICommand
    {
        private LicensingAdd m_dataContext;
        public MultiPasteCommand(LicensingAdd dataContext)
        {
            m_dataContext = dataContext;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            m_dataContext.AddMultipleKeys();
        }
    }
    
    public class LicensingAdd : LicensingDialogBase, IClosable
    {
        /// <summary>
        /// Row count above which IsOverMaxVisibleKeys turns true, e.g. 301 rows gives true and 300
        /// gives false.
        /// </summary>
        private const int k_maxVisibleKeys = 300;

        private RangeObservableCollection<ProductKeyInfo> m_productKeys;
        private List<string> m_rejectedKeys;
        /// <summary>
        /// Keys already licensed; they are appended after the entered keys when generating an
        /// activation file or activating, and a null argument becomes an empty sequence.
        /// </summary>
        private IEnumerable<string> m_existingProductKeys;
        private string m_importedText;
        private string m_rejectedText;
        private ClusterGid m_clusterGid;

        public LicensingAdd(
            ClusterGid clusterGid, 
            IEnumerable<string> existingProductKeys, 
            LicenseServerClass selectedEdition) : base(clusterGid, selectedEdition)
        {
            MultiPasteCommand = new MultiPasteCommand(this);
            m_clusterGid = clusterGid;
            m_productKeys = new RangeObservableCollection<ProductKeyInfo>();
            m_rejectedKeys = new List<string>();
            m_existingProductKeys = existingProductKeys ?? Enumerable.Empty<string>();

            // The dialog starts with one blank row so the view always has an entry field.
            OnAddKey_();
        }

        public void AddMultipleKeys()
        {
            if (!Clipboard.ContainsText())
            {
                return;
            }

            string clipboardText = Clipboard.GetText();
            if (string.IsNullOrWhiteSpace(clipboardText))
            {
                return;
            }

            // An empty split result leaves the current rows, rejected list and texts untouched.
            string[] multipleKeys = ProductKeyFormatOps.SplitMultipleProductKeys(clipboardText);
            if (multipleKeys.Count() == 0)
            {
                return;
            }

            m_rejectedKeys.Clear();
            // Each piece is cleaned and then cut to the maximum length, and the uncleaned original
            // is kept alongside it so the rejected list shows exactly what was pasted.
            List<(string CleanedKey, string OriginalKey)> keys = multipleKeys.Select(k =>
                (CleanedKey: ProductKeyFormatOps.EnforceMaximumLength(ProductKeyFormatOps.CleanText(k, true)), OriginalKey: k)).ToList();

            // if the last item in ProductKeys is empty, overwrite it with the imported multiple product keys
            ProductKeyInfo lastProductKey = ProductKeys.LastOrDefault();
            // The last row is dropped whenever it is not Verified, whether blank, incomplete or
            // invalid, so the import takes its place; a Verified last row is kept and the imported
            // keys follow it.
            if (lastProductKey != null && lastProductKey.State != ProductKeyVerificationState.Verified)
            {
                ProductKeys.RemoveAt(ProductKeys.Count - 1);
            }

            // This query is lazy, so ValidateProductKey_ runs once for the valid-key list below
            // and again for the rejected-key list.
            var keyValidations = keys.Select(k => (CheckedKey: k.CleanedKey, IsValid: ValidateProductKey_(k.CleanedKey) == ProductKeyVerificationState.Verified, OriginalKey: k.OriginalKey));
            List<ProductKeyInfo> validKeys = keyValidations.Where(k => k.IsValid).Select(k => new ProductKeyInfo { Key = k.CheckedKey, State = ProductKeyVerificationState.Verified }).ToList();

            foreach (ProductKeyInfo keyInfo in validKeys)
            {
                // Imported rows get the same handler as typed rows, so later edits to them are
                // revalidated.
                keyInfo.PropertyChanged += OnKeyPropertyChanged_;
            }

            // add valid keys first
            ProductKeys.AddRange(validKeys);
            // add rejected keys
            m_rejectedKeys = keyValidations.Where(k => !k.IsValid).Select(k => k.OriginalKey).ToList();

            // The count covers every row in ProductKeys, including rows kept from before the
            // paste; e.g. 2 existing verified rows plus 3 valid pasted keys reports 5.
            ImportedText = ProductKeys.Count == 0 ? string.Empty : (string)(Localization.GetString("SiteLicensingNumberOfKeysImported") % ProductKeys.Count);
            RejectedText = m_rejectedKeys.Count == 0 ? string.Empty : (string)(Localization.GetString("SiteLicensingNumberOfKeysRejected") % m_rejectedKeys.Count);

            // If nothing was accepted and no earlier rows remain, a blank row is added so the list
            // is never left empty.
            if (ProductKeys.Count == 0)
            {
                OnAddKey_();
            }
            else
            {
                UpdateLastProductKey_();
                RaiseProductKeyChanges_();
            }
        }

        private void OnKeyPropertyChanged_(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            ProductKeyInfo updatedKeyInfo = sender as ProductKeyInfo;
            // Only Key edits trigger revalidation, so the State assignment below never leads back
            // into validation.
            if (e.PropertyName == "Key")
            {
                updatedKeyInfo.State = ValidateProductKey_(updatedKeyInfo.Key);
            }
            RaiseProductKeyChanges_();
        }

        /// <summary>
        /// Maps the key's format to a row state; XML-format keys also need LicensingCrypto to
        /// accept them, and any unlisted format counts as Incomplete.
        /// </summary>
        private ProductKeyVerificationState ValidateProductKey_(string key)
        {
            switch (ProductKeyFormatOps.GetKeyFormat(key))
            {
                // One of these key formats is valid for adding a new license.
                case ProductKeyFormatOps.KeyFormat.Valid:
                    return ProductKeyVerificationState.Verified;
                case ProductKeyFormatOps.KeyFormat.Xml:
                    return LicensingCrypto.ValidateProductKey(key) ? ProductKeyVerificationState.Verified : ProductKeyVerificationState.Invalid;
                case ProductKeyFormatOps.KeyFormat.Invalid:
                    return ProductKeyVerificationState.Invalid;

                case ProductKeyFormatOps.KeyFormat.Incomplete:
                default:
                    return ProductKeyVerificationState.Incomplete;
            }
        }

        private void OnClear_()
        {
            ProductKeys.Clear();
            // The rejected list is replaced, and AnyRejectedKeys is re-announced by OnAddKey_
            // through RaiseProductKeyChanges_.
            m_rejectedKeys = new List<string>();
            OnAddKey_();
        }

        private void OnAddKey_()
        {
            ProductKeyInfo keyInfo = new ProductKeyInfo();
            keyInfo.PropertyChanged += OnKeyPropertyChanged_;
            m_productKeys.Add(keyInfo);
            UpdateLastProductKey_();
            RaiseProductKeyChanges_();
        }

        /// <summary>
        /// Drops the final row and refills with a blank one if that emptied the list, so at least
        /// one row always remains.
        /// </summary>
        private void OnRemoveLastKey_()
        {
            // remove last key only, and only happens when user unselects multi-key option box
            ProductKeyInfo lastKeyInfo = m_productKeys.LastOrDefault();
            if (lastKeyInfo != null)
            {
                m_productKeys.Remove(lastKeyInfo);
            }
            if (!m_productKeys.Any())
            {
                OnAddKey_();
            }

            UpdateLastProductKey_();
            RaiseProductKeyChanges_();
        }

        private void OnCopyToClipboard_()
        {
            // Copies the original pasted text of the rejected keys, joined by ProductKeyFormatOps.
            Clipboard.SetText(ProductKeyFormatOps.JoinMultipleProductKeys(m_rejectedKeys));
        }

        private void OnGenerateActivationFile_()
        {
            // Every row's Key is included, followed by the keys passed in at construction.
            IEnumerable<string> existing = m_productKeys.Select(keyInfo => keyInfo.Key).Concat(m_existingProductKeys);
            GenerateActivationFile_(m_clusterGid, existing, default(ValidationKeyTypes));
        }

        private void OnUploadLicenseFile_()
        {
            // The dialog closes with true only when the upload succeeds and a listener is
            // attached.
            if (UploadLicenseFile_(m_clusterGid) && RequestClose != null)
            {
                RequestClose(true);
            }
        }

        private void OnActivateAndLicenseSite_()
        {
            IEnumerable<string> keys = ProductKeys.Select(keyInfo => keyInfo.Key);
            IEnumerable<string> existingProductKeys = keys.Concat(m_existingProductKeys);
            // The callback runs after activation, closes the dialog with true and returns 0.
            ActivateAndLicenseSite_(m_clusterGid, existingProductKeys, keys, default(ValidationKeyTypes),
                () => 
                {
                    RequestClose?.Invoke(true);
                    return 0;
                });
        }

        /// <summary>
        /// These four properties are computed and have no backing fields, so they must be
        /// re-announced after any change to the list or to a row.
        /// </summary>
        private void RaiseProductKeyChanges_()
        {
            RaisePropertyChanged_(() => AllKeysValid);
            RaisePropertyChanged_(() => IsOverMaxVisibleKeys);
            RaisePropertyChanged_(() => AnyProductKeys);
            RaisePropertyChanged_(() => AnyRejectedKeys);
        }

        /// <summary>
        /// Afterwards exactly one row, the final one, has IsLast set; an empty list leaves all
        /// flags as they were.
        /// </summary>
        private void UpdateLastProductKey_()
        {
            ProductKeyInfo lastProductKey = ProductKeys.LastOrDefault();
            if (lastProductKey == null)
            {
                return;
            }
            foreach (ProductKeyInfo keyInfo in ProductKeys)
            {
                keyInfo.IsLast = keyInfo == lastProductKey;
            }
        }

        // Used by View
        public RangeObservableCollection<ProductKeyInfo> ProductKeys { get => m_productKeys; set => SetValue_(ref m_productKeys, value, () => ProductKeys); }
        /// <summary>
        /// An empty list yields true, because All over no rows is true.
        /// </summary>
        public bool AllKeysValid => ProductKeys != null && ProductKeys.All(k => k.State == ProductKeyVerificationState.Verified);
        public bool IsOverMaxVisibleKeys => ProductKeys.Count > k_maxVisibleKeys;
        public bool AnyProductKeys => ProductKeys.Any();
        public bool AnyRejectedKeys => m_rejectedKeys.Any();

        public string ImportedText { get => m_importedText; set => SetValue_(ref m_importedText, value, () => ImportedText); }
        public string RejectedText { get => m_rejectedText; set => SetValue_(ref m_rejectedText, value, () => RejectedText); }

        public ICommand MultiPasteCommand { get; set; }

        // The dialog's buttons: key rows, the rejected keys, the offline activation files and the
        // online activation.
        public ICommand AddKeyCommand => new Command(OnAddKey_);
        /// <summary>
        /// Each read of these properties builds a new Command around the matching handler.
        /// </summary>
        public ICommand RemoveLastKeyCommand => new Command(OnRemoveLastKey_);
        public ICommand ClearCommand => new Command(OnClear_);
        public ICommand CopyToClipboardCommand => new Command(OnCopyToClipboard_);
        public ICommand GenerateActivationFileCommand => new Command(OnGenerateActivationFile_);
        public ICommand UploadLicenseFileCommand => new Command(OnUploadLicenseFile_);
        public ICommand ActivateAndLicenseSiteCommand => new Command(OnActivateAndLicenseSite_);

        /// <summary>
        /// Raised with true after a successful upload or activation.
        /// </summary>
        public event BoolHandler RequestClose;
        /// <summary>
        /// Required by IClosable; nothing needs releasing here.
        /// </summary>
        public void Closed()
        {
        }

        private static Logger ms_logger = new Logger("GuiClr.Setup.LicensingAdd");
    }
}
