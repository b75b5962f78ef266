/*
 * View model for the identity provider settings table. It holds proxies keyed by gid string in an
 * observable map, which is filled only from the manager's IdentityProvidersChanged events. The
 * Add, Edit and Delete commands open a modal dialog on a fresh proxy. When the user accepts, the
 * provider goes to the manager, so the table changes only once the manager reports the change.
 * Dispose unsubscribes and disposes the manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;
using EagleClr;
using GuiClr.Containers;
using GuiClr.Controls;
using static GuiClr.Controls.DialogManager;
using GuiClr.App;
using GuiClr.Configs;
using GuiClr.App.LoginMgmt;
using GuiClr.Setup.UserMgmt.Interfaces;

namespace GuiClr.Setup.UserMgmt
{
    public class IdentityProviderSettings : ProxyBase, IValidatable, IDisposable
    {
        #region Private
        private IdentityProviderProxy m_selectedIdp;
        private ClusterGid m_clusterGid;
        private IIdentityProviderManager m_identityProviderVC;
        private readonly IDialogService m_dialogService;
        private ObservableMap<string, IdentityProviderProxy> m_idps = new ObservableMap<string, IdentityProviderProxy>();

        private static readonly Logger m_logger = new Logger( "GuiClr.ViewWindow.UserMgmt.IdentityProviderSettings" );
        #endregion

        public IdentityProviderSettings( ClusterGid clusterGid, IDialogService dialogService = null, IIdentityProviderManager idpManager = null )
        {
            m_clusterGid = clusterGid;
            // The manager is created for the cluster when none is supplied. Dispose disposes it
            // either way, so this object owns whichever manager it holds.
            m_identityProviderVC = idpManager ?? new IdentityProviderManager( clusterGid );

            m_identityProviderVC.IdentityProvidersChanged += OnIdpUpdated_;
            m_dialogService = dialogService ?? new DialogService();
        }

        #region Public - Commands

        /// <summary>
        /// Every read creates a new Command instance.
        /// </summary>
        public ICommand Add => new Command( AddIdp_ );

        public ICommand Edit => new Command( EditIdp_ );

        public ICommand Delete => new Command( DeleteIdp_ );

        #endregion

        #region Public - Properties
        public bool CanAdd
        {
            get
            {
                return true;
            }
        }

        public bool CanEdit => (SelectedIdp != null);

        public bool CanDelete => (SelectedIdp != null);

        public IdentityProviderProxy SelectedIdp
        {
            get { return m_selectedIdp; } 
            set
            {
                // CanEdit and CanDelete depend on the selection, so their change notifications are
                // raised along with it.
                SetValue_( ref m_selectedIdp, value, () => SelectedIdp );
                RaisePropertyChanged_( () => CanEdit );
                RaisePropertyChanged_( () => CanDelete );
            }
        }

        public bool IdpSettingsVisible
        {
            get
            {
                // The global config item is read again on every access.
                var settingVisible = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem( ConfigItemNames.EnableFederatedAuthentication );
                return settingVisible;
            }
        }

        public IEnumerable Idps => m_idps;

        #endregion

        #region Private Methods - Commands Logic
        private void AddIdp_()
        {
            var idp = new IdentityProvider( m_clusterGid );
            // The proxy gets the shared map so that Validate can check for clashes with existing
            // providers.
            var idpProxy = new IdentityProviderProxy( idp, m_idps );

            // When ShowModal returns false, nothing is written to the directory.
            if( !m_dialogService.ShowModal( idpProxy ) )
                return;

            m_identityProviderVC.Add( idp );
        }
        private void EditIdp_()
        {
            if( m_selectedIdp == null )
                return;

            // The dialog edits a separate IdentityProvider instance built from the selected one,
            // and that instance is sent to Update only on acceptance.
            var idp = new IdentityProvider( m_selectedIdp.Idp );
            var idpProxy = new IdentityProviderProxy( idp, m_idps );

            if( !m_dialogService.ShowModal( idpProxy ) )
                return;

            m_identityProviderVC.Update( idp );
        }
        private void DeleteIdp_()
        {
            if( m_selectedIdp == null )
                return;

            // The confirmation names the provider's base URI and shows a null caption with Yes and
            // No buttons.
            var result = m_dialogService.ShowModalMessageBox( Localization.GetString( "OAuthIdpDeleteUserConfirm" ) % m_selectedIdp.BaseUri, null, Buttons.YesNo, Icon.Question );

            if( !result )
                return;

            // The selection is not cleared here. The map entry disappears only when the manager
            // reports the deletion.
            m_identityProviderVC.Remove( m_selectedIdp.Idp );
        }
        /// <summary>
        /// Assigning through the indexer adds a new proxy or replaces the existing one for that
        /// gid. Removed ids that are not in the map are ignored. Both sequences are read at once,
        /// before the manager clears them.
        /// </summary>
        private void OnIdpUpdated_( IEnumerable<IdentityProvider> added, IEnumerable<IdentityProviderGid> removed )
        {
            // If the identity provider exists in our dict, then just update it's data.
            // If it doesn't yet exist in our dict, then we need to add it
            foreach( var idp in added )
            {
                m_logger.Debug("IdentitySettings Idp added/updated: " + idp.Name);
                m_idps[ idp.Id.GidAsString ] = new IdentityProviderProxy( idp, m_idps );
            }

            foreach( var id in removed )
            {
                if( m_idps.TryGetValue( id.GidAsString, out var proxy ) )
                {
                    m_idps.Remove( id.GidAsString );
                }
            }
            // A single Idps change is raised after both loops rather than one per item.
            RaisePropertyChanged_( () => Idps );
        }
        #endregion


        #region IValidatable

        /// <summary>
        /// Always passes; the checks live in IdentityProviderProxy.Validate.
        /// </summary>
        public bool Validate()
        {
            return true;
        }
        #endregion

        #region IDispose
        public void Dispose()
        {
            m_identityProviderVC.IdentityProvidersChanged -= OnIdpUpdated_;
            m_identityProviderVC.Dispose();
        }
        #endregion
    }
}
