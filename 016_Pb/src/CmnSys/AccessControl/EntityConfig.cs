/*
 * Describes one configured entity as a protobuf-net message: id, type, name and alternate id,
 * followed by optional nested sub-messages for ACM settings and for door, panel, subpanel and
 * input details. Each sub-message is its own contract class with its own PropertyChanged event and
 * extension object, so a change inside a nested object is not reported by the outer event. Scalars
 * use nullable backing fields with Specified, ShouldSerialize and Reset members, while message
 * members signal absence by null. Nothing here ties type to which sub-message is filled or stops
 * several being set together.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.AccessControl
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EntityConfig")]
    public class EntityConfig : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Message field 1. Null means absent, and nothing is written for it.
        /// </summary>
        private Pb.CmnSys.AccessControl.AccessControlId _id;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.AccessControl.AccessControlId id
        {
            get { return _id; }
            set
            {
                _id = value;
                OnPropertyChanged("id");
            }
        }

        /// <summary>
        /// Reads ENTITY_TYPE_DOOR when field 2 is missing, so an unset type looks like a door
        /// unless typeSpecified is checked. TwosComplement encodes the enum as a plain varint.
        /// </summary>
        private EntityType? _type;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public EntityType type
        {
            get { return _type ?? EntityType.ENTITY_TYPE_DOOR; }
            set
            {
                _type = value;
                OnPropertyChanged("type");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            // Changes presence only. True on an absent type pins ENTITY_TYPE_DOOR into the field;
            // false on a present one clears it. Other calls leave it unchanged, and none raise
            // PropertyChanged.
            set
            {
                if (value == (_type == null))
                {
                    _type = value ? type : (EntityType?)null;
                }
            }
        }
        /// <summary>
        /// protobuf-net looks these up by name and writes field 2 only when the backing value is
        /// non-null, even when that value equals the ENTITY_TYPE_DOOR default.
        /// </summary>
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }
        
        /// <summary>
        /// Null means absent, but the getter substitutes an empty string. An explicitly empty name
        /// and a missing one therefore read alike, and only nameSpecified separates them.
        /// </summary>
        private string _name;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name ?? ""; }
            set
            {
                _name = value;
                OnPropertyChanged("name");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool nameSpecified
        {
            get { return _name != null; }
            set
            {
                if (value == (_name == null))
                    _name = value ? name : (string)null;
            }
        }
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }

        /// <summary>
        /// Same presence scheme for field 4: the getter returns "" when absent, and
        /// alternate_idSpecified reports whether the backing field actually holds a value.
        /// </summary>
        private string _alternate_id;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"alternate_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string alternate_id
        {
            get { return _alternate_id ?? ""; }
            set
            {
                _alternate_id = value;
                OnPropertyChanged("alternate_id");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool alternate_idSpecified
        {
            get { return _alternate_id != null; }
            set
            {
                if (value == (_alternate_id == null))
                    _alternate_id = value ? alternate_id : (string)null;
            }
        }
        private bool ShouldSerializealternate_id() { return alternate_idSpecified; }
        private void Resetalternate_id() { alternate_idSpecified = false; }

        /// <summary>
        /// Field 10 holds the nested AcmEntityConfig. Replacing the reference raises
        /// PropertyChanged here, but edits to its partition list do not.
        /// </summary>
        private EntityConfig.AcmEntityConfig _acm_entity_config;
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = @"acm_entity_config", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public EntityConfig.AcmEntityConfig acm_entity_config
        {
            get { return _acm_entity_config; }
            set
            {
                _acm_entity_config = value;
                OnPropertyChanged("acm_entity_config");
            }
        }

        /// <summary>
        /// Nested message whose only declared field is the repeated partition_membership list. Any
        /// other fields read from the wire land in its own extension object.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AcmEntityConfig")]
        public class AcmEntityConfig : global::ProtoBuf.IExtensible, INotifyPropertyChanged
        {
            /// <summary>
            /// Getter-only list created once.
            /// </summary>
            private readonly List<string> _partition_membership = new List<string>();
            /// <summary>
            /// Repeated string field 1. Deserialization appends into this instance, an empty list
            /// writes nothing, and duplicate strings are kept as given.
            /// </summary>
            [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"partition_membership", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<string> partition_membership
            {
                get { return _partition_membership; }
            }

            public event PropertyChangedEventHandler PropertyChanged;
            private IExtension extensionObject;

            protected virtual void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Field 100 holds door-specific settings; null means no door sub-message is written. Field
        /// numbers 10 and 100 to 103 are fixed on the wire, so renumbering any of them breaks
        /// reading of data already stored or sent.
        /// </summary>
        private EntityConfig.EntityConfigDoor _entity_config_door;
        [global::ProtoBuf.ProtoMemberAttribute(100, IsRequired = false, Name = @"entity_config_door", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public EntityConfig.EntityConfigDoor entity_config_door
        {
            get { return _entity_config_door; }
            set
            {
                _entity_config_door = value;
                OnPropertyChanged("entity_config_door");
            }
        }

        /// <summary>
        /// Door sub-message holding a panel reference and an optional access mode.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EntityConfigDoor")]
        public class EntityConfigDoor : global::ProtoBuf.IExtensible, INotifyPropertyChanged
        {
            /// <summary>
            /// Field 1 of the door sub-message. Null means absent.
            /// </summary>
            private Pb.CmnSys.AccessControl.AccessControlId _panel_id;
            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"panel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public Pb.CmnSys.AccessControl.AccessControlId panel_id
            {
                get { return _panel_id; }
                set
                {
                    _panel_id = value;
                    OnPropertyChanged("panel_id");
                }
            }

            /// <summary>
            /// When absent, the getter reports DOOR_ACCESS_MODE_NOT_SPECIFIED. ZigZag stores the
            /// value in signed zigzag form, so 0 is written as 0, -1 as 1 and 1 as 2; a reader
            /// using another format would decode different values.
            /// </summary>
            private DoorAccessMode? _access_mode;
            [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"access_mode", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public DoorAccessMode access_mode
            {
                get { return _access_mode ?? DoorAccessMode.DOOR_ACCESS_MODE_NOT_SPECIFIED; }
                set
                {
                    _access_mode = value;
                    OnPropertyChanged("access_mode");
                }
            }
            [System.Xml.Serialization.XmlIgnore]
            [Browsable(false)]
            public bool access_modeSpecified
            {
                get { return _access_mode != null; }
                // True on an absent mode stores DOOR_ACCESS_MODE_NOT_SPECIFIED explicitly so it
                // will then be written; false clears it. Matching requests do nothing, and no
                // PropertyChanged is raised.
                set
                {
                    if (value == (_access_mode == null))
                    {
                        _access_mode = value ? access_mode : (DoorAccessMode?)null;
                    }
                }
            }
            /// <summary>
            /// Lets protobuf-net skip field 2 unless a mode has been assigned, including an
            /// explicitly assigned NOT_SPECIFIED.
            /// </summary>
            private bool ShouldSerializeaccess_mode() { return access_modeSpecified; }
            private void Resetaccess_mode() { access_modeSpecified = false; }

            public event PropertyChangedEventHandler PropertyChanged;
            private IExtension extensionObject;

            protected virtual void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Field 101. EntityConfigPanel declares no fields, so a non-null instance is written as an
        /// empty sub-message apart from any extension fields it carries.
        /// </summary>
        private EntityConfig.EntityConfigPanel _entity_config_panel;
        [global::ProtoBuf.ProtoMemberAttribute(101, IsRequired = false, Name = @"entity_config_panel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public EntityConfig.EntityConfigPanel entity_config_panel
        {
            get { return _entity_config_panel; }
            set
            {
                _entity_config_panel = value;
                OnPropertyChanged("entity_config_panel");
            }
        }

        /// <summary>
        /// Panel sub-message with no declared members. Whatever fields arrive for it are kept only
        /// in its extension object.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EntityConfigPanel")]
        public class EntityConfigPanel : global::ProtoBuf.IExtensible, INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;
            private IExtension extensionObject;

            protected virtual void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Field 102 holds subpanel details; null leaves it out of the output.
        /// </summary>
        private EntityConfig.EntityConfigSubPanel _entity_config_subpanel;
        [global::ProtoBuf.ProtoMemberAttribute(102, IsRequired = false, Name = @"entity_config_subpanel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public EntityConfig.EntityConfigSubPanel entity_config_subpanel
        {
            get { return _entity_config_subpanel; }
            set
            {
                _entity_config_subpanel = value;
                OnPropertyChanged("entity_config_subpanel");
            }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EntityConfigSubPanel")]
        public class EntityConfigSubPanel : global::ProtoBuf.IExtensible, INotifyPropertyChanged
        {
            /// <summary>
            /// Field 1 of the subpanel sub-message. Null means absent.
            /// </summary>
            private Pb.CmnSys.AccessControl.AccessControlId _panel_id;
            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"panel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public Pb.CmnSys.AccessControl.AccessControlId panel_id
            {
                get { return _panel_id; }
                set
                {
                    _panel_id = value;
                    OnPropertyChanged("panel_id");
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;
            private IExtension extensionObject;

            protected virtual void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Field 103 holds input details; null leaves it out of the output.
        /// </summary>
        private EntityConfig.EntityConfigInput _entity_config_input;
        [global::ProtoBuf.ProtoMemberAttribute(103, IsRequired = false, Name = @"entity_config_input", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public EntityConfig.EntityConfigInput entity_config_input
        {
            get { return _entity_config_input; }
            set
            {
                _entity_config_input = value;
                OnPropertyChanged("entity_config_input");
            }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EntityConfigInput")]
        public class EntityConfigInput : global::ProtoBuf.IExtensible, INotifyPropertyChanged
        {
            /// <summary>
            /// Field 1 of the input sub-message. Null means absent.
            /// </summary>
            private Pb.CmnSys.AccessControl.AccessControlId _subpanel_id;
            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"subpanel_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public Pb.CmnSys.AccessControl.AccessControlId subpanel_id
            {
                get { return _subpanel_id; }
                set
                {
                    _subpanel_id = value;
                    OnPropertyChanged("subpanel_id");
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;
            private IExtension extensionObject;

            protected virtual void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Keeps fields whose numbers EntityConfig itself does not declare. Each nested class keeps
        /// its own separately, so unknown fields inside a sub-message stay with that sub-message.
        /// </summary>
        private IExtension extensionObject;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// protobuf-net calls this to read or store unknown fields. With createIfMissing false, it
        /// returns null if nothing has been stored yet.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
