/*
 * Defines protobuf-net messages for access-control state: an entity status with one nested detail
 * message per entity kind, a root configuration whose private connection part is a separate
 * message, and a root status. Scalar and string fields use nullable backing values with Specified,
 * ShouldSerialize and Reset members, so absent differs from default, while getters fall back to
 * ENTITY_TYPE_DOOR, DOOR_STATE_UNKNOWN, false or the empty string. Message-typed fields have no
 * Specified member; a null reference marks them absent. Every class raises its own PropertyChanged
 * on each public set and keeps undeclared fields in its own extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnSys.AccessControl
{

    /// <summary>
    /// Status of one access-control entity. Fields 1 to 5 are common to every entity, and fields
    /// 100 to 103 each hold a nested message for one kind of entity.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EntityStatus")]
    public class EntityStatus : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Message-typed, so it has no Specified flag: null means absent and is not written, and
        /// DefaultValue(null) declares null as the default value.
        /// </summary>
        private Pb.CmnSys.Gid _gid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid gid { get { return _gid; } set { _gid = value; OnPropertyChanged("gid"); } }

        /// <summary>
        /// When type was never set, the getter reports ENTITY_TYPE_DOOR, so a status decoded
        /// without field 2 reads as a door; check typeSpecified before trusting the value. Setting
        /// typeSpecified to true on an unset field stores ENTITY_TYPE_DOOR without raising
        /// PropertyChanged.
        /// </summary>
        private Pb.CmnSys.AccessControl.EntityType? _type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Pb.CmnSys.AccessControl.EntityType type { get { return _type ?? Pb.CmnSys.AccessControl.EntityType.ENTITY_TYPE_DOOR; } set { _type = value; OnPropertyChanged("type"); } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified { get { return _type != null; } set { if (value == (_type == null)) _type = value ? this.type : (Pb.CmnSys.AccessControl.EntityType?)null; } }
        private bool ShouldSerializetype() => typeSpecified;
        private void Resettype() => typeSpecified = false;

        /// <summary>
        /// Reads as the empty string when unset. Unlike the numeric and enum fields, assigning null
        /// through the setter clears the field again, so nameSpecified turns false and the name is
        /// no longer written.
        /// </summary>
        private string _name;
        /// <summary>
        /// DataFormat.Default on a string writes it as a length-prefixed UTF-8 field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name { get { return _name ?? ""; } set { _name = value; OnPropertyChanged("name"); } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified { get { return _name != null; } set { if (value == (_name == null)) _name = value ? this.name : (string)null; } }
        private bool ShouldSerializename() => nameSpecified;
        private void Resetname() => nameSpecified = false;

        /// <summary>
        /// An unset enabled reads as false, the same as an explicit false; only enabledSpecified
        /// tells the two apart.
        /// </summary>
        private bool? _enabled;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool enabled { get { return _enabled ?? false; } set { _enabled = value; OnPropertyChanged("enabled"); } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool enabledSpecified { get { return _enabled != null; } set { if (value == (_enabled == null)) _enabled = value ? this.enabled : (bool?)null; } }
        private bool ShouldSerializeenabled() => enabledSpecified;
        private void Resetenabled() => enabledSpecified = false;

        /// <summary>
        /// Follows the same string rules as name: empty when unset, cleared by assigning null.
        /// </summary>
        private string _alternate_id;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"alternate_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string alternate_id { get { return _alternate_id ?? ""; } set { _alternate_id = value; OnPropertyChanged("alternate_id"); } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool alternate_idSpecified { get { return _alternate_id != null; } set { if (value == (_alternate_id == null)) _alternate_id = value ? this.alternate_id : (string)null; } }
        private bool ShouldSerializealternate_id() => alternate_idSpecified;
        private void Resetalternate_id() => alternate_idSpecified = false;

        /// <summary>
        /// The four detail fields 100 to 103 are independent references, and nothing in this class
        /// limits how many are set at once, so callers tell the kind apart by which one is
        /// non-null. Each stays null until assigned or decoded.
        /// </summary>
        private Pb.CmnSys.AccessControl.EntityStatus.EntityStatusDoor _entity_status_door;
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name = @"entity_status_door", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.AccessControl.EntityStatus.EntityStatusDoor entity_status_door { get { return _entity_status_door; } set { _entity_status_door = value; OnPropertyChanged("entity_status_door"); } }

        private Pb.CmnSys.AccessControl.EntityStatus.EntityStatusPanel _entity_status_panel;
        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name = @"entity_status_panel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.AccessControl.EntityStatus.EntityStatusPanel entity_status_panel { get { return _entity_status_panel; } set { _entity_status_panel = value; OnPropertyChanged("entity_status_panel"); } }

        private Pb.CmnSys.AccessControl.EntityStatus.EntityStatusSubPanel _entity_status_subpanel;
        [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name = @"entity_status_subpanel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.AccessControl.EntityStatus.EntityStatusSubPanel entity_status_subpanel { get { return _entity_status_subpanel; } set { _entity_status_subpanel = value; OnPropertyChanged("entity_status_subpanel"); } }

        private Pb.CmnSys.AccessControl.EntityStatus.EntityStatusInput _entity_status_input;
        [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name = @"entity_status_input", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.AccessControl.EntityStatus.EntityStatusInput entity_status_input { get { return _entity_status_input; } set { _entity_status_input = value; OnPropertyChanged("entity_status_input"); } }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Each public setter of EntityStatus calls this with the field's wire name, such as
        /// entity_status_door. The nested classes raise their own events, so a change inside a
        /// detail message does not reach subscribers of the outer one.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Holds fields whose numbers this class does not declare, such as 6 or 104, so they
        /// survive decoding and encoding again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Detail for a door entity: its state, the gid of a panel and its access mode.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EntityStatusDoor")]
        public class EntityStatusDoor : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
        {
            /// <summary>
            /// An unset state reads as DOOR_STATE_UNKNOWN, which is also what stateSpecified = true
            /// stores on an unset field.
            /// </summary>
            private Pb.CmnSys.AccessControl.DoorState? _state;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public Pb.CmnSys.AccessControl.DoorState state { get { return _state ?? Pb.CmnSys.AccessControl.DoorState.DOOR_STATE_UNKNOWN; } set { _state = value; OnPropertyChanged("state"); } }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool stateSpecified { get { return _state != null; } set { if (value == (_state == null)) _state = value ? this.state : (Pb.CmnSys.AccessControl.DoorState?)null; } }
            private bool ShouldSerializestate() => stateSpecified;
            private void Resetstate() => stateSpecified = false;

            /// <summary>
            /// Null when the message carried no panel reference.
            /// </summary>
            private Pb.CmnSys.Gid _panel_gid;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"panel_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public Pb.CmnSys.Gid panel_gid { get { return _panel_gid; } set { _panel_gid = value; OnPropertyChanged("panel_gid"); } }

            /// <summary>
            /// An unset access mode reads as DOOR_ACCESS_MODE_NOT_SPECIFIED; access_modeSpecified
            /// tells it apart from an explicit value.
            /// </summary>
            private Pb.CmnSys.AccessControl.DoorAccessMode? _access_mode;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"access_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public Pb.CmnSys.AccessControl.DoorAccessMode access_mode { get { return _access_mode ?? Pb.CmnSys.AccessControl.DoorAccessMode.DOOR_ACCESS_MODE_NOT_SPECIFIED; } set { _access_mode = value; OnPropertyChanged("access_mode"); } }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool access_modeSpecified { get { return _access_mode != null; } set { if (value == (_access_mode == null)) _access_mode = value ? this.access_mode : (Pb.CmnSys.AccessControl.DoorAccessMode?)null; } }
            private bool ShouldSerializeaccess_mode() => access_modeSpecified;
            private void Resetaccess_mode() => access_modeSpecified = false;

            public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            protected virtual void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Declares no fields, so any content in a decoded panel detail lands in the extension
        /// object. An empty instance assigned to entity_status_panel is still a non-null reference
        /// and is written as an empty field 101.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EntityStatusPanel")]
        public class EntityStatusPanel : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
        {
            public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            protected virtual void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Its only declared field uses number 3. Numbers 1 and 2 are not declared here, so any
        /// such fields in incoming data go to the extension object instead of a property.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EntityStatusSubPanel")]
        public class EntityStatusSubPanel : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
        {
            private Pb.CmnSys.Gid _panel_gid;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"panel_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public Pb.CmnSys.Gid panel_gid { get { return _panel_gid; } set { _panel_gid = value; OnPropertyChanged("panel_gid"); } }

            public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            protected virtual void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Like EntityStatusSubPanel, declares only field 3, here holding the gid of a subpanel;
        /// fields with any other number go to the extension object.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EntityStatusInput")]
        public class EntityStatusInput : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
        {
            private Pb.CmnSys.Gid _subpanel_gid;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"subpanel_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public Pb.CmnSys.Gid subpanel_gid { get { return _subpanel_gid; } set { _subpanel_gid = value; OnPropertyChanged("subpanel_gid"); } }

            public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            protected virtual void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }

    /// <summary>
    /// Root access-control configuration: an identifier, a name and connection details. The private
    /// connection details are not part of this message but of RootConfigPrivate.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RootConfig")]
    public class RootConfig : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Identifier as a nested AccessControlId message; null means absent, and there is no
        /// Specified flag.
        /// </summary>
        private Pb.CmnSys.AccessControl.AccessControlId _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.AccessControl.AccessControlId id { get { return _id; } set { _id = value; OnPropertyChanged("id"); } }

        /// <summary>
        /// Empty when unset; nameSpecified and assigning null behave as they do for
        /// EntityStatus.name.
        /// </summary>
        private string _name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name { get { return _name ?? ""; } set { _name = value; OnPropertyChanged("name"); } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified { get { return _name != null; } set { if (value == (_name == null)) _name = value ? this.name : (string)null; } }
        private bool ShouldSerializename() => nameSpecified;
        private void Resetname() => nameSpecified = false;

        private Pb.CmnSys.AccessControl.AccessControlConnectionInfo _connection_info;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"connection_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.AccessControl.AccessControlConnectionInfo connection_info { get { return _connection_info; } set { _connection_info = value; OnPropertyChanged("connection_info"); } }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Replacing connection_info raises this event, but changes inside an existing
        /// connection_info object do not, because it raises its own events.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries only the private connection details under field 1. It is a separate message from
    /// RootConfig, and nothing here links an instance to a particular RootConfig.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RootConfigPrivate")]
    public class RootConfigPrivate : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means no private details were sent; message fields have no Specified flag.
        /// </summary>
        private Pb.CmnSys.AccessControl.AccessControlConnectionInfoPrivate _connection_info_private;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"connection_info_private", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.AccessControl.AccessControlConnectionInfoPrivate connection_info_private { get { return _connection_info_private; } set { _connection_info_private = value; OnPropertyChanged("connection_info_private"); } }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Status of the root: its gid, name and connection status, with the same absent-versus-default
    /// rules as EntityStatus.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RootStatus")]
    public class RootStatus : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private Pb.CmnSys.Gid _gid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid gid { get { return _gid; } set { _gid = value; OnPropertyChanged("gid"); } }

        private string _name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name { get { return _name ?? ""; } set { _name = value; OnPropertyChanged("name"); } }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified { get { return _name != null; } set { if (value == (_name == null)) _name = value ? this.name : (string)null; } }
        private bool ShouldSerializename() => nameSpecified;
        private void Resetname() => nameSpecified = false;

        /// <summary>
        /// Uses DeviceConnectionStatus from the SystemInfos namespace; null means the message
        /// reported no connection status.
        /// </summary>
        private Pb.CmnSys.SystemInfos.DeviceConnectionStatus _connection_status;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"connection_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.SystemInfos.DeviceConnectionStatus connection_status { get { return _connection_status; } set { _connection_status = value; OnPropertyChanged("connection_status"); } }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Keeps undeclared fields, any number other than 1 to 3, across decoding and encoding
        /// again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
