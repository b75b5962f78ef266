/*
 * Describes an address and port range as four optional ProtoBuf fields: start_address and
 * end_address as strings, and start_port and end_port as unsigned numbers. Each uses a nullable
 * backing field so that presence is tracked separately from value. String getters return "" when
 * unset and port getters return 0, while the Specified flags and ShouldSerialize hooks decide
 * which fields are written. Values are stored as given, without parsing or ordering checks.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnServ.Firewall
{
    [global::ProtoBuf.ProtoContract(Name = @"IPEndPointRange")]
    [global::System.Serializable]
    public class IPEndPointRange : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null marks an address as absent. An empty string assigned through the setter counts as
        /// present and is written as an empty field.
        /// </summary>
        private string _start_address;
        private string _end_address;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"start_address", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string start_address
        {
            // Returns "" when unset, so callers need start_addressSpecified to tell an absent
            // address from an empty one.
            get => _start_address ?? "";
            set { _start_address = value; OnPropertyChanged("start_address"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool start_addressSpecified
        {
            get => _start_address != null;
            // Turning presence on stores "" from the getter, and turning it off nulls the field
            // without raising PropertyChanged. Repeating the current state does nothing.
            set { if (value == (_start_address == null)) _start_address = value ? this.start_address : (string)null; }
        }
        private bool ShouldSerializestart_address() => start_addressSpecified;
        private void Resetstart_address() => start_addressSpecified = false;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"end_address", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string end_address
        {
            get => _end_address ?? "";
            set { _end_address = value; OnPropertyChanged("end_address"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool end_addressSpecified
        {
            get => _end_address != null;
            set { if (value == (_end_address == null)) _end_address = value ? this.end_address : (string)null; }
        }
        private bool ShouldSerializeend_address() => end_addressSpecified;
        private void Resetend_address() => end_addressSpecified = false;

        private uint? _start_port;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"start_port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint start_port
        {
            // Ports are plain uint with no upper bound here, so a value above 65535 is stored and
            // written unchanged.
            get => _start_port == null ? (uint)0 : _start_port.GetValueOrDefault();
            set { _start_port = value; OnPropertyChanged("start_port"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool start_portSpecified
        {
            get => _start_port != null;
            set { if (value == (_start_port == null)) _start_port = value ? this.start_port : (uint?)null; }
        }
        private bool ShouldSerializestart_port() => start_portSpecified;
        private void Resetstart_port() => start_portSpecified = false;

        private uint? _end_port;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"end_port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint end_port
        {
            // Reads 0 when unset. For example, after start_port = 80 with end_port never assigned,
            // end_port reads 0 and end_portSpecified is false.
            get => _end_port == null ? (uint)0 : _end_port.GetValueOrDefault();
            set { _end_port = value; OnPropertyChanged("end_port"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool end_portSpecified
        {
            get => _end_port != null;
            set { if (value == (_end_port == null)) _end_port = value ? this.end_port : (uint?)null; }
        }
        private bool ShouldSerializeend_port() => end_portSpecified;
        /// <summary>
        /// Reset runs the Specified setter with false, so the field returns to null and is omitted
        /// on the next write.
        /// </summary>
        private void Resetend_port() => end_portSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;

        #region INotifyPropertyChanged implementation

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary> handles notificaton of property change
        /// </summary>
        /// <param name="propertyName">name of the property that has changed
        /// </param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Unknown fields from a decode are kept in this lazily created store.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
