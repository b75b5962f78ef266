/*
 * Holds the header fields of a message: a version number, an action string, a Sequence message and
 * two byte arrays named messageId and relatesTo, under tags 1 to 5. Each scalar and bytes field
 * records presence by whether its backing field is null, and the matching Specified property reads
 * or toggles that. Getters substitute 0 or "" when unset, but the byte-array getters return null,
 * so callers must check before indexing them. Every setter raises PropertyChanged with the
 * member's name.
 */
namespace Pb.CmnSys.Discovery
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Header")]
    public class Header : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Unset reads as 0, the same as an explicit 0; versionSpecified tells them apart.
        /// </summary>
        private uint? _version;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint version
        {
            get {
                return _version ?? default(uint);
            }
            set {
                _version = value;
                OnPropertyChanged("version");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool versionSpecified {
            get {
                return _version != null;
            }
            set {
                // Turning this on while unset stores 0, so version 0 is then written explicitly.
                if (value == (_version == null))
                    _version = value ? this.version : (uint?) null;
            }
        }
        private bool ShouldSerializeversion() => versionSpecified;
        private void Resetversion() => versionSpecified = false;

        /// <summary>
        /// Null is unset and reads as "". Assigning "" makes the action present.
        /// </summary>
        private string _action;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"action", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string action
        {
            get {
                return _action ?? "";
            }
            set {
                _action = value;
                OnPropertyChanged("action");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool actionSpecified {
            get {
                return _action != null;
            }
            set {
                if (value == (_action == null))
                    _action = value ? this.action : (string) null;
            }
        }
        private bool ShouldSerializeaction() => actionSpecified;
        private void Resetaction() => actionSpecified = false;

        /// <summary>
        /// A message-typed field, where null means absent and nothing is written.
        /// </summary>
        private Sequence _sequence;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"sequence", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Sequence sequence
        {
            get {
                return _sequence;
            }
            set {
                _sequence = value;
                OnPropertyChanged("sequence");
            }
        }

        /// <summary>
        /// The getter returns null when unset. An empty array is non-null, so it counts as
        /// specified and is written as a zero-length field.
        /// </summary>
        private byte[] _messageId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"messageId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] messageId
        {
            // The array is handed out by reference, so changing its bytes changes this header
            // without raising PropertyChanged.
            get {
                return _messageId ?? (null);
            }
            set {
                _messageId = value;
                OnPropertyChanged("messageId");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool messageIdSpecified {
            get {
                return _messageId != null;
            }
            set {
                // Unlike the string and number fields, turning this on while unset has no value to
                // fill in. The getter yields null, so the field stays null and messageIdSpecified
                // stays false.
                if (value == (_messageId == null))
                    _messageId = value ? this.messageId : (byte[]) null;
            }
        }
        private bool ShouldSerializemessageId() => messageIdSpecified;
        private void ResetmessageId() => messageIdSpecified = false;

        /// <summary>
        /// Same presence rule as messageId: null is unset, and an empty array is present.
        /// </summary>
        private byte[] _relatesTo;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"relatesTo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] relatesTo
        {
            get {
                return _relatesTo ?? (null);
            }
            set {
                _relatesTo = value;
                OnPropertyChanged("relatesTo");
            }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool relatesToSpecified {
            get {
                return _relatesTo != null;
            }
            set {
                // As with messageId, setting this to true while unset leaves the field null, since
                // there is no non-null default to store.
                if (value == (_relatesTo == null))
                    _relatesTo = value ? this.relatesTo : (byte[]) null;
            }
        }
        private bool ShouldSerializerelatesTo() => relatesToSpecified;
        private void ResetrelatesTo() => relatesToSpecified = false;

        /// <summary>
        /// Holds unknown wire fields so they survive re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

    }
}
