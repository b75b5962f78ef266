/*
 * Holds one identity provider's client settings, serializable both by protobuf-net, through
 * numbered members, and by Newtonsoft JSON. The JSON form is what the server's identity-provider
 * endpoint returns, and it includes the Configuration with the endpoint URLs. The protobuf form
 * carries only the seven numbered members. Equals compares the client settings and the email
 * domains regardless of order, but ignores Configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using ProtoBuf;

namespace GuiClr.App.LoginMgmt
{
    [ProtoContract]
    public class IdentityProvider
    {
        public IdentityProvider()
        {
        }

        /// <summary>
        /// Copies emailDomains into a private list with ToList, so later changes to the caller's
        /// sequence do not affect this instance. A null sequence makes ToList throw
        /// ArgumentNullException.
        /// </summary>
        public IdentityProvider(IdentityProviderGid id,
                                string name,
                                string baseUri,
                                string clientId,
                                string clientSecret,
                                string redirectUri,
                                IEnumerable<string> emailDomains)
        {
            Id = id;
            Name = name;
            BaseUri = baseUri;
            ClientId = clientId;
            ClientSecret = clientSecret;
            RedirectUri = redirectUri;
            m_emailDomains = emailDomains.ToList();
        }

        /// <summary>
        /// Creates a blank provider whose Id is freshly generated from the cluster gid. All string
        /// fields are empty and the domain list is empty.
        /// </summary>
        public IdentityProvider(ClusterGid clusterGid)
            : this(IdentityProviderGid.Generate(clusterGid), String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, new List<string>())
        {
        }

        /// <summary>
        /// Copy constructor. The domain list is copied into a new list. Configuration is not copied
        /// and stays null on the new instance.
        /// </summary>
        public IdentityProvider(IdentityProvider idp)
            : this(idp.Id, idp.Name, idp.BaseUri, idp.ClientId, idp.ClientSecret, idp.RedirectUri, idp.EmailDomains)
        {
        }

        [ProtoMember(1)]
        public IdentityProviderGid Id { get; set; }

        [ProtoMember(2)]
        public string Name { get; set; }

        [ProtoMember(3)]
        public string BaseUri { get; set; }

        /// <summary>
        /// Only ClientId and RedirectUri have snake_case JSON names. The other simple properties
        /// serialize under their C# names.
        /// </summary>
        [ProtoMember(4)]
        [JsonProperty("client_id")]
        public string ClientId { get; set; }

        [ProtoMember(5)]
        public string ClientSecret { get; set; }

        [ProtoMember(6)]
        [JsonProperty("redirect_uri")]
        public string RedirectUri { get; set; }

        [ProtoMember(7)]
        public IEnumerable<string> EmailDomains
        {
            get { return m_emailDomains; }
            // The setter copies the incoming sequence, so the stored list is never shared with the
            // caller.
            set { m_emailDomains = value.ToList(); }
        }

        /// <summary>
        /// This property has no ProtoMember, so the protobuf form drops it and only JSON carries
        /// it.
        /// </summary>
        [JsonProperty("configuration")]
        public IdentityProviderConfiguration Configuration { get; set; }

        public override bool Equals(object obj)
        {
            if (!(obj is IdentityProvider))
                return false;

            var otherIdp = (IdentityProvider)obj;
            // Ids are compared by their string form, with null-safe access, so two null Ids count
            // as equal. Domains are sorted before comparing, so ["b","a"] equals ["a","b"], while
            // ["a","a"] does not equal ["a"].
            if (Name == otherIdp.Name &&
                ClientId == otherIdp.ClientId &&
                ClientSecret == otherIdp.ClientSecret &&
                Id?.GidAsString == otherIdp.Id?.GidAsString &&
                BaseUri == otherIdp.BaseUri &&
                RedirectUri == otherIdp.RedirectUri &&
                EmailDomains.OrderBy(t => t).SequenceEqual(otherIdp.EmailDomains.OrderBy(t => t)))
            {
                return true;
            }

            return false;
        }

        private List<string> m_emailDomains;
    }
}
