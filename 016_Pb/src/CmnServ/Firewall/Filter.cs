/*
 * Describes a match rule made of two optional endpoint ranges and two optional enum choices.
 * src_range and dst_range are nested IPEndPointRange messages that are simply null when absent.
 * direction and protocol use nullable backing fields whose getters fall back to DIRECTION_BOTH and
 * PROTOCOL_BOTH. Presence of the enums is tracked by their Specified flags, and ProtoBuf writes
 * only the members that are present.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnServ.Firewall
{
    [global::ProtoBuf.ProtoContract(Name = @"Filter")]
    [global::System.Serializable]
    public class Filter : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private IPEndPointRange _src_range;
        private IPEndPointRange _dst_range;

        /// <summary>
        /// There is no Specified flag here: the field is written only when the reference is
        /// non-null, and assigning null removes it. PropertyChanged reports the reassignment only,
        /// not edits made inside the range object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"src_range", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public IPEndPointRange src_range
        {
            get => _src_range;
            set { _src_range = value; OnPropertyChanged("src_range"); }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"dst_range", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public IPEndPointRange dst_range
        {
            get => _dst_range;
            set { _dst_range = value; OnPropertyChanged("dst_range"); }
        }

        private Direction? _direction;
        /// <summary>
        /// Enums use TwosComplement, so the enum's numeric value goes on the wire as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"direction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Direction direction
        {
            // An unset direction reads as DIRECTION_BOTH, so an unset field and an explicit
            // DIRECTION_BOTH look the same through the getter. Only directionSpecified tells them
            // apart.
            get => _direction ?? Direction.DIRECTION_BOTH;
            set { _direction = value; OnPropertyChanged("direction"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool directionSpecified
        {
            get => _direction != null;
            // Setting true on an unset field stores DIRECTION_BOTH, the getter's fallback, so the
            // field is then written explicitly.
            set { if (value == (_direction == null)) _direction = value ? this.direction : (Direction?)null; }
        }
        private bool ShouldSerializedirection() => directionSpecified;
        private void Resetdirection() => directionSpecified = false;

        private Protocol? _protocol;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"protocol", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Protocol protocol
        {
            // Follows the same fallback pattern as direction, returning PROTOCOL_BOTH while
            // protocol is unset.
            get => _protocol ?? Protocol.PROTOCOL_BOTH;
            set { _protocol = value; OnPropertyChanged("protocol"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool protocolSpecified
        {
            get => _protocol != null;
            set { if (value == (_protocol == null)) _protocol = value ? this.protocol : (Protocol?)null; }
        }
        private bool ShouldSerializeprotocol() => protocolSpecified;
        private void Resetprotocol() => protocolSpecified = false;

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

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
