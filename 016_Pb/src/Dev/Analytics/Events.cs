/*
 * Defines protobuf-net message contracts for analytics settings: a per-event record
 * (AtomicEventConfig), a module-level record (AnalyticsModule), and five wrappers that each carry
 * one repeated list. The serializer writes and reads members by their ProtoMember field numbers.
 * Optional scalars keep a nullable backing field, so "never set" stays distinct from "set to
 * 0/false/empty"; the generated ShouldSerialize methods read that state to decide whether a field
 * goes on the wire. Property setters raise PropertyChanged for data binding. Any field number a
 * class does not declare is kept in its extension object, so it survives a read-then-write round
 * trip.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.Dev.Analytics
{

    using System;
    using System.Collections.Generic;

    /// <summary>
    /// One event's configuration. The scalar fields 1–12 and 15–19 all use the same presence
    /// scheme, so unset fields add no bytes to the message. Fields 13 and 14 hold sub-messages
    /// instead and use null for absence. Field numbers are the wire identity: renaming a property
    /// is harmless, but renumbering or reusing a number breaks data written earlier.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AtomicEventConfig")]
    public class AtomicEventConfig : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means field 1 was never set or has been cleared. This differs from holding 0, which
        /// still counts as present and is serialized.
        /// </summary>
        private uint? _id;
        /// <summary>
        /// TwosComplement on a uint is a plain varint. Small ids take one byte, and the largest
        /// uint values take five.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id {
            // When unset, reading gives 0, which looks the same as an explicit 0; check
            // idSpecified to tell the two apart.
            get => _id ?? default;
            // Any assignment marks the field present, even assigning 0, and then notifies
            // listeners. After `id = 0`, idSpecified is true and field 1 is written with value 0.
            set { _id = value; OnPropertyChanged(nameof(id)); }
        }
        /// <summary>
        /// XmlIgnore keeps XmlSerializer from treating this flag as data, and Browsable(false)
        /// hides it from property grids. Only the value property shows up as a setting.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idSpecified { get => _id != null; set { if (value == (_id == null)) _id = value ? this.id : default(uint?); } }
        /// <summary>
        /// protobuf-net looks up this ShouldSerialize{Name} method by convention and skips field 1
        /// when it returns false. That is how an unset id is left out of the output entirely.
        /// </summary>
        private bool ShouldSerializeid() => idSpecified;
        /// <summary>
        /// protobuf-net finds this Reset{Name} method by the same naming convention. It returns the
        /// member to the unset state, not to a stored 0.
        /// </summary>
        private void Resetid() => idSpecified = false;

        /// <summary>
        /// The reference itself carries presence: null means absent, and any string, including "",
        /// means present.
        /// </summary>
        private string _name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name {
            // Callers never get null back. An absent name reads as "", so use nameSpecified to
            // tell absent apart from an empty string.
            get => _name ?? "";
            // Assigning null stores null, which clears presence, so nameSpecified turns false and
            // field 2 is not written. Assigning "" keeps the field present and writes an empty
            // string.
            set { _name = value; OnPropertyChanged(nameof(name)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified { get => _name != null; set { if (value == (_name == null)) _name = value ? this.name : default(string); } }
        private bool ShouldSerializename() => nameSpecified;
        private void Resetname() => nameSpecified = false;

        /// <summary>
        /// A nullable bool separates three states: unset, explicitly false, and true. Only the last
        /// two are serialized, so sending an explicit false needs an assignment, not just leaving
        /// the field alone.
        /// </summary>
        private bool? _enabled;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool enabled {
            get => _enabled ?? default;
            set { _enabled = value; OnPropertyChanged(nameof(enabled)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool enabledSpecified { get => _enabled != null; set { if (value == (_enabled == null)) _enabled = value ? this.enabled : default(bool?); } }
        private bool ShouldSerializeenabled() => enabledSpecified;
        private void Resetenabled() => enabledSpecified = false;

        /// <summary>
        /// The flags are held in a uint and written as a varint. Values with high bits set take up
        /// to five bytes on the wire.
        /// </summary>
        private uint? _object_type_flags;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"object_type_flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint object_type_flags {
            get => _object_type_flags ?? default;
            set { _object_type_flags = value; OnPropertyChanged(nameof(object_type_flags)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool object_type_flagsSpecified { get => _object_type_flags != null; set { if (value == (_object_type_flags == null)) _object_type_flags = value ? this.object_type_flags : default(uint?); } }
        private bool ShouldSerializeobject_type_flags() => object_type_flagsSpecified;
        private void Resetobject_type_flags() => object_type_flagsSpecified = false;

        private uint? _activity_type;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"activity_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint activity_type {
            get => _activity_type ?? default;
            set { _activity_type = value; OnPropertyChanged(nameof(activity_type)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool activity_typeSpecified { get => _activity_type != null; set { if (value == (_activity_type == null)) _activity_type = value ? this.activity_type : default(uint?); } }
        private bool ShouldSerializeactivity_type() => activity_typeSpecified;
        private void Resetactivity_type() => activity_typeSpecified = false;

        private uint? _detection_time;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"detection_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint detection_time {
            get => _detection_time ?? default;
            set { _detection_time = value; OnPropertyChanged(nameof(detection_time)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool detection_timeSpecified { get => _detection_time != null; set { if (value == (_detection_time == null)) _detection_time = value ? this.detection_time : default(uint?); } }
        private bool ShouldSerializedetection_time() => detection_timeSpecified;
        private void Resetdetection_time() => detection_timeSpecified = false;

        private uint? _blocked_time;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"blocked_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint blocked_time {
            get => _blocked_time ?? default;
            set { _blocked_time = value; OnPropertyChanged(nameof(blocked_time)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool blocked_timeSpecified { get => _blocked_time != null; set { if (value == (_blocked_time == null)) _blocked_time = value ? this.blocked_time : default(uint?); } }
        private bool ShouldSerializeblocked_time() => blocked_timeSpecified;
        private void Resetblocked_time() => blocked_timeSpecified = false;

        private uint? _limit;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint limit {
            get => _limit ?? default;
            set { _limit = value; OnPropertyChanged(nameof(limit)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool limitSpecified { get => _limit != null; set { if (value == (_limit == null)) _limit = value ? this.limit : default(uint?); } }
        private bool ShouldSerializelimit() => limitSpecified;
        private void Resetlimit() => limitSpecified = false;

        private uint? _sensitivity;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"sensitivity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint sensitivity {
            get => _sensitivity ?? default;
            set { _sensitivity = value; OnPropertyChanged(nameof(sensitivity)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sensitivitySpecified { get => _sensitivity != null; set { if (value == (_sensitivity == null)) _sensitivity = value ? this.sensitivity : default(uint?); } }
        private bool ShouldSerializesensitivity() => sensitivitySpecified;
        private void Resetsensitivity() => sensitivitySpecified = false;

        /// <summary>
        /// Same presence scheme as the other uint fields. An unset timeout reads as 0, so code that
        /// uses it should check timeoutSpecified before treating 0 as a real value.
        /// </summary>
        private uint? _timeout;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"timeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint timeout {
            get => _timeout ?? default;
            set { _timeout = value; OnPropertyChanged(nameof(timeout)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool timeoutSpecified { get => _timeout != null; set { if (value == (_timeout == null)) _timeout = value ? this.timeout : default(uint?); } }
        private bool ShouldSerializetimeout() => timeoutSpecified;
        private void Resettimeout() => timeoutSpecified = false;

        /// <summary>
        /// Same rules as name: null clears the field and "" keeps it present. The getter turns null
        /// into "".
        /// </summary>
        private string _message;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string message {
            get => _message ?? "";
            set { _message = value; OnPropertyChanged(nameof(message)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool messageSpecified { get => _message != null; set { if (value == (_message == null)) _message = value ? this.message : default(string); } }
        private bool ShouldSerializemessage() => messageSpecified;
        private void Resetmessage() => messageSpecified = false;

        private uint? _group_id;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"group_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint group_id {
            get => _group_id ?? default;
            set { _group_id = value; OnPropertyChanged(nameof(group_id)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool group_idSpecified { get => _group_id != null; set { if (value == (_group_id == null)) _group_id = value ? this.group_id : default(uint?); } }
        private bool ShouldSerializegroup_id() => group_idSpecified;
        private void Resetgroup_id() => group_idSpecified = false;

        /// <summary>
        /// Sub-message fields have no Specified or ShouldSerialize pair. A null reference is what
        /// marks field 13 as absent, and the getter returns null as is, not an empty Loi.
        /// </summary>
        private Loi _loi;
        /// <summary>
        /// DefaultValue(null) tells component-model tools that null is the default state for this
        /// member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"loi", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Loi loi {
            get => _loi;
            // Only replacing the reference raises PropertyChanged here. Changing members inside
            // the current Loi object raises nothing on this class.
            set { _loi = value; OnPropertyChanged(nameof(loi)); }
        }

        /// <summary>
        /// Works like loi: null leaves field 14 off the wire, and replacing the reference notifies
        /// listeners.
        /// </summary>
        private Roi _roi;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"roi", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Roi roi {
            get => _roi;
            set { _roi = value; OnPropertyChanged(nameof(roi)); }
        }

        /// <summary>
        /// Field 15 uses a ulong, so it can hold more bits than the uint object_type_flags in field
        /// 4. As a varint it takes up to ten bytes.
        /// </summary>
        private ulong? _object_subtype_flags;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"object_subtype_flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong object_subtype_flags {
            get => _object_subtype_flags ?? default;
            set { _object_subtype_flags = value; OnPropertyChanged(nameof(object_subtype_flags)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool object_subtype_flagsSpecified { get => _object_subtype_flags != null; set { if (value == (_object_subtype_flags == null)) _object_subtype_flags = value ? this.object_subtype_flags : default(ulong?); } }
        private bool ShouldSerializeobject_subtype_flags() => object_subtype_flagsSpecified;
        private void Resetobject_subtype_flags() => object_subtype_flagsSpecified = false;

        private float? _distance;
        /// <summary>
        /// FixedSize stores the float as four raw bytes, whatever the value. NaN and infinities are
        /// stored as-is without any range check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"distance", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float distance {
            get => _distance ?? default;
            set { _distance = value; OnPropertyChanged(nameof(distance)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool distanceSpecified { get => _distance != null; set { if (value == (_distance == null)) _distance = value ? this.distance : default(float?); } }
        private bool ShouldSerializedistance() => distanceSpecified;
        private void Resetdistance() => distanceSpecified = false;

        /// <summary>
        /// Same four-byte fixed encoding and presence rules as distance. An unset threshold reads
        /// as 0.0f, so check elevated_temperature_thresholdSpecified before using it.
        /// </summary>
        private float? _elevated_temperature_threshold;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"elevated_temperature_threshold", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float elevated_temperature_threshold {
            get => _elevated_temperature_threshold ?? default;
            set { _elevated_temperature_threshold = value; OnPropertyChanged(nameof(elevated_temperature_threshold)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool elevated_temperature_thresholdSpecified { get => _elevated_temperature_threshold != null; set { if (value == (_elevated_temperature_threshold == null)) _elevated_temperature_threshold = value ? this.elevated_temperature_threshold : default(float?); } }
        private bool ShouldSerializeelevated_temperature_threshold() => elevated_temperature_thresholdSpecified;
        private void Resetelevated_temperature_threshold() => elevated_temperature_thresholdSpecified = false;

        private float? _lower_temperature_threshold;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"lower_temperature_threshold", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float lower_temperature_threshold {
            get => _lower_temperature_threshold ?? default;
            set { _lower_temperature_threshold = value; OnPropertyChanged(nameof(lower_temperature_threshold)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool lower_temperature_thresholdSpecified { get => _lower_temperature_threshold != null; set { if (value == (_lower_temperature_threshold == null)) _lower_temperature_threshold = value ? this.lower_temperature_threshold : default(float?); } }
        private bool ShouldSerializelower_temperature_threshold() => lower_temperature_thresholdSpecified;
        private void Resetlower_temperature_threshold() => lower_temperature_thresholdSpecified = false;

        /// <summary>
        /// Same three-state nullable bool as enabled. An unset value reads as false but is left out
        /// of the output.
        /// </summary>
        private bool? _is_excluded_from_config;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"is_excluded_from_config", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_excluded_from_config {
            get => _is_excluded_from_config ?? default;
            set { _is_excluded_from_config = value; OnPropertyChanged(nameof(is_excluded_from_config)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_excluded_from_configSpecified { get => _is_excluded_from_config != null; set { if (value == (_is_excluded_from_config == null)) _is_excluded_from_config = value ? this.is_excluded_from_config : default(bool?); } }
        private bool ShouldSerializeis_excluded_from_config() => is_excluded_from_configSpecified;
        private void Resetis_excluded_from_config() => is_excluded_from_configSpecified = false;
        #region INotifyPropertyChanged

        /// <summary>
        /// Raised by the value setters with the C# property name. No event is raised by the
        /// Specified setters or the Reset methods.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a subclass can add to or replace the notification. The null-conditional call
        /// avoids an exception when no handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// Holds fields read from input that this contract does not declare. It stays null until
        /// the serializer asks for it with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it can only be reached through an IExtensible
        /// reference. The library helper fills in the field through the ref parameter and hands it
        /// back.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps a repeated Roi field as field 1, so a list of Roi can be sent as a single top-level
    /// message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Rois")]
    public class Rois : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The list object is created once and never replaced. Deserialization adds items to this
        /// same instance, so merging a second message into an existing object appends its items
        /// after those already held.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Roi> _rois = new System.Collections.Generic.List<Roi>();
        /// <summary>
        /// A repeated field has no presence flag. An empty list writes nothing, and reading that
        /// back again gives an empty list, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"rois", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Roi> rois => _rois;

        #region INotifyPropertyChanged

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same wrapper shape as Rois, for a repeated Loi field under field 1. The same append-on-merge
    /// behaviour applies.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Lois")]
    public class Lois : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        private readonly global::System.Collections.Generic.List<Loi> _lois = new System.Collections.Generic.List<Loi>();
        [global::ProtoBuf.ProtoMember(1, Name = @"lois", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Loi> lois => _lois;

        #region INotifyPropertyChanged

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wrapper for a repeated MotionRegion field under field 1, using the same read-only,
    /// append-on-merge list pattern.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MotionRegions")]
    public class MotionRegions : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        private readonly global::System.Collections.Generic.List<MotionRegion> _motionRegions = new System.Collections.Generic.List<MotionRegion>();
        [global::ProtoBuf.ProtoMember(1, Name = @"motionRegions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MotionRegion> motionRegions => _motionRegions;

        #region INotifyPropertyChanged

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wrapper for a repeated EventConfig field named events under field 1, using the same list
    /// pattern as the other wrappers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventConfigs")]
    public class EventConfigs : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        private readonly global::System.Collections.Generic.List<EventConfig> _events = new System.Collections.Generic.List<EventConfig>();
        [global::ProtoBuf.ProtoMember(1, Name = @"events", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EventConfig> events => _events;

        #region INotifyPropertyChanged

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds a list of the AtomicEventConfig records defined above. Each item is written as its own
    /// sub-message under field 1, and the fields unset in that item are left out of its bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AtomicEventConfigs")]
    public class AtomicEventConfigs : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        private readonly global::System.Collections.Generic.List<AtomicEventConfig> _events = new System.Collections.Generic.List<AtomicEventConfig>();
        [global::ProtoBuf.ProtoMember(1, Name = @"events", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AtomicEventConfig> events => _events;

        #region INotifyPropertyChanged

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Module-wide analytics settings, kept as five optional fields with the same nullable-presence
    /// scheme as AtomicEventConfig. An object with nothing set serializes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AnalyticsModule")]
    public class AnalyticsModule : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Unset and false both read as false, but only an explicit assignment puts field 1 into
        /// the output.
        /// </summary>
        private bool? _color_noise_filter_enable;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"color_noise_filter_enable", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool color_noise_filter_enable {
            get => _color_noise_filter_enable ?? default;
            set { _color_noise_filter_enable = value; OnPropertyChanged(nameof(color_noise_filter_enable)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool color_noise_filter_enableSpecified { get => _color_noise_filter_enable != null; set { if (value == (_color_noise_filter_enable == null)) _color_noise_filter_enable = value ? this.color_noise_filter_enable : default(bool?); } }
        private bool ShouldSerializecolor_noise_filter_enable() => color_noise_filter_enableSpecified;
        private void Resetcolor_noise_filter_enable() => color_noise_filter_enableSpecified = false;

        private bool? _auto_calibration_enable;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"auto_calibration_enable", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool auto_calibration_enable {
            get => _auto_calibration_enable ?? default;
            set { _auto_calibration_enable = value; OnPropertyChanged(nameof(auto_calibration_enable)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool auto_calibration_enableSpecified { get => _auto_calibration_enable != null; set { if (value == (_auto_calibration_enable == null)) _auto_calibration_enable = value ? this.auto_calibration_enable : default(bool?); } }
        private bool ShouldSerializeauto_calibration_enable() => auto_calibration_enableSpecified;
        private void Resetauto_calibration_enable() => auto_calibration_enableSpecified = false;

        /// <summary>
        /// The mode is stored as a plain int, with no enum check, so any number read from input is
        /// accepted as is.
        /// </summary>
        private int? _analytics_mode;
        /// <summary>
        /// A signed int written as TwosComplement uses a normal varint. A negative value such as -1
        /// is sign-extended and takes ten bytes, while small positive values take one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"analytics_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int analytics_mode {
            get => _analytics_mode ?? default;
            set { _analytics_mode = value; OnPropertyChanged(nameof(analytics_mode)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool analytics_modeSpecified { get => _analytics_mode != null; set { if (value == (_analytics_mode == null)) _analytics_mode = value ? this.analytics_mode : default(int?); } }
        private bool ShouldSerializeanalytics_mode() => analytics_modeSpecified;
        private void Resetanalytics_mode() => analytics_modeSpecified = false;

        private int? _camera_type;
        /// <summary>
        /// Same signed varint encoding as analytics_mode, with the same ten-byte cost for negative
        /// values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"camera_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int camera_type {
            get => _camera_type ?? default;
            set { _camera_type = value; OnPropertyChanged(nameof(camera_type)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool camera_typeSpecified { get => _camera_type != null; set { if (value == (_camera_type == null)) _camera_type = value ? this.camera_type : default(int?); } }
        private bool ShouldSerializecamera_type() => camera_typeSpecified;
        private void Resetcamera_type() => camera_typeSpecified = false;

        private string _teach_by_example_filter;
        /// <summary>
        /// String field with the usual rules: null clears it, "" keeps it present, and reading an
        /// absent value gives "".
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"teach_by_example_filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string teach_by_example_filter {
            get => _teach_by_example_filter ?? "";
            set { _teach_by_example_filter = value; OnPropertyChanged(nameof(teach_by_example_filter)); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool teach_by_example_filterSpecified { get => _teach_by_example_filter != null; set { if (value == (_teach_by_example_filter == null)) _teach_by_example_filter = value ? this.teach_by_example_filter : default(string); } }
        private bool ShouldSerializeteach_by_example_filter() => teach_by_example_filterSpecified;
        private void Resetteach_by_example_filter() => teach_by_example_filterSpecified = false;
        #region INotifyPropertyChanged

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// Keeps unrecognized fields so that AnalyticsModule data written with extra field numbers
        /// still round-trips through this class.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
