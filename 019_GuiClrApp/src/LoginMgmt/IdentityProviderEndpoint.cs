using ProtoBuf;

namespace GuiClr.App.LoginMgmt
{
    /// <summary>
    /// Type is the dictionary key in IdentityProviderConfiguration. ToString prints the type name,
    /// ": ", then Url.
    /// </summary>
    [ProtoContract]
    public class IdentityProviderEndpoint
    {
        public IdentityProviderEndpoint()
        {
        }

        public IdentityProviderEndpoint(string url, IdentityProviderEndpointType type)
        {
            Url = url;
            Type = type;
        }

        [ProtoMember(1)]
        public IdentityProviderEndpointType Type { get; set; }

        [ProtoMember(2)]
        public string Url { get; set; }

        public override string ToString()
        {
            return Type + ": " + Url;
        }
    }
}
