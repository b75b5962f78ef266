/*
 * Declares protobuf-net message contracts, grouped into namespaces, that are plain data holders
 * for requests and responses. protobuf-net reads and writes each property tagged with ProtoMember
 * by its field number. Optional single values keep a nullable backing field, so whether a value is
 * present is tracked apart from what it is. Repeated values are readonly lists that are filled in
 * place. Setters raise PropertyChanged for data binding, and every class keeps an extension object
 * that lets protobuf-net carry unrecognised fields through a round trip.
 */
namespace Pb.Rpc.SvcCluster
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateSrpRsp")]
    public partial class UpdateSrpRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Declares no fields of its own, so a fresh instance serializes to zero bytes; only
        /// captured extension data can add content.
        /// </summary>
        public UpdateSrpRsp() {}

        #region INotifyPropertyChanged Members
        /// <summary>
        /// No setter in this class calls OnPropertyChanged, so within the shown code this event is
        /// never raised for UpdateSrpRsp.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The null check is needed because invoking a delegate with no subscribers would throw
            // NullReferenceException; with no subscribers the call does nothing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region IExtensible
        /// <summary>
        /// Created lazily to hold fields from incoming data whose numbers match no ProtoMember
        /// here; protobuf-net writes them back on re-serialization, so unknown fields survive a
        /// read-write round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this through the interface. With createIfMissing false and nothing
        /// stored it returns null; with true it allocates the store on first use and keeps it in
        /// the field passed by ref.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RemoteLoginPrepReq")]
    public partial class RemoteLoginPrepReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// All four fields are optional (IsRequired = false), and presence means a non-null backing
        /// field, so an unset field is left off the wire rather than sent empty.
        /// </summary>
        public RemoteLoginPrepReq() {}
        
        /// <summary>
        /// Null means absent. The getter's ?? default yields null for an array, so reading
        /// connection_id on an unset message returns null, not an empty array.
        /// </summary>
        private byte[] _connection_id;
        /// <summary>
        /// The wire carries field number 1, not the Name, so changing the number breaks existing
        /// peers while renaming the C# property does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"connection_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] connection_id
        {
            get { return _connection_id ?? default; }
            // Assigning null makes connection_idSpecified false. PropertyChanged fires on every
            // assignment, even when the same array reference is stored again.
            set { _connection_id = value; OnPropertyChanged(nameof(connection_id)); }
        }
        /// <summary>
        /// XmlIgnore keeps XmlSerializer from emitting this helper as its own element, and
        /// Browsable(false) hides it from property grids.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool connection_idSpecified
        {
            get { return _connection_id != null; }
            // Acts only when the requested state differs from the current one. Passing false while
            // an array is stored nulls the field so it is dropped from output; this path writes
            // the field directly, so no PropertyChanged is raised.
            set { if (value == (_connection_id == null)) _connection_id = value ? connection_id : null; }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize plus the member name by convention and skips field 1
        /// when it returns false.
        /// </summary>
        private bool ShouldSerializeconnection_id() => connection_idSpecified;
        /// <summary>
        /// Reset plus the member name is the component-model convention for restoring a default;
        /// here that means making the field absent again.
        /// </summary>
        private void Resetconnection_id() => connection_idSpecified = false;
        
        /// <summary>
        /// Null is absent; any non-null string, including "", is present and is written as field 2.
        /// </summary>
        private string _username;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string username
        {
            // Returns "" when unset, so callers never see null. usernameSpecified still separates
            // the two cases: after construction the value is "" and Specified is false, while
            // after username = "" the value is "" and Specified is true.
            get { return _username ?? ""; }
            set { _username = value; OnPropertyChanged(nameof(username)); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool usernameSpecified
        {
            get { return _username != null; }
            // Setting true while unset copies the getter's value into the field, so it becomes ""
            // and a zero-length string is then serialized. Setting false nulls the field.
            set { if (value == (_username == null)) _username = value ? username : null; }
        }
        /// <summary>
        /// Presence, not content, decides here, so an explicitly empty username is still written.
        /// </summary>
        private bool ShouldSerializeusername() => usernameSpecified;
        private void Resetusername() => usernameSpecified = false;
        
        /// <summary>
        /// Works like connection_id but on field 3. The getter hands back the stored array itself,
        /// so editing its bytes changes the message without raising PropertyChanged.
        /// </summary>
        private byte[] _session_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] session_id
        {
            get { return _session_id ?? default; }
            set { _session_id = value; OnPropertyChanged(nameof(session_id)); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool session_idSpecified
        {
            get { return _session_id != null; }
            // Passing false while a value is stored removes it; passing a value equal to the
            // current state leaves the field untouched.
            set { if (value == (_session_id == null)) _session_id = value ? session_id : null; }
        }
        /// <summary>
        /// An unset session id writes nothing for field 3.
        /// </summary>
        private bool ShouldSerializesession_id() => session_idSpecified;
        private void Resetsession_id() => session_idSpecified = false;
        
        /// <summary>
        /// Field 4 follows the same null-means-absent rule as the other byte fields.
        /// </summary>
        private byte[] _session_token;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] session_token
        {
            get { return _session_token ?? default; }
            // A zero-length array counts as present: session_tokenSpecified becomes true and field
            // 4 is written with length 0, which differs on the wire from leaving the field null.
            set { _session_token = value; OnPropertyChanged(nameof(session_token)); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool session_tokenSpecified
        {
            get { return _session_token != null; }
            // The setter writes the backing field directly, so clearing presence here bypasses the
            // property setter and raises no event.
            set { if (value == (_session_token == null)) _session_token = value ? session_token : null; }
        }
        /// <summary>
        /// Decides per message whether field 4 is emitted at all.
        /// </summary>
        private bool ShouldSerializesession_token() => session_tokenSpecified;
        private void Resetsession_token() => session_tokenSpecified = false;
        
        #region INotifyPropertyChanged Members
        /// <summary>
        /// Raised by the four setters above with names taken from nameof, so renaming a property
        /// keeps the event string in step.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region IExtensible
        /// <summary>
        /// Holds unknown fields for this request only; each message class has its own separate
        /// store.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RemoteLoginPrepRsp")]
    public partial class RemoteLoginPrepRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The contract attribute on this class uses the full ProtoContractAttribute spelling,
        /// which C# treats the same as ProtoContract, so both spellings in this file mean the same.
        /// The class has no fields and serializes empty.
        /// </summary>
        public RemoteLoginPrepRsp() {}
        #region INotifyPropertyChanged Members
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region IExtensible
        /// <summary>
        /// With no declared fields, any data read into this response ends up here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ListBadExtCertDevicesReq")]
    public partial class ListBadExtCertDevicesReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Carries no fields; an instance serializes to zero bytes.
        /// </summary>
        public ListBadExtCertDevicesReq() {}
        #region INotifyPropertyChanged Members
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region IExtensible
        /// <summary>
        /// Any fields sent with this request land in this extension store, because no members are
        /// declared.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ListBadExtCertDevicesRsp")]
    public partial class ListBadExtCertDevicesRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The response holds only the repeated warn_devices field.
        /// </summary>
        public ListBadExtCertDevicesRsp() {}
        
        /// <summary>
        /// Created with the instance, so warn_devices is never null. There is no setter, so
        /// protobuf-net appends decoded Gid entries to this existing list instead of replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Gid> _warn_devices = new global::System.Collections.Generic.List<global::Pb.CmnSys.Gid>();
        /// <summary>
        /// There is no Specified or ShouldSerialize pair for a repeated field. An empty list writes
        /// nothing, so after a round trip an empty list and an absent field look the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"warn_devices", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Pb.CmnSys.Gid> warn_devices
        {
            // Callers add to or clear the returned list directly, and such changes raise no
            // PropertyChanged.
            get { return _warn_devices; }
        }
        #region INotifyPropertyChanged Members
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region IExtensible
        /// <summary>
        /// Keeps unrecognised fields next to the Gid list so they are written back unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}

namespace Pb.Rpc.SvcBlob
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HaveBlobsReq")]
    public partial class HaveBlobsReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// A single repeated string field; the request carries no options beyond the list.
        /// </summary>
        public HaveBlobsReq() {}
        
        /// <summary>
        /// A List keeps both order and duplicates, so two equal paths are sent twice, each as its
        /// own length-delimited entry of field 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _paths = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, Name=@"paths", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> paths
        {
            // Read-only reference: replacing the list is impossible, and edits to it bypass
            // PropertyChanged.
            get { return _paths; }
        }
        #region INotifyPropertyChanged Members
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region IExtensible
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HaveBlobsRsp")]
    public partial class HaveBlobsRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Declares no fields; an instance serializes to zero bytes unless extension data was
        /// captured.
        /// </summary>
        public HaveBlobsRsp() {}
        #region INotifyPropertyChanged Members
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region IExtensible
        /// <summary>
        /// The only state the class keeps, and it holds only fields that are not declared here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}

namespace Pb.Rpc.Server.SvcUsers
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SyncParentReq")]
    public partial class SyncParentReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Declares no fields; the class name alone distinguishes it on the C# side, since an empty
        /// message writes no bytes.
        /// </summary>
        public SyncParentReq() {}
        #region INotifyPropertyChanged Members
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region IExtensible
        /// <summary>
        /// Lazily allocated; it stays null until protobuf-net or a caller asks with createIfMissing
        /// true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncParentRsp")]
    public partial class SyncParentRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Declares no fields; an instance serializes to zero bytes.
        /// </summary>
        public SyncParentRsp() {}
        #region INotifyPropertyChanged Members
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region IExtensible
        /// <summary>
        /// As in the other messages, this keeps unknown incoming fields so they can be written back
        /// out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}

namespace Pb.Rpc.Server.SvcRules
{
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ExecuteActionReq")]
    public partial class ExecuteActionReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The request carries one repeated field of nested RuleAction messages.
        /// </summary>
        public ExecuteActionReq() {}
        
        /// <summary>
        /// Each RuleAction is written as a nested message under field 1, in list order, and an
        /// empty list sends no field at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.RuleAction> _action = new global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.RuleAction>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"action", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.RuleAction> action
        {
            // The list is never null, so callers can add items without first checking it.
            get { return _action; }
        }
        #region INotifyPropertyChanged Members
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region IExtensible
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ExecuteActionRsp")]
    public partial class ExecuteActionRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The response carries one repeated field of unsigned numbers.
        /// </summary>
        public ExecuteActionRsp() {}
        
        /// <summary>
        /// A list of values whose meaning is not defined by this class; order is kept on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _action_result = new global::System.Collections.Generic.List<uint>();
        /// <summary>
        /// TwosComplement encodes each uint as a plain varint, so 0 to 127 takes one byte and 300
        /// takes two. No IsPacked is set, so every element carries its own field-1 tag.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"action_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> action_result
        {
            get { return _action_result; }
        }
        #region INotifyPropertyChanged Members
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region IExtensible
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetLiveImageReq")]
    public partial class GetLiveImageReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Mixes a repeated field with two optional scalars whose presence is tracked through
        /// nullable backing fields.
        /// </summary>
        public GetLiveImageReq() {}
        
        /// <summary>
        /// Each id is written as its own entry of field 1, in order, with duplicates kept.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _device_ids = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"device_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> device_ids
        {
            get { return _device_ids; }
        }
  
        /// <summary>
        /// Nullable, so an explicit 0 differs from unset: after max_image_size = 0,
        /// max_image_sizeSpecified is true and field 2 is written with the value 0.
        /// </summary>
        private uint? _max_image_size;
        /// <summary>
        /// TwosComplement makes this a plain varint, so small sizes take one byte and larger values
        /// take more.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"max_image_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint max_image_size
        {
            // Returns 0 when unset; check max_image_sizeSpecified to tell that apart from a stored
            // 0.
            get { return _max_image_size ?? default; }
            set { _max_image_size = value; OnPropertyChanged(nameof(max_image_size)); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool max_image_sizeSpecified
        {
            get { return _max_image_size != null; }
            // Setting true while unset stores the getter's current value, 0, so the field becomes
            // present with zero. Setting false nulls it without raising PropertyChanged. The
            // (uint?) cast gives both branches of the conditional one type.
            set { if (value == (_max_image_size == null)) _max_image_size = value ? max_image_size : (uint?)null; }
        }
        /// <summary>
        /// An unset size writes nothing for field 2.
        /// </summary>
        private bool ShouldSerializemax_image_size() => max_image_sizeSpecified;
        private void Resetmax_image_size() => max_image_sizeSpecified = false;
        
        /// <summary>
        /// Nullable long, so a timestamp of 0 can be sent explicitly and still differ from no
        /// timestamp.
        /// </summary>
        private long? _timestamp;
        /// <summary>
        /// TwosComplement writes a long as a plain varint, not zigzag, so any negative value such
        /// as -1 takes ten bytes while small positives take one or two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long timestamp
        {
            // Unset reads back as 0, the default for long.
            get { return _timestamp ?? default; }
            set { _timestamp = value; OnPropertyChanged(nameof(timestamp)); }
        }
        [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool timestampSpecified
        {
            get { return _timestamp != null; }
            // Setting true while unset stores 0 and marks the field present; the (long?) cast lets
            // null serve as the other branch.
            set { if (value == (_timestamp == null)) _timestamp = value ? timestamp : (long?)null; }
        }
        /// <summary>
        /// protobuf-net skips field 3 whenever this returns false.
        /// </summary>
        private bool ShouldSerializetimestamp() => timestampSpecified;
        private void Resettimestamp() => timestampSpecified = false;
        
        #region INotifyPropertyChanged Members
        /// <summary>
        /// Raised by the max_image_size and timestamp setters. device_ids has no setter, so changes
        /// to that list raise nothing.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region IExtensible
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"GetLiveImageRsp")]
    public partial class GetLiveImageRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The response holds only a list of byte arrays.
        /// </summary>
        public GetLiveImageRsp() {}
        
        /// <summary>
        /// Each array is written as its own length-delimited entry of field 1, in list order. The
        /// serializer does not inspect the bytes, so nothing here checks their format.
        /// </summary>
        private readonly global::System.Collections.Generic.List<byte[]> _jpeg_image_vect = new global::System.Collections.Generic.List<byte[]>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"jpeg_image_vect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> jpeg_image_vect
        {
            // Callers append image buffers to this list; the arrays are stored as given.
            get { return _jpeg_image_vect; }
        }
        #region INotifyPropertyChanged Members
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region IExtensible
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StartRecordingCamerasReq")]
    public partial class StartRecordingCamerasReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The request wraps a list of nested Req entries rather than flat fields.
        /// </summary>
        public StartRecordingCamerasReq() {}
        
        /// <summary>
        /// The type is written as StartRecordingCamerasReq.Req to tell it apart from the Req class
        /// nested in StopRecordingCamerasReq.
        /// </summary>
        private readonly global::System.Collections.Generic.List<StartRecordingCamerasReq.Req> _reqs = new global::System.Collections.Generic.List<StartRecordingCamerasReq.Req>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"reqs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<StartRecordingCamerasReq.Req> reqs
        {
            get { return _reqs; }
        }
        #region INotifyPropertyChanged Members
        /// <summary>
        /// Raised by nothing in this outer class, because its only member is a get-only list.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region IExtensible
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
        [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"Req")]
        public partial class Req : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
        {
            /// <summary>
            /// One entry of the outer reqs list, carrying an optional event and a list of device
            /// ids.
            /// </summary>
            public Req() {}
            
            /// <summary>
            /// A reference to a nested Event message. Null leaves field 1 out of the output and
            /// reads back as null.
            /// </summary>
            private global::Pb.CmnSys.Events.Event _start_event;
            /// <summary>
            /// DefaultValue(null) marks null as this member's default for tools that read
            /// DefaultValueAttribute.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"start_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public global::Pb.CmnSys.Events.Event start_event
            {
                get { return _start_event; }
                // Stores the reference as given and raises PropertyChanged; later edits inside the
                // Event object raise nothing here.
                set { _start_event = value; OnPropertyChanged(nameof(start_event)); }
            }
            /// <summary>
            /// Field 2 of the nested entry; its own readonly list, never null, filled in place on
            /// read.
            /// </summary>
            private readonly global::System.Collections.Generic.List<string> _deviceIds = new global::System.Collections.Generic.List<string>();
            [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"deviceIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<string> deviceIds
            {
                get { return _deviceIds; }
            }
            #region INotifyPropertyChanged Members
            /// <summary>
            /// Each nested Req has its own event, so subscribing on the outer request does not
            /// observe changes inside list elements.
            /// </summary>
            public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            protected virtual void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
            #endregion
            #region IExtensible
            /// <summary>
            /// Nested messages keep their own extension store, separate from the outer request's.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            #endregion
        }

    }
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StartRecordingCamerasRsp")]
    public partial class StartRecordingCamerasRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Declares no fields; an instance serializes to zero bytes unless extension data is
        /// present.
        /// </summary>
        public StartRecordingCamerasRsp() {}
        #region INotifyPropertyChanged Members
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region IExtensible
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StopRecordingCamerasReq")]
    public partial class StopRecordingCamerasReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Mirrors the start request, with a list of nested Req entries under field 1.
        /// </summary>
        public StopRecordingCamerasReq() {}
        
        /// <summary>
        /// This list holds StopRecordingCamerasReq.Req, whose fields differ from the start variant.
        /// </summary>
        private readonly global::System.Collections.Generic.List<StopRecordingCamerasReq.Req> _reqs = new global::System.Collections.Generic.List<StopRecordingCamerasReq.Req>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"reqs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<StopRecordingCamerasReq.Req> reqs
        {
            get { return _reqs; }
        }
        #region INotifyPropertyChanged Members
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region IExtensible
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
        [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"Req")]
        public partial class Req : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
        {
            /// <summary>
            /// One entry of the outer reqs list, with only an optional event.
            /// </summary>
            public Req() {}
            
            /// <summary>
            /// Unlike the start variant's Req, this one has only the event field and no device
            /// list. Null leaves field 1 out.
            /// </summary>
            private global::Pb.CmnSys.Events.Event _stop_event;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stop_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public global::Pb.CmnSys.Events.Event stop_event
            {
                get { return _stop_event; }
                // Assigning the same or a different reference always raises PropertyChanged, and
                // the Event is not copied.
                set { _stop_event = value; OnPropertyChanged(nameof(stop_event)); }
            }
            #region INotifyPropertyChanged Members
            public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            protected virtual void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
            #endregion
            #region IExtensible
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            #endregion
        }

    }
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"StopRecordingCamerasRsp")]
    public partial class StopRecordingCamerasRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Declares no fields; an instance serializes to zero bytes.
        /// </summary>
        public StopRecordingCamerasRsp() {}
        #region INotifyPropertyChanged Members
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region IExtensible
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"QueryEventStateReq")]
    public partial class QueryEventStateReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The request carries a repeated list of nested EventStateDesc messages.
        /// </summary>
        public QueryEventStateReq() {}
        
        /// <summary>
        /// Each entry is written as a nested message under field 1, in list order, and an empty
        /// list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.EventStateDesc> _query_params = new global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.EventStateDesc>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"query_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.EventStateDesc> query_params
        {
            get { return _query_params; }
        }
        #region INotifyPropertyChanged Members
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region IExtensible
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryEventStateRsp")]
    public partial class QueryEventStateRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The response carries a repeated list of EventStateResult messages.
        /// </summary>
        public QueryEventStateRsp() {}
        
        /// <summary>
        /// Never null; protobuf-net appends decoded results here, in the order they appear on the
        /// wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.EventStateResult> _results = new global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.EventStateResult>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"results", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.EventStateResult> results
        {
            get { return _results; }
        }
        #region INotifyPropertyChanged Members
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region IExtensible
        /// <summary>
        /// Holds fields that match no member in this response so they survive re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
