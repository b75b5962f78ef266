/*
 * Defines the protobuf-net request and response messages for a test service that covers
 * consistency recording, a synced-connection test and an election test. Each class maps its
 * properties to numbered wire fields through ProtoContract and ProtoMember attributes, and it has
 * no behaviour beyond holding values. Optional scalars use a nullable backing field, so an unset
 * field can be told apart from one set to 0, false or "". Each optional scalar's Specified,
 * ShouldSerialize and Reset members all read and clear that same field. Repeated fields are
 * get-only lists that the serializer fills in place. Fields with unknown tags go into a
 * per-instance extension object, and property setters raise PropertyChanged.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.Rpc.SvcTestSys
{

    /// <summary>
    /// Response carrying three repeated lists and no scalar fields. An empty list writes nothing to
    /// the wire, so a response with all three empty encodes to zero bytes. Nothing in this class
    /// calls OnPropertyChanged, so adding to or removing from the lists raises no event.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ConsistencyGetRecordingRsp")]
    public class ConsistencyGetRecordingRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// The list is readonly and created with the object, so it is never null. When protobuf-net
        /// reads a message it adds each incoming field-1 element to this list rather than replacing
        /// it, and it keeps the order they arrive in, duplicates included.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ConsistencyTestEntry> _created_entries = new global::System.Collections.Generic.List<ConsistencyTestEntry>();
        [global::ProtoBuf.ProtoMember(1, Name=@"created_entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ConsistencyTestEntry> created_entries
        {
            get { return _created_entries; }
        }

        /// <summary>
        /// Field 2 follows the same append-on-read rule as field 1. Elements are written in list
        /// order, one length-delimited ConsistencyTestEntry per item.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ConsistencyTestEntry> _propegated_entries = new global::System.Collections.Generic.List<ConsistencyTestEntry>();
        [global::ProtoBuf.ProtoMember(2, Name=@"propegated_entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ConsistencyTestEntry> propegated_entries
        {
            get { return _propegated_entries; }
        }

        /// <summary>
        /// Field 3 holds entries of a type from another namespace, so changing the Entry contract
        /// changes what this field carries on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnServ.Consistency.Entry> _final_entries = new global::System.Collections.Generic.List<Pb.CmnServ.Consistency.Entry>();
        [global::ProtoBuf.ProtoMember(3, Name=@"final_entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnServ.Consistency.Entry> final_entries
        {
            get { return _final_entries; }
        }

        /// <summary>
        /// Holds fields whose tags this contract does not map, so protobuf-net can keep them when
        /// reading and write them back out. It stays null until the serializer asks for it with
        /// createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it is reached only through IExtensible. The helper
        /// creates the backing extension lazily through the ref argument and returns null when it
        /// is missing and createIfMissing is false.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when at least one handler is attached. The property name is
        /// passed as a literal string, so renaming a property without changing that string leaves
        /// listeners hearing the old name.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }


    /// <summary>
    /// Request whose three fields are all optional fixed32 unsigned integers. A field that was
    /// never assigned is left off the wire entirely, and it reads back as 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncedConnectionStartTestReq")]
    public class SyncedConnectionStartTestReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// null means "not present". Any assigned value, 0 included, marks the field as present.
        /// </summary>
        private uint? _n_max_numbers;
        /// <summary>
        /// FixedSize makes protobuf-net write this as fixed32 rather than varint. For example, a
        /// value of 5 is encoded as the tag byte 0x0D ((1&lt;&lt;3)|5) followed by the four
        /// little-endian bytes 05 00 00 00, so every value costs five bytes regardless of size.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"n_max_numbers", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint n_max_numbers
        {
            // The getter hides absence by returning 0, so a caller who needs to know whether the
            // sender set the field must check n_max_numbersSpecified instead.
            get { return _n_max_numbers ?? default; }
            // Assigning any value, 0 included, stores it and makes the field present. The event
            // fires even if the new value equals the old one.
            set { _n_max_numbers = value;
            OnPropertyChanged("n_max_numbers")
            ; }
        }
        /// <summary>
        /// The presence flag is kept out of XmlSerializer output and property grids. It is still
        /// read by protobuf-net through ShouldSerializen_max_numbers.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool n_max_numbersSpecified
        {
            get { return _n_max_numbers != null; }
            // The setter acts only when the requested state differs from the current one. Example:
            // on a fresh object, setting it to true finds the field null, so it stores
            // this.n_max_numbers, which is 0, and 0 will now be written. Setting true again is a
            // no-op. Setting false stores null, so the field is dropped. No PropertyChanged event
            // is raised on this path.
            set { if (value == (_n_max_numbers == null)) _n_max_numbers = value ? this.n_max_numbers : default(uint?); }
        }
        /// <summary>
        /// protobuf-net finds the ShouldSerialize and Reset methods by name, using the pattern
        /// ShouldSerialize plus the property name. Renaming the property without renaming both
        /// methods makes the serializer ignore them.
        /// </summary>
        private bool ShouldSerializen_max_numbers() => n_max_numbersSpecified;
        private void Resetn_max_numbers() => n_max_numbersSpecified = false;

        /// <summary>
        /// Field 2 has the same presence rules as n_max_numbers. Nothing here relates it to
        /// n_max_numbers, so any uint is kept as set, including one above the maximum.
        /// </summary>
        private uint? _n_min_numbers;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"n_min_numbers", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint n_min_numbers
        {
            get { return _n_min_numbers ?? default; }
            set { _n_min_numbers = value;
            OnPropertyChanged("n_min_numbers")
            ; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool n_min_numbersSpecified
        {
            get { return _n_min_numbers != null; }
            set { if (value == (_n_min_numbers == null)) _n_min_numbers = value ? this.n_min_numbers : default(uint?); }
        }
        private bool ShouldSerializen_min_numbers() => n_min_numbersSpecified;
        private void Resetn_min_numbers() => n_min_numbersSpecified = false;

        /// <summary>
        /// Field 3 is also written as fixed32, with tag byte 0x1D ((3&lt;&lt;3)|5) followed by four
        /// bytes. As with the other two fields, an unset value reads as 0.
        /// </summary>
        private uint? _n_msgs_per_second;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"n_msgs_per_second", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint n_msgs_per_second
        {
            get { return _n_msgs_per_second ?? default; }
            set { _n_msgs_per_second = value;
            OnPropertyChanged("n_msgs_per_second")
            ; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool n_msgs_per_secondSpecified
        {
            get { return _n_msgs_per_second != null; }
            set { if (value == (_n_msgs_per_second == null)) _n_msgs_per_second = value ? this.n_msgs_per_second : default(uint?); }
        }
        private bool ShouldSerializen_msgs_per_second() => n_msgs_per_secondSpecified;
        private void Resetn_msgs_per_second() => n_msgs_per_secondSpecified = false;

        /// <summary>
        /// Each message class has its own extension store. Unknown fields read into one instance
        /// are not shared with any other.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Response with no mapped fields, so it encodes to zero bytes unless unknown fields were
    /// captured in its extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncedConnectionStartTestRsp")]
    public class SyncedConnectionStartTestRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// This is the only state this class holds. It is filled only if a sender includes fields
        /// this contract does not know.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Empty request. The call itself is the whole message, and an instance encodes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncedConnectionStopTestReq")]
    public class SyncedConnectionStopTestReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Empty response. Receiving an instance tells the caller only that the call returned.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncedConnectionStopTestRsp")]
    public class SyncedConnectionStopTestRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Empty request with no parameters. The answer comes back in SyncedConnectionIsDoneRsp.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncedConnectionIsDoneReq")]
    public class SyncedConnectionIsDoneReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Response whose only field is an optional bool, so a reply can carry true, false or no value
    /// at all.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncedConnectionIsDoneRsp")]
    public class SyncedConnectionIsDoneRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Three states: null for absent, false, and true. The done getter folds absent into false.
        /// </summary>
        private bool? _done;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"done", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool done
        {
            get { return _done ?? default; }
            set { _done = value;
            OnPropertyChanged("done")
            ; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool doneSpecified
        {
            get { return _done != null; }
            // Setting doneSpecified to true on an absent field stores false, which is then written
            // explicitly. Setting it to false on a present field clears it back to null.
            set { if (value == (_done == null)) _done = value ? this.done : default(bool?); }
        }
        /// <summary>
        /// A done value of false is written only when it was set, either directly or through
        /// doneSpecified; otherwise field 1 is omitted.
        /// </summary>
        private bool ShouldSerializedone() => doneSpecified;
        private void Resetdone() => doneSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Empty request. All data comes back in SyncedConnectionGetStateRsp.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncedConnectionGetStateReq")]
    public class SyncedConnectionGetStateReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Response holding two nested messages, either of which may be absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncedConnectionGetStateRsp")]
    public class SyncedConnectionGetStateRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Reference-typed message field, where null means not present and no Specified flag is
        /// needed. protobuf-net writes it as a length-delimited submessage only when it is
        /// non-null.
        /// </summary>
        private Pb.CmnServ.SyncedConnectionTest.GlobalState _global_state;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"global_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnServ.SyncedConnectionTest.GlobalState global_state
        {
            // Unlike the scalar fields, this getter has no default substitute and returns null
            // when the field was absent, so callers must check for null before use.
            get { return _global_state; }
            set { _global_state = value;
            OnPropertyChanged("global_state")
            ; }
        }

        /// <summary>
        /// Field 2 follows the same null-means-absent rule as global_state, and the two fields are
        /// set independently of each other.
        /// </summary>
        private Pb.CmnServ.SyncedConnectionTest.ServerState _server_state;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"server_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnServ.SyncedConnectionTest.ServerState server_state
        {
            get { return _server_state; }
            // Assigning null clears the field and still raises PropertyChanged.
            set { _server_state = value;
            OnPropertyChanged("server_state")
            ; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Empty request. The reply lists the members in SyncedConnectionGetRegCfgMembersRsp.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncedConnectionGetRegCfgMembersReq")]
    public class SyncedConnectionGetRegCfgMembersReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Response carrying a repeated list of raw byte arrays.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncedConnectionGetRegCfgMembersRsp")]
    public class SyncedConnectionGetRegCfgMembersRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Each array is written as its own length-delimited field-1 entry. The list is never null,
        /// and on read the elements are appended in wire order, with duplicate arrays kept as
        /// separate items.
        /// </summary>
        private readonly global::System.Collections.Generic.List<byte[]> _members = new global::System.Collections.Generic.List<byte[]>();
        [global::ProtoBuf.ProtoMember(1, Name=@"members", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> members
        {
            get { return _members; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }


    /// <summary>
    /// Message holding a repeated list of the nested State entries declared below.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ElectionTestState")]
    public class ElectionTestState : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Although this is a list, nothing enforces unique server_id values. Two entries with the
        /// same id are both kept, in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ElectionTestState.State> _election_criteria_map = new global::System.Collections.Generic.List<ElectionTestState.State>();
        [global::ProtoBuf.ProtoMember(1, Name=@"election_criteria_map", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ElectionTestState.State> election_criteria_map
        {
            get { return _election_criteria_map; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Nested message whose ProtoContract name is just "State". Each entry pairs an optional id
        /// with optional string data.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"State")]
        public class State : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
        {
            /// <summary>
            /// Optional bytes field where null means absent. An empty array counts as present and
            /// is written as a zero-length value.
            /// </summary>
            private byte[] _server_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public byte[] server_id
            {
                get { return _server_id; }
                set { _server_id = value;
                OnPropertyChanged("server_id")
                ; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool server_idSpecified
            {
                get { return _server_id != null; }
                // Setting server_idSpecified to true when the field is null stores this.server_id,
                // which is itself null, so it has no effect. Presence can only be turned on by
                // assigning an array.
                set { if (value == (_server_id == null)) _server_id = value ? this.server_id : null; }
            }
            private bool ShouldSerializeserver_id() => server_idSpecified;
            private void Resetserver_id() => server_idSpecified = false;

            private string _election_data;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"election_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string election_data
            {
                // The getter returns "" when the field is absent, so an absent value and an empty
                // string look the same here. Use election_dataSpecified to tell them apart.
                get { return _election_data ?? ""; }
                set { _election_data = value;
                OnPropertyChanged("election_data")
                ; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool election_dataSpecified
            {
                get { return _election_data != null; }
                // Setting election_dataSpecified to true on an absent field stores "", which makes
                // the field present and writes an empty string. Setting it to false clears the
                // field back to null.
                set { if (value == (_election_data == null)) _election_data = value ? this.election_data : null; }
            }
            private bool ShouldSerializeelection_data() => election_dataSpecified;
            private void Resetelection_data() => election_dataSpecified = false;

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            protected virtual void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

    }


    /// <summary>
    /// Request with an optional register flag and optional election data. Either field may be left
    /// out independently.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TestElectionRegisterReq")]
    public class TestElectionRegisterReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Three states as with the other optional bools. Reading register on a message that lacked
        /// the field gives false.
        /// </summary>
        private bool? _register;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"register", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool register
        {
            get { return _register ?? default; }
            set { _register = value;
            OnPropertyChanged("register")
            ; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool registerSpecified
        {
            get { return _register != null; }
            // Turning registerSpecified on for an absent field stores false explicitly, so false
            // is then sent rather than omitted.
            set { if (value == (_register == null)) _register = value ? this.register : default(bool?); }
        }
        private bool ShouldSerializeregister() => registerSpecified;
        private void Resetregister() => registerSpecified = false;

        /// <summary>
        /// The getter returns "" when the field is absent. Assigning "" makes the field present, so
        /// it is written as a zero-length string.
        /// </summary>
        private string _election_data;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"election_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string election_data
        {
            get { return _election_data ?? ""; }
            set { _election_data = value;
            OnPropertyChanged("election_data")
            ; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool election_dataSpecified
        {
            get { return _election_data != null; }
            set { if (value == (_election_data == null)) _election_data = value ? this.election_data : null; }
        }
        private bool ShouldSerializeelection_data() => election_dataSpecified;
        private void Resetelection_data() => election_dataSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Empty response. An instance encodes to zero bytes unless it holds captured unknown fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TestElectionRegisterRsp")]
    public class TestElectionRegisterRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Request with a single optional string parameter.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TestElectionSetParamsReq")]
    public class TestElectionSetParamsReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private string _test_election_param;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"test_election_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string test_election_param
        {
            // The getter returns "" when absent. Check test_election_paramSpecified to tell an
            // omitted parameter from an empty one.
            get { return _test_election_param ?? ""; }
            set { _test_election_param = value;
            OnPropertyChanged("test_election_param")
            ; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool test_election_paramSpecified
        {
            get { return _test_election_param != null; }
            // Presence follows the other optional strings: true on an absent field stores "", and
            // false clears the field to null.
            set { if (value == (_test_election_param == null)) _test_election_param = value ? this.test_election_param : null; }
        }
        private bool ShouldSerializetest_election_param() => test_election_paramSpecified;
        private void Resettest_election_param() => test_election_paramSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Empty response. Receiving an instance tells the caller only that the call returned.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TestElectionSetParamsRsp")]
    public class TestElectionSetParamsRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Empty request. The answer is carried in TestElectionWhoIsElectedRsp.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TestElectionWhoIsElectedReq")]
    public class TestElectionWhoIsElectedReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Response with an optional byte id and an optional bool, each with its own presence tracking.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TestElectionWhoIsElectedRsp")]
    public class TestElectionWhoIsElectedRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private byte[] _elected_server_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"elected_server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] elected_server_id
        {
            // Returns null when field 1 was absent. No empty-array default is substituted, so
            // callers must check for null.
            get { return _elected_server_id; }
            set { _elected_server_id = value;
            OnPropertyChanged("elected_server_id")
            ; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool elected_server_idSpecified
        {
            get { return _elected_server_id != null; }
            set { if (value == (_elected_server_id == null)) _elected_server_id = value ? this.elected_server_id : null; }
        }
        private bool ShouldSerializeelected_server_id() => elected_server_idSpecified;
        private void Resetelected_server_id() => elected_server_idSpecified = false;

        private bool? _is_local;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_local", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_local
        {
            // Returns false both when the sender sent false and when the field is missing.
            // is_localSpecified separates the two cases.
            get { return _is_local ?? default; }
            set { _is_local = value;
            OnPropertyChanged("is_local")
            ; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_localSpecified
        {
            get { return _is_local != null; }
            // Turning is_localSpecified on for an absent field stores false explicitly. Turning it
            // off drops the field from output.
            set { if (value == (_is_local == null)) _is_local = value ? this.is_local : default(bool?); }
        }
        private bool ShouldSerializeis_local() => is_localSpecified;
        private void Resetis_local() => is_localSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// As in every class here, only the regular property setters call this method; the
        /// Specified setters and list changes never do.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
