/*
 * Maps provider metadata onto a dictionary of endpoints keyed by endpoint type. The JSON names
 * match OpenID Connect discovery fields. The four endpoint properties read and write that
 * dictionary by key. Protobuf carries only the endpoint list through Endpoints, which rebuilds the
 * dictionary when set.
 */
using Newtonsoft.Json;
using ProtoBuf;
using System.Collections.Generic;

namespace GuiClr.Setup.UserMgmt {
	[ProtoContract]
	public class IdentityProviderConfiguration {
		/// <summary>
		/// Holds at most one endpoint per type; it is the only store behind the four endpoint URL
		/// properties.
		/// </summary>
		Dictionary<IdentityProviderEndpointType, IdentityProviderEndpoint> m_endpoints;
		[JsonProperty("authorization_endpoint")]
		public string AuthorizationEndpoint {
			// Throws KeyNotFoundException if no Authorize endpoint has been set, and the other
			// three getters do the same for their types.
			get { return m_endpoints[IdentityProviderEndpointType.Authorize].Url; }
			// Assigning by indexer replaces any earlier endpoint of this type, so repeated sets
			// never throw.
			set { m_endpoints[IdentityProviderEndpointType.Authorize] = new IdentityProviderEndpoint(value, IdentityProviderEndpointType.Authorize); }
		}

		[JsonProperty("token_endpoint")]
		public string TokenEndpoint {
			get { return m_endpoints[IdentityProviderEndpointType.Token].Url; }
			set { m_endpoints[IdentityProviderEndpointType.Token] = new IdentityProviderEndpoint(value, IdentityProviderEndpointType.Token); }
		}

		[JsonProperty("jwks_uri")]
		public string JwksUri {
			get { return m_endpoints[IdentityProviderEndpointType.Keys].Url; }
			set { m_endpoints[IdentityProviderEndpointType.Keys] = new IdentityProviderEndpoint(value, IdentityProviderEndpointType.Keys); }
		}

		[JsonProperty("userinfo_endpoint")]
		public string UserinfoEndpoint {
			get { return m_endpoints[IdentityProviderEndpointType.Userinfo].Url; }
			set { m_endpoints[IdentityProviderEndpointType.Userinfo] = new IdentityProviderEndpoint(value, IdentityProviderEndpointType.Userinfo); }
		}

		[JsonProperty("response_types_supported")]
		public List<string> ResponseTypes { get; set; }

		[JsonProperty("code_challenge_methods_supported")]
		public List<string> CodeChallengeMethods { get; set; }

		[JsonProperty("scopes_supported")]
		public List<string> Scopes { get; set; }

		[JsonProperty("grant_types_supported")]
		public List<string> GrantTypes { get; set; }

		[ProtoMember(1)]
		public IEnumerable<IdentityProviderEndpoint> Endpoints {
			get { return m_endpoints.Values; }
			// Replaces the dictionary rather than merging into it. Add throws if two items share a
			// Type, and a null value throws in foreach.
			set {
				m_endpoints = new Dictionary<IdentityProviderEndpointType, IdentityProviderEndpoint>();
				foreach(var item in value) {
					m_endpoints.Add(item.Type, item);
				}
			}
		}

		/// <summary>
		/// Starts the map empty so that the endpoint setters can assign by key; the four lists
		/// start empty rather than null.
		/// </summary>
		public IdentityProviderConfiguration() {
			m_endpoints = new Dictionary<IdentityProviderEndpointType, IdentityProviderEndpoint>();
			ResponseTypes = new List<string>();
			CodeChallengeMethods = new List<string>();
			Scopes = new List<string>();
			GrantTypes = new List<string>();
		}
	}

	[ProtoContract]
	public class IdentityProviderEndpoint {
		[ProtoMember(1)]
		public IdentityProviderEndpointType Type { get; set; }

		[ProtoMember(2)]
		public string Url { get; set; }

		public IdentityProviderEndpoint() { }

		public IdentityProviderEndpoint(string url, IdentityProviderEndpointType type) {
			Url = url;
			Type = type;
		}

		/// <summary>
		/// The enum prints by name, e.g. a Token endpoint gives "Token: " followed by its Url.
		/// </summary>
		public override string ToString() {
			return Type + ": " + Url;
		}
	}
}
