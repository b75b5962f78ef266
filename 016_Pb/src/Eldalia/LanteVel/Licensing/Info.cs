/*
 * Models a protobuf message holding version, serverClass and sequenceNumber as unsigned varints,
 * vendorStr and serverId as strings, a repeated list of product keys, and a serverBound flag,
 * under field numbers 1 to 7. Each scalar uses the same pattern. It has a nullable backing field,
 * a getter that returns 0, "" or false when unset, and a setter that raises PropertyChanged. A
 * Specified flag plus ShouldSerialize/Reset methods let serialization skip absent fields. Field
 * numbers, not names, identify members on the wire, so renumbering breaks compatibility with
 * existing data.
 */
namespace Pb.CmnSys.Licensing
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Info")]
    public class Info : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the version was never read or assigned, and an explicitly written 0 is kept
        /// separate from that.
        /// </summary>
        private uint? _version;
        /// <summary>
        /// TwosComplement on a uint gives a plain varint: values under 128 take one byte, and 300
        /// takes two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint version
        {
            get { return _version ?? default(uint); }
            set { _version = value;
            OnPropertyChanged("version");
            }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool versionSpecified
        {
            get { return _version != null; }
            // The condition value == (_version == null) holds only when the flag would change
            // state. Setting true while null stores 0 and makes version present, and setting false
            // while set returns it to null.
            set { if (value == (_version == null))_version = value ? this.version : (uint?)null; }
        }
        private bool ShouldSerializeversion() { return versionSpecified; }
        private void Resetversion() { versionSpecified = false; }

        private uint? _serverClass;
        /// <summary>
        /// ProtoMemberAttribute and ProtoMember are the same attribute, written with and without
        /// the suffix.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "serverClass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint serverClass
        {
            get { return _serverClass ?? default(uint); }
            set { _serverClass = value;
            OnPropertyChanged("serverClass");
            }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool serverClassSpecified
        {
            get { return _serverClass != null; }
            set { if (value == (_serverClass == null))_serverClass = value ? this.serverClass : (uint?)null; }
        }
        private bool ShouldSerializeserverClass() { return serverClassSpecified; }
        private void ResetserverClass() { serverClassSpecified = false; }

        /// <summary>
        /// Strings need no separate nullable wrapper because null already marks absence.
        /// </summary>
        private string _vendorStr = default(string);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "vendorStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string vendorStr
        {
            // An absent value reads as the empty string, so callers never get null. An explicit ""
            // still counts as present and is serialized.
            get { return _vendorStr ?? ""; }
            // Assigning null here makes the field absent again, which the value-typed setters in
            // this class cannot do.
            set { _vendorStr = value;
            OnPropertyChanged("vendorStr");
            }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool vendorStrSpecified
        {
            get { return _vendorStr != null; }
            // Turning the flag on for an absent string stores "" through the getter.
            set { if (value == (_vendorStr == null))_vendorStr = value ? this.vendorStr : (string)null; }
        }
        private bool ShouldSerializevendorStr() { return vendorStrSpecified; }
        private void ResetvendorStr() { vendorStrSpecified = false; }

        private uint? _sequenceNumber;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "sequenceNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint sequenceNumber
        {
            // The getter hides absence behind 0; check sequenceNumberSpecified when a missing
            // value and 0 must be told apart.
            get { return _sequenceNumber ?? default(uint); }
            set { _sequenceNumber = value;
            OnPropertyChanged("sequenceNumber");
            }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sequenceNumberSpecified
        {
            get { return _sequenceNumber != null; }
            set { if (value == (_sequenceNumber == null))_sequenceNumber = value ? this.sequenceNumber : (uint?)null; }
        }
        private bool ShouldSerializesequenceNumber() { return sequenceNumberSpecified; }
        private void ResetsequenceNumber() { sequenceNumberSpecified = false; }

        private string _serverId = default(string);
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "serverId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string serverId
        {
            get { return _serverId ?? ""; }
            set { _serverId = value;
            OnPropertyChanged("serverId");
            }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool serverIdSpecified
        {
            get { return _serverId != null; }
            // As with vendorStr, turning the flag on for a null id stores "" and turning it off
            // sets null.
            set { if (value == (_serverId == null))_serverId = value ? this.serverId : (string)null; }
        }
        private bool ShouldSerializeserverId() { return serverIdSpecified; }
        private void ResetserverId() { serverIdSpecified = false; }

        /// <summary>
        /// Field 6 is repeated. Each key is written as a separate length-delimited entry, and an
        /// empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _productKeys = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(6, Name = "productKeys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> productKeys
        {
            get { return _productKeys; }
        }

        /// <summary>
        /// The field is nullable so that an explicit false is still sent, while an absent value
        /// reads back as false.
        /// </summary>
        private bool? _serverBound;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "serverBound", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool serverBound
        {
            get { return _serverBound ?? default(bool); }
            set { _serverBound = value;
            OnPropertyChanged("serverBound");
            }
        }


        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool serverBoundSpecified
        {
            get { return _serverBound != null; }
            set { if (value == (_serverBound == null))_serverBound = value ? this.serverBound : (bool?)null; }
        }
        private bool ShouldSerializeserverBound() { return serverBoundSpecified; }
        private void ResetserverBound() { serverBoundSpecified = false; }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Only the value setters raise this. Specified setters and changes made through
        /// productKeys raise nothing.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Fields this class does not declare are held in extensionObject, so a read-modify-write
        /// round trip keeps them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
