/*
 * Three protobuf-net contracts describe wire data: a header holding a packed list of sizes, a
 * sequence and a chunk offset; a ring identifier made of owner bytes and a 64-bit sequence; and a
 * message envelope with type, sender, service and destination ids, a nested RingId, sequence and
 * fragment numbers, and optional nested payload objects. Each scalar or byte-array member sits on
 * a nullable field, so "never set" is kept apart from "set to the default". Its getter returns a
 * fallback, and its Specified property with the ShouldSerialize and Reset methods decides whether
 * the serializer writes it. Value setters raise PropertyChanged; Specified setters do not.
 */
namespace Pb.Net.Synchrony
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using ProtoBuf;
    
    /// <summary>
    /// Members are found on the wire by field number, not declaration order, so size_info is field
    /// 1 though declared last; renumbering a member breaks data already encoded with the old
    /// numbers.
    /// </summary>
    [Serializable, ProtoContract(Name=@"UserDataHeader")]
    public class UserDataHeader : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the sequence was never set or was reset; it is then left out of the output
        /// and reads back as 0.
        /// </summary>
        private uint? _sequence;
        /// <summary>
        /// TwosComplement on a uint writes a plain varint, so 5 takes one byte and 300 takes two.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"sequence", DataFormat = DataFormat.TwosComplement)]
        public uint sequence
        {
          get { return _sequence ?? 0; }
          // Any assignment, even 0, marks the member present, so a sequence of 0 is then written
          // out explicitly; the event fires even when the value did not change.
          set { _sequence = value; OnPropertyChanged("sequence"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool sequenceSpecified
        {
          get { return this._sequence != null; }
          // The test passes only when the call changes presence: true on an unset member stores
          // the getter's fallback (0), false on a set member clears it; any other call does
          // nothing, and no PropertyChanged is raised either way.
          set { if (value == (this._sequence == null)) this._sequence = value ? this.sequence : (uint?)null; }
        }
        /// <summary>
        /// These are found by name under the ShouldSerialize/Reset convention, so the suffix must
        /// match the property name exactly; Reset clears presence rather than storing 0.
        /// </summary>
        private bool ShouldSerializesequence() { return sequenceSpecified; }
        private void Resetsequence() { sequenceSpecified = false; }

        /// <summary>
        /// Same presence rule as sequence: null until assigned, read as 0 while unset.
        /// </summary>
        private uint? _chunk_offset;
        [ProtoMember(3, IsRequired = false, Name=@"chunk_offset", DataFormat = DataFormat.TwosComplement)]
        public uint chunk_offset
        {
          get { return _chunk_offset ?? 0; }
          set { _chunk_offset = value; OnPropertyChanged("chunk_offset"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool chunk_offsetSpecified
        {
          get { return this._chunk_offset != null; }
          set { if (value == (this._chunk_offset == null)) this._chunk_offset = value ? this.chunk_offset : (uint?)null; }
        }
        private bool ShouldSerializechunk_offset() { return chunk_offsetSpecified; }
        private void Resetchunk_offset() { chunk_offsetSpecified = false; }

        /// <summary>
        /// Readonly and getter-only, so the list is never null and is never replaced; decoding adds
        /// to it, so decoding twice into one instance joins both sets of values.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _size_info = new global::System.Collections.Generic.List<uint>();
        /// <summary>
        /// Packed writes all values in one length-delimited record: sizes 1, 2 and 300 become tag,
        /// length 4, then 1, 2 and two bytes for 300, 6 bytes in all instead of 7 with a tag for
        /// each value. An empty list writes nothing.
        /// </summary>
        [ProtoMember(1, Name=@"size_info", DataFormat = DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<uint> size_info
        {
          get { return _size_info; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Virtual so a subclass can hook every change; the null-conditional call skips the event
        /// when nothing is subscribed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
          => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Holds fields read during decoding that this contract does not know, so they can be
        /// written out again; it is created only when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Pairs an owner id with a 64-bit sequence; Message carries an instance of it as field 4.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RingId")]
    public class RingId : IExtensible, INotifyPropertyChanged
    {
        private byte[] _owner_process_id;
        [ProtoMember(1, IsRequired = false, Name=@"owner_process_id", DataFormat = DataFormat.Default)]
        public byte[] owner_process_id
        {
          // The array is stored and returned by reference, so changing its bytes from outside
          // changes this instance and raises no event.
          get { return _owner_process_id ?? null; }
          set { _owner_process_id = value; OnPropertyChanged("owner_process_id"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool owner_process_idSpecified
        {
          get { return this._owner_process_id != null; }
          // Setting false drops the array, so field 1 is left out of the output.
          set { if (value == (this._owner_process_id == null)) this._owner_process_id = value ? this.owner_process_id : (byte[]) null; }
        }
        private bool ShouldSerializeowner_process_id() { return owner_process_idSpecified; }
        private void Resetowner_process_id() { owner_process_idSpecified = false; }

        /// <summary>
        /// A ulong varint can take up to 10 bytes on the wire for the largest values.
        /// </summary>
        private ulong? _sequence;
        [ProtoMember(2, IsRequired = false, Name=@"sequence", DataFormat = DataFormat.TwosComplement)]
        public ulong sequence
        {
          get { return _sequence ?? 0; }
          set { _sequence = value; OnPropertyChanged("sequence"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool sequenceSpecified
        {
          get { return this._sequence != null; }
          set { if (value == (this._sequence == null)) this._sequence = value ? this.sequence : (ulong?)null; }
        }
        private bool ShouldSerializesequence() { return sequenceSpecified; }
        private void Resetsequence() { sequenceSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
          => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Fields 8 to 12 each hold an optional nested payload; nothing here checks that type matches
    /// the payload that is filled in, or that only one payload is set.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Message")]
    public class Message : IExtensible, INotifyPropertyChanged
    {
        private MessageType? _type;
        [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        public MessageType type
        {
            // A decoded message without field 1 reads as MESSAGE_TYPE_UNKNOWN rather than failing.
            get { return _type ?? MessageType.MESSAGE_TYPE_UNKNOWN; }
            set { _type = value; OnPropertyChanged("type"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool typeSpecified
        {
            get { return this._type != null; }
            set { if (value == (this._type == null)) this._type = value ? this.type : (MessageType?)null; }
        }
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }

        private byte[] _sender_id;
        [ProtoMember(2, IsRequired = false, Name=@"sender_id", DataFormat = DataFormat.Default)]
        public byte[] sender_id
        {
            get { return _sender_id ?? null; }
            set { _sender_id = value; OnPropertyChanged("sender_id"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool sender_idSpecified
        {
            get { return this._sender_id != null; }
            set { if (value == (this._sender_id == null)) this._sender_id = value ? this.sender_id : (byte[]) null; }
        }
        private bool ShouldSerializesender_id() { return sender_idSpecified; }
        private void Resetsender_id() { sender_idSpecified = false; }

        private byte[] _service_id;
        [ProtoMember(3, IsRequired = false, Name=@"service_id", DataFormat = DataFormat.Default)]
        public byte[] service_id
        {
            get { return _service_id ?? null; }
            set { _service_id = value; OnPropertyChanged("service_id"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool service_idSpecified
        {
            get { return this._service_id != null; }
            set { if (value == (this._service_id == null)) this._service_id = value ? this.service_id : (byte[]) null; }
        }
        private bool ShouldSerializeservice_id() { return service_idSpecified; }
        private void Resetservice_id() { service_idSpecified = false; }

        /// <summary>
        /// A plain reference with no Specified pair, because null already means absent; assigning a
        /// RingId does not subscribe to its PropertyChanged, so changes inside it raise nothing on
        /// this message.
        /// </summary>
        private RingId _ring_id;
        [ProtoMember(4, IsRequired = false, Name=@"ring_id", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public RingId ring_id
        {
            get { return _ring_id; }
            set { _ring_id = value; OnPropertyChanged("ring_id"); }
        }

        private ulong? _sequence;
        [ProtoMember(5, IsRequired = false, Name=@"sequence", DataFormat = DataFormat.TwosComplement)]
        public ulong sequence
        {
            get { return _sequence ?? default(ulong); }
            set { _sequence = value; OnPropertyChanged("sequence"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool sequenceSpecified
        {
            get { return this._sequence != null; }
            set { if (value == (this._sequence == null)) this._sequence = value ? this.sequence : (ulong?)null; }
        }
        private bool ShouldSerializesequence() { return sequenceSpecified; }
        private void Resetsequence() { sequenceSpecified = false; }

        /// <summary>
        /// Reads 0 while unset, the same as an explicit first fragment of 0.
        /// </summary>
        private uint? _fragment_sequence;
        [ProtoMember(6, IsRequired = false, Name=@"fragment_sequence", DataFormat = DataFormat.TwosComplement)]
        public uint fragment_sequence
        {
            get { return _fragment_sequence ?? default(uint); }
            set { _fragment_sequence = value; OnPropertyChanged("fragment_sequence"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool fragment_sequenceSpecified
        {
            get { return this._fragment_sequence != null; }
            set { if (value == (this._fragment_sequence == null)) this._fragment_sequence = value ? this.fragment_sequence : (uint?)null; }
        }
        private bool ShouldSerializefragment_sequence() { return fragment_sequenceSpecified; }
        private void Resetfragment_sequence() { fragment_sequenceSpecified = false; }

        private uint? _fragment_count;
        [ProtoMember(7, IsRequired = false, Name=@"fragment_count", DataFormat = DataFormat.TwosComplement)]
        public uint fragment_count
        {
            // Unset reads as 1, so a message in one piece needs no field 7; setting
            // fragment_countSpecified to true on an unset member stores 1, and it is then written
            // explicitly.
            get { return _fragment_count ?? 1; }
            set { _fragment_count = value; OnPropertyChanged("fragment_count"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool fragment_countSpecified
        {
            get { return this._fragment_count != null; }
            set { if (value == (this._fragment_count == null)) this._fragment_count = value ? this.fragment_count : (uint?)null; }
        }
        private bool ShouldSerializefragment_count() { return fragment_countSpecified; }
        private void Resetfragment_count() { fragment_countSpecified = false; }

        /// <summary>
        /// Like the other payload members, null means absent, and setting null removes it from the
        /// output.
        /// </summary>
        private ControlToken _control_token;
        [ProtoMember(8, IsRequired = false, Name=@"control_token", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ControlToken control_token
        {
            get { return _control_token; }
            set { _control_token = value; OnPropertyChanged("control_token"); }
        }

        private CommitToken _commit_token;
        [ProtoMember(9, IsRequired = false, Name=@"commit_token", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public CommitToken commit_token
        {
            get { return _commit_token; }
            set { _commit_token = value; OnPropertyChanged("commit_token"); }
        }

        private DataMessage _data_message;
        [ProtoMember(10, IsRequired = false, Name=@"data_message", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public DataMessage data_message
        {
            get { return _data_message; }
            set { _data_message = value; OnPropertyChanged("data_message"); }
        }

        private ProbeMessage _probe_message;
        [ProtoMember(11, IsRequired = false, Name=@"probe_message", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ProbeMessage probe_message
        {
            get { return _probe_message; }
            set { _probe_message = value; OnPropertyChanged("probe_message"); }
        }

        private JoinMessage _join_message;
        [ProtoMember(12, IsRequired = false, Name=@"join_message", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public JoinMessage join_message
        {
            get { return _join_message; }
            set { _join_message = value; OnPropertyChanged("join_message"); }
        }

        private byte[] _destination_id;
        /// <summary>
        /// Field numbers from 16 up need a two-byte tag: (16 &lt;&lt; 3) | 2 is 130, which encodes
        /// as the varint bytes 0x82 0x01.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name=@"destination_id", DataFormat = DataFormat.Default)]
        public byte[] destination_id
        {
            get { return _destination_id ?? null; }
            set { _destination_id = value; OnPropertyChanged("destination_id"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool destination_idSpecified
        {
            get { return this._destination_id != null; }
            set { if (value == (this._destination_id == null)) this._destination_id = value ? this.destination_id : (byte[]) null; }
        }
        private bool ShouldSerializedestination_id() { return destination_idSpecified; }
        private void Resetdestination_id() { destination_idSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
          => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
