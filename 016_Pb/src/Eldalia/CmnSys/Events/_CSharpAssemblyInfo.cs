#pragma warning disable 1591

namespace Pb.CmnSys.Events
{

    /// <summary>
    /// The *value of* an event which indicates that (please keep this structure sync'ed with all AuditTrackEventEntry* data structures):
    /// - a user record has either been created, updated, or deleted,
    /// - what user_id, user_name, client_id, client_name, and change type was recorded when the update occurred.
    /// - what the user record fields changed to was also tracked.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventUserUser")]
    public partial class EventUserUser : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        private uint? _user_id;

        /// <summary>
        /// Uniquely identifies user that performed the user record update (type=integer)
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint user_id
        {
            get { return _user_id ?? default(uint); }
            set
            {
                _user_id = value;
                OnPropertyChanged("user_id");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_idSpecified
        {
            get { return _user_id != null; }
            set
            {
                if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null;
            }
        }
        private bool ShouldSerializeuser_id() { return user_idSpecified; }
        private void Resetuser_id() { user_idSpecified = false; }

        private string _user_name;

        /// <summary>
        /// Human readable description of user that performed the user record update (type=string)
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
            get { return _user_name ?? ""; }
            set
            {
                _user_name = value;
                OnPropertyChanged("user_name");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_nameSpecified
        {
            get { return this._user_name != null; }
            set
            {
                if (value == (this._user_name == null)) _user_name = value ? this.user_name : (string)null;
            }
        }
        private bool ShouldSerializeuser_name() { return user_nameSpecified; }
        private void Resetuser_name() { user_nameSpecified = false; }

        private string _client_name;

        /// <summary>
        /// Human readable description of client that performed the user record operation (type=string)
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string client_name
        {
            get { return _client_name ?? ""; }
            set
            {
                _client_name = value;
                OnPropertyChanged("client_name");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool client_nameSpecified
        {
            get { return this._client_name != null; }
            set
            {
                if (value == (this._client_name == null)) _client_name = value ? this.client_name : (string)null;
            }
        }
        private bool ShouldSerializeclient_name() { return client_nameSpecified; }
        private void Resetclient_name() { client_nameSpecified = false; }

        private global::Pb.Legacy.Eagle.Uuid _client_id;

        /// <summary>
        /// Uniquely identifies the client that performed the user record operation
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Legacy.Eagle.Uuid client_id
        {
            get { return _client_id; }
            set
            {
                _client_id = value;
                OnPropertyChanged("client_id");
            }
        }

        private DbChangeType? _change_type;

        /// <summary>
        /// The DbChangeType enum describes the type of change made to this record
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"change_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DbChangeType change_type
        {
            get { return _change_type ?? DbChangeType.DB_CHANGE_TYPE_UNKNOWN; }
            set
            {
                _change_type = value;
                OnPropertyChanged("change_type");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool change_typeSpecified
        {
            get { return _change_type != null; }
            set
            {
                if (value == (_change_type == null)) _change_type = value ? this.change_type : (DbChangeType?)null;
            }
        }
        private bool ShouldSerializechange_type() { return change_typeSpecified; }
        private void Resetchange_type() { change_typeSpecified = false; }

        private uint? _changed_user_id;

        /// <summary>
        /// Uniquely identifies user record that was updated (type=integer)
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"changed_user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint changed_user_id
        {
            get { return _changed_user_id ?? default(uint); }
            set
            {
                _changed_user_id = value;
                OnPropertyChanged("changed_user_id");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool changed_user_idSpecified
        {
            get { return _changed_user_id != null; }
            set
            {
                if (value == (_changed_user_id == null)) _changed_user_id = value ? this.changed_user_id : (uint?)null;
            }
        }
        private bool ShouldSerializechanged_user_id() { return changed_user_idSpecified; }
        private void Resetchanged_user_id() { changed_user_idSpecified = false; }

        private string _changed_user_name;

        /// <summary>
        /// Human readable description of the user record that was updated (type=string)
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"changed_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string changed_user_name
        {
            get { return _changed_user_name ?? ""; }
            set
            {
                _changed_user_name = value;
                OnPropertyChanged("changed_user_name");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool changed_user_nameSpecified
        {
            get { return this._changed_user_name != null; }
            set
            {
                if (value == (this._changed_user_name == null)) _changed_user_name = value ? this.changed_user_name : (string)null;
            }
        }
        private bool ShouldSerializechanged_user_name() { return changed_user_nameSpecified; }
        private void Resetchanged_user_name() { changed_user_nameSpecified = false; }

        private string _changed_user_first_name;

        /// <summary>
        /// Human readable description of the user first name that was updated (type=string)
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"changed_user_first_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string changed_user_first_name
        {
            get { return _changed_user_first_name ?? ""; }
            set
            {
                _changed_user_first_name = value;
                OnPropertyChanged("changed_user_first_name");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool changed_user_first_nameSpecified
        {
            get { return this._changed_user_first_name != null; }
            set
            {
                if (value == (this._changed_user_first_name == null)) _changed_user_first_name = value ? this.changed_user_first_name : (string)null;
            }
        }
        private bool ShouldSerializechanged_user_first_name() { return changed_user_first_nameSpecified; }
        private void Resetchanged_user_first_name() { changed_user_first_nameSpecified = false; }

        private string _changed_user_last_name;

        /// <summary>
        /// Human readable description of the user last name that was updated (type=string)
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"changed_user_last_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string changed_user_last_name
        {
            get { return _changed_user_last_name ?? ""; }
            set
            {
                _changed_user_last_name = value;
                OnPropertyChanged("changed_user_last_name");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool changed_user_last_nameSpecified
        {
            get { return this._changed_user_last_name != null; }
            set
            {
                if (value == (this._changed_user_last_name == null)) _changed_user_last_name = value ? this.changed_user_last_name : (string)null;
            }
        }
        private bool ShouldSerializechanged_user_last_name() { return changed_user_last_nameSpecified; }
        private void Resetchanged_user_last_name() { changed_user_last_nameSpecified = false; }

        private byte[] _user_uuid;

        /// <summary>
        /// The UUID that will be used to uniquely identify the user that performed the operation on the user record (type=bytes)
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] user_uuid
        {
            get { return _user_uuid; }
            set
            {
                _user_uuid = value;
                OnPropertyChanged("user_uuid");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_uuidSpecified
        {
            get { return _user_uuid != null; }
            set
            {
                if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : (byte[])null;
            }
        }
        private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
        private void Resetuser_uuid() { user_uuidSpecified = false; }

        private byte[] _changed_user_uuid;

        /// <summary>
        /// The UUID that will be used to uniquely identify the user record that was updated (type=bytes)
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"changed_user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] changed_user_uuid
        {
            get { return _changed_user_uuid; }
            set
            {
                _changed_user_uuid = value;
                OnPropertyChanged("changed_user_uuid");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool changed_user_uuidSpecified
        {
            get { return _changed_user_uuid != null; }
            set
            {
                if (value == (_changed_user_uuid == null)) _changed_user_uuid = value ? this.changed_user_uuid : (byte[])null;
            }
        }
        private bool ShouldSerializechanged_user_uuid() { return changed_user_uuidSpecified; }
        private void Resetchanged_user_uuid() { changed_user_uuidSpecified = false; }

        /// <summary>
        /// Collects a list of changed field values (type=referenced class)
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, Name = @"changed_values_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AuditValueTrackingEntry> changed_values_list { get; } = new global::System.Collections.Generic.List<AuditValueTrackingEntry>();

        private global::Pb.Net.AddrIp _client_ip;

        /// <summary>
        /// The IP Address and Port of the client which originated the request (bytes v4=4,v6=16)
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Net.AddrIp client_ip
        {
            get { return _client_ip; }
            set
            {
                _client_ip = value;
                OnPropertyChanged("client_ip");
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The *value of* an event which indicates that (please keep this structure sync'ed with all AuditTrackEventEntry* data structures):
    /// - a user group record has either been created, updated, or deleted,
    /// - what user_id, user_name, client_id, client_name, and change type was recorded when the update occurred.
    /// - what the user group record fields changed to was also tracked.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventUserUserGroup")]
    public partial class EventUserUserGroup : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        private uint? _user_id;

        /// <summary>
        /// Uniquely identifies user that performed the user group record update (type=integer)
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint user_id
        {
            get { return _user_id ?? default(uint); }
            set
            {
                _user_id = value;
                OnPropertyChanged("user_id");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_idSpecified
        {
            get { return _user_id != null; }
            set
            {
                if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null;
            }
        }
        private bool ShouldSerializeuser_id() { return user_idSpecified; }
        private void Resetuser_id() { user_idSpecified = false; }

        private string _user_name;

        /// <summary>
        /// Human readable description of user that performed the user group record update (type=string)
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
            get { return _user_name ?? ""; }
            set
            {
                _user_name = value;
                OnPropertyChanged("user_name");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_nameSpecified
        {
            get { return this._user_name != null; }
            set
            {
                if (value == (this._user_name == null)) _user_name = value ? this.user_name : (string)null;
            }
        }
        private bool ShouldSerializeuser_name() { return user_nameSpecified; }
        private void Resetuser_name() { user_nameSpecified = false; }

        private string _client_name;

        /// <summary>
        /// Human readable description of client that performed the user group record operation (type=string)
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string client_name
        {
            get { return _client_name ?? ""; }
            set
            {
                _client_name = value;
                OnPropertyChanged("client_name");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool client_nameSpecified
        {
            get { return this._client_name != null; }
            set
            {
                if (value == (this._client_name == null)) _client_name = value ? this.client_name : (string)null;
            }
        }
        private bool ShouldSerializeclient_name() { return client_nameSpecified; }
        private void Resetclient_name() { client_nameSpecified = false; }

        private global::Pb.Legacy.Eagle.Uuid _client_id;

        /// <summary>
        /// Uniquely identifies the client that performed the user group record operation
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Legacy.Eagle.Uuid client_id
        {
            get { return _client_id; }
            set
            {
                _client_id = value;
                OnPropertyChanged("client_id");
            }
        }

        private DbChangeType? _change_type;

        /// <summary>
        /// The DbChangeType enum describes the type of change made to this record
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"change_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DbChangeType change_type
        {
            get { return _change_type ?? DbChangeType.DB_CHANGE_TYPE_UNKNOWN; }
            set
            {
                _change_type = value;
                OnPropertyChanged("change_type");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool change_typeSpecified
        {
            get { return _change_type != null; }
            set
            {
                if (value == (_change_type == null)) _change_type = value ? this.change_type : (DbChangeType?)null;
            }
        }
        private bool ShouldSerializechange_type() { return change_typeSpecified; }
        private void Resetchange_type() { change_typeSpecified = false; }

        private uint? _user_group_id;

        /// <summary>
        /// Uniquely identifies user group record that was updated (type=integer)
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"user_group_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint user_group_id
        {
            get { return _user_group_id ?? default(uint); }
            set
            {
                _user_group_id = value;
                OnPropertyChanged("user_group_id");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_group_idSpecified
        {
            get { return _user_group_id != null; }
            set
            {
                if (value == (_user_group_id == null)) _user_group_id = value ? this.user_group_id : (uint?)null;
            }
        }
        private bool ShouldSerializeuser_group_id() { return user_group_idSpecified; }
        private void Resetuser_group_id() { user_group_idSpecified = false; }

        private string _user_group_name;

        /// <summary>
        /// Human readable description of the user group record that was updated (type=string)
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"user_group_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_group_name
        {
            get { return _user_group_name ?? ""; }
            set
            {
                _user_group_name = value;
                OnPropertyChanged("user_group_name");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_group_nameSpecified
        {
            get { return this._user_group_name != null; }
            set
            {
                if (value == (this._user_group_name == null)) _user_group_name = value ? this.user_group_name : (string)null;
            }
        }
        private bool ShouldSerializeuser_group_name() { return user_group_nameSpecified; }
        private void Resetuser_group_name() { user_group_nameSpecified = false; }

        private string _user_group_description;

        /// <summary>
        /// Human readable description of the user group record that was updated (type=string)
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"user_group_description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_group_description
        {
            get { return _user_group_description ?? ""; }
            set
            {
                _user_group_description = value;
                OnPropertyChanged("user_group_description");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_group_descriptionSpecified
        {
            get { return this._user_group_description != null; }
            set
            {
                if (value == (this._user_group_description == null)) _user_group_description = value ? this.user_group_description : (string)null;
            }
        }
        private bool ShouldSerializeuser_group_description() { return user_group_descriptionSpecified; }
        private void Resetuser_group_description() { user_group_descriptionSpecified = false; }

        private byte[] _user_uuid;

        /// <summary>
        /// The UUID that will be used to uniquely identify the user that performed the operation on the user group record (type=bytes)
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] user_uuid
        {
            get { return _user_uuid; }
            set
            {
                _user_uuid = value;
                OnPropertyChanged("user_uuid");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_uuidSpecified
        {
            get { return _user_uuid != null; }
            set
            {
                if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : (byte[])null;
            }
        }
        private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
        private void Resetuser_uuid() { user_uuidSpecified = false; }

        private byte[] _user_group_uuid;

        /// <summary>
        /// The UUID that will be used to uniquely identify the user group record that was updated (type=bytes)
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"user_group_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] user_group_uuid
        {
            get { return _user_group_uuid; }
            set
            {
                _user_group_uuid = value;
                OnPropertyChanged("user_group_uuid");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_group_uuidSpecified
        {
            get { return _user_group_uuid != null; }
            set
            {
                if (value == (_user_group_uuid == null)) _user_group_uuid = value ? this.user_group_uuid : (byte[])null;
            }
        }
        private bool ShouldSerializeuser_group_uuid() { return user_group_uuidSpecified; }
        private void Resetuser_group_uuid() { user_group_uuidSpecified = false; }

        /// <summary>
        /// Collects a list of changed field values (type=referenced class)
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name = @"changed_values_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AuditValueTrackingEntry> changed_values_list { get; } = new global::System.Collections.Generic.List<AuditValueTrackingEntry>();

        private global::Pb.Net.AddrIp _client_ip;

        /// <summary>
        /// The IP Address and Port of the client which originated the request (bytes v4=4,v6=16)
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Net.AddrIp client_ip
        {
            get { return _client_ip; }
            set
            {
                _client_ip = value;
                OnPropertyChanged("client_ip");
            }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            global::System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
