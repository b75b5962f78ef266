/*
 * Backs the cluster security setup page. It decides whether the page is offered and which sections
 * are shown, and it links three security settings to directory paths. The page is available only
 * for a cluster gid without mixed server versions, with the ViewLicenseInfo privilege, and with at
 * least one server that has a security-related capability. When a cluster is selected, section
 * visibility is computed from its servers' capabilities before the directory properties are
 * attached and the view opens. The device certificate report asks the cluster manager to validate
 * certificates. A callback then either reports the outcome or writes the failing devices to a CSV
 * file the user chooses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Forms;
using System.IO;
using EagleClr;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Configs;
using GuiClr.Controls;
using GuiClr.Conv;
using GuiClr.Directory;
using GuiClr.Iotas;
using GuiClr.Res;
using EagleCs;

namespace GuiClr.Setup
{
    using Exception = System.Exception;

    public class SecuritySettings : DirectorySetupPage
    {
        public SecuritySettings()
            : base( false )
        {
            SetupButtons = SetupButtonType.Apply | SetupButtonType.Ok;
        }

        public static ISetupPageInfo Info
        {
            get
            {
                return new SetupPageInfo<SecuritySettings>(
                           Localization.GetString( "SecuritySetupPageText" ),
                           ResourceLoader.GetSvgSource( "SvgIconsSetupSecuritySettings" ),
                           Localization.GetString( "SetupCategoryClusterGeneral" ),
                           OnSetupAvailabilityChanged_ );
            }
        }

        /// <summary>
        /// A static list built once, so every page instance returns the same three entries.
        /// </summary>
        public static List<FipsModeProxy> FipsModes
        {
            get
            {
                return m_fipsModes;
            }
        }

        public bool IsCertSettingsVisible
        {
            get
            {
                return m_isCertSettingsVisible;
            }
        }

        public bool IsDeviceCertSettingsVisible
        {
            get
            {
                return m_isDeviceCertSettingsVisible;
            }
        }

        public bool IsFipsModeEnabled
        {
            get
            {
                return m_isFipsModeEnabled;
            }
        }

        public bool IsSecurityBetaEnabled
        {
            get
            {
                // Read from the configuration on every access, so it reflects the current setting
                // rather than one cached at construction.
                return GuiManager.Instance.ConfigItemManager.GetBoolConfigItem( ConfigItemNames.SecurityBetaFeatures );
            }
        }

        public ICommand DeviceCertificateReportCommand
        {
            get
            {
                // A new Command is created each time the property is read.
                return new Command( OnDeviceCertificateReport_ );
            }
        }

        protected static bool OnSetupAvailabilityChanged_( ref SetupAvailabilityInfo info )
        {
            // Mixed server versions rule the page out even when every other check would pass.
            if ( info.gid.Type != App.GidType.Cluster || info.mixedServerVersions )
                return false;

            if ( !GuiManager.Instance.PermissionsManager.IsAllowed( Privilege.ViewLicenseInfo, info.gid ) )
                return false;

            // A single server with any of these three capabilities makes the page available; an
            // empty server list makes it unavailable.
            return GuiManager.Instance.SystemCatalog.GetServers( info.gid as ClusterGid )
                .Any( server =>
                    server.Caps[ServerCap.ShowSecuritySetupPages] || server.Caps[ServerCap.ShowSecureTokenPage] ||
                    server.Caps[ServerCap.ShowDeviceCertificatePage] );
        }

        protected override void OnSelectObject_()
        {
            // A non-cluster selection closes the view without attaching any directory properties.
            if ( SelectedObject.Type != App.GidType.Cluster )
            {
                CloseView_();
                return;
            }

            // Visibility flags are set before OpenView_, so the view opens with the right sections
            // shown.
            SetEnabledProperties_( SelectedObject as ClusterGid );
            AttachToDirectory_( "/Setup/Cluster/Security/FipsMode", "FipsMode", new Int32DirectoryDependencyProperty() );
            AttachToDirectory_( "/Setup/Cluster/Security/AllowDefaultCaVerification", "AllowDefaultCaVerification",
                new BoolDirectoryDependencyProperty() );
            AttachToDirectory_( "/Setup/Cluster/Security/RequireDeviceTrustStore", "RequireDeviceTrustStore",
                new BoolDirectoryDependencyProperty() );
            OpenView_();
        }

        private void SetEnabledProperties_( ClusterGid gid )
        {
            m_isCertSettingsVisible = false;
            m_isFipsModeEnabled = false;
            m_isDeviceCertSettingsVisible = false;
            var servers = GuiManager.Instance.SystemCatalog.GetServers( gid );
            // Certificate settings need every server to have one of the two capabilities, while
            // FIPS mode needs only one server. With no servers, All yields true and Any yields
            // false.
            m_isCertSettingsVisible = servers.All( server =>
                server.Caps[ServerCap.ShowCertificatePage] || server.Caps[ServerCap.ShowSecureTokenPage] );
            m_isDeviceCertSettingsVisible = servers.All( server => server.Caps[ServerCap.ShowDeviceCertificatePage] );
            m_isFipsModeEnabled = servers.Any( server => server.Caps[ServerCap.ShowSecuritySetupPages] );
            // The fields are set directly, so these notifications are what update the bindings.
            RaisePropertyChanged_( new[] {"IsCertSettingsVisible", "IsDeviceCertSettingsVisible", "IsFipsModeEnabled" } );
        }

        private void OnDeviceCertificateReport_()
        {
            // Validation is requested through the first server of the selected cluster, and
            // First() throws if the cluster has no servers. The result arrives in
            // SaveBadDevicesAsCsv_.
            GuiManager.Instance.ClusterManager.ValidateDeviceCertificates( GuiManager.Instance.SystemCatalog
                .GetServers( SelectedObject as ClusterGid ).First().Id,
                SaveBadDevicesAsCsv_ );
        }

        private void SaveBadDevicesAsCsv_( Error error, List<DeviceGid> devices )
        {
            // A failed validation is reported as such, not as a clean report.
            if ( error.IsFailure() )
            {
                DialogManager.ShowModalMessageBox( "Device certificates could not be validated: " + error,
                    Localization.GetString( "DeviceCertificateReportCommand" ), DialogManager.Buttons.Ok,
                    DialogManager.Icon.Error );
                return;
            }

            // Lazy query, so it is evaluated again by Count and by the loop.
            var bad_rows = devices.Select( device_ =>
                GuiManager.Instance.SystemCatalog.GetRoot(device_  ) );
            // With no failing devices, the user gets an information message and no file dialog.
            if ( bad_rows.Count() == 0 )
            {
                DialogManager.ShowModalMessageBox( "No errors found with device certificates.",
                    Localization.GetString( "DeviceCertificateReportCommand" ), DialogManager.Buttons.Ok,
                    DialogManager.Icon.Info );
                return;
            }

            var dialog = new SaveFileDialog();
            dialog.DefaultExt = "csv";
            dialog.OverwritePrompt = true;
            dialog.Title = Localization.GetString( "SecuritySetupSiteDeviceCertificateReportSelectFile" );
            dialog.Filter = FilterBuilder.Build( FileFilter.Csv );
            // Cancelling the dialog writes nothing.
            if ( dialog.ShowDialog() == DialogResult.OK )
            {
                try
                {
                    // FileMode.Create replaces an existing file, which the user has already
                    // confirmed through OverwritePrompt.
                    using ( var stream = new FileStream( dialog.FileName, FileMode.Create, FileAccess.Write ) )
                    using ( var writer = new StreamWriter( stream ) )
                    {
                        writer.WriteLine( "{0},{1},{2},{3},{4}", "Name", "Model", "Physical Address", "IP", "Server" );
                        foreach ( var bad_device in bad_rows )
                        {
                            // The server column is looked up for each device from the server part
                            // of its id.
                            string server_name =
                                GuiManager.Instance.SystemCatalog.GetServer( bad_device.Id.ToServerGid ).Name;
                            writer.WriteLine( "{0},{1},{2},{3},{4}", bad_device.Name, bad_device.Model,
                                bad_device.PhysicalAddress, bad_device.EndpointAddress, server_name );
                        }
                    }
                }
                catch ( Exception )
                {
                    // Any exception while opening or writing the file is reported with this one
                    // generic message.
                    DialogManager.ShowModalMessageBox( Localization.GetString( "ExportWriteFailed" ),
                        Localization.GetString( "MainWindowTitle" ), DialogManager.Buttons.Ok,
                        DialogManager.Icon.Error );
                }
            }
        }

        private static readonly List<FipsModeProxy> m_fipsModes = new List<FipsModeProxy>
        {
            new FipsModeProxy( 1 ),
            new FipsModeProxy( 2 ),
            new FipsModeProxy( 3 )
        };

        private bool m_isCertSettingsVisible;
        private bool m_isFipsModeEnabled;
        private bool m_isDeviceCertSettingsVisible;
    }
}
