/*
 * Fetches an identity provider's configuration document over HTTP and turns its JSON into an
 * IdentityProviderConfiguration. RetrieveConfiguration chooses an HTTP client type from a config
 * item, downloads the body as a string and hands it to ParseConfiguration. HTTP request failures
 * and parse failures both give null instead of an exception, so callers must treat null as meaning
 * the provider was unreachable or its document unreadable.
 */
using GuiClr.App.LoginMgmt;
using GuiClr.Setup.UserMgmt.Interfaces;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using EagleClr;
using NetCs.Http;
using GuiClr.App;

namespace GuiClr.Setup.UserMgmt
{
    public class IdentityProviderConfigurationRetriever: IIdentityProviderConfigurationRetriever
    {
        private readonly GuiManager m_guiManager;

        #region Constructors

        public IdentityProviderConfigurationRetriever( GuiManager guiManager = null )
        {
            // Falls back to the application-wide GuiManager when no manager is supplied.
            m_guiManager = guiManager ?? GuiManager.Instance;
        }

        #endregion

        #region IHttpRetriever

        public async Task<IdentityProviderConfiguration> RetrieveConfiguration( Uri url )
        {
            // The default for a bool is false, so certificate validation stays on unless this item
            // is explicitly set to true.
            var clientType = ConfigItems.GetBoolConfigItem( "GuiClr/App", "HttpDisableServerCertificateValidation", default )
                                 ? HttpClientType.NoCertificateValidation
                                 : HttpClientType.General;

            HttpClient httpClient = m_guiManager.HttpClientFactory.GetHttpClient( clientType );
            try
            {
                // Only HttpRequestException is caught below; other exceptions from the fetch, such
                // as a cancellation, reach the caller.
                string jsonString = await httpClient.GetStringAsync( url ).ConfigureAwait( false );
                return ParseConfiguration( jsonString );
            }
            catch( HttpRequestException )
            {
                return null;
            }
        }

        public IdentityProviderConfiguration ParseConfiguration( string jsonString )
        {
            // Null or empty input returns null without calling the deserializer.
            if( string.IsNullOrEmpty( jsonString ) )
                return null;
            try
            {
                // Any deserialization error is turned into null. A JSON body that is the literal
                // null also yields null.
                return JsonConvert.DeserializeObject<IdentityProviderConfiguration>( jsonString );
            }
            catch( Exception )
            {
                return null;
            }
        }

        #endregion
    }
}
