/*
 * Defines the protobuf-net contract for acknowledging an alarm: a binary alarm id, a timestamp, a
 * note, a permission enum, an acknowledgement type enum and a nested manual-user record. Scalar
 * fields use nullable backing fields, so an absent field is distinct from a zero, empty or UNKNOWN
 * value. Getters substitute those defaults, Specified mirrors null-ness, and ShouldSerialize uses
 * it so only set fields are written. Setters raise PropertyChanged, and unknown wire fields are
 * kept in an extension store for round trips.
 */
using Pb.CmnSys.Alarms;
using ProtoBuf;
using System;
using System.Collections.Generic;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnSys.Alarms
{

    /// <summary>
    /// Tags are 1 to 4, then 50 for the type and 101 for the manual user. Gaps in tag numbers are
    /// legal in protobuf.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AlarmAcknowledge")]
    public class AlarmAcknowledge : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {

        private byte[] _alarm_id;
        /// <summary>
        /// ProtoMember and ProtoMemberAttribute name the same attribute class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"alarm_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] alarm_id
        {
            // No fallback is applied, so an unset id reads as null. The setter keeps the caller's
            // array reference.
            get { return _alarm_id; }
            set { _alarm_id = value; OnPropertyChanged(nameof(alarm_id)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool alarm_idSpecified
        {
            get { return _alarm_id != null; }
            set { if (value == (_alarm_id == null)) _alarm_id = value ? this.alarm_id : default(byte[]); }
        }
        private bool ShouldSerializealarm_id() => alarm_idSpecified;
        private void Resetalarm_id() => alarm_idSpecified = false;



        /// <summary>
        /// Nullable so that a timestamp of 0 differs from no timestamp.
        /// </summary>
        private long? _timestamp;
        /// <summary>
        /// FixedSize sends the value as an 8-byte fixed64 regardless of magnitude, instead of a
        /// varint.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"timestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public long timestamp
        {
            // An unset timestamp reads as 0. Check timestampSpecified to tell the two apart.
            get { return _timestamp.GetValueOrDefault(); }
            set { _timestamp = value; OnPropertyChanged(nameof(timestamp)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool timestampSpecified
        {
            get { return _timestamp != null; }
            set { if (value == (_timestamp == null)) _timestamp = value ? this.timestamp : default(long?); }
        }
        private bool ShouldSerializetimestamp() => timestampSpecified;
        private void Resettimestamp() => timestampSpecified = false;



        private string _note;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"note", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string note
        {
            // An unset note reads as "", the same as an empty note that was sent.
            get { return _note ?? ""; }
            set { _note = value; OnPropertyChanged(nameof(note)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool noteSpecified
        {
            get { return _note != null; }
            set { if (value == (_note == null)) _note = value ? this.note : default(string); }
        }
        private bool ShouldSerializenote() => noteSpecified;
        private void Resetnote() => noteSpecified = false;



        private AlarmAcknowledgePermission? _acknowledge_permission;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"acknowledge_permission", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AlarmAcknowledgePermission acknowledge_permission
        {
            // An unset permission reads as ALARM_ACKNOWLEDGE_PERMISSION_UNKNOWN. Setting
            // Specified=true while unset stores that value so it is written.
            get { return _acknowledge_permission ?? AlarmAcknowledgePermission.ALARM_ACKNOWLEDGE_PERMISSION_UNKNOWN; }
            set { _acknowledge_permission = value; OnPropertyChanged(nameof(acknowledge_permission)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool acknowledge_permissionSpecified
        {
            get { return _acknowledge_permission != null; }
            set { if (value == (_acknowledge_permission == null)) _acknowledge_permission = value ? this.acknowledge_permission : default(AlarmAcknowledgePermission?); }
        }
        private bool ShouldSerializeacknowledge_permission() => acknowledge_permissionSpecified;
        private void Resetacknowledge_permission() => acknowledge_permissionSpecified = false;

        private AlarmAcknowledgeType? _acknowledge_type;
        [global::ProtoBuf.ProtoMemberAttribute(50, IsRequired = false, Name = @"acknowledge_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AlarmAcknowledgeType acknowledge_type
        {
            // An unset type reads as ALARM_ACKNOWLEDGE_TYPE_UNKNOWN, and the Specified setter
            // follows the same rule as the permission field.
            get { return _acknowledge_type ?? AlarmAcknowledgeType.ALARM_ACKNOWLEDGE_TYPE_UNKNOWN; }
            set { _acknowledge_type = value; OnPropertyChanged(nameof(acknowledge_type)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool acknowledge_typeSpecified
        {
            get { return _acknowledge_type != null; }
            set { if (value == (_acknowledge_type == null)) _acknowledge_type = value ? this.acknowledge_type : default(AlarmAcknowledgeType?); }
        }
        private bool ShouldSerializeacknowledge_type() => acknowledge_typeSpecified;
        private void Resetacknowledge_type() => acknowledge_typeSpecified = false;

        private AlarmAcknowledgeManualUser _acknowledge_manual_user;
        /// <summary>
        /// A sub-message under tag 101. Null means absent, and the serializer skips it.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(101, IsRequired = false, Name = @"acknowledge_manual_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AlarmAcknowledgeManualUser acknowledge_manual_user
        {
            get { return _acknowledge_manual_user; }
            set { _acknowledge_manual_user = value; OnPropertyChanged(nameof(acknowledge_manual_user)); }
        }
        /// <summary>
        /// Keeps fields with tags this contract does not declare, so re-serializing does not drop
        /// them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// A no-op without subscribers. Handlers run synchronously within the setter.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
