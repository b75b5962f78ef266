/*
 * Backs a trial-license request dialog: it lists the trial editions by localized name, tracks
 * which one is selected, and passes the raw edition name to the base class's activation-file or
 * site-activation calls. The selection and manual-option flags raise change notification through
 * SetValue_. A successful license upload or a finished site activation raises RequestClose with
 * true so the host can close the dialog.
 */
#pragma warning disable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using EagleClr;
using GuiClr;
using GuiClr.App;
using GuiClr.Controls;
using LicensingCs;
using Telerik.Windows.Controls;
namespace GuiClr.Setup
{
    public class LicensingRequestDemo : LicensingDialogBase, IClosable
    {
        public LicensingRequestDemo(ClusterGid clusterGid) : base( clusterGid, LicenseServerClass.Private )
        {
            m_clusterGid = clusterGid;

            LicenseEditioins = new List<string>();
            // Raw enum names are kept beside the localized list, and both follow the enum's order,
            // so LicenseEditIndex picks the same edition in each.
            m_demoLicenseClassArray = Enum.GetNames(typeof(TrialLicenseEditions));

            LicenseEditioins.AddRange(m_demoLicenseClassArray.ToList().Select(d => (EagleClr.Localization.GetString(d)).ToString()));

            // Only legacy-licensing clusters get the manual option; otherwise the flag keeps its
            // default of false.
            if ( LicensingManager.UseLegacyLicensing( clusterGid ) == true )
            {
                m_shouldShowManual = true;
            }
        }

        public List<string> LicenseEditioins { get; private set; }

        public int LicenseEditIndex
        {
            get { return m_licenseEditIndex; }
            set { SetValue_( ref m_licenseEditIndex, value, () => LicenseEditIndex ); }
        }

        public bool ShouldShowManual
        {
            get { return m_shouldShowManual; }
            set { SetValue_( ref m_shouldShowManual, value, () => ShouldShowManual ); }
        }

        void OnGenerateActivationFile_()
        {
            // Sends the raw, unlocalized edition name; with the index left at 0 this is the first
            // enum value.
            GenerateActivationFile_( m_clusterGid, new List<string>() { m_demoLicenseClassArray[m_licenseEditIndex] }, ValidationKeyTypes.OnlyAccept );
        }

        void OnUploadLicenseFile_()
        {
            // Closes only when the upload reports success.
            if ( UploadLicenseFile_( m_clusterGid ) == true )
            {
                RequestClose?.Invoke( true );
            }
        }

        void OnActivateAndLicenseSite_()
        {
            ActivateAndLicenseSite_( m_clusterGid, new List<string>() { m_demoLicenseClassArray[ m_licenseEditIndex ] }, Enumerable.Empty<string>(), ValidationKeyTypes.OnlyAccept,
                delegate()
                {
                    RequestClose?.Invoke( true );
                    return 0;
                }
            );
        }

        public event BoolHandler RequestClose;

        public void Closed ()
        {
        }

        ClusterGid m_clusterGid;

        static Logger ms_logger = new Logger( "GuiClr.Setup.LicensingRequestDemo" );

        int m_licenseEditIndex;

        string[] m_demoLicenseClassArray;

        bool m_shouldShowManual;
    }
}
