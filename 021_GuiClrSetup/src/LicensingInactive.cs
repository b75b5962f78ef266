/*
 * Backs the dialog shown for a license that is inactive, needs an upgrade or needs reactivation,
 * using the license type and license list it is given. Its private action methods flatten the
 * product keys of every license into one sequence and pass them, with the cluster id, to
 * base-class helpers that save, generate, activate, deactivate or upload license data. Each path
 * that completes raises RequestClose with true. The constructor picks which manual section is
 * visible: the 6.0 section for legacy licensing or an upgrade, otherwise the 7.0 section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using LicensingCs;
using GuiClr.Utils;
using GuiClr.Controls;

namespace GuiClr.Setup
{
    public class LicensingInactive : LicensingDialogBase, IClosable
    {
        private IEnumerable<LicensingViewerInfo> m_licenses;
        private App.ClusterGid m_clusterGid;
        private LicenseType m_licensingType;

        public LicensingInactive(App.ClusterGid clusterGid, LicenseType type, IEnumerable<LicensingViewerInfo> licenses, App.LicenseServerClass selectedEdition) : base(clusterGid, selectedEdition) 
        {
            m_clusterGid = clusterGid;
            m_licensingType = type;
            m_licenses = licenses;

            // Legacy licensing or an upgrade swaps the default visibility to the 6.0 manual
            // section; the backing fields are set directly rather than through the SetValue_
            // setters.
            if (LicensingManager.UseLegacyLicensing(clusterGid) || IsUpgradeRequired)
            {
                m_shouldShowManual70 = false;
                m_shouldShowManual60 = true;
            }
        }

        #region "Actions"
        private void OnSaveInactiveFile_()
        {
            // This condition is the exact negation of the constructor's, so the saved file matches
            // the manual section being shown: a reactivation file for current licensing, a legacy
            // activation file otherwise.
            if (!LicensingManager.UseLegacyLicensing(m_clusterGid) && !IsUpgradeRequired)
            {
                SaveReactivationFile_(m_clusterGid, m_licenses);
            }
            else
            {
                // Flattens keys across licenses, e.g. licenses holding {A, B} and {C} give A, B,
                // C; the query is deferred until the helper enumerates it.
                var productKeys = from l in m_licenses from p in l.ProductKeys select p;
                GenerateActivationFile_(m_clusterGid, productKeys, LicensingCs.ValidationKeyTypes.Legacy);
            }
        }

        private void OnUpgradeLicense_()
        {
            // An upgrade always reactivates with legacy validation keys; the callback closes the
            // dialog and returns 0.
            ReactivateLicense_(LicensingCs.ValidationKeyTypes.Legacy, () =>
                            {
                                if (RequestClose != null) { RequestClose(true); }
                                return 0;
                            });
        }

        private void ReactivateLicense_(LicensingCs.ValidationKeyTypes validationKeyType, Func<int> callback)
        {
            var productKeys = from l in m_licenses from p in l.ProductKeys select p;
            // The second key sequence is always passed empty here.
            ActivateAndLicenseSite_(m_clusterGid, productKeys, Enumerable.Empty<string>(), validationKeyType, callback);
        }

        private void OnDeactivateLicense_(Func<bool, int> callback)
        {
            var productKeys = from l in m_licenses from p in l.ProductKeys select p;
            DeactivateKeysFromSite_(m_clusterGid, productKeys, callback);
        }


        private void OnReactivateLicense_()
        {

            // Legacy licensing reactivates at once; otherwise the keys are deactivated first, and
            // only a successful deactivation leads to reactivation with product-key validation.
            if (LicensingManager.UseLegacyLicensing(m_clusterGid))
            {
                ReactivateLicense_(LicensingCs.ValidationKeyTypes.Legacy, () =>
                {
                    if (RequestClose != null) { RequestClose(true); }
                    return 0;
                });
            }
            else
            {
                OnDeactivateLicense_((bSuccess) =>
                    {
                        Func<int> callback = () =>
                            {
                                if (RequestClose != null) { RequestClose(true); }
                                return 0;
                            };

                        if (bSuccess)
                        {
                            ReactivateLicense_(LicensingCs.ValidationKeyTypes.ProductKey, callback);
                        }
                        else
                        {
                            // A failed deactivation still closes the dialog with true, skipping
                            // reactivation.
                            callback();
                        }

                        return 0;
                    });
            }
        }

        private void OnUploadLicenseFile_()
        {
            // Null leaves the key type to UploadLicenseFile_; only a reactivation forces
            // product-key validation.
            LicensingCs.ValidationKeyTypes? licenseType = null; 
            if (IsReactivationRequired) { licenseType = LicensingCs.ValidationKeyTypes.ProductKey; }

            // The dialog closes only when the upload reports success.
            if (UploadLicenseFile_(m_clusterGid, licenseType))
            {
                if (RequestClose != null) { RequestClose(true); }
            }
        }
        #endregion

        public bool IsUpgradeRequired { get { return m_licensingType == LicenseType.Upgrade; } }
        public bool IsReactivationRequired { get { return m_licensingType == LicenseType.Reactivation; } }

        /// <summary>
        /// Defaults show the 7.0 section and hide the 6.0 one until the constructor swaps them.
        /// </summary>
        private bool m_shouldShowManual70 = true;

        public bool ShouldShowManual70 
        { 
            get { return m_shouldShowManual70; }
            set { SetValue_(ref m_shouldShowManual70, value, () => ShouldShowManual70); } 
        }

        private bool m_shouldShowManual60 = false;
        public bool ShouldShowManual60 
        { 
            get { return m_shouldShowManual60; }
            set { SetValue_(ref m_shouldShowManual60, value, () => ShouldShowManual60); } 
        }

        #region "IClosable"
        /// <summary>
        /// Closing needs no cleanup here.
        /// </summary>
        public void Closed() { }

        /// <summary>
        /// Raised with true from every completed action; each raise checks for subscribers first.
        /// </summary>
        public event BoolHandler RequestClose;
        #endregion
    }
}
