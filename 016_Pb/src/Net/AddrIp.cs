/*
 * Holds an IP address as a protobuf message: a type tag, an IPv4 value, IPv6 bytes and an IPv6
 * scope id, each optional and tracked for presence. Each scalar sits in a nullable backing field,
 * where null means absent. The public getter substitutes a default, the Specified property reports
 * and toggles presence, and the ShouldSerialize/Reset pair lets protobuf-net skip absent fields.
 * Every public setter raises PropertyChanged with the member's name. Nothing here ties addr_type
 * to which address field is filled, so any combination is accepted.
 */
namespace Pb.Net {
    using scg = global::System.Collections.Generic;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddrIp")]
    public class AddrIp : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the given name; setters call it after every assignment,
        /// including one that stores the same value again.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The wire values are the explicit numbers 1 and 2 given in the attributes, not positions
        /// in the declaration.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"AddrIpType")]
        public enum AddrIpType
        {
            [global::ProtoBuf.ProtoEnum(Name = @"ADDR_IP_V4", Value = 1)]
            ADDR_IP_V4 = 1,

            [global::ProtoBuf.ProtoEnum(Name = @"ADDR_IP_V6", Value = 2)]
            ADDR_IP_V6 = 2
        }

        private AddrIpType? _addr_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"addr_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AddrIpType addr_type
        {
            // Absent reads as ADDR_IP_V4, so the getter alone cannot tell an explicit V4 from an
            // unset field; addr_typeSpecified tells them apart.
            get { return _addr_type ?? AddrIpType.ADDR_IP_V4; }
            set { _addr_type = value; OnPropertyChanged("addr_type"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool addr_typeSpecified
        {
            get { return _addr_type != null; }
            // Acts only when the requested state differs from the current one. Setting true on an
            // unset field stores the getter's default, ADDR_IP_V4, which is then serialized;
            // setting false clears it to null. The field is written directly, so no
            // PropertyChanged is raised.
            set { if (value == (_addr_type == null)) _addr_type = value ? this.addr_type : (AddrIpType?)null; }
        }

        private bool ShouldSerializeaddr_type() { return addr_typeSpecified; }
        private void Resetaddr_type() { addr_typeSpecified = false; }

        private uint? _addr_ipV4;
        /// <summary>
        /// FixedSize writes the value as four raw bytes on the wire rather than as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "addr_ipV4", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint addr_ipV4
        {
            get { return _addr_ipV4 ?? 0; }
            set { _addr_ipV4 = value; OnPropertyChanged("addr_ipV4"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool addr_ipV4Specified
        {
            get { return _addr_ipV4 != null; }
            set { if (value == (_addr_ipV4 == null)) _addr_ipV4 = value ? this.addr_ipV4 : (uint?)null; }
        }

        private bool ShouldSerializeaddr_ipV4() { return addr_ipV4Specified; }
        private void Resetaddr_ipV4() { addr_ipV4Specified = false; }

        private byte[] _addr_ipV6;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "addr_ipV6", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] addr_ipV6
        {
            get { return _addr_ipV6; }
            set { _addr_ipV6 = value; OnPropertyChanged("addr_ipV6"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool addr_ipV6Specified
        {
            get { return _addr_ipV6 != null; }
            // Setting true while unset copies the getter result, which is itself null for this
            // array member, so the field stays absent; only assigning an array makes it present.
            set { if (value == (_addr_ipV6 == null)) _addr_ipV6 = value ? this.addr_ipV6 : null; }
        }

        private bool ShouldSerializeaddr_ipV6() { return addr_ipV6Specified; }
        private void Resetaddr_ipV6() { addr_ipV6Specified = false; }

        private uint? _addr_ipV6_scoped_id;
        /// <summary>
        /// Encoded as a varint; the getter reads 0 when the field is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "addr_ipV6_scoped_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint addr_ipV6_scoped_id
        {
            get { return _addr_ipV6_scoped_id ?? 0; }
            set { _addr_ipV6_scoped_id = value; OnPropertyChanged("addr_ipV6_scoped_id"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool addr_ipV6_scoped_idSpecified
        {
            get { return _addr_ipV6_scoped_id != null; }
            set { if (value == (_addr_ipV6_scoped_id == null)) _addr_ipV6_scoped_id = value ? this.addr_ipV6_scoped_id : (uint?)null; }
        }

        private bool ShouldSerializeaddr_ipV6_scoped_id() { return addr_ipV6_scoped_idSpecified; }
        private void Resetaddr_ipV6_scoped_id() { addr_ipV6_scoped_idSpecified = false; }

        /// <summary>
        /// Holds fields the contract does not map, created on demand by protobuf-net's Extensible
        /// helper when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
