/*
 * Holds one identity provider's connection settings as a protobuf contract. It offers three
 * constructors: an empty one for deserializers, one that makes a blank entry with a fresh
 * cluster-scoped id, and a field-by-field copy. Configuration is neither serialized, copied nor
 * compared. ToString leaves out the client secret and the email domains.
 */
using GuiClr.App;
using ProtoBuf;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.Setup.UserMgmt {
	[ProtoContract]
	public class IdentityProvider {
		[ProtoMember(1)]
		public IdentityProviderGid Id { get; set; }

		[ProtoMember(2)]
		public string Name { get; set; }

		[ProtoMember(3)]
		public string BaseUri { get; set; }

		[ProtoMember(4)]
		public string ClientId { get; set; }

		[ProtoMember(5)]
		public string ClientSecret { get; set; }

		[ProtoMember(6)]
		public string RedirectUri { get; set; }

		private List<string> m_emailDomains = new List<string>();
		[ProtoMember(7)]
		public IEnumerable<string> EmailDomains {
			get { return m_emailDomains; }
			// A null value throws here, since ToList is called on it; the getter returns an empty
			// list until a list is set.
			set { m_emailDomains = value.ToList(); }
		}

		public IdentityProviderConfiguration Configuration { get; set; }

		public IdentityProvider() { }

		public IdentityProvider(IdentityProviderGid id, string name, string baseUri, string clientId, string clientSecret, string redirectUri, IEnumerable<string> emailDomains) {
			Id = id;
			Name = name;
			BaseUri = baseUri;
			ClientId = clientId;
			ClientSecret = clientSecret;
			RedirectUri = redirectUri;
			// ToList gives this instance its own list, so a copy never shares the source's domain
			// list; a null argument throws.
			m_emailDomains = emailDomains.ToList();
		}
		
		/// <summary>
		/// The Id comes from IdentityProviderGid.Generate for the cluster, and every string starts
		/// as empty rather than null.
		/// </summary>
		public IdentityProvider(ClusterGid clusterGid)
			: this(
				IdentityProviderGid.Generate(clusterGid),
				"",
				"",
				"",
				"",
				"",
				new List<string>()
			) {
		}

		public IdentityProvider(IdentityProvider idp)
			: this(
				idp.Id,
				idp.Name,
				idp.BaseUri,
				idp.ClientId,
				idp.ClientSecret,
				idp.RedirectUri,
				idp.EmailDomains
			) {
		}

		public override string ToString() {
			// If Id is null, Id?.GidAsString is null and the concatenation prints nothing after
			// "Gid: ".
			return "Name: " + Name
				+ ", Gid: " + Id?.GidAsString
				+ ", BaseUri: " + BaseUri
				+ ", ClientId: " + ClientId
				+ ", RedirectUri: " + RedirectUri;
		}

		public override bool Equals(object obj) {
			if(obj is IdentityProvider) {
				IdentityProvider idp = (IdentityProvider)obj;
				if(Name == idp.Name && ClientId == idp.ClientId && ClientSecret == idp.ClientSecret) {
					// Ids compare by their string form, so two null Ids count as equal. Domains
					// must match in the same order: [a, b] against [b, a] is unequal.
					if(Id?.GidAsString == idp.Id?.GidAsString && BaseUri == idp.BaseUri && RedirectUri == idp.RedirectUri && EmailDomains.SequenceEqual(idp.EmailDomains)) {
						return true;
					}
				}
			}
			return false;
		}
	}
}
