/*
 * Declares a protobuf-net message describing one server: an optional id as raw bytes, an optional
 * name, and two repeated endpoint lists with different element types. The optional scalars use
 * null for absence, with Specified and ShouldSerialize members deciding what is written. The lists
 * are fixed instances that deserialization appends to, setters raise PropertyChanged, and fields
 * with undeclared numbers are kept in an extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnSys.ClusterMgmt
{

    #region Messages
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MemberInfo")]
    public class MemberInfo : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// No default is substituted, so an absent id reads as null; assigning any array, even an
        /// empty one, marks field 1 as present.
        /// </summary>
        private byte[] _serverId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"serverId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] serverId
        {
            get { return _serverId; }
            set { _serverId = value; OnPropertyChanged("serverId"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool serverIdSpecified
        {
            get { return _serverId != null; }
            set
            {
                if (value == (_serverId == null))
                    _serverId = value ? this.serverId : (byte[])null;
            }
        }
        private bool ShouldSerializeserverId() => serverIdSpecified;
        private void ResetserverId() => serverIdSpecified = false;

        /// <summary>
        /// Repeated field 2. The list object is never replaced, so callers add endpoints in place
        /// without PropertyChanged being raised, and deserializing into an existing instance
        /// appends to the entries already here.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.Net.MetaEndpointIp> _tcpEndpoints = new global::System.Collections.Generic.List<Pb.Net.MetaEndpointIp>();
        [global::ProtoBuf.ProtoMember(2, Name = @"tcpEndpoints", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.Net.MetaEndpointIp> tcpEndpoints
        {
            get { return _tcpEndpoints; }
        }

        /// <summary>
        /// Repeated field 3, with a different element type from tcpEndpoints; an empty list writes
        /// nothing on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.Net.EndpointIp> _udpEndpoints = new global::System.Collections.Generic.List<Pb.Net.EndpointIp>();
        [global::ProtoBuf.ProtoMember(3, Name = @"udpEndpoints", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.Net.EndpointIp> udpEndpoints
        {
            get { return _udpEndpoints; }
        }
        private string _serverName;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"serverName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string serverName
        {
            // Returns an empty string when absent; serverNameSpecified tells a name that was never
            // sent from one sent empty.
            get { return _serverName ?? ""; }
            set { _serverName = value; OnPropertyChanged("serverName"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool serverNameSpecified
        {
            get { return _serverName != null; }
            set
            {
                if (value == (_serverName == null))
                    _serverName = value ? this.serverName : (string)null;
            }
        }
        private bool ShouldSerializeserverName() => serverNameSpecified;
        private void ResetserverName() => serverNameSpecified = false;
        #region INotifyPropertyChanged implementation

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        #endregion
        /// <summary>
        /// Stays null until protobuf-net needs to store fields whose numbers this class does not
        /// declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    #endregion

}
