/*
 * Pairs an AddrIp with a port and an optional fully qualified name as a protobuf message. The
 * address is a nested message whose presence is simply a non-null reference. Port and fqdn use
 * nullable backing fields with Specified flags and ShouldSerialize/Reset hooks. Every public
 * setter raises PropertyChanged.
 */
namespace Pb.Net {
    using scg = global::System.Collections.Generic;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EndpointIp")]
    public class EndpointIp : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        private AddrIp _ipAddr;
        /// <summary>
        /// There is no Specified flag here: DefaultValue(null) marks null as the default, and the
        /// getter returns null when absent, so callers must check it before reading the address
        /// fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "ipAddr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AddrIp ipAddr
        {
            get { return _ipAddr; }
            set { _ipAddr = value; OnPropertyChanged("ipAddr"); }
        }

        private uint? _port;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint port
        {
            // Port 0 cannot be told from an absent port through the getter, yet assigning 0 still
            // makes portSpecified true and the field is written. Nothing here limits the value to
            // the 16-bit port range.
            get { return _port ?? 0; }
            set { _port = value; OnPropertyChanged("port"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool portSpecified
        {
            get { return _port != null; }
            set { if (value == (_port == null)) _port = value ? this.port : (uint?)null; }
        }

        private bool ShouldSerializeport() { return portSpecified; }
        private void Resetport() { portSpecified = false; }

        private string _fqdn;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "fqdn", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string fqdn
        {
            get { return _fqdn ?? ""; }
            set { _fqdn = value; OnPropertyChanged("fqdn"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fqdnSpecified
        {
            get { return _fqdn != null; }
            // Switching presence on stores "" from the getter and switching it off nulls the
            // field; neither path raises PropertyChanged.
            set { if (value == (_fqdn == null)) _fqdn = value ? fqdn : null; }
        }

        private bool ShouldSerializefqdn() { return fqdnSpecified; }
        private void Resetfqdn() { fqdnSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
