/*
 * Describes one network interface as a protobuf message: its type, receive and transmit
 * capacities, speed, MTU, addresses, physical address, names, gateways and index. Scalar and
 * string members keep a nullable backing field so that absence survives a round trip. Getters
 * substitute 0, "" or INTERFACE_TYPE_UNKNOWN, and each Specified flag with its
 * ShouldSerialize/Reset pair lets protobuf-net write only present fields. The two repeated
 * members, addrs of InterfaceAddr and gateways of AddrIp, are fixed list instances that callers
 * fill in place. Public setters raise PropertyChanged; changes to list contents do not.
 */
namespace Pb.Net {
    using scg = global::System.Collections.Generic;

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Interface")]
    public class Interface : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invoked with the literal member name, so a renamed property needs its string updated to
        /// match.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        private InterfaceType? _inf_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inf_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public InterfaceType inf_type
        {
            // An unset field reads as INTERFACE_TYPE_UNKNOWN, so a reported unknown and a missing
            // field look alike unless inf_typeSpecified is checked.
            get { return _inf_type ?? InterfaceType.INTERFACE_TYPE_UNKNOWN; }
            set { _inf_type = value; OnPropertyChanged("inf_type"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool inf_typeSpecified
        {
            get { return _inf_type != null; }
            // Turning presence on while unset stores INTERFACE_TYPE_UNKNOWN so that it is then
            // serialized, and turning it off nulls the field. A request that matches the current
            // state does nothing, and no event is raised.
            set { if (value == (_inf_type == null)) _inf_type = value ? this.inf_type : (InterfaceType?)null; }
        }

        private bool ShouldSerializeinf_type() { return inf_typeSpecified; }
        private void Resetinf_type() { inf_typeSpecified = false; }

        private ulong? _rx_capacity;
        /// <summary>
        /// The ulong value goes out as a varint, so small capacities take few bytes; 0 is read back
        /// for an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "rx_capacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong rx_capacity
        {
            get { return _rx_capacity ?? 0; }
            set { _rx_capacity = value; OnPropertyChanged("rx_capacity"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rx_capacitySpecified
        {
            get { return _rx_capacity != null; }
            // Works like the other scalar presence toggles: true on an unset field stores 0 and
            // makes it serializable.
            set { if (value == (_rx_capacity == null)) _rx_capacity = value ? this.rx_capacity : (ulong?)null; }
        }

        private bool ShouldSerializerx_capacity() { return rx_capacitySpecified; }
        private void Resetrx_capacity() { rx_capacitySpecified = false; }

        private ulong? _tx_capacity;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "tx_capacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong tx_capacity
        {
            get { return _tx_capacity ?? 0; }
            set { _tx_capacity = value; OnPropertyChanged("tx_capacity"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool tx_capacitySpecified
        {
            get { return _tx_capacity != null; }
            set { if (value == (_tx_capacity == null)) _tx_capacity = value ? this.tx_capacity : (ulong?)null; }
        }

        private bool ShouldSerializetx_capacity() { return tx_capacitySpecified; }
        private void Resettx_capacity() { tx_capacitySpecified = false; }

        private ulong? _speed;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong speed
        {
            // Speed shares the ulong varint encoding, and its units are not fixed by this code.
            get { return _speed ?? 0; }
            set { _speed = value; OnPropertyChanged("speed"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool speedSpecified
        {
            get { return _speed != null; }
            set { if (value == (_speed == null)) _speed = value ? this.speed : (ulong?)null; }
        }

        private bool ShouldSerializespeed() { return speedSpecified; }
        private void Resetspeed() { speedSpecified = false; }

        private uint? _mtu;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "mtu", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint mtu
        {
            // An MTU of 0 from the getter may mean unset, so check mtuSpecified before treating it
            // as a real size.
            get { return _mtu ?? 0; }
            set { _mtu = value; OnPropertyChanged("mtu"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool mtuSpecified
        {
            get { return _mtu != null; }
            set { if (value == (_mtu == null)) _mtu = value ? this.mtu : (uint?)null; }
        }

        private bool ShouldSerializemtu() { return mtuSpecified; }
        private void Resetmtu() { mtuSpecified = false; }

        /// <summary>
        /// The list is readonly and created at construction, so it is never null and cannot be
        /// replaced; protobuf-net adds decoded elements into this same instance.
        /// </summary>
        private readonly scg::List<InterfaceAddr> _addrs = new scg::List<InterfaceAddr>();
        /// <summary>
        /// Tag 10 is declared ahead of physical_addr at tag 9, and wire order follows the attribute
        /// numbers, not source order. A repeated member has no Specified flag: an empty list writes
        /// nothing and reads back empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name = "addrs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public scg::List<InterfaceAddr> addrs
            => _addrs;

        private string _physical_addr;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "physical_addr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string physical_addr
        {
            // Held as a plain string, so its format is whatever the producer stored; absent reads
            // as "".
            get { return _physical_addr ?? ""; }
            set { _physical_addr = value; OnPropertyChanged("physical_addr"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool physical_addrSpecified
        {
            get { return _physical_addr != null; }
            set { if (value == (_physical_addr == null)) _physical_addr = value ? physical_addr : null; }
        }

        private bool ShouldSerializephysical_addr() { return physical_addrSpecified; }
        private void Resetphysical_addr() { physical_addrSpecified = false; }

        private string _name;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            // The name, description and friendly_name strings each fall back to "" when unset, so
            // an explicit empty string is recognized only through the matching Specified flag.
            get { return _name ?? ""; }
            set { _name = value; OnPropertyChanged("name"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
            get { return _name != null; }
            // Turning presence on stores "" and turning it off nulls the field, both without
            // PropertyChanged.
            set { if (value == (_name == null)) _name = value ? name : null; }
        }

        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }

        private string _description;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = "description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string description
        {
            get { return _description ?? ""; }
            set { _description = value; OnPropertyChanged("description"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool descriptionSpecified
        {
            get { return _description != null; }
            set { if (value == (_description == null)) _description = value ? description : null; }
        }

        private bool ShouldSerializedescription() { return descriptionSpecified; }
        private void Resetdescription() { descriptionSpecified = false; }

        private string _friendly_name;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = "friendly_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string friendly_name
        {
            get { return _friendly_name ?? ""; }
            set { _friendly_name = value; OnPropertyChanged("friendly_name"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool friendly_nameSpecified
        {
            get { return _friendly_name != null; }
            set { if (value == (_friendly_name == null)) _friendly_name = value ? friendly_name : null; }
        }

        private bool ShouldSerializefriendly_name() { return friendly_nameSpecified; }
        private void Resetfriendly_name() { friendly_nameSpecified = false; }

        /// <summary>
        /// Each element is an AddrIp message carrying its own type tag and address fields; like
        /// addrs, the list is never null and only changes in place.
        /// </summary>
        private readonly scg::List<AddrIp> _gateways = new scg::List<AddrIp>();
        [global::ProtoBuf.ProtoMember(15, Name = "gateways", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public scg::List<AddrIp> gateways
            => _gateways;

        private uint? _inf_index;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = "inf_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint inf_index
        {
            // The getter returns 0 when the field is unset, so 0 alone does not show that an index
            // was reported.
            get { return _inf_index ?? 0; }
            set { _inf_index = value; OnPropertyChanged("inf_index"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool inf_indexSpecified
        {
            get { return _inf_index != null; }
            set { if (value == (_inf_index == null)) _inf_index = value ? this.inf_index : (uint?)null; }
        }

        private bool ShouldSerializeinf_index() { return inf_indexSpecified; }
        private void Resetinf_index() { inf_indexSpecified = false; }

        /// <summary>
        /// Fields on the wire with tags that no member claims are kept here by protobuf-net,
        /// allocated only when asked with createIfMissing.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
