/*
 * Models an identity provider's discovery metadata. The JSON property names follow the OpenID
 * Connect discovery document. The four endpoint URLs are not stored as fields; each lives in a
 * dictionary keyed by endpoint type, and that dictionary is the only part exposed to protobuf,
 * through Endpoints. The supported-value lists travel only through JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ProtoBuf;

namespace GuiClr.App.LoginMgmt
{
    [ProtoContract]
    public class IdentityProviderConfiguration
    {
        public IdentityProviderConfiguration()
        {
            // Starts empty, so reading any endpoint URL before it has been set throws
            // KeyNotFoundException.
            m_endpoints = new Dictionary<IdentityProviderEndpointType, IdentityProviderEndpoint>();
            ResponseTypes = new List<string>();
            CodeChallengeMethods = new List<string>();
            Scopes = new List<string>();
            GrantTypes = new List<string>();
        }

        [JsonProperty("authorization_endpoint")]
        public string AuthorizationEndpoint
        {
            get { return m_endpoints[IdentityProviderEndpointType.AuthorizationEndpoint].Url; } 
            // Each setter replaces the whole entry with a new endpoint object tagged with the
            // matching type. Setting the same URL twice leaves a single entry.
            set { m_endpoints[IdentityProviderEndpointType.AuthorizationEndpoint] = new IdentityProviderEndpoint(value, IdentityProviderEndpointType.AuthorizationEndpoint); }
        }

        [JsonProperty("token_endpoint")]
        public string TokenEndpoint
        {
            get { return m_endpoints[IdentityProviderEndpointType.TokenEndpoint].Url; }
            set { m_endpoints[IdentityProviderEndpointType.TokenEndpoint] = new IdentityProviderEndpoint(value, IdentityProviderEndpointType.TokenEndpoint); }
        }

        [JsonProperty("jwks_uri")]
        public string JwksUri
        {
            get { return m_endpoints[IdentityProviderEndpointType.JwksUri].Url; }
            set { m_endpoints[IdentityProviderEndpointType.JwksUri] = new IdentityProviderEndpoint(value, IdentityProviderEndpointType.JwksUri); }
        }

        [JsonProperty("userinfo_endpoint")]
        public string UserinfoEndpoint
        {
            get { return m_endpoints[IdentityProviderEndpointType.UserinfoEndpoint].Url; }
            set { m_endpoints[IdentityProviderEndpointType.UserinfoEndpoint] = new IdentityProviderEndpoint(value, IdentityProviderEndpointType.UserinfoEndpoint); }
        }

        /// <summary>
        /// The four lists are initialized empty so callers can append without null checks. A JSON
        /// null would still overwrite them with null.
        /// </summary>
        [JsonProperty("response_types_supported")]
        public List<string> ResponseTypes { get; set; }

        [JsonProperty("code_challenge_methods_supported")]
        public List<string> CodeChallengeMethods { get; set; }

        [JsonProperty("scopes_supported")]
        public List<string> Scopes { get; set; }

        [JsonProperty("grant_types_supported")]
        public List<string> GrantTypes { get; set; }

        [ProtoMember(1)]
        public IEnumerable<IdentityProviderEndpoint> Endpoints
        {
            // Returns the live dictionary values. The order follows the dictionary, not the
            // endpoint type.
            get { return m_endpoints.Values; }
            set
            {
                // Rebuilds the dictionary from scratch. Two endpoints with the same Type make Add
                // throw ArgumentException, and a null value throws as soon as the loop starts.
                m_endpoints = new Dictionary<IdentityProviderEndpointType, IdentityProviderEndpoint>();
                foreach (IdentityProviderEndpoint endpoint in value)
                {
                    m_endpoints.Add(endpoint.Type, endpoint);
                }
            }
        }

        private Dictionary<IdentityProviderEndpointType, IdentityProviderEndpoint> m_endpoints;
    }
}
