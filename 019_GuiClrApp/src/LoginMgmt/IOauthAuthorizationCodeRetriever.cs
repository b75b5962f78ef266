namespace GuiClr.App.LoginMgmt
{
    /// <summary>
    /// Gets an authorization code by visiting the given URL.
    /// </summary>
    public interface IOauthAuthorizationCodeRetriever
    {
        string RetrieveAuthenticationCode(string url);
    }

    /// <summary>
    /// Identifies Oauth endpoints in IdP's json configuration
    /// Values are indicies into the arrays
    /// </summary>
    public enum IdentityProviderEndpointType : short
    {
        /// <summary>
        /// The values are array indices, so do not renumber them; -1 marks an endpoint with no
        /// entry.
        /// </summary>
        Unknown = -1,
        Authorize = 0,
        Token = 1,
        Keys = 2,
        Userinfo = 3,

        // The names of the discovery document's fields, as IdentityProviderConfiguration uses them.
        AuthorizationEndpoint = Authorize,
        TokenEndpoint = Token,
        JwksUri = Keys,
        UserinfoEndpoint = Userinfo,
    }
}
