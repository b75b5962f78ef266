/*
 * A dialog model for removing licenses from a cluster. It holds the licenses to remove, sorted
 * when it is built, and offers four actions on their product keys: copy them to the clipboard,
 * save a deactivation file, upload a deactivation license file, or deactivate them through the
 * site. A successful upload, or the site deactivation callback, raises RequestClose with true so
 * the host can close the dialog. Sorting replaces the stored sequence, so every later action uses
 * the sorted order.
 */
using System;
using System.Collections.Generic;
using EagleClr;
using GuiClr.Controls;
using GuiClr.App;
using Newtonsoft.Json;
using LicensingCs;
using System.Windows.Forms;
using System.Linq;

// ReSharper disable CheckNamespace

namespace GuiClr.Setup
{
    public class LicensingRemove : LicensingDialogBase, IClosable
    {
        static Logger ms_logger = new Logger("GuiClr.Setup.LicensingRemove");
        static Logger ms_loggerBase = new Logger("GuiClr.Setup.LicensingRemove");
        private IEnumerable<LicensingViewerInfo> m_licensesToRemove;
        private ClusterGid m_clusterGid;
        private Command m_sortCommand;


        /// <summary>
        /// Throws when licensesToRemove is null. The apply step is shown only when the cluster does
        /// not use legacy licensing.
        /// </summary>
        public LicensingRemove(ClusterGid clusterGid, IEnumerable<LicensingViewerInfo> licensesToRemove, LicenseServerClass selectedEdition)
            :base(clusterGid, selectedEdition)
        {
            if (licensesToRemove == null)
                throw new ArgumentNullException();

            m_licensesToRemove = licensesToRemove;
            m_clusterGid = clusterGid;
            m_sortCommand = new Command(null, OnSort_);

            LicenseViewerInfoSorter sorter = new LicenseViewerInfoSorter(null);
            // Assigning through Licenses goes through SetValue_, so the sorted sequence replaces
            // the one passed in.
            Licenses = sorter.Sort(m_licensesToRemove);
            ShouldShowApplyStep = !LicensingManager.UseLegacyLicensing(clusterGid, null);
        }

        private void OnCopyToClipboard_()
        {
            try
            {
                // Each product key of every license goes on its own line. For example, two
                // licenses holding two keys and one key give three lines.
                var productKeyMarkup = String.Join(Environment.NewLine, m_licensesToRemove.SelectMany(l => l.ProductKeys));
                Clipboard.SetDataObject(productKeyMarkup, true);
            }
            catch (Exception e)
            {
                
                // On failure the user sees a message box, and the log records the error and how
                // many keys were not copied.
                DialogManager.ShowModalMessageBox(Localization.GetString("SiteLicensingDeactivationCopyFailed"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.Ok);

                int keyCount = m_licensesToRemove.SelectMany(l => l.ProductKeys).Count();

                ms_logger.Error("Failed to paste to clipboard: {0}", e.Message);
                ms_logger.Error("Number of keys that were not copied: {0}", keyCount);
            }
        }

        public event BoolHandler RequestClose;

        private void OnSaveDeactivationFile_()
        {
            SaveDeactivationFile_(m_clusterGid, m_licensesToRemove, false);
        }

        private void OnUploadLicenseFile_()
        {
            if (UploadLicenseFile_(m_clusterGid, ValidationKeyTypes.Deactivation))
            {
                RequestClose?.Invoke(true);
            }
        }

        private void OnDeactivateLicense_()
        {
            // The callback ignores bSuccess and requests close with true whatever the outcome.
            DeactivateKeysFromSite_(m_clusterGid, m_licensesToRemove.SelectMany(l => l.ProductKeys), (bSuccess) => { RequestClose?.Invoke(true); return 0; }, false);            
        }

        public IEnumerable<LicensingViewerInfo> Licenses {
            get { return m_licensesToRemove;  }
            set
            {
                // Licenses and LicensesToRemove share one field, so setting either one changes
                // what both return.
                SetValue_(ref m_licensesToRemove, value, () => Licenses);
            }
        }

        public IEnumerable<LicensingViewerInfo> LicensesToRemove {
            get { return m_licensesToRemove; }
            set
            {
                SetValue_(ref m_licensesToRemove, value, () => LicensesToRemove);
            }
        }

        public void Closed()
        {
            // NO-OP
        }

        public Command SortCommand
        {
            get { return m_sortCommand; }
        }

        public bool ShouldShowApplyStep { get; set; }
        private void OnSort_(object obj)
        {
            // The command parameter is passed to the sorter as its sort criterion.
            LicenseViewerInfoSorter sorter = new LicenseViewerInfoSorter(obj);
            Licenses = sorter.Sort(m_licensesToRemove);
        }
    }
}
