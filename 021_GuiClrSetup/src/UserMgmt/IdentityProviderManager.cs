/*
 * Stores identity providers in the cluster directory and reports changes to them. The constructor
 * subscribes to a directory view and opens it on the Metadata and Configuration subtrees under the
 * base path. The view's change and delete events become IdentityProvidersChanged notifications.
 * Add, Update and Remove write or delete serialized provider data as IotaExtended values under
 * per-provider paths, then commit. Dispose unsubscribes from the view and disposes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GuiClr.App.LoginMgmt;
using GuiClr.Directory;
using GuiClr.Iotas;
using GuiClr.Setup.UserMgmt.Interfaces;
using EagleClr;
using GuiClr.App;
using ViewRequestResult = GuiClr.App.ViewRequestResult;

namespace GuiClr.Setup.UserMgmt
{
    public class IdentityProviderManager : IIdentityProviderManager, IDisposable
    {
        #region Private
        private static readonly Logger m_logger = new Logger( "GuiClr.Setup.UserMgmt.IdentityProviderManager" );

        /// <summary>
        /// These buffers are the very lists passed to IdentityProvidersChanged handlers.
        /// NotifyUpdates_ clears them right after the call, so a handler must copy anything it
        /// wants to keep.
        /// </summary>
        private readonly List<IdentityProvider> m_updated = new List<IdentityProvider>();
        private readonly List<IdentityProviderGid> m_removed = new List<IdentityProviderGid>();

        private readonly ClusterGid m_cluster;
        private readonly IDirectoryView m_directoryView;

        /// <summary>
        /// Extension tags that mark the payload type. The change handler uses the configuration tag
        /// to skip configuration values.
        /// </summary>
        private const string k_identityProviderPbExtension = "IdentityProvider";
        private const string k_idpConfigPbExtension = "IdpConfiguration";
        /// <summary>
        /// A provider's keys are this base, then its gid string, then /Metadata or /Configuration.
        /// </summary>
        private const string k_baseDirectoryPath = "/Setup/FedAuth/IdentityProviders/";
        private const string k_metadataExtension = "/Metadata";
        private const string k_configurationExtension = "/Configuration";

        #endregion

        #region Constructors

        public IdentityProviderManager( ClusterGid cluster, IDirectoryView directoryView = null)
        {
            m_cluster = cluster;
            m_directoryView = directoryView ?? new DirectoryView( cluster );

            m_directoryView.ValueChanged += OnIdentityProviderChanged_;
            m_directoryView.ValueDeleted += OnIdentityProviderDeleted_;

            // The * wildcard matches any provider id segment. A failure to open is only logged,
            // and nothing is retried.
            m_directoryView.Open( new[] { $@"{k_baseDirectoryPath}*{k_metadataExtension}/", $@"{k_baseDirectoryPath}*{k_configurationExtension}/" }, ( view, error ) =>
            {
                if( ErrorUtil.IsFailure( error ) )
                    m_logger.Warning( $"Failed to open identity provider view: {error}" );
                return;
            } );
        }
        #endregion

        #region IDispose
        public void Dispose()
        {
            m_directoryView.ValueChanged -= OnIdentityProviderChanged_;
            m_directoryView.ValueDeleted -= OnIdentityProviderDeleted_;
            m_directoryView.Dispose();
        }
        #endregion

        #region IIdentityProviderManager
        #region Private
        #region OnEventFires

        private void OnIdentityProviderChanged_( string path, Iota value, bool bIsLastChange )
        {
            // Values that are not IotaExtended are dropped here.
            if( !( value is IotaExtended ) )
            {
                // we only care about IotaExtended from our view, no point in continuing with any other value
                return;
            }

            IotaExtended pbObject = value as IotaExtended;
            // Configuration writes are skipped, so only Metadata changes produce notifications,
            // and they carry the provider without its configuration.
            if( pbObject.ExtensionType == k_idpConfigPbExtension )
            {
                // we don't need to look for changes in IdP configurations
                return;
            }
            IdentityProvider idp = Serializer.Deserialize<IdentityProvider>( pbObject.Value );

            // The null-conditional operators keep logging safe if deserialization yields null or
            // an id-less provider.
            m_logger.Debug( $"This Idp has been added/updated: {idp?.Id?.GidAsString}" );

            // Each change event notifies at once, so every notification from this path carries one
            // provider and no removals.
            m_updated.Add( idp );
            NotifyUpdates_();
        }
        private void OnIdentityProviderDeleted_( string path, bool bIsLastValue )
        {
            // For example, "/Setup/FedAuth/IdentityProviders/<uuid>/Metadata" splits with the uuid
            // as the second-to-last segment. The path must end with exactly one segment after the
            // id.
            var pathSplit = path.Split( '/' );

            string strUuid = pathSplit[ pathSplit.Length - 2 ];

            IdentityProviderGid gid;

            try
            {
                // The segment is parsed as a uuid and rebuilt into a gid for this cluster. A bad
                // segment is logged and the event is dropped.
                gid = new IdentityProviderGid( Uuid.FromUuidString( strUuid ), m_cluster );
            }
            catch( Exception e )
            {
                m_logger.Error( $"Invalid idp uuid received on idp config delete: {e.Message}" );
                return;
            }
            m_logger.Debug( $"This Idp has been deleted: {gid?.GidAsString}" );

            m_removed.Add( gid );
            NotifyUpdates_();
        }
        private void NotifyUpdates_()
        {
            // Nothing is raised when there are no subscribers, but the buffers are still cleared.
            IdentityProvidersChanged?.Invoke( m_updated, m_removed );

            m_updated.Clear();
            m_removed.Clear();
        }
        #endregion
        #endregion
        #region Public
        #region Properties / Methods

        public event IdentityProvidersChangedHandler IdentityProvidersChanged;

        /// <summary>
        /// Creates both the metadata key and the configuration key in the view, then commits.
        /// Whatever the commit reports, the callback takes no action.
        /// </summary>
        public void Add( IdentityProvider idp )
        {
            var idpSerialized = SerializeIdp_(idp);
            m_directoryView.CreateKey( GetMetaDataPath_( idp.Id ), idpSerialized );

            var configSerialized = SerializeIdpConfig_(idp);
            m_directoryView.CreateKey( GetEndpointsPath_( idp.Id ), configSerialized );

            m_directoryView.Commit( result =>
            {
                return;
            } );
        }

        /// <summary>
        /// The metadata is always rewritten. The configuration key is written only when
        /// Configuration is non-null. IdentityProviderProxy.Validate sets it to null when the base
        /// URI is unchanged, which leaves the stored configuration as it was.
        /// </summary>
        public void Update( IdentityProvider idp )
        {
            var idpSerialized = SerializeIdp_( idp );
            m_directoryView.SetValue( GetMetaDataPath_( idp.Id ), idpSerialized );

            if( idp.Configuration != null )
            {
                var configSerialized = SerializeIdpConfig_( idp );
                m_directoryView.SetValue( GetEndpointsPath_( idp.Id ), configSerialized );
            }

            m_directoryView.Commit( result =>
            {
                return;
            } );
        }

        /// <summary>
        /// Deletes only the metadata key; the configuration key is not touched here.
        /// </summary>
        public void Remove( IdentityProvider idp )
        {
            m_directoryView.DeleteKey( GetMetaDataPath_( idp.Id ) );
            m_directoryView.Commit( result =>
            {
                return;
            } );
        }

        #endregion
        #endregion
        #endregion

        #region Private
        private IotaExtended SerializeIdp_( IdentityProvider idp )
        {
            return SerializeObject_( idp, k_identityProviderPbExtension );
        }
        private IotaExtended SerializeIdpConfig_( IdentityProvider idp )
        {
            return SerializeObject_( idp.Configuration, k_idpConfigPbExtension );
        }
        /// <summary>
        /// Serializes with a cluster-aware SerializationContext into a memory stream and wraps it
        /// with the extension tag, so readers can tell payload types apart.
        /// </summary>
        private IotaExtended SerializeObject_( object obj, string extension )
        {
            var memoryStream = new MemoryStream();
            Serializer.SerializeAll( memoryStream, obj, new SerializationContext( m_cluster ) );

            return new IotaExtended( extension, memoryStream );
        }

        /// <summary>
        /// For example, the result is "/Setup/FedAuth/IdentityProviders/" + gid string +
        /// "/Configuration".
        /// </summary>
        private string GetEndpointsPath_( IdentityProviderGid id )
        {
            return $"{k_baseDirectoryPath}{id.GidAsString}{k_configurationExtension}";
        }

        private string GetMetaDataPath_( IdentityProviderGid id )
        {
            return $"{k_baseDirectoryPath}{id.GidAsString}{k_metadataExtension}";
        }
        #endregion
    }
}
