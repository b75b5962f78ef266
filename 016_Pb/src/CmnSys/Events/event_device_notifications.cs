/*
 * Defines protobuf-net message contracts for device notifications: a preset tour slot stopping,
 * analytics activity starting and stopping, and device-level and classified-object anomalies
 * starting and stopping. Each class keeps its scalar fields in nullable or reference backing
 * fields, so an absent field can be told apart from one holding a default value. Public getters
 * substitute the default, *Specified flags report presence, and the ShouldSerialize/Reset pairs
 * let protobuf-net skip or clear fields by name. Repeated fields are get-only lists created with
 * the object, every property setter raises PropertyChanged, and each class keeps an extension
 * store for fields it does not declare.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Pb.CmnSys.Events
{
    /// <summary>
    /// Message contents:
    /// Optional Device GID
    /// Preset Tour slot that was stopped
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventDevicePresetTourStopped")]
    public class EventDevicePresetTourStopped : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Created with the object and never reassigned, so the list is never null. protobuf-net
        /// adds each decoded entry of field 3 to this same instance, and callers must add to it
        /// rather than assign a new list. An empty list puts nothing on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Gid> _entity_gids = new global::System.Collections.Generic.List<Gid>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_id
        {
            // Falls back to "" when unset, so an empty result does not show whether field 1 was
            // received; device_idSpecified is the presence test.
            get { return _device_id ?? ""; }
            // Raises PropertyChanged on every assignment, even when the value is unchanged.
            // Assigning null clears presence as well as the value.
            set { _device_id = value; OnPropertyChanged("device_id"); }
        }

        /// <summary>
        /// The setter acts only when the requested state differs from the current one. Setting true
        /// while unset stores the getter's "" and makes the field present, so it is written as an
        /// empty string. Setting false while set drops the value to null. Neither path raises
        /// PropertyChanged.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool device_idSpecified { get { return _device_id != null; } set { if (value == (_device_id == null)) _device_id = value ? device_id : null; } }

        /// <summary>
        /// protobuf-net finds this method by its name pattern and asks it before writing field 1.
        /// It returns presence, not emptiness, so an explicitly assigned "" is still written while
        /// null is not.
        /// </summary>
        private bool ShouldSerializedevice_id() { return device_idSpecified; }
        /// <summary>
        /// Clears through the flag rather than the property setter, so no PropertyChanged event is
        /// raised.
        /// </summary>
        private void Resetdevice_id() { device_idSpecified = false; }

        /// <summary>
        /// -- Device GID --
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            // Has no nullable wrapper and no Specified flag: a null reference itself means the
            // field is absent, matching the DefaultValue(null) declaration.
            get { return _device_gid; }
            set { _device_gid = value; OnPropertyChanged("device_gid"); }
        }

        /// <summary>
        /// -- EntityList of Entities whose display is controlled by this tour slot --
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"entity_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Gid> entity_gids { get { return _entity_gids; } }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Subscribers receive the wire field name, such as "device_id", as PropertyName.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a derived type can observe or alter change notifications. Builds the event
        /// arguments only when at least one handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        private string _device_id;
        private Gid _device_gid;
        /// <summary>
        /// Stays null until protobuf-net needs somewhere to keep fields that this contract does not
        /// declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation that delegates to protobuf-net's Extensible helper.
        /// The helper creates the store through the ref field when createIfMissing is true, and
        /// leaves it absent otherwise.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Message contents:
    /// Device GID
    /// Event Name
    /// Area Local ID
    /// Activity type
    /// Object types (LEGACY / DEPRECATED)
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventDeviceAnalyticsStart")]
    public class EventDeviceAnalyticsStart : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Without IsPacked, protobuf-net writes one tagged varint for each element. A value of 300
        /// therefore takes a tag byte plus two payload bytes. The list is marked obsolete below,
        /// but its contents are still read and written.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _target_ids_deprecated = new global::System.Collections.Generic.List<uint>();
        /// <summary>
        /// Filled in place during deserialization like the other get-only lists. Each
        /// ClassifiedObject is written as a nested length-delimited message under field 9.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.Media.ClassifiedObject> _classified_objects = new global::System.Collections.Generic.List<Pb.Media.ClassifiedObject>();

        /// <summary>
        /// Device generating event
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            // Null leaves field 1 off the wire. The event is raised even when null is assigned.
            set { _device_gid = value; OnPropertyChanged("device_gid"); }
        }

        /// <summary>
        /// Event name
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"analytic_event_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string analytic_event_name
        {
            // Same presence rule as the other strings: an unset name reads as "", so
            // analytic_event_nameSpecified is needed to tell unset from empty.
            get { return _analytic_event_name ?? ""; }
            set { _analytic_event_name = value; OnPropertyChanged("analytic_event_name"); }
        }

        /// <summary>
        /// Setting true on an unset name stores "", which is then written. Setting false on a set
        /// name discards it. Neither path notifies listeners.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool analytic_event_nameSpecified { get { return _analytic_event_name != null; } set { if (value == (_analytic_event_name == null)) _analytic_event_name = value ? analytic_event_name : null; } }

        /// <summary>
        /// Keeps field 2 off the wire only when the backing string is null.
        /// </summary>
        private bool ShouldSerializeanalytic_event_name() { return analytic_event_nameSpecified; }
        private void Resetanalytic_event_name() { analytic_event_nameSpecified = false; }

        /// <summary>
        /// Name of the (design) area containing the recognizer that generated this event
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"area", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string area
        {
            // Reads "" when field 3 was absent. Check areaSpecified before treating an empty area
            // as meaningful.
            get { return _area ?? ""; }
            set { _area = value; OnPropertyChanged("area"); }
        }

        [Browsable(false), XmlIgnore]
        public bool areaSpecified { get { return _area != null; } set { if (value == (_area == null)) _area = value ? area : null; } }

        private bool ShouldSerializearea() { return areaSpecified; }
        private void Resetarea() { areaSpecified = false; }

        /// <summary>
        /// Recognizer activity type
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"activity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Pb.CmnSys.Analytics.ActivityType activity
        {
            // Falls back to ACTIVITY_TYPE_UNKNOWN, so reading that value does not prove it was
            // sent; activitySpecified tells whether field 4 is present.
            get { return _activity ?? Pb.CmnSys.Analytics.ActivityType.ACTIVITY_TYPE_UNKNOWN; }
            set { _activity = value; OnPropertyChanged("activity"); }
        }

        /// <summary>
        /// Unlike the string flags, this setter assigns unconditionally. Setting true while unset
        /// stores ACTIVITY_TYPE_UNKNOWN, and while set it rewrites the existing value. Setting
        /// false stores null. For example, an unset activity with the flag set true is written as
        /// ACTIVITY_TYPE_UNKNOWN under field 4.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool activitySpecified { get { return _activity != null; } set { _activity = value ? activity : (Pb.CmnSys.Analytics.ActivityType?)null; } }

        /// <summary>
        /// Field 4 is written exactly when _activity holds a value, including when that value is
        /// ACTIVITY_TYPE_UNKNOWN.
        /// </summary>
        private bool ShouldSerializeactivity() { return activitySpecified; }
        private void Resetactivity() { activitySpecified = false; }

        /// <summary>
        /// Classified detection class of object that generated this event
        /// </summary>
        [global::System.Obsolete]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"object_type_deprecated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Pb.Media.DetectionClass object_type_deprecated
        {
            // Obsolete makes callers get compiler warnings, yet field 5 is still serialized. An
            // unset value reads as DETECTION_CLASS_UNKNOWN.
            get { return _object_type_deprecated ?? Pb.Media.DetectionClass.DETECTION_CLASS_UNKNOWN; }
            set { _object_type_deprecated = value; OnPropertyChanged("object_type_deprecated"); }
        }

        /// <summary>
        /// Setting true while unset fixes DETECTION_CLASS_UNKNOWN as an explicit value, which is
        /// then written. Setting false removes it.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool object_type_deprecatedSpecified { get { return _object_type_deprecated != null; } set { _object_type_deprecated = value ? object_type_deprecated : (Pb.Media.DetectionClass?)null; } }

        private bool ShouldSerializeobject_type_deprecated() { return object_type_deprecatedSpecified; }
        private void Resetobject_type_deprecated() { object_type_deprecatedSpecified = false; }

        /// <summary>
        /// Active targets recognized by the engine configured by physical recognizer that generated this event
        /// </summary>
        [global::System.Obsolete]
        [global::ProtoBuf.ProtoMember(6, Name = @"target_ids_deprecated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> target_ids_deprecated { get { return _target_ids_deprecated; } }

        /// <summary>
        /// Trigger time in epoch ms of the event that caused this notification
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"event_trigger_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public long event_trigger_time
        {
            // Unset reads as 0. FixedSize writes a fixed 64-bit field, so the value takes eight
            // bytes whatever its magnitude: 1 costs eight bytes here against one byte as a varint.
            get { return _event_trigger_time ?? default(long); }
            set { _event_trigger_time = value; OnPropertyChanged("event_trigger_time"); }
        }

        /// <summary>
        /// Setting true while unset stores 0 as an explicit trigger time, which is then written.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool event_trigger_timeSpecified { get { return _event_trigger_time != null; } set { _event_trigger_time = value ? event_trigger_time : (long?)null; } }

        private bool ShouldSerializeevent_trigger_time() { return event_trigger_timeSpecified; }
        private void Resetevent_trigger_time() { event_trigger_timeSpecified = false; }

        /// <summary>
        /// Classified detection subclass of object that generated this event
        /// </summary>
        [global::System.Obsolete]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"object_subtype_deprecated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Pb.Media.DetectionSubclass object_subtype_deprecated
        {
            // Falls back to DETECTION_SUBCLASS_UNKNOWN when field 8 was absent.
            get { return _object_subtype_deprecated ?? Pb.Media.DetectionSubclass.DETECTION_SUBCLASS_UNKNOWN; }
            set { _object_subtype_deprecated = value; OnPropertyChanged("object_subtype_deprecated"); }
        }

        /// <summary>
        /// Assigns unconditionally. True stores the current or fallback subclass, and false clears
        /// it.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool object_subtype_deprecatedSpecified { get { return _object_subtype_deprecated != null; } set { _object_subtype_deprecated = value ? object_subtype_deprecated : (Pb.Media.DetectionSubclass?)null; } }

        private bool ShouldSerializeobject_subtype_deprecated() { return object_subtype_deprecatedSpecified; }
        private void Resetobject_subtype_deprecated() { object_subtype_deprecatedSpecified = false; }

        /// <summary>
        /// Classified targets generating this event
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name = @"classified_objects", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.Media.ClassifiedObject> classified_objects { get { return _classified_objects; } }

        /// <summary>
        /// Distance of targets generating this event from the sensor
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"distance_m", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float distance_m
        {
            // Unset reads as 0. A float with FixedSize is written as a four-byte fixed 32-bit
            // value.
            get { return _distance_m ?? default(float); }
            set { _distance_m = value; OnPropertyChanged("distance_m"); }
        }

        /// <summary>
        /// Setting true while unset stores 0 meters as a real value, indistinguishable on the wire
        /// from a measured 0.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool distance_mSpecified { get { return _distance_m != null; } set { _distance_m = value ? distance_m : (float?)null; } }

        private bool ShouldSerializedistance_m() { return distance_mSpecified; }
        private void Resetdistance_m() { distance_mSpecified = false; }

        /// <summary>
        /// Temperature in degrees celsius
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"temperature_c", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float temperature_c
        {
            // An unset temperature reads as 0, which is also a valid Celsius reading, so
            // temperature_cSpecified is the only way to tell them apart.
            get { return _temperature_c ?? default(float); }
            set { _temperature_c = value; OnPropertyChanged("temperature_c"); }
        }

        /// <summary>
        /// Setting true while unset stores 0 degrees. Setting false clears the value without
        /// raising PropertyChanged.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool temperature_cSpecified { get { return _temperature_c != null; } set { _temperature_c = value ? temperature_c : (float?)null; } }

        private bool ShouldSerializetemperature_c() { return temperature_cSpecified; }
        private void Resettemperature_c() { temperature_cSpecified = false; }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event with the property's wire name only when a handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        private Gid _device_gid;
        private string _analytic_event_name;
        private string _area;
        /// <summary>
        /// The nullable backing fields from here down are null exactly when their field is absent.
        /// Every getter, Specified flag and ShouldSerialize method reads presence from them.
        /// </summary>
        private global::Pb.CmnSys.Analytics.ActivityType? _activity;
        private global::Pb.Media.DetectionClass? _object_type_deprecated;
        private long? _event_trigger_time;
        private global::Pb.Media.DetectionSubclass? _object_subtype_deprecated;
        private float? _distance_m;
        private float? _temperature_c;
        /// <summary>
        /// Holds fields of this message that the class does not declare, so protobuf-net can write
        /// them back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Message contents:
    /// Device GID
    /// Event Name
    /// Area Local ID
    /// Activity type
    /// Object types (LEGACY / DEPRECATED)
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventDeviceAnalyticsStop")]
    public class EventDeviceAnalyticsStop : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Same handling as the start message's deprecated id list: one tagged varint per element,
        /// filled in place, and never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _target_ids_deprecated = new global::System.Collections.Generic.List<uint>();

        /// <summary>
        /// Device generating event
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set { _device_gid = value; OnPropertyChanged("device_gid"); }
        }

        /// <summary>
        /// Event name
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"analytic_event_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string analytic_event_name
        {
            // Unset reads as "". analytic_event_nameSpecified distinguishes absent from empty.
            get { return _analytic_event_name ?? ""; }
            set { _analytic_event_name = value; OnPropertyChanged("analytic_event_name"); }
        }

        /// <summary>
        /// Acts only on a real change of state: true on null stores "", and false on a value stores
        /// null.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool analytic_event_nameSpecified { get { return _analytic_event_name != null; } set { if (value == (_analytic_event_name == null)) _analytic_event_name = value ? analytic_event_name : null; } }

        private bool ShouldSerializeanalytic_event_name() { return analytic_event_nameSpecified; }
        private void Resetanalytic_event_name() { analytic_event_nameSpecified = false; }

        /// <summary>
        /// Name of the (design) area containing the recognizer that generated this event
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"area", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string area
        {
            // Falls back to "" when field 3 is absent.
            get { return _area ?? ""; }
            set { _area = value; OnPropertyChanged("area"); }
        }

        [Browsable(false), XmlIgnore]
        public bool areaSpecified { get { return _area != null; } set { if (value == (_area == null)) _area = value ? area : null; } }

        private bool ShouldSerializearea() { return areaSpecified; }
        private void Resetarea() { areaSpecified = false; }

        /// <summary>
        /// Recognizer activity type
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"activity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Pb.CmnSys.Analytics.ActivityType activity
        {
            // Falls back to ACTIVITY_TYPE_UNKNOWN when field 4 is absent.
            get { return _activity ?? Pb.CmnSys.Analytics.ActivityType.ACTIVITY_TYPE_UNKNOWN; }
            set { _activity = value; OnPropertyChanged("activity"); }
        }

        /// <summary>
        /// True stores the current or fallback activity as explicit, and false clears it. It
        /// assigns without first checking the current state.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool activitySpecified { get { return _activity != null; } set { _activity = value ? activity : (Pb.CmnSys.Analytics.ActivityType?)null; } }

        private bool ShouldSerializeactivity() { return activitySpecified; }
        private void Resetactivity() { activitySpecified = false; }

        /// <summary>
        /// Classified detection class of object that generated this event
        /// </summary>
        [global::System.Obsolete]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"object_type_deprecated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Pb.Media.DetectionClass object_type_deprecated
        {
            // Still serialized under field 5 despite Obsolete. Unset reads as
            // DETECTION_CLASS_UNKNOWN.
            get { return _object_type_deprecated ?? Pb.Media.DetectionClass.DETECTION_CLASS_UNKNOWN; }
            set { _object_type_deprecated = value; OnPropertyChanged("object_type_deprecated"); }
        }

        [Browsable(false), XmlIgnore]
        public bool object_type_deprecatedSpecified { get { return _object_type_deprecated != null; } set { _object_type_deprecated = value ? object_type_deprecated : (Pb.Media.DetectionClass?)null; } }

        private bool ShouldSerializeobject_type_deprecated() { return object_type_deprecatedSpecified; }
        private void Resetobject_type_deprecated() { object_type_deprecatedSpecified = false; }

        /// <summary>
        /// Active targets recognized by the engine configured by physical recognizer that generated this event
        /// </summary>
        [global::System.Obsolete]
        [global::ProtoBuf.ProtoMember(6, Name = @"target_ids_deprecated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> target_ids_deprecated { get { return _target_ids_deprecated; } }

        /// <summary>
        /// Classified detection subclass of object that generated this event
        /// </summary>
        [global::System.Obsolete]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"object_subtype_deprecated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Pb.Media.DetectionSubclass object_subtype_deprecated
        {
            // Field numbers belong to each contract: 7 is object_subtype_deprecated here but
            // event_trigger_time in the start message, so bytes from one message type must not be
            // parsed as the other.
            get { return _object_subtype_deprecated ?? Pb.Media.DetectionSubclass.DETECTION_SUBCLASS_UNKNOWN; }
            set { _object_subtype_deprecated = value; OnPropertyChanged("object_subtype_deprecated"); }
        }

        [Browsable(false), XmlIgnore]
        public bool object_subtype_deprecatedSpecified { get { return _object_subtype_deprecated != null; } set { _object_subtype_deprecated = value ? object_subtype_deprecated : (Pb.Media.DetectionSubclass?)null; } }

        private bool ShouldSerializeobject_subtype_deprecated() { return object_subtype_deprecatedSpecified; }
        private void Resetobject_subtype_deprecated() { object_subtype_deprecatedSpecified = false; }

        /// <summary>
        /// Shortest distance to any tracked objects
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"shortest_distance_m", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float shortest_distance_m
        {
            // Field 8 falls back to 0 meters when unset and is written as a four-byte fixed 32-bit
            // float.
            get { return _shortest_distance_m ?? default(float); }
            set { _shortest_distance_m = value; OnPropertyChanged("shortest_distance_m"); }
        }

        /// <summary>
        /// Setting true while unset records 0 as an explicit shortest distance.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool shortest_distance_mSpecified { get { return _shortest_distance_m != null; } set { _shortest_distance_m = value ? shortest_distance_m : (float?)null; } }

        /// <summary>
        /// Field 8 is written only while _shortest_distance_m holds a value.
        /// </summary>
        private bool ShouldSerializeshortest_distance_m() { return shortest_distance_mSpecified; }
        private void Resetshortest_distance_m() { shortest_distance_mSpecified = false; }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Notifies subscribers only when at least one handler is attached.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        private Gid _device_gid;
        private string _analytic_event_name;
        private string _area;
        private global::Pb.CmnSys.Analytics.ActivityType? _activity;
        private global::Pb.Media.DetectionClass? _object_type_deprecated;
        private global::Pb.Media.DetectionSubclass? _object_subtype_deprecated;
        /// <summary>
        /// Null means field 8 is absent. The getter, flag and ShouldSerialize method all read this
        /// field.
        /// </summary>
        private float? _shortest_distance_m;
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Delegates to protobuf-net, which creates the store on demand when createIfMissing is
        /// true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Notification for situations when the Device cannot process whatever needed processing power to do so
    /// Message contents:
    /// Device GID
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventDeviceAnomalyStart")]
    public class EventDeviceAnomalyStart : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {

        /// <summary>
        /// Device generating event
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            // The only declared field. A null Gid leaves the message with no field 1 at all, so an
            // empty message still decodes to an instance with device_gid null.
            get { return _device_gid; }
            set { _device_gid = value; OnPropertyChanged("device_gid"); }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Raises PropertyChanged only when handlers are subscribed.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Null until assigned or decoded. There is no Specified flag, so null is the absence
        /// marker.
        /// </summary>
        private Gid _device_gid;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Message contents:
    /// Device GID
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventDeviceAnomalyStop")]
    public class EventDeviceAnomalyStop : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {

        /// <summary>
        /// Device generating event
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            // Null leaves field 1 unset. The setter raises PropertyChanged on every assignment.
            get { return _device_gid; }
            set { _device_gid = value; OnPropertyChanged("device_gid"); }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Skips creating event arguments when no handler is attached.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        private Gid _device_gid;
        /// <summary>
        /// Keeps undeclared fields received with this message so they can be written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Object Anomaly notification for situations when the lens cannot classify an object
    /// Message contents:
    /// Device GID
    /// SubClassID
    /// **Does not** contain the Object Thumbnail
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventDeviceClassifiedObjectAnomalyStart")]
    public class EventDeviceClassifiedObjectAnomalyStart : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {

        /// <summary>
        /// Device generating event
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            // Null leaves field 1 unset. Listeners are notified on every assignment.
            set { _device_gid = value; OnPropertyChanged("device_gid"); }
        }

        /// <summary>
        /// skipping repeated classified_objects
        /// this is the subclass within the classified_object - represents a type of anomaly
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"anomaly_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint anomaly_type
        {
            // Falls back to 0 when unset, and 0 is also a storable anomaly type, so
            // anomaly_typeSpecified is the presence test. TwosComplement on a uint gives a plain
            // varint: 5 takes one byte and 200 takes two.
            get { return _anomaly_type ?? default(uint); }
            set { _anomaly_type = value; OnPropertyChanged("anomaly_type"); }
        }

        /// <summary>
        /// Setting true while unset stores 0 as an explicit anomaly type, which is then written
        /// under field 2. Setting false clears it.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public bool anomaly_typeSpecified { get { return _anomaly_type != null; } set { _anomaly_type = value ? anomaly_type : (uint?)null; } }

        /// <summary>
        /// Field 2 is written exactly when _anomaly_type has a value, including 0.
        /// </summary>
        private bool ShouldSerializeanomaly_type() { return anomaly_typeSpecified; }
        private void Resetanomaly_type() { anomaly_typeSpecified = false; }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        private Gid _device_gid;
        /// <summary>
        /// Null marks field 2 as absent. Every accessor above derives presence from this field.
        /// </summary>
        private uint? _anomaly_type;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Message contents:
    /// Device GID
    /// SubClassID
    /// See Above
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventDeviceClassifiedObjectAnomalyStop")]
    public class EventDeviceClassifiedObjectAnomalyStop : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {

        /// <summary>
        /// Device generating event
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            // Null leaves field 1 unset. Every assignment raises PropertyChanged.
            set { _device_gid = value; OnPropertyChanged("device_gid"); }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Notifies only when at least one handler is attached.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        private Gid _device_gid;
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation. protobuf-net's helper creates the extension store
        /// through the ref field when asked to.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
