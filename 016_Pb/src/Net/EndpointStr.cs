/*
 * Carries the address as an AddrStr string wrapper rather than an AddrIp. The wrapper is a nested
 * message whose presence is its non-null reference. Port and fqdn are tracked through nullable
 * backing fields. protobuf-net consults the ShouldSerialize hooks so that only present scalars are
 * written, and each public setter raises PropertyChanged.
 */
namespace Pb.Net {
    using scg = global::System.Collections.Generic;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EndpointStr")]
    public class EndpointStr : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        private AddrStr _addr;
        /// <summary>
        /// An absent addr reads as null, so callers reading addr.addr must check the wrapper first;
        /// once the wrapper exists, its own getter turns an unset string into "".
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "addr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AddrStr addr
        {
            get { return _addr; }
            set { _addr = value; OnPropertyChanged("addr"); }
        }

        private uint? _port;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint port
        {
            // Absent and explicit 0 both read 0, and portSpecified separates them: after port = 0
            // it is true and tag 2 is written as a varint 0.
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
            // Changes presence only when the request differs from the current state; turning it on
            // copies "" from the getter.
            set { if (value == (_fqdn == null)) _fqdn = value ? fqdn : null; }
        }

        private bool ShouldSerializefqdn() { return fqdnSpecified; }
        private void Resetfqdn() { fqdnSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
