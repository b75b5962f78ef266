/*
 * Backs the server configuration setup page, which shows a management URL for the selected server.
 * The static availability check offers the page only for a server that the user may edit and that
 * is in the catalog. The server must also have the HTTP redirect capability and a valid first
 * secure endpoint. On selection, the URL is built from that endpoint. A bound command can instead
 * warn the user and close the page when it cannot be used.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Input;
using EagleClr;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Commands;
using GuiClr.Controls;

namespace GuiClr.Setup
{
    public class ServerConfigurationViewModel : SetupPage
    {
        /// <summary>
        /// The parameterless constructor uses the standard DialogService; the other constructor
        /// lets a different dialog service be supplied.
        /// </summary>
        public ServerConfigurationViewModel()
            : this( new DialogService() )
        {
        }

        public ServerConfigurationViewModel( IDialogService dialogService )
        {
            m_dialogService = dialogService;
            HandlePageUnavailableCommand = new DelegateCommand( HandlePageUnavailable_ );
        }

        public ICommand HandlePageUnavailableCommand { get; }

        private void HandlePageUnavailable_()
        {
            var message = Localization.GetString( "ServerManagementSiteErrorMessage" );
            var title = Localization.GetString( "ServerManagementSiteErrorTitleMessage" );
            m_dialogService.ShowModalMessageBox( message, title, DialogManager.Buttons.Ok,
                DialogManager.Icon.Warning );
            // The page closes only after the modal warning is dismissed.
            Close();
        }

        public static ISetupPageInfo Info
        {
            get
            {
                return new SetupPageInfo<ServerConfigurationViewModel>(
                    Localization.GetString( "ServerManagementSetupText" ),
                    Res.ResourceLoader.GetSvgSource( "SvgIconsSetupServerConfiguration" ),
                    Localization.GetString( "SetupCategoryServerAdvanced" ),
                    OnSetupAvailabilityChanged );
            }
        }

        public string ServerManagementUrl
        {
            get
            {
                return m_serverManagementUrl;
            }
            set
            {
                SetValue_( ref m_serverManagementUrl, value, "ServerManagementUrl" );
            }
        }

        public static bool OnSetupAvailabilityChanged( ref SetupAvailabilityInfo info )
        {
            var server = info.gid as ServerGid;
            if ( server == null )
                return false;

            var context = GuiManager.Instance;
            // The privilege is checked on the server's cluster, not on the server itself.
            if ( !context.PermissionsManager.IsAllowed( Privilege.EditServers, server.ToClusterGid ) )
                return false;

            var serverInfo = context.SystemCatalog.GetServer( server );
            if ( serverInfo == null )
                return false;

            if ( !context.HasServerCap( ServerCap.AllowHttpRedirect, serverInfo ) )
                return false;

            // Only the first secure endpoint is considered; a missing or invalid one makes the
            // page unavailable.
            if ( serverInfo.SecureEndpoints.FirstOrDefault() == null ||
                 !serverInfo.SecureEndpoints.FirstOrDefault().IsValid )
                return false;

            return true;
        }

        protected override void OnSelectObject_()
        {
            var selectedServer = SelectedObject as ServerGid;
            // A non-server selection, or a server missing from the catalog, closes the page.
            if ( selectedServer == null )
            {
                Close();
                return;
            }

            var serverInfo = GuiManager.Instance.SystemCatalog.GetServer( selectedServer );
            if ( serverInfo == null )
            {
                Close();
                return;
            }

            // The URL is set only when the endpoint is also an absolute Uri; otherwise
            // ServerManagementUrl keeps whatever value it had.
            if ( serverInfo.SecureEndpoints.FirstOrDefault() != null &&
                 serverInfo.SecureEndpoints.FirstOrDefault().IsValid &&
                 serverInfo.SecureEndpoints.FirstOrDefault().ToUri().IsAbsoluteUri )
            {
                var protocol = serverInfo.SecureEndpoints.FirstOrDefault().ToUri().Scheme + "://";
                // Only the Uri scheme, "://" and the endpoint's Host are joined, so no port or
                // path is added.
                ServerManagementUrl = protocol + serverInfo.SecureEndpoints.FirstOrDefault().Host;
            }
        }

        private string m_serverManagementUrl;
        private IDialogService m_dialogService;
    }
}
