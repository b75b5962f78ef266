/*
 * Holds the protobuf-net messages for alarm calls: acknowledge, purge, assign and unassign. Each
 * is a request paired with a response that declares no fields. Alarm and user identifiers are raw
 * byte arrays, the acknowledge permission is a nullable enum, and notes is a string. Every one of
 * these fields stores null to mean absent, reports presence through a Specified property, and is
 * written only when its ShouldSerialize method returns true. Setters store the value and raise
 * PropertyChanged, and each class keeps a lazily created extension object for fields it does not
 * recognise.
 */
using System;
namespace Pb.Rpc.Client.SvcAlarms
{
    /// <summary>
    /// Request carrying an alarm identifier, an acknowledge permission value and optional notes as
    /// fields 1 to 3. The attribute is spelled ProtoContract, which C# resolves to the same
    /// ProtoContractAttribute used by the other classes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AcknowledgeAlarmReq")]
    public class AcknowledgeAlarmReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The setter keeps the caller's array reference rather than a copy. Later changes to that
        /// array therefore show up in whatever is serialized afterwards.
        /// </summary>
        private byte[] _alarm_id;
        private Pb.CmnSys.Alarms.AlarmAcknowledgePermission? _alarm_ack_permission;
        private string _notes;

        /// <summary>
        /// Unlike the enum and string fields, this getter has no fallback, so an unset alarm_id
        /// reads as null. An empty array is non-null, so it counts as specified and is written as a
        /// zero-length field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"alarm_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] alarm_id
        {
            get => _alarm_id;
            set
            {
                _alarm_id = value;
                OnPropertyChanged("alarm_id");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool alarm_idSpecified
        {
            get => _alarm_id != null;
            set
            {
                if (value == (_alarm_id == null))
                    _alarm_id = value ? this.alarm_id : (byte[])null;
            }
        }
        private bool ShouldSerializealarm_id() => this.alarm_idSpecified;
        private void Resetalarm_id() => this.alarm_idSpecified = false;

        /// <summary>
        /// The enum is written as a varint of its underlying value. When unset, the getter returns
        /// ALARM_ACKNOWLEDGE_PERMISSION_UNKNOWN, so only alarm_ack_permissionSpecified can tell an
        /// explicit UNKNOWN from an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"alarm_ack_permission", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Pb.CmnSys.Alarms.AlarmAcknowledgePermission alarm_ack_permission
        {
            get => _alarm_ack_permission ?? Pb.CmnSys.Alarms.AlarmAcknowledgePermission.ALARM_ACKNOWLEDGE_PERMISSION_UNKNOWN;
            set
            {
                _alarm_ack_permission = value;
                OnPropertyChanged("alarm_ack_permission");
            }
        }
        /// <summary>
        /// Setting this true while absent stores UNKNOWN explicitly, which is then serialized.
        /// Setting it false returns the field to null so that nothing is written.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool alarm_ack_permissionSpecified
        {
            get => _alarm_ack_permission != null;
            set
            {
                if (value == (_alarm_ack_permission == null))
                    _alarm_ack_permission = value ? this.alarm_ack_permission : (Pb.CmnSys.Alarms.AlarmAcknowledgePermission?)null;
            }
        }
        private bool ShouldSerializealarm_ack_permission() => this.alarm_ack_permissionSpecified;
        private void Resetalarm_ack_permission() => this.alarm_ack_permissionSpecified = false;

        /// <summary>
        /// Optional free text as field 3. Null is absent and reads back as an empty string, while
        /// an assigned empty string is present and gets encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"notes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string notes
        {
            get => _notes ?? "";
            set
            {
                _notes = value;
                OnPropertyChanged("notes");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool notesSpecified
        {
            get => _notes != null;
            set
            {
                if (value == (_notes == null))
                    _notes = value ? this.notes : null;
            }
        }
        private bool ShouldSerializenotes() => this.notesSpecified;
        private void Resetnotes() => this.notesSpecified = false;

        /// <summary>
        /// Lazily filled with any fields whose numbers this class does not declare, so they are
        /// re-emitted when the message is encoded again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
           => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Subscribers receive the exact name string each setter passes, such as
        /// "alarm_ack_permission". The Specified setters never call this, so toggling presence is
        /// silent.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    /// <summary>
    /// Acknowledge response with no declared fields. Anything the sender includes is kept only in
    /// the extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"AcknowledgeAlarmRsp")]
    public class AcknowledgeAlarmRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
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
    /// Request with only the alarm identifier as field 1. It follows the same byte-array presence
    /// rules as AcknowledgeAlarmReq: null is absent, and an empty array is present.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"PurgeAlarmReq")]
    public class PurgeAlarmReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private byte[] _alarm_id;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"alarm_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] alarm_id
        {
            get => _alarm_id;
            set
            {
                _alarm_id = value;
                OnPropertyChanged("alarm_id");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool alarm_idSpecified
        {
            get => _alarm_id != null;
            set
            {
                if (value == (_alarm_id == null))
                    _alarm_id = value ? this.alarm_id : (byte[])null;
            }
        }
        private bool ShouldSerializealarm_id() => this.alarm_idSpecified;
        private void Resetalarm_id() => this.alarm_idSpecified = false;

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
    /// Purge response with no declared fields. It encodes to zero bytes unless extension data is
    /// present.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"PurgeAlarmRsp")]
    public class PurgeAlarmRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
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
    /// Request pairing an alarm identifier (field 1) with a user identifier (field 2). Both are raw
    /// byte arrays that are absent when null, and either can be present without the other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"AssignAlarmReq")]
    public class AssignAlarmReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private byte[] _alarm_id;
        private byte[] _user_id;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"alarm_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] alarm_id
        {
            get => _alarm_id;
            set
            {
                _alarm_id = value;
                OnPropertyChanged("alarm_id");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool alarm_idSpecified
        {
            get => _alarm_id != null;
            set
            {
                if (value == (_alarm_id == null))
                    _alarm_id = value ? this.alarm_id : (byte[])null;
            }
        }
        private bool ShouldSerializealarm_id() => this.alarm_idSpecified;
        private void Resetalarm_id() => this.alarm_idSpecified = false;

        /// <summary>
        /// Independent of alarm_id: clearing one through its Specified flag leaves the other as it
        /// was. The caller's array is kept by reference here as well.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] user_id
        {
            get => _user_id;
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
            get => _user_id != null;
            set
            {
                if (value == (_user_id == null))
                    _user_id = value ? this.user_id : (byte[])null;
            }
        }
        private bool ShouldSerializeuser_id() => this.user_idSpecified;
        private void Resetuser_id() => this.user_idSpecified = false;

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
    /// Assign response with no declared fields. Unrecognised fields land in the extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"AssignAlarmRsp")]
    public class AssignAlarmRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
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
    /// Request with just the alarm identifier as field 1, with the same null-means-absent rule as
    /// the other alarm requests.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"UnassignAlarmReq")]
    public class UnassignAlarmReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private byte[] _alarm_id;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"alarm_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] alarm_id
        {
            get => _alarm_id;
            set
            {
                _alarm_id = value;
                OnPropertyChanged("alarm_id");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool alarm_idSpecified
        {
            get => _alarm_id != null;
            set
            {
                if (value == (_alarm_id == null))
                    _alarm_id = value ? this.alarm_id : (byte[])null;
            }
        }
        private bool ShouldSerializealarm_id() => this.alarm_idSpecified;
        private void Resetalarm_id() => this.alarm_idSpecified = false;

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
    /// Unassign response with no declared fields. It encodes to zero bytes unless extension data is
    /// present.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"UnassignAlarmRsp")]
    public class UnassignAlarmRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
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
}
