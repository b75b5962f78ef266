/*
 * Defines protobuf-net message classes for node data. These cover a node record with byte-array
 * ids, version stamps, HTTP endpoints and optional server or client parts. There are also
 * gravestone records and their list, archived nodes that wrap a node with update metadata and
 * their list, and a UDP message with type, id and source and destination node ids. Scalar, string
 * and byte-array fields pair a nullable backing field with a Specified flag and
 * ShouldSerialize/Reset hooks, so unset values are left off the wire while getters return a
 * default. Message and list members use null or empty as absent. Value setters raise
 * PropertyChanged, and each class keeps unknown wire fields in an extension object across a round
 * trip.
 */
using Pb.Eagle;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.Nodes
{
    /// <summary>
    /// Node carries this message as field 202. client_version is a message reference, and
    /// machine_name is a string with presence tracking.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NodeClient")]
    public class NodeClient : IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies handlers that the named property changed and does nothing when none are
        /// attached. The Specified setters never call it, so toggling presence goes unannounced.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private Pb.Eagle.Version _client_version;
        [ProtoMember(1, IsRequired = false, Name = @"client_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Pb.Eagle.Version client_version
        {
            get { return _client_version; }
            set
            {
                _client_version = value;
                OnPropertyChanged("client_version");
            }
        }

        private string _machine_name;
        [ProtoMember(2, IsRequired = false, Name = @"machine_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string machine_name
        {
            // Returns an empty string when unset, so an empty machine_name and a missing one read
            // the same. Check machine_nameSpecified to tell them apart.
            get { return _machine_name ?? ""; }
            set
            {
                _machine_name = value;
                OnPropertyChanged("machine_name");
            }
        }
        [XmlIgnore, Browsable(false)]
        public bool machine_nameSpecified
        {
            get { return _machine_name != null; }
            set
            {
                // Setting true while unset stores an empty string, so it is written explicitly.
                // Setting false while set clears the field. A request that matches the current
                // state does nothing.
                if (value == (_machine_name == null))
                    _machine_name = value ? machine_name : (string)null;
            }
        }
        /// <summary>
        /// These are the protobuf-net conventions that skip machine_name when unset and clear it on
        /// reset.
        /// </summary>
        private bool ShouldSerializemachine_name() => machine_nameSpecified;
        private void Resetmachine_name() => machine_nameSpecified = false;

        /// <summary>
        /// Stores wire fields this class does not declare, created only on request, so they are
        /// written back out unchanged.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Uses fields 1 to 3, 7 to 9, 201 and 202. Any other field number read from the wire lands in
    /// the extension object instead of a property.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Node")]
    public class Node : IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private byte[] _node_id;
        [ProtoMember(1, IsRequired = false, Name = @"node_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] node_id
        {
            // The ?? null has no effect, so the getter returns the stored array or null. The array
            // is handed out as is, so changing its contents changes this node's id without a
            // PropertyChanged event.
            get { return _node_id ?? null; }
            set
            {
                _node_id = value;
                OnPropertyChanged("node_id");
            }
        }
        [XmlIgnore, Browsable(false)]
        public bool node_idSpecified
        {
            get { return _node_id != null; }
            set
            {
                // For a byte array the getter's default is null. Setting node_idSpecified to true
                // on an unset field therefore leaves it unset, and only false has an effect by
                // clearing a set id. To mark it present, assign the array itself.
                if (value == (_node_id == null))
                    _node_id = value ? node_id : (byte[])null;
            }
        }
        /// <summary>
        /// These are the protobuf-net hooks: node_id is written only when non-null, and
        /// Resetnode_id clears it.
        /// </summary>
        private bool ShouldSerializenode_id() => node_idSpecified;
        private void Resetnode_id() => node_idSpecified = false;

        /// <summary>
        /// node_version and state_version are separate VersionGv messages, and null means the field
        /// is absent.
        /// </summary>
        private Pb.CmnSys.VersionGv _node_version;
        [ProtoMember(2, IsRequired = false, Name = @"node_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Pb.CmnSys.VersionGv node_version
        {
            get { return _node_version; }
            set
            {
                _node_version = value;
                OnPropertyChanged("node_version");
            }
        }

        private Pb.CmnSys.VersionGv _state_version;
        [ProtoMember(3, IsRequired = false, Name = @"state_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Pb.CmnSys.VersionGv state_version
        {
            get { return _state_version; }
            set
            {
                _state_version = value;
                OnPropertyChanged("state_version");
            }
        }

        /// <summary>
        /// The list is readonly and get-only, so it is created once per Node and cannot be
        /// replaced. Callers and protobuf-net add to it in place. Adding or removing entries raises
        /// no PropertyChanged. An empty list writes nothing for field 7.
        /// </summary>
        private readonly List<Endpoint> _http_endpoints = new List<Endpoint>();
        [ProtoMember(7, Name = @"http_endpoints", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Endpoint> http_endpoints
            => _http_endpoints;

        /// <summary>
        /// traits follows the same presence rules as node_id. Null is absent, and setting
        /// traitsSpecified to true on a null field keeps it null.
        /// </summary>
        private byte[] _traits;
        [ProtoMember(8, IsRequired = false, Name = @"traits", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] traits
        {
            get { return _traits ?? null; }
            set
            {
                _traits = value;
                OnPropertyChanged("traits");
            }
        }
        [XmlIgnore, Browsable(false)]
        public bool traitsSpecified
        {
            get { return _traits != null; }
            set
            {
                if (value == (_traits == null))
                    _traits = value ? traits : (byte[])null;
            }
        }
        private bool ShouldSerializetraits() => traitsSpecified;
        private void Resettraits() => traitsSpecified = false;

        /// <summary>
        /// machine_id follows the same byte-array presence rules as node_id and traits.
        /// </summary>
        private byte[] _machine_id;
        [ProtoMember(9, IsRequired = false, Name = @"machine_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] machine_id
        {
            get { return _machine_id ?? null; }
            set
            {
                _machine_id = value;
                OnPropertyChanged("machine_id");
            }
        }
        [XmlIgnore, Browsable(false)]
        public bool machine_idSpecified
        {
            get { return _machine_id != null; }
            set
            {
                if (value == (_machine_id == null))
                    _machine_id = value ? machine_id : (byte[])null;
            }
        }
        private bool ShouldSerializemachine_id() => machine_idSpecified;
        private void Resetmachine_id() => machine_idSpecified = false;

        /// <summary>
        /// node_server (201) and node_client (202) are stored independently, and this class does
        /// not require either one, or only one, to be set.
        /// </summary>
        private NodeServer _node_server;
        [ProtoMember(201, IsRequired = false, Name = @"node_server", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public NodeServer node_server
        {
            get { return _node_server; }
            set
            {
                _node_server = value;
                OnPropertyChanged("node_server");
            }
        }

        /// <summary>
        /// Changes made inside the nested NodeClient raise its own PropertyChanged, not this
        /// Node's, because Node does not subscribe to it.
        /// </summary>
        private NodeClient _node_client;
        [ProtoMember(202, IsRequired = false, Name = @"node_client", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public NodeClient node_client
        {
            get { return _node_client; }
            set
            {
                _node_client = value;
                OnPropertyChanged("node_client");
            }
        }

        /// <summary>
        /// Keeps unrecognised fields so a Node passed through this code keeps them when written
        /// again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds a node_id with two version stamps, a temporary flag and a creation timestamp.
    /// Graveyard collects these records.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Gravestone")]
    public class Gravestone : IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// node_id uses the same byte-array rules as in Node. Null means absent, and the Specified
        /// flag can only clear it.
        /// </summary>
        private byte[] _node_id;
        [ProtoMember(1, IsRequired = false, Name = @"node_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] node_id
        {
            get { return _node_id ?? null; }
            set
            {
                _node_id = value;
                OnPropertyChanged("node_id");
            }
        }
        [XmlIgnore, Browsable(false)]
        public bool node_idSpecified
        {
            get { return _node_id != null; }
            set
            {
                if (value == (_node_id == null))
                    _node_id = value ? node_id : (byte[])null;
            }
        }
        private bool ShouldSerializenode_id() => node_idSpecified;
        private void Resetnode_id() => node_idSpecified = false;

        private Pb.CmnSys.VersionGv _node_version;
        [ProtoMember(2, IsRequired = false, Name = @"node_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Pb.CmnSys.VersionGv node_version
        {
            get { return _node_version; }
            set
            {
                _node_version = value;
                OnPropertyChanged("node_version");
            }
        }

        /// <summary>
        /// discovery_version is a third independent VersionGv member, and null means absent.
        /// </summary>
        private Pb.CmnSys.VersionGv _discovery_version;
        [ProtoMember(3, IsRequired = false, Name = @"discovery_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Pb.CmnSys.VersionGv discovery_version
        {
            get { return _discovery_version; }
            set
            {
                _discovery_version = value;
                OnPropertyChanged("discovery_version");
            }
        }

        private bool? _was_temporary;
        [ProtoMember(4, IsRequired = false, Name = @"was_temporary", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool was_temporary
        {
            // Reads false when unset. was_temporarySpecified tells a stored false from an absent
            // field.
            get { return _was_temporary ?? false; }
            set
            {
                _was_temporary = value;
                OnPropertyChanged("was_temporary");
            }
        }
        [XmlIgnore, Browsable(false)]
        public bool was_temporarySpecified
        {
            get { return _was_temporary != null; }
            set
            {
                // Setting true on an unset field stores false explicitly, so it is written to the
                // wire. Setting false on a set field clears it back to absent.
                if (value == (_was_temporary == null))
                    _was_temporary = value ? was_temporary : (bool?)null;
            }
        }
        private bool ShouldSerializewas_temporary() => was_temporarySpecified;
        private void Resetwas_temporary() => was_temporarySpecified = false;

        private long? _created_timestamp_secs;
        /// <summary>
        /// TwosComplement writes a plain varint. For example, 1000 takes two bytes, while any
        /// negative value takes ten.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"created_timestamp_secs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long created_timestamp_secs
        {
            // Reads 0 when unset. Use created_timestamp_secsSpecified before treating 0 as a real
            // time.
            get { return _created_timestamp_secs ?? default(long); }
            set
            {
                _created_timestamp_secs = value;
                OnPropertyChanged("created_timestamp_secs");
            }
        }
        [XmlIgnore, Browsable(false)]
        public bool created_timestamp_secsSpecified
        {
            get { return _created_timestamp_secs != null; }
            set
            {
                // Setting true on an unset field stores 0 explicitly, setting false on a set field
                // clears it, and matching requests change nothing.
                if (value == (_created_timestamp_secs == null))
                    _created_timestamp_secs = value ? created_timestamp_secs : (long?)null;
            }
        }
        /// <summary>
        /// These are protobuf-net conventions, so created_timestamp_secs is written only when it
        /// has been set.
        /// </summary>
        private bool ShouldSerializecreated_timestamp_secs() => created_timestamp_secsSpecified;
        private void Resetcreated_timestamp_secs() => created_timestamp_secsSpecified = false;

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A list wrapper whose only declared field is repeated field 1 of Gravestone entries.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Graveyard")]
    public class Graveyard : IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The list is get-only and created once, so callers and protobuf-net add entries in place.
        /// Changing it raises no PropertyChanged, and an empty list writes nothing.
        /// </summary>
        private readonly List<Pb.CmnSys.Nodes.Gravestone> _gravestones = new List<Pb.CmnSys.Nodes.Gravestone>();
        [ProtoMember(1, Name = @"gravestones", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Pb.CmnSys.Nodes.Gravestone> gravestones
            => _gravestones;

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps a Node (field 3) together with a last-updated timestamp, the last discovery version
    /// and a manually-added flag.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ArchivedNode")]
    public class ArchivedNode : IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;


        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private long? _last_updated_timestamp;
        [ProtoMember(1, IsRequired = false, Name = @"last_updated_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long last_updated_timestamp
        {
            // Reads 0 when unset, so check last_updated_timestampSpecified before using it as a
            // real value. It is encoded as a plain varint like the other TwosComplement fields.
            get { return _last_updated_timestamp ?? default(long); }
            set
            {
                _last_updated_timestamp = value;
                OnPropertyChanged("last_updated_timestamp");
            }
        }
        [XmlIgnore, Browsable(false)]
        public bool last_updated_timestampSpecified
        {
            get { return _last_updated_timestamp != null; }
            set
            {
                // Setting true on an unset field stores 0 explicitly, and setting false on a set
                // field clears it.
                if (value == (_last_updated_timestamp == null))
                    _last_updated_timestamp = value ? last_updated_timestamp : (long?)null;
            }
        }
        private bool ShouldSerializelast_updated_timestamp() => last_updated_timestampSpecified;
        private void Resetlast_updated_timestamp() => last_updated_timestampSpecified = false;

        private Pb.CmnSys.VersionGv _last_discovery_version;
        [ProtoMember(2, IsRequired = false, Name = @"last_discovery_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Pb.CmnSys.VersionGv last_discovery_version
        {
            get { return _last_discovery_version; }
            set
            {
                _last_discovery_version = value;
                OnPropertyChanged("last_discovery_version");
            }
        }

        /// <summary>
        /// This is a reference to a full Node message, and null means absent. Edits inside the
        /// nested Node do not raise PropertyChanged on this ArchivedNode, which does not subscribe
        /// to it.
        /// </summary>
        private Node _node;
        [ProtoMember(3, IsRequired = false, Name = @"node", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Pb.CmnSys.Nodes.Node node
        {
            get { return _node; }
            set
            {
                _node = value;
                OnPropertyChanged("node");
            }
        }

        private bool? _is_manually_added;
        [ProtoMember(4, IsRequired = false, Name = @"is_manually_added", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_manually_added
        {
            // Reads false when unset. is_manually_addedSpecified separates an explicit false from
            // a missing field.
            get { return _is_manually_added ?? false; }
            set
            {
                _is_manually_added = value;
                OnPropertyChanged("is_manually_added");
            }
        }
        [XmlIgnore, Browsable(false)]
        public bool is_manually_addedSpecified
        {
            get { return _is_manually_added != null; }
            set
            {
                // Setting true on an unset field stores false explicitly, setting false on a set
                // field clears it, and other calls do nothing.
                if (value == (_is_manually_added == null))
                    _is_manually_added = value ? is_manually_added : (bool?)null;
            }
        }
        private bool ShouldSerializeis_manually_added() => is_manually_addedSpecified;
        private void Resetis_manually_added() => is_manually_addedSpecified = false;

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A list wrapper whose only declared field is repeated field 1 of ArchivedNode entries.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ArchivedNodes")]
    public class ArchivedNodes : IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;


        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The list is readonly and get-only, so entries are added to it in place, including during
        /// deserialization. List changes raise no PropertyChanged.
        /// </summary>
        private readonly List<Pb.CmnSys.Nodes.ArchivedNode> _archived_nodes = new List<Pb.CmnSys.Nodes.ArchivedNode>();
        [ProtoMember(1, Name = @"archived_nodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Pb.CmnSys.Nodes.ArchivedNode> archived_nodes
            => _archived_nodes;

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares four optional fields: a type enum, a message id, and source and destination node
    /// ids held as raw bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"UdpMessage")]
    public class UdpMessage : IExtensible, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;


        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private Pb.CmnSys.Nodes.UdpMessageType? _msg_type;
        [ProtoMember(1, IsRequired = false, Name = @"msg_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Pb.CmnSys.Nodes.UdpMessageType msg_type
        {
            // Reads UDP_MESSAGE_TYPE_INVALID when unset, so a message with no type and one
            // explicitly marked invalid look the same here. msg_typeSpecified tells them apart.
            get { return _msg_type ?? UdpMessageType.UDP_MESSAGE_TYPE_INVALID; }
            set
            {
                _msg_type = value;
                OnPropertyChanged("msg_type");
            }
        }
        [XmlIgnore, Browsable(false)]
        public bool msg_typeSpecified
        {
            get { return _msg_type != null; }
            set
            {
                // Setting true on an unset field stores UDP_MESSAGE_TYPE_INVALID explicitly, so
                // the type is written to the wire. Setting false on a set field clears it.
                if (value == (_msg_type == null))
                    _msg_type = value ? msg_type : (Pb.CmnSys.Nodes.UdpMessageType?)null;
            }
        }
        private bool ShouldSerializemsg_type() => msg_typeSpecified;
        private void Resetmsg_type() => msg_typeSpecified = false;

        private byte[] _msg_id;
        [ProtoMember(2, IsRequired = false, Name = @"msg_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] msg_id
        {
            // msg_id follows the byte-array presence rules. Null is absent, and the Specified
            // setter can only clear it.
            get { return _msg_id ?? null; }
            set
            {
                _msg_id = value;
                OnPropertyChanged("msg_id");
            }
        }
        [XmlIgnore, Browsable(false)]
        public bool msg_idSpecified
        {
            get { return _msg_id != null; }
            set
            {
                if (value == (_msg_id == null))
                    _msg_id = value ? msg_id : (byte[])null;
            }
        }
        private bool ShouldSerializemsg_id() => msg_idSpecified;
        private void Resetmsg_id() => msg_idSpecified = false;

        private byte[] _src_node_id;
        [ProtoMember(3, IsRequired = false, Name = @"src_node_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] src_node_id
        {
            // Node ids are byte arrays, and == on arrays compares references. Compare them by
            // content, because each deserialized message holds its own arrays.
            get { return _src_node_id ?? null; }
            set
            {
                _src_node_id = value;
                OnPropertyChanged("src_node_id");
            }
        }
        [XmlIgnore, Browsable(false)]
        public bool src_node_idSpecified
        {
            get { return _src_node_id != null; }
            set
            {
                // As with the other byte-array flags, setting true on a null field keeps it null,
                // and setting false on a set field removes the id.
                if (value == (_src_node_id == null))
                    _src_node_id = value ? src_node_id : (byte[])null;
            }
        }
        private bool ShouldSerializesrc_node_id() => src_node_idSpecified;
        private void Resetsrc_node_id() => src_node_idSpecified = false;

        private byte[] _dst_node_id;
        [ProtoMember(4, IsRequired = false, Name = @"dst_node_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] dst_node_id
        {
            // dst_node_id follows the same byte-array rules as src_node_id, so compare it by
            // content as well.
            get { return _dst_node_id ?? null; }
            set
            {
                _dst_node_id = value;
                OnPropertyChanged("dst_node_id");
            }
        }
        [XmlIgnore, Browsable(false)]
        public bool dst_node_idSpecified
        {
            get { return _dst_node_id != null; }
            set
            {
                if (value == (_dst_node_id == null))
                    _dst_node_id = value ? dst_node_id : (byte[])null;
            }
        }
        private bool ShouldSerializedst_node_id() => dst_node_idSpecified;
        private void Resetdst_node_id() => dst_node_idSpecified = false;

        /// <summary>
        /// Stores wire fields this message does not declare, so they are kept if the message is
        /// written again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
