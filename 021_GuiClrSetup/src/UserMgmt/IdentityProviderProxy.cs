/*
 * Edit-side wrapper around one IdentityProvider, used by the add and edit dialog. Setters trim
 * input and write it straight into Idp. Changing BaseUri away from the value captured at
 * construction starts a background fetch of the provider's OpenID configuration from its
 * well-known path. Validate checks the fields in order, then checks for name, base URI and email
 * domain clashes with the other proxies in the shared collection. When the base URI has changed,
 * it waits for the pending fetch and hands the result to the configuration validator. EmailDomains
 * converts between the stored list and a separated string, and a condensed form is cut short with
 * an ellipsis for table display.
 */
using GuiClr.App;
using GuiClr.App.LoginMgmt;
using GuiClr.Controls;
using GuiClr.Setup.UserMgmt.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using EagleClr;
using static GuiClr.Controls.DialogManager;

namespace GuiClr.Setup.UserMgmt
{
    public class IdentityProviderProxy : ProxyBase, IValidatable, IComparable<IdentityProviderProxy>
    {
        #region Private

        private readonly IIdentityProviderConfigurationRetriever m_retriever;
        private readonly IIdentityProviderConfigurationValidator m_validator;
        private readonly IDialogService m_dialogService;
        private readonly IEnumerable<IdentityProviderProxy> m_idps;
        /// <summary>
        /// The pending configuration fetch. It is assigned only in the BaseUri setter and stays
        /// null until the base URI differs from the original.
        /// </summary>
        private Task<IdentityProviderConfiguration> m_idpConfiguration;

        private static readonly string k_relativeConfigurationUri = "/.well-known/openid-configuration";
        /// <summary>
        /// Snapshot of the base URI at construction. It is compared against later values to decide
        /// whether a new configuration must be fetched and validated.
        /// </summary>
        private readonly string m_originalBaseUri;

        #endregion

        #region Constructors

        public IdentityProviderProxy( IdentityProvider idp, IEnumerable<IdentityProviderProxy> idps, IIdentityProviderConfigurationRetriever retriever = null , IIdentityProviderConfigurationValidator validator = null, IDialogService dialogService = null )
        {
            // The condensed email text defaults to at most 30 characters.
            MaxEmailCondensedLength = 30;
            m_idps = idps;
            m_retriever = retriever ?? new IdentityProviderConfigurationRetriever();
            m_dialogService = dialogService ?? new DialogService();
            m_validator = validator ?? new IdentityProviderConfigurationValidator();
            // Idp must be assigned before the next line reads BaseUri through it. string.Copy
            // throws on null, so the provider's BaseUri must be non-null here.
            Idp = idp;
            m_originalBaseUri = string.Copy( BaseUri );
        }
        #endregion

        #region Public

        #region Properties

        public string Name
        {
            get { return Idp.Name; }
            set { Idp.Name = value.Trim(); }
        }

        public string BaseUri 
        {
            get { return Idp.BaseUri; }
            set
            {
                Idp.BaseUri = value.Trim();

                // If we have changed the base Uri, we need a new config for either adding or editing.
                if( !Idp.BaseUri.Equals( m_originalBaseUri ) )
                    m_idpConfiguration = RetrieveConfig();
            } 
        }

        /// <summary>
        /// Throws if BaseUri is not an absolute URI.
        /// </summary>
        public string BaseUriHost => new Uri(BaseUri).Host;

        public string ClientId
        {
            get { return Idp.ClientId; }
            set { Idp.ClientId = value.Trim(); }
        }

        public string ClientSecret
        {
            get { return Idp.ClientSecret; }
            set { Idp.ClientSecret = value.Trim(); }
        }

        public string RedirectUri
        {
            get { return Idp.RedirectUri; }
            set { Idp.RedirectUri = value.Trim(); }
        }

        public string EmailDomains
        {
            // ToList makes a new list, so the RemoveAt inside EmailListToString_ does not alter
            // Idp.EmailDomains.
            get { return EmailListToString_( Idp.EmailDomains.ToList(), Int32.MaxValue ); }
            set
            {
                // For example, "a.com; b.com,a.com, " becomes ["a.com", "b.com"]: entries are
                // trimmed, empty ones dropped and duplicates removed.
                var emails = EmailStringToList_( value );
                Idp.EmailDomains = emails;
            }
        }

        // This one is used in the emails, condensed is used in the settings table
        public string EmailDomainsCondensed => EmailListToString_( Idp.EmailDomains.ToList(), MaxEmailCondensedLength );

        public int MaxEmailCondensedLength { get; set; }


        public IdentityProvider Idp { get; }

        // The "back button" in the edit controller should be disabled if we can't edit idp properties, so this requires no validation
        public bool CanEditIdpProperties => true;

        #endregion

        #region Methods

        public async Task<IdentityProviderConfiguration> RetrieveConfig()
        {
            if( !Uri.IsWellFormedUriString( Idp.BaseUri, UriKind.Absolute ) )
                return null;

            var baseUri = new Uri( BaseUri );

            if( baseUri.Scheme != "https" )
                return null;

            Uri uri = new Uri( BaseUri.TrimEnd( '/' ) + k_relativeConfigurationUri );
            return await m_retriever.RetrieveConfiguration(uri).ConfigureAwait( false );
        }

        #endregion

        public int CompareTo( IdentityProviderProxy other )
        {
            return 0;
        }

        #endregion

        #region IValidatable Members
        /// <summary>
        /// Checks run in a fixed order. The first failure shows its own error dialog and returns
        /// false, so the user sees one problem at a time.
        /// </summary>
        public bool Validate()
        {
            if( string.IsNullOrEmpty( Idp.Name ) )
            {
                DisplayInvalidSubmissionText_( Localization.GetString( "OAuthIdpEditNoNameText" ) );
                return false;
            }

            if( !Uri.IsWellFormedUriString( Idp.BaseUri, UriKind.Absolute ) )
            {
                DisplayInvalidSubmissionText_( Localization.GetString( "OAuthIdpEditInvalidBaseUriText" ) );
                return false;
            }
            var baseUri = new Uri( BaseUri );

            if( baseUri.Scheme != "https" )
            {
                DisplayInvalidSubmissionText_( Localization.GetString( "OAuthIdpEditBaseUriNotHttpsText" ) );
                return false;
            }

            if( string.IsNullOrEmpty( Idp.ClientId ) )
            {
                DisplayInvalidSubmissionText_( Localization.GetString( "OAuthIdpEditNoClientIdText" ) );
                return false;
            }

            if( !Uri.IsWellFormedUriString( Idp.RedirectUri, UriKind.Absolute ) )
            {
                DisplayInvalidSubmissionText_( Localization.GetString( "OAuthIdpEditInvalidRedirectUriText" ) );
                return false;
            }

            if( Idp.EmailDomains.ToList().Count == 0 )
            {
                DisplayInvalidSubmissionText_( Localization.GetString( "OAuthIdpEditNoEmailDomainsText" ) );
                return false;
            }
            // The regex accepts dot-separated labels made of letters, digits, '*' and '-'. For
            // example, "*.example.com" passes, while "a..b" and "a_b.com" fail.
            foreach( var email in Idp.EmailDomains )
            {
                if( !ValidateEmailDomain_( email ) )
                {
                    DisplayInvalidSubmissionText_( Localization.GetString( "OAuthIdpEditEmailDomainInvalidText" ) % email );
                    return false;
                }

            }
            // Validate duplicates with the other Idp's
            foreach( var idpProxy in m_idps )
            {
                // Only check for repeated values if we're editing
                if( idpProxy.Idp.Id.GidAsString.Equals( Idp.Id.GidAsString ) )
                    continue;

                // Entries whose gid string matches this provider were skipped above, so an edited
                // provider does not clash with its own listing. The name comparison is ordinal and
                // case-sensitive.
                if( Name.Equals( idpProxy.Name ) )
                {
                    DisplayInvalidSubmissionText_( Localization.GetString( "OAuthIdpEditNameRepeatedText" ) );
                    return false;
                }

                if( baseUri.GetLeftPart( UriPartial.Path ) == new Uri( idpProxy.BaseUri ).GetLeftPart( UriPartial.Path ) )
                {
                    DisplayInvalidSubmissionText_( Localization.GetString( "OAuthIdpEditBaseUriRepeatedText" ) );
                    return false;
                }

                // Find the intersection of Emails from old Idp to see if any of the new Domains are repeated
                var emailDomainIntersect = Idp.EmailDomains.Where( domain => idpProxy.Idp.EmailDomains.Contains( domain ) ).ToList();
                // Domains are compared as exact strings, so "A.com" and "a.com" do not clash. The
                // message names the first shared domain and the other provider.
                if( emailDomainIntersect.Count() != 0 )
                {
                    DisplayInvalidSubmissionText_( Localization.GetString( "OAuthIdpEditEmailDomainRepeatedText" ) % emailDomainIntersect.FirstOrDefault() % idpProxy.Name );
                    return false;
                }
            }

            // Need to get a new config because we changed the base Uri
            if( !Idp.BaseUri.Equals( m_originalBaseUri ) )
            {
                // Result blocks the calling thread until the fetch finishes. A null result,
                // meaning unreachable or unparseable, is stored on Idp and then reported by the
                // validator as unreachable.
                Idp.Configuration = m_idpConfiguration.Result;
                var configUri = new Uri( BaseUri.TrimEnd( '/' ) + k_relativeConfigurationUri );
                // The full well-known URL is passed so that error messages name the address that
                // was fetched.
                return m_validator.Validate( Idp.Configuration, configUri.ToString() );
            }
            // Else set the config to null so we don't realtime update it if we tried N-P and then N again
            Idp.Configuration = null;
            // With Configuration left null, IdentityProviderManager.Update rewrites only the
            // metadata key.
            return true;
        }
        #endregion

        #region Private Methods

        private bool ValidateEmailDomain_( string email )
        {
            const string regex = @"^[0-9a-zA-Z\*-]+(\.[0-9a-zA-Z\*-]+)*$";
            return Regex.Match( email, regex ).Success;
        }

        /// <summary>
        /// Shows a modal error box with an empty caption and a single OK button.
        /// </summary>
        private void DisplayInvalidSubmissionText_( string text )
        {
            m_dialogService.ShowModalMessageBox( text, "", Buttons.Ok, Icon.Error );
        }

        private List<string> EmailStringToList_( string emailListString )
        {
            char[] separators = { ';', ',' };

            return emailListString.Split( separators )
                                  .Select( email => email.Trim() )
                                  .Where( email => !string.IsNullOrEmpty( email ) )
                                  .Distinct()
                                  .ToList();
        }

        /// <summary>
        /// Mutates emailList by removing its last element, so callers pass a copy. Worked example
        /// with maxChars 30 and ["alpha.example.com" (17), "beta.example.com" (16)]: the first
        /// domain needs 17+3=20 and fits, and ", " brings the length to 19. The last domain needs
        /// 16 but only 11 remain. Since 11 ≥ 4+3, it is cut to 30−19−3=8 characters, which gives
        /// "alpha.example.com, beta.exa..." at exactly 30.
        /// </summary>
        private string EmailListToString_( List<string> emailList, int maxChars = Int32.MaxValue )
        {
            const int minCharsToShow = 4;
            const string ellipsisStr = "...";
            const string separator = ", ";
            const int avgDomainLength = 15;

            if( emailList.Count == 0 )
                return string.Empty;

            // The capacity is only an estimate: 15 characters per domain, capped at maxChars.
            var sb = new StringBuilder( Math.Min( emailList.Count * avgDomainLength, maxChars ) );

            // The last domain is held back because it needs no reserved room for a trailing
            // ellipsis, unlike the others.
            var lastDomain = emailList.Last();
            emailList.RemoveAt( emailList.Count - 1 );
            var isLastDomainShown = true;

            foreach( var domain in emailList )
            {
                // A true result means the text was cut and ended with an ellipsis. The loop stops
                // and the last domain is not appended.
                var appendLastDomain = AppendDomain_( sb, domain, separator, ellipsisStr, maxChars, minCharsToShow, false );

                if( appendLastDomain )
                {
                    isLastDomainShown = false;
                    break;
                }

                // A separator is added only after a domain that fit completely.
                sb.Append( separator );
            }
            // Append last domain (does not add ellipsis after it if it gets cut off )
            if( isLastDomainShown )
                AppendDomain_( sb, lastDomain, separator, ellipsisStr, maxChars, minCharsToShow, true );

            return sb.ToString();
        }

        // Extra logic for trimming single domains with ellipsis
        // Returns true if adding the ellipses at the end (something got cut off)
        private bool AppendDomain_( StringBuilder sb, string domain, string separator, string ellipsisStr, int maxChars, int minCharsToShow, bool lastElement )
        {
            // Domains other than the last reserve room for "..." so that a later cut still fits
            // within maxChars.
            var domainLength = domain.Length + ( lastElement ? 0 : ellipsisStr.Length );

            // Can fit full string in
            if( maxChars - sb.Length >= domainLength )
            {
                sb.Append( domain );
                return false;
            }

            // A partial domain is shown only if at least four of its characters plus the ellipsis
            // fit.
            var hasSpaceToShowDomain = maxChars - sb.Length >= minCharsToShow + ellipsisStr.Length;
            // Can't fit full string in, but we can show at least x chars from it
            if( hasSpaceToShowDomain )
            {
                // Fills the builder exactly up to maxChars, ellipsis included.
                sb.Append( domain.Substring( 0, maxChars - sb.Length - ellipsisStr.Length ) );
                sb.Append( ellipsisStr );
            }
            // Can't show any from the last domain. Trimming settings are wrong.
            else
            {
                // Drops the trailing separator before the ellipsis. For example, "a.com, " with no
                // room left becomes "a.com...".
                sb.Remove( sb.Length - separator.Length, separator.Length );
                sb.Append( ellipsisStr );
            }

            return true;
        }
        #endregion
    }
}
