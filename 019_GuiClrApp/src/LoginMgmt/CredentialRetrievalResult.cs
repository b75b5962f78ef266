/*
 * Lists the outcomes of fetching credentials: success, three OAuth failure kinds, or unknown.
 */
namespace GuiClr.App.LoginMgmt
{
    public enum CredentialRetrievalResult
    {
        Success,
        OauthDomainNotSupported,
        OauthUserError,
        OauthTokenRetrievalFailed,
        Unknown
    }
}
