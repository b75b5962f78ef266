/*
 * Checks a retrieved identity provider configuration before it is accepted. It shows an error
 * dialog and returns false at the first stage that fails. A null configuration is reported as
 * unreachable. Next, the Authorize and Token endpoints must each have an absolute https URL. Last,
 * the response types, grant types and scopes must contain the values that an OpenID Connect
 * authorization-code sign-in needs.
 */
using GuiClr.Setup.UserMgmt.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using EagleClr;
using GuiClr.App;
using static GuiClr.Controls.DialogManager;
using GuiClr.App.LoginMgmt;

namespace GuiClr.Setup.UserMgmt
{
    public class IdentityProviderConfigurationValidator : IIdentityProviderConfigurationValidator
    {
        private IDialogService m_dialogService;
        /// <summary>
        /// The endpoints a sign-in calls: the authorization and token endpoints.
        /// </summary>
        private static readonly IdentityProviderEndpointType[] k_requiredTypes = { IdentityProviderEndpointType.Authorize, IdentityProviderEndpointType.Token };

        #region Constructor

        public IdentityProviderConfigurationValidator( IDialogService dialogService = null )
        {
            // A DialogService is created when none is supplied.
            m_dialogService = dialogService ?? new DialogService();
        }

        #endregion

        #region IValidatable Members

        public bool Validate( IdentityProviderConfiguration idpConfig, string url )
        {
            string responseMessage = "";

            if( idpConfig == null )
            {
                DisplayInvalidSubmissionText_( Localization.GetString( "OAuthIdpUnreachableText" ) % url );
                return false;
            }

            // The list starts with every required type, and each type with a valid https endpoint
            // is removed. Whatever remains is missing or invalid. Endpoint types not in the list
            // are ignored because Remove just returns false for them.
            List<IdentityProviderEndpointType> typesInvalidOrNull = k_requiredTypes.ToList();

            foreach( IdentityProviderEndpoint endpoint in idpConfig.Endpoints )
            {
                if( !string.IsNullOrEmpty( endpoint.Url ) && Uri.IsWellFormedUriString( endpoint.Url, UriKind.Absolute ) && new Uri( endpoint.Url ).Scheme == "https" )
                    typesInvalidOrNull.Remove( endpoint.Type );
            }

            if( typesInvalidOrNull.Count != 0 )
            {
                // Only the first remaining type is reported. If both are missing, Authorize is
                // named because it comes first in k_requiredTypes.
                DisplayInvalidSubmissionText_( Localization.GetString( "OAuthIdpEmptyEndpointText" ) % typesInvalidOrNull[ 0 ] % url );
                return false;
            }

            // Each later failing check overwrites responseMessage. When several capabilities are
            // missing, only the last one in the order code, id_token, authorization_code, openid
            // is shown. For example, if both "code" and "openid" are missing, the user sees the
            // openid message.
            if( !idpConfig.ResponseTypes.Contains( "code" ) )
                responseMessage = Localization.GetString( "OAuthIdpNoCodeSupportText" );

            if( !idpConfig.ResponseTypes.Contains( "id_token" ) )
                responseMessage = Localization.GetString( "OAuthIdpNoIdTokenSupportText" );

            if( !idpConfig.GrantTypes.Contains( "authorization_code" ) )
                responseMessage = Localization.GetString( "OAuthIdpNoAuthCodeSupportText" );

            if( !idpConfig.Scopes.Contains( "openid" ) )
                responseMessage = Localization.GetString( "OAuthIdpNoOpenIdSupportText" );

            if( string.IsNullOrEmpty( responseMessage ) )
                return true;

            DisplayInvalidSubmissionText_( responseMessage );
            return false;
        }

        #endregion

        #region Private Methods
        private void DisplayInvalidSubmissionText_( string text )
        {
            // Shows a modal error box with an empty caption and a single OK button.
            m_dialogService.ShowModalMessageBox( text, "", Buttons.Ok, Icon.Error );
        }

        #endregion
    }
}
