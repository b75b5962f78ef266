/*
 * Defines protobuf-net message contracts for anomaly settings, weekly activity calendars, tamper
 * settings and reported anomalies, also set up for XmlSerializer and data binding. Each optional
 * scalar sits in a nullable backing field where null means absent. Its public property reads back
 * a default (0, false or "") while the matching Specified flag and ShouldSerialize method tell
 * serializers whether to write it. Repeated fields are read-only lists created with the object and
 * filled in place, and nested messages are plain references that may be null. Each class keeps an
 * extension object for fields it does not declare, and its scalar and message setters raise
 * PropertyChanged.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.Metadata.Annex
{
    /// <summary>
    /// Message with six optional scalars: two ulong values sent as varints and four float
    /// thresholds sent as fixed 32-bit values. On a freshly constructed instance every backing
    /// field is null, so none of the six fields is written.
    /// </summary>
    [System.SerializableAttribute()]
    [ProtoContract(Name=@"AnomalyHistogramParameters")]
    public class AnomalyHistogramParameters : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means never set or cleared; any assigned value, including 0, counts as present. The
        /// other nullable fields in this file follow the same rule.
        /// </summary>
        private global::System.Nullable<ulong> _learning_period_ms;
        private global::System.Nullable<float> _speed_probability_threshold;
        private global::System.Nullable<float> _direction_probability_threshold;
        private global::System.Nullable<float> _presence_probability_threshold;
        private global::System.Nullable<float> _absence_probability_threshold;
        private global::System.Nullable<ulong> _coalescing_proximity;
        /// <summary>
        /// Holder for wire fields that match no member here, created on demand and reached only
        /// through GetExtensionObject below.
        /// </summary>
        private IExtension extensionObject;
        
        /// <summary>
        /// Presence flag, hidden from XML output and from property grids. Reading it tells an
        /// explicit 0 apart from an unset field, even though both read back as 0.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool learning_period_msSpecified
        {
            get
            {
                return _learning_period_ms != null;
            }
            set
            {
                // Acts only when the request changes presence: true on an unset field, or false on
                // a set field. Asking for the state the field is already in changes nothing.
                if (value == (_learning_period_ms == null))
                {
                    // Turning presence on stores the current getter result, which is 0 for an
                    // unset field, so learning_period_msSpecified = true on a new instance causes
                    // field 1 to be written as 0. Neither branch raises PropertyChanged.
                    _learning_period_ms = value ? this.learning_period_ms : (ulong?)null;
                }
            }
        }

        /// <summary>
        /// Serializers that follow the ShouldSerialize naming pattern call this, so field 1 is
        /// written only while the backing field is non-null.
        /// </summary>
        private bool ShouldSerializelearning_period_ms() { return learning_period_msSpecified; }
        /// <summary>
        /// Clears the field through the Specified setter, which makes it absent rather than 0.
        /// </summary>
        private void Resetlearning_period_ms() { learning_period_msSpecified = false; }

        /// <summary>
        /// Same presence rules as learning_period_msSpecified, applied to the float in field 2.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool speed_probability_thresholdSpecified
        {
            get
            {
                return _speed_probability_threshold != null;
            }
            set
            {
                if (value == (_speed_probability_threshold == null))
                {
                    // Example: on a new instance, setting this flag to true stores 0f and marks
                    // field 2 present. Setting it to false afterwards returns it to null.
                    _speed_probability_threshold = value ? this.speed_probability_threshold : (global::System.Nullable<float>)null;
                }
            }
        }

        private bool ShouldSerializespeed_probability_threshold() { return speed_probability_thresholdSpecified; }
        private void Resetspeed_probability_threshold() { speed_probability_thresholdSpecified = false; }

        /// <summary>
        /// Presence flag for field 3, with the same on and off rules as above.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool direction_probability_thresholdSpecified
        {
            get
            {
                return _direction_probability_threshold != null;
            }
            set
            {
                if (value == (_direction_probability_threshold == null))
                {
                    _direction_probability_threshold = value ? this.direction_probability_threshold : (global::System.Nullable<float>)null;
                }
            }
        }

        private bool ShouldSerializedirection_probability_threshold() { return direction_probability_thresholdSpecified; }
        private void Resetdirection_probability_threshold() { direction_probability_thresholdSpecified = false; }

        /// <summary>
        /// Presence flag for field 4, with the same rules.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool presence_probability_thresholdSpecified
        {
            get
            {
                return _presence_probability_threshold != null;
            }
            set
            {
                if (value == (_presence_probability_threshold == null))
                {
                    _presence_probability_threshold = value ? this.presence_probability_threshold : (global::System.Nullable<float>)null;
                }
            }
        }

        private bool ShouldSerializepresence_probability_threshold() { return presence_probability_thresholdSpecified; }
        private void Resetpresence_probability_threshold() { presence_probability_thresholdSpecified = false; }

        /// <summary>
        /// Presence flag for field 5, with the same rules.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool absence_probability_thresholdSpecified
        {
            get
            {
                return _absence_probability_threshold != null;
            }
            set
            {
                if (value == (_absence_probability_threshold == null))
                {
                    _absence_probability_threshold = value ? this.absence_probability_threshold : (global::System.Nullable<float>)null;
                }
            }
        }

        private bool ShouldSerializeabsence_probability_threshold() { return absence_probability_thresholdSpecified; }
        private void Resetabsence_probability_threshold() { absence_probability_thresholdSpecified = false; }

        /// <summary>
        /// Presence flag for field 6. Switching it on for an unset field stores 0UL.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool coalescing_proximitySpecified
        {
            get
            {
                return _coalescing_proximity != null;
            }
            set
            {
                if (value == (_coalescing_proximity == null))
                {
                    _coalescing_proximity = value ? this.coalescing_proximity : (ulong?)null;
                }
            }
        }

        private bool ShouldSerializecoalescing_proximity() { return coalescing_proximitySpecified; }
        private void Resetcoalescing_proximity() { coalescing_proximitySpecified = false; }

        /// <summary>
        /// Field 1 on the wire. For an unsigned value, TwosComplement means a plain varint, so
        /// small values take one byte. The field number is the wire identity, so renumbering stops
        /// data that was already written from being read into this member.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"learning_period_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong learning_period_ms
        {
            get
            {
                // An unset field reads as 0. Callers that must tell absent from 0 check
                // learning_period_msSpecified instead.
                ulong value = _learning_period_ms ?? default(ulong);
                return value;
            }
            // Any assignment, including 0, makes the field present and notifies listeners with the
            // property name. No range check is made.
            set { this._learning_period_ms = value; OnPropertyChanged("learning_period_ms"); }
        }

        /// <summary>
        /// Field 2 is a float written as four fixed bytes, the standard protobuf wire form for a
        /// 32-bit float.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"speed_probability_threshold", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float speed_probability_threshold
        {
            get
            {
                // Reads 0f when unset.
                float value = _speed_probability_threshold ?? default(float);
                return value;
            }
            // Accepts any float, including NaN, negatives or values above 1. Nothing in this class
            // keeps the thresholds in a range.
            set { this._speed_probability_threshold = value; OnPropertyChanged("speed_probability_threshold"); }
        }

        /// <summary>
        /// Field 3 uses the same float encoding and the same read-as-zero rule as field 2.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"direction_probability_threshold", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float direction_probability_threshold
        {
            get
            {
                float value = _direction_probability_threshold ?? default(float);
                return value;
            }
            set { this._direction_probability_threshold = value; OnPropertyChanged("direction_probability_threshold"); }
        }

        /// <summary>
        /// Field 4, encoded like field 2.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"presence_probability_threshold", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float presence_probability_threshold
        {
            get
            {
                float value = _presence_probability_threshold ?? default(float);
                return value;
            }
            set { this._presence_probability_threshold = value; OnPropertyChanged("presence_probability_threshold"); }
        }

        /// <summary>
        /// Field 5, encoded like field 2.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"absence_probability_threshold", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float absence_probability_threshold
        {
            get
            {
                float value = _absence_probability_threshold ?? default(float);
                return value;
            }
            set { this._absence_probability_threshold = value; OnPropertyChanged("absence_probability_threshold"); }
        }

        /// <summary>
        /// Field 6 is a ulong varint like field 1.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"coalescing_proximity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(ulong))]
        public ulong coalescing_proximity
        {
            get
            {
                ulong value = _coalescing_proximity ?? default(ulong);
                return value;
            }
            // Assigning a value after coalescing_proximitySpecified has been cleared makes the
            // field present again.
            set { this._coalescing_proximity = value; OnPropertyChanged("coalescing_proximity"); }
        }
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Each scalar or message setter raises this with its C# property name. The Specified
        /// setters and changes to the lists do not.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a derived class can add handling. Subscribers run on the caller's thread, and
        /// nothing happens when none are attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
        
        /// <summary>
        /// Explicit IExtensible implementation. It passes the field by reference so the library can
        /// create the extension store on first need when createIfMissing is true; otherwise it
        /// returns whatever is already stored.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
        
    /// <summary>
    /// Message holding only repeated field 1, a list of ActivityPatternTime entries. It has no
    /// scalars and so no presence flags.
    /// </summary>
    [System.SerializableAttribute()]
    [ProtoContract(Name=@"AnomalyCalendarParameters")]
    public class AnomalyCalendarParameters : IExtensible, INotifyPropertyChanged
    {
        private IExtension extensionObject;
        /// <summary>
        /// Created once with the object and never replaced, so the list is never null.
        /// Deserializing into an existing instance appends to it rather than clearing it, following
        /// protobuf merge rules.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ActivityPatternTime> _activity_pattern_times = new global::System.Collections.Generic.List<ActivityPatternTime>();

        /// <summary>
        /// Getter only: callers and the deserializer fill the returned list in place. An empty list
        /// writes nothing for field 1, so an empty list and an absent one look the same on the
        /// wire.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default, Name = @"activity_pattern_times")]
        public global::System.Collections.Generic.List<ActivityPatternTime> activity_pattern_times
        {
            get { return _activity_pattern_times; }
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
        
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
        
    /// <summary>
    /// Message pairing an optional text label (field 1) with repeated WeekTimeInterval entries
    /// (field 2).
    /// </summary>
    [System.SerializableAttribute()]
    [ProtoContract(Name=@"ActivityPatternTime")]
    public class ActivityPatternTime : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the description is absent. The public property hides this by reading back "".
        /// </summary>
        private string _description;
        private IExtension extensionObject;
        private readonly global::System.Collections.Generic.List<WeekTimeInterval> _week_time_intervals = new global::System.Collections.Generic.List<WeekTimeInterval>();
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool descriptionSpecified
        {
            get
            {
                return _description != null;
            }
            set
            {
                if (value == (_description == null))
                {
                    // Switching presence on for a null description stores "", because the getter
                    // maps null to empty. Switching it off sets null again.
                    _description = value ? this.description : (string)null;
                }
            }
        }

        private bool ShouldSerializedescription() { return descriptionSpecified; }
        private void Resetdescription() { descriptionSpecified = false; }
        
        /// <summary>
        /// Field 1 is a length-prefixed string and is written only while descriptionSpecified is
        /// true.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string description
        {
            // Reading never returns null, so callers need no null check. An empty result may mean
            // either unset or explicitly empty.
            get { return _description ?? ""; }
            // Assigning null clears presence. Assigning "" keeps presence, so descriptionSpecified
            // becomes true and an empty string is written.
            set { _description = value; OnPropertyChanged("description"); }
        }

        /// <summary>
        /// Repeated field 2, with the same read-only list rules as activity_pattern_times above.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default, Name = @"week_time_intervals")]
        public global::System.Collections.Generic.List<WeekTimeInterval> week_time_intervals
        {
            get { return _week_time_intervals; }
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
        
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
        
    /// <summary>
    /// Message with two nested WeekTime references in fields 1 and 2. Either may be null, and
    /// nothing here checks that start comes before end.
    /// </summary>
    [System.SerializableAttribute()]
    [ProtoContract(Name=@"WeekTimeInterval")]
    public class WeekTimeInterval : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Message references default to null and are written only when non-null.
        /// </summary>
        private WeekTime _start;
        private WeekTime _end;
        private IExtension extensionObject;
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"start", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public WeekTime start
        {
            get { return _start; }
            // Stores the reference as given, so later edits to the same WeekTime object show
            // through this interval. Setting null drops field 1 from the output.
            set { _start = value; OnPropertyChanged("start"); }
        }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"end", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public WeekTime end
        {
            get { return _end; }
            // Same as start, but for field 2.
            set { _end = value; OnPropertyChanged("end"); }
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
        
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
        
    /// <summary>
    /// Message with three optional uint fields, each kept as a nullable with its own presence flag.
    /// No value is range-checked here.
    /// </summary>
    [System.SerializableAttribute()]
    [ProtoContract(Name=@"WeekTime")]
    public class WeekTime : IExtensible, INotifyPropertyChanged
    {
        private global::System.Nullable<uint> _day_of_week;
        private global::System.Nullable<uint> _hour;
        private global::System.Nullable<uint> _minute;
        private IExtension extensionObject;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool day_of_weekSpecified
        {
            get
            {
                return _day_of_week != null;
            }
            set
            {
                if (value == (_day_of_week == null))
                {
                    // Switching presence on for an unset field stores 0. From then on field 1 is
                    // written as 0, exactly as if day_of_week = 0 had been assigned.
                    _day_of_week = value ? this.day_of_week : (uint?)null;
                }
            }
        }

        private bool ShouldSerializeday_of_week() { return day_of_weekSpecified; }
        private void Resetday_of_week() { day_of_weekSpecified = false; }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool hourSpecified
        {
            get
            {
                return _hour != null;
            }
            set
            {
                if (value == (_hour == null))
                {
                    // Same presence rules as day_of_week, applied to field 2.
                    _hour = value ? this.hour : (uint?)null;
                }
            }
        }

        private bool ShouldSerializehour() { return hourSpecified; }
        private void Resethour() { hourSpecified = false; }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool minuteSpecified
        {
            get
            {
                return _minute != null;
            }
            set
            {
                if (value == (_minute == null))
                {
                    // Same presence rules, applied to field 3.
                    _minute = value ? this.minute : (uint?)null;
                }
            }
        }

        private bool ShouldSerializeminute() { return minuteSpecified; }
        private void Resetminute() { minuteSpecified = false; }

        /// <summary>
        /// Field 1, a varint. An unset field reads as 0, so check day_of_weekSpecified when absence
        /// matters.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"day_of_week", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint day_of_week
        {
            get
            {
                uint value = _day_of_week ?? default(uint);
                return value;
            }
            // Accepts any uint. Values beyond any calendar limit are stored and sent unchanged.
            set { this._day_of_week = value; OnPropertyChanged("day_of_week"); }
        }

        /// <summary>
        /// Field 2, a varint with the same read-as-zero rule.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"hour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint hour
        {
            get
            {
                uint value = _hour ?? default(uint);
                return value;
            }
            set { this._hour = value; OnPropertyChanged("hour"); }
        }

        /// <summary>
        /// Field 3, a varint with the same read-as-zero rule.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"minute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint minute
        {
            get
            {
                uint value = _minute ?? default(uint);
                return value;
            }
            set { this._minute = value; OnPropertyChanged("minute"); }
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
        
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
        
    /// <summary>
    /// Message of four optional scalars: a bool switch and three uint settings, all using the
    /// nullable field with a presence flag.
    /// </summary>
    [System.SerializableAttribute()]
    [ProtoContract(Name=@"TamperDetectionParameters")]
    public class TamperDetectionParameters : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// A nullable bool has three states: unset, false and true. The public property folds unset
        /// into false.
        /// </summary>
        private global::System.Nullable<bool> _is_tamper_detection_on;
        private global::System.Nullable<uint> _grace_period_ms;
        private global::System.Nullable<uint> _max_tamper_period_ms;
        private global::System.Nullable<uint> _tampering_sensitivity;
        private IExtension extensionObject;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool is_tamper_detection_onSpecified
        {
            get
            {
                return _is_tamper_detection_on != null;
            }
            set
            {
                if (value == (_is_tamper_detection_on == null))
                {
                    // Switching presence on for an unset switch stores false, so the field is then
                    // written as false rather than left out.
                    _is_tamper_detection_on = value ? this.is_tamper_detection_on : (bool?)null;
                }
            }
        }

        private bool ShouldSerializeis_tamper_detection_on() { return is_tamper_detection_onSpecified; }
        private void Resetis_tamper_detection_on() { is_tamper_detection_onSpecified = false; }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool grace_period_msSpecified
        {
            get
            {
                return _grace_period_ms != null;
            }
            set
            {
                if (value == (_grace_period_ms == null))
                {
                    _grace_period_ms = value ? this.grace_period_ms : (uint?)null;
                }
            }
        }

        private bool ShouldSerializegrace_period_ms() { return grace_period_msSpecified; }
        private void Resetgrace_period_ms() { grace_period_msSpecified = false; }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool max_tamper_period_msSpecified
        {
            get
            {
                return _max_tamper_period_ms != null;
            }
            set
            {
                if (value == (_max_tamper_period_ms == null))
                {
                    _max_tamper_period_ms = value ? this.max_tamper_period_ms : (uint?)null;
                }
            }
        }

        private bool ShouldSerializemax_tamper_period_ms() { return max_tamper_period_msSpecified; }
        private void Resetmax_tamper_period_ms() { max_tamper_period_msSpecified = false; }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool tampering_sensitivitySpecified
        {
            get
            {
                return _tampering_sensitivity != null;
            }
            set
            {
                if (value == (_tampering_sensitivity == null))
                {
                    _tampering_sensitivity = value ? this.tampering_sensitivity : (uint?)null;
                }
            }
        }

        private bool ShouldSerializetampering_sensitivity() { return tampering_sensitivitySpecified; }
        private void Resettampering_sensitivity() { tampering_sensitivitySpecified = false; }

        /// <summary>
        /// Field 1. With DataFormat.Default, a bool goes on the wire as a varint of 0 or 1.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"is_tamper_detection_on", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(false)]
        public bool is_tamper_detection_on
        {
            get
            {
                // Unset reads as false, the same as an explicit false, so only
                // is_tamper_detection_onSpecified tells them apart.
                bool value = _is_tamper_detection_on ?? default(bool);
                return value;
            }
            set { this._is_tamper_detection_on = value; OnPropertyChanged("is_tamper_detection_on"); }
        }

        /// <summary>
        /// Fields 2 and 3 are uint varints with the same unset-reads-as-0 rule.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"grace_period_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint grace_period_ms
        {
            get
            {
                uint value = _grace_period_ms ?? default(uint);
                return value;
            }
            set { this._grace_period_ms = value; OnPropertyChanged("grace_period_ms"); }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"max_tamper_period_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint max_tamper_period_ms
        {
            get
            {
                uint value = _max_tamper_period_ms ?? default(uint);
                return value;
            }
            set { this._max_tamper_period_ms = value; OnPropertyChanged("max_tamper_period_ms"); }
        }

        /// <summary>
        /// DataType="unsignedInt" makes XmlSerializer treat the value as the XML Schema unsignedInt
        /// type. On the protobuf side it is field 4, a varint.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="unsignedInt")]
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"tampering_sensitivity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint tampering_sensitivity
        {
            get
            {
                uint value = _tampering_sensitivity ?? default(uint);
                return value;
            }
            set { this._tampering_sensitivity = value; OnPropertyChanged("tampering_sensitivity"); }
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
        
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
        
    /// <summary>
    /// Message holding two repeated collections, anomalies in field 1 and profiles in field 2, and
    /// no scalars.
    /// </summary>
    [System.SerializableAttribute()]
    [ProtoContract(Name=@"AnomalyData")]
    public class AnomalyData : IExtensible, INotifyPropertyChanged
    {
        private IExtension extensionObject;
        private readonly global::System.Collections.Generic.List<Anomaly> _anomaly_collection = new global::System.Collections.Generic.List<Anomaly>();
        /// <summary>
        /// Both lists are created with the object and never reassigned. Merging a second payload
        /// into the same instance appends to each list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AnomalyProfile> _anomaly_profile_collection = new global::System.Collections.Generic.List<AnomalyProfile>();
        
        [System.Xml.Serialization.XmlElementAttribute()]
        [ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default, Name = @"anomaly_collection")]
        public global::System.Collections.Generic.List<Anomaly> anomaly_collection
        {
            get { return _anomaly_collection; }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        [ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default, Name = @"anomaly_profile_collection")]
        public global::System.Collections.Generic.List<AnomalyProfile> anomaly_profile_collection
        {
            get { return _anomaly_profile_collection; }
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
        
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
        
    /// <summary>
    /// Message for one anomaly: three optional scalars with presence flags, a repeated list of
    /// per-cell entries and an optional nested shape.
    /// </summary>
    [System.SerializableAttribute()]
    [ProtoContract(Name=@"Anomaly")]
    public class Anomaly : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// id is a ulong, so it can hold values beyond the uint range used by anomaly_type and
        /// rareness.
        /// </summary>
        private global::System.Nullable<ulong> _id;
        private global::System.Nullable<uint> _anomaly_type;
        private global::System.Nullable<uint> _rareness;
        private Shape _shape;
        private IExtension extensionObject;
        /// <summary>
        /// Never null. Items are written for field 4 in list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CellAnomaly> _cells = new global::System.Collections.Generic.List<CellAnomaly>();
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool idSpecified
        {
            get
            {
                return _id != null;
            }
            set
            {
                if (value == (_id == null))
                {
                    _id = value ? this.id : (ulong?)null;
                }
            }
        }

        private bool ShouldSerializeid() { return idSpecified; }
        private void Resetid() { idSpecified = false; }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool anomaly_typeSpecified
        {
            get
            {
                return _anomaly_type != null;
            }
            set
            {
                if (value == (_anomaly_type == null))
                {
                    _anomaly_type = value ? this.anomaly_type : (uint?)null;
                }
            }
        }

        private bool ShouldSerializeanomaly_type() { return anomaly_typeSpecified; }
        private void Resetanomaly_type() { anomaly_typeSpecified = false; }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool rarenessSpecified
        {
            get
            {
                return _rareness != null;
            }
            set
            {
                if (value == (_rareness == null))
                {
                    _rareness = value ? this.rareness : (uint?)null;
                }
            }
        }

        private bool ShouldSerializerareness() { return rarenessSpecified; }
        private void Resetrareness() { rarenessSpecified = false; }
        
        /// <summary>
        /// Field 1 is written only while idSpecified is true. An unset id reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong id
        {
            get
            {
                ulong value = _id ?? default(ulong);
                return value;
            }
            set { this._id = value; OnPropertyChanged("id"); }
        }

        /// <summary>
        /// Field 2, a varint that reads as 0 when unset.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"anomaly_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint anomaly_type
        {
            get
            {
                uint value = _anomaly_type ?? default(uint);
                return value;
            }
            set { this._anomaly_type = value; OnPropertyChanged("anomaly_type"); }
        }

        /// <summary>
        /// Field 3, a varint that reads as 0 when unset.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"rareness", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint rareness
        {
            get
            {
                uint value = _rareness ?? default(uint);
                return value;
            }
            set { this._rareness = value; OnPropertyChanged("rareness"); }
        }

        /// <summary>
        /// Repeated field 4 has no setter, so add CellAnomaly items to the returned list.
        /// </summary>
        [ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default, Name = @"cells")]
        public global::System.Collections.Generic.List<CellAnomaly> cells
        {
            get { return _cells; }
        }

        /// <summary>
        /// Optional nested message in field 5. Null means absent, and a null shape is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"shape", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Shape shape
        {
            get { return _shape; }
            set { _shape = value; OnPropertyChanged("shape"); }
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
        
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
        
    /// <summary>
    /// Message for one cell's part in an anomaly: an optional center point, an optional type code
    /// and an optional nested motion vector.
    /// </summary>
    [System.SerializableAttribute()]
    [ProtoContract(Name=@"CellAnomaly")]
    public class CellAnomaly : IExtensible, INotifyPropertyChanged
    {
        private Point _cell_center;
        /// <summary>
        /// Field numbers are scoped per message, so anomaly_type being field 2 here is independent
        /// of field 2 in Anomaly.
        /// </summary>
        private global::System.Nullable<uint> _anomaly_type;
        private MotionVector _motion_vector;
        private IExtension extensionObject;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public bool anomaly_typeSpecified
        {
            get
            {
                return _anomaly_type != null;
            }
            set
            {
                if (value == (_anomaly_type == null))
                {
                    // Switching presence on for an unset field stores 0. Switching it off returns
                    // it to null.
                    _anomaly_type = value ? this.anomaly_type : (uint?)null;
                }
            }
        }

        private bool ShouldSerializeanomaly_type() { return anomaly_typeSpecified; }
        private void Resetanomaly_type() { anomaly_typeSpecified = false; }
        
        /// <summary>
        /// Field 1, a nested message. The setter stores the reference as given and notifies
        /// listeners even when the new value is null.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"cell_center", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Point cell_center
        {
            get { return _cell_center; }
            set { _cell_center = value; OnPropertyChanged("cell_center"); }
        }

        /// <summary>
        /// Field 2, a varint. Unset reads as 0, so use anomaly_typeSpecified to detect absence.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"anomaly_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint anomaly_type
        {
            get
            {
                uint value = _anomaly_type ?? default(uint);
                return value;
            }
            set { this._anomaly_type = value; OnPropertyChanged("anomaly_type"); }
        }

        /// <summary>
        /// Field 3, another nested message reference that may be null and is left out when null.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"motion_vector", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public MotionVector motion_vector
        {
            get { return _motion_vector; }
            set { _motion_vector = value; OnPropertyChanged("motion_vector"); }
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
        
        /// <summary>
        /// Same on-demand extension store as the other classes, so fields a CellAnomaly does not
        /// declare are kept for re-serialization.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
