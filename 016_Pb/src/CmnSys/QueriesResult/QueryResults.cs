/*
 * Defines the protobuf-net message types returned by queries: detection box records and their
 * per-device summaries, appearance info per device, appearance info grouped by rounded timestamp,
 * and appearance search snapshots. Each plural class only wraps a repeated results list of its
 * matching item class, so a whole answer travels as one message. Every optional scalar is kept in
 * a nullable backing field, so an absent field differs from one set to zero. The public getter
 * hides that difference by returning a default, while the paired Specified and ShouldSerialize
 * members expose it to callers and to the serializer. Setters raise PropertyChanged so bound views
 * refresh.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Linq;
using global::System.Text;
using global::System.Threading.Tasks;
using global::Pb.Media;
using global::Pb.Eagle;
namespace Pb.CmnSys.QueriesResult
{
    /// <summary>
    /// One detection record with seven optional fields, tags 1 to 7. Each scalar sits in a nullable
    /// field, so a record can carry, say, only device_id and timestamp, and only those two reach
    /// the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryResultDetectionBoxItem")]
    public class QueryResultDetectionBoxItem : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Tag 1. The getter returns "" while the field is absent, so an empty id and a missing id
        /// read the same here; check device_idSpecified to tell them apart. Assigning null through
        /// this setter clears presence and still raises PropertyChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_id
        {
            get { return _device_id ?? ""; }
            set
            {
                _device_id = value;
                OnPropertyChanged("device_id");
            }
        }
        /// <summary>
        /// Presence flag for device_id, hidden from XML output and property grids because it
        /// mirrors the backing field and holds no data of its own.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool device_idSpecified
        {
            get { return _device_id != null; }
            // Acts only when the requested state differs from the current one. Setting true on an
            // absent field stores the getter's default "" and makes it present; setting false on a
            // present field nulls it. Any other combination leaves the field unchanged. The
            // backing field is written directly, so this path raises no PropertyChanged.
            set { if (value == (_device_id == null)) _device_id = value ? this.device_id : (string)null; }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerialize members by name to decide whether to write a field,
        /// so an absent device_id is left off the wire entirely.
        /// </summary>
        private bool ShouldSerializedevice_id() { return device_idSpecified; }
        /// <summary>
        /// protobuf-net calls Reset members by name to return the field to absent; it delegates to
        /// the Specified setter, so it too skips PropertyChanged.
        /// </summary>
        private void Resetdevice_id() { device_idSpecified = false; }

        /// <summary>
        /// Tag 2, written as a fixed 8-byte value whatever its size. Assigning 0 still marks the
        /// field present and sends it, unlike leaving it unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"timestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public long timestamp
        {
            get { return _timestamp.GetValueOrDefault(default(long)); }
            set
            {
                _timestamp = value;
                OnPropertyChanged("timestamp");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool timestampSpecified
        {
            get { return _timestamp != null; }
            // Example: with _timestamp null, setting true compares true with (null == null), which
            // is true, so the field takes this.timestamp, which is 0, and is now sent. Setting
            // true again compares true with false and does nothing.
            set { if (value == (_timestamp == null)) _timestamp = value ? this.timestamp : (long?)null; }
        }
        private bool ShouldSerializetimestamp() { return timestampSpecified; }
        private void Resettimestamp() { timestampSpecified = false; }

        /// <summary>
        /// Tag 3, also fixed 8 bytes. Nothing here checks it against timestamp, so an end before
        /// the start is accepted and sent unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"end_timestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public long end_timestamp
        {
            get { return _end_timestamp.GetValueOrDefault(default(long)); }
            set
            {
                _end_timestamp = value;
                OnPropertyChanged("end_timestamp");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool end_timestampSpecified
        {
            get { return _end_timestamp != null; }
            set { if (value == (_end_timestamp == null)) _end_timestamp = value ? this.end_timestamp : (long?)null; }
        }
        private bool ShouldSerializeend_timestamp() { return end_timestampSpecified; }
        private void Resetend_timestamp() { end_timestampSpecified = false; }

        /// <summary>
        /// Tag 4, written as a varint, so small ids are short: 100 fits in one byte and 300 needs
        /// two.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"object_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint object_id
        {
            get { return _object_id.GetValueOrDefault(default(uint)); }
            set
            {
                _object_id = value;
                OnPropertyChanged("object_id");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool object_idSpecified
        {
            get { return _object_id != null; }
            set { if (value == (_object_id == null)) _object_id = value ? this.object_id : (uint?)null; }
        }
        private bool ShouldSerializeobject_id() { return object_idSpecified; }
        private void Resetobject_id() { object_idSpecified = false; }

        /// <summary>
        /// Tag 5, a varint like object_id. The getter returns 0 when absent, so read
        /// detection_classSpecified before treating 0 as a real class.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"detection_class", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint detection_class
        {
            get { return _detection_class.GetValueOrDefault(default(uint)); }
            set {
                _detection_class = value;
                OnPropertyChanged("detection_class");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool detection_classSpecified
        {
            get { return _detection_class != null; }
            // Same toggle rule as the other Specified setters: switching on an absent field stores
            // 0 and makes it present.
            set { if (value == (_detection_class == null)) _detection_class = value ? this.detection_class : (uint?)null; }
        }
        private bool ShouldSerializedetection_class() { return detection_classSpecified; }
        private void Resetdetection_class() { detection_classSpecified = false; }

        /// <summary>
        /// Tag 6, written as a fixed 4-byte float. The setter accepts any float, including
        /// negatives or NaN, without a range check.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"confidence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float confidence
        {
            get { return _confidence.GetValueOrDefault(default(float)); }
            set
            {
                _confidence = value;
                OnPropertyChanged("confidence");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool confidenceSpecified
        {
            get { return _confidence != null; }
            set { if (value == (_confidence == null)) _confidence = value ? this.confidence : (float?)null; }
        }
        private bool ShouldSerializeconfidence() { return confidenceSpecified; }
        private void Resetconfidence() { confidenceSpecified = false; }

        /// <summary>
        /// Tag 7, a varint. Its presence is tracked apart from detection_class, so it can be sent
        /// without a class and the reverse.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"detection_subclass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint detection_subclass
        {
            get { return _detection_subclass.GetValueOrDefault(default(uint)); }
            set
            {
                _detection_subclass = value;
                OnPropertyChanged("detection_subclass");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool detection_subclassSpecified
        {
            get { return _detection_subclass != null; }
            set { if (value == (_detection_subclass == null)) _detection_subclass = value ? this.detection_subclass : (uint?)null; }
        }
        private bool ShouldSerializedetection_subclass() { return detection_subclassSpecified; }
        private void Resetdetection_subclass() { detection_subclassSpecified = false; }
        /// <summary>
        /// Raised by each public property setter with the wire-style member name, such as
        /// "end_timestamp", as the property name.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot leave a null delegate to invoke.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Backing fields: null means the field was never set or was cleared, which is the state
        /// every Specified getter reports.
        /// </summary>
        private string _device_id;
        private long? _timestamp;
        private long? _end_timestamp;
        private uint? _object_id;
        private uint? _detection_class;
        private float? _confidence;
        private uint? _detection_subclass;
        /// <summary>
        /// Stores fields read from the wire that match no member here; protobuf-net writes them
        /// back on serialization, so unknown data survives a round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Delegates to protobuf-net's helper, which creates the extension store on first use only
        /// when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps a repeated list of detection records under tag 1. The class has no other fields, so a
    /// message with no items carries no data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"QueryResultDetectionBoxes")]
    public class QueryResultDetectionBoxes : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Readonly and created with the object, so results is never null. protobuf-net adds
        /// decoded items to this existing list, and adding or removing entries raises no
        /// PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<QueryResultDetectionBoxItem> _results = new global::System.Collections.Generic.List<QueryResultDetectionBoxItem>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"results", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<QueryResultDetectionBoxItem> results
        {
            get { return _results; }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Summary of detections for one device: the id, the object ids seen, a time span and a
    /// confidence figure, each optional except the list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryResultDetectionBoxSummaryItem")]
    public class QueryResultDetectionBoxSummaryItem : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Tag 1, same presence rules as in QueryResultDetectionBoxItem: "" when absent, null
        /// assignment clears it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_id
        {
            get { return _device_id ?? ""; }
            set
            {
                _device_id = value;
                OnPropertyChanged("device_id");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool device_idSpecified
        {
            get { return _device_id != null; }
            set { if (value == (_device_id == null)) _device_id = value ? this.device_id : (string)null; }
        }
        private bool ShouldSerializedevice_id() { return device_idSpecified; }
        private void Resetdevice_id() { device_idSpecified = false; }

        /// <summary>
        /// Repeated uint at tag 5. There is no Specified flag: an empty list writes nothing and
        /// reads back empty. Tag number, not declaration order, identifies it on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _object_ids = new global::System.Collections.Generic.List<uint>();
        /// <summary>
        /// No IsPacked option is set here, so each id goes out as its own tagged varint.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, Name = @"object_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> object_ids
        {
            get { return _object_ids; }
        }

        /// <summary>
        /// Tag 2, fixed 8 bytes; 0 is returned while absent, so use timestampSpecified to detect a
        /// missing start.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"timestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public long timestamp
        {
            get { return _timestamp.GetValueOrDefault(default(long)); }
            set
            {
                _timestamp = value;
                OnPropertyChanged("timestamp");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool timestampSpecified
        {
            get { return _timestamp != null; }
            set { if (value == (_timestamp == null)) _timestamp = value ? this.timestamp : (long?)null; }
        }
        private bool ShouldSerializetimestamp() { return timestampSpecified; }
        private void Resettimestamp() { timestampSpecified = false; }

        /// <summary>
        /// Tag 3, fixed 8 bytes, with the same absent-equals-zero rule at the getter.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"end_timestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public long end_timestamp
        {
            get { return _end_timestamp.GetValueOrDefault(default(long)); }
            set
            {
                _end_timestamp = value;
                OnPropertyChanged("end_timestamp");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool end_timestampSpecified
        {
            get { return _end_timestamp != null; }
            set { if (value == (_end_timestamp == null)) _end_timestamp = value ? this.end_timestamp : (long?)null; }
        }
        private bool ShouldSerializeend_timestamp() { return end_timestampSpecified; }
        private void Resetend_timestamp() { end_timestampSpecified = false; }

        /// <summary>
        /// Tag 4, a fixed 4-byte float with no range check in the setter.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"min_confidence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float min_confidence
        {
            get { return _min_confidence.GetValueOrDefault(default(float)); }
            set
            {
                _min_confidence = value;
                OnPropertyChanged("min_confidence");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool min_confidenceSpecified
        {
            get { return _min_confidence != null; }
            // Switching on an absent value stores 0.0f and marks it present; switching off nulls
            // the field without raising PropertyChanged.
            set { if (value == (_min_confidence == null)) _min_confidence = value ? this.min_confidence : (float?)null; }
        }
        private bool ShouldSerializemin_confidence() { return min_confidenceSpecified; }
        private void Resetmin_confidence() { min_confidenceSpecified = false; }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        private string _device_id;
        private long? _timestamp;
        private long? _end_timestamp;
        /// <summary>
        /// Null in any of these means that field is absent, matching its Specified getter.
        /// </summary>
        private float? _min_confidence;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps a repeated list of per-device summaries under tag 1, in the same way
    /// QueryResultDetectionBoxes wraps records.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryResultDetectionBoxSummary")]
    public class QueryResultDetectionBoxSummary : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Never null and filled in place during deserialization; list edits raise no
        /// PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<QueryResultDetectionBoxSummaryItem> _results = new global::System.Collections.Generic.List<QueryResultDetectionBoxSummaryItem>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"results", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<QueryResultDetectionBoxSummaryItem> results
        {
            get { return _results; }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs a device identifier with one AppearanceInfo message. Both members are references, so
    /// presence is just non-null and no Specified or ShouldSerialize members are needed.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryResultAppearanceInfoItem")]
    public class QueryResultAppearanceInfoItem : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Tag 1. DefaultValue(null) marks null as the default, and a null value is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_id
        {
            get { return _device_id; }
            set
            {
                _device_id = value;
                OnPropertyChanged("device_id");
            }
        }

        /// <summary>
        /// Tag 2, an embedded message; the getter returns the stored reference itself, so changes
        /// made through it change this item.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"appearanceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AppearanceInfo appearanceInfo
        {
            get { return _appearanceInfo; }
            set
            {
                _appearanceInfo = value;
                OnPropertyChanged("appearanceInfo");
            }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Both fields start null, so a new item serializes to an empty message until they are
        /// assigned.
        /// </summary>
        private Gid _device_id;
        private AppearanceInfo _appearanceInfo;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps a repeated list of device/appearance pairs under tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryResultAppearanceInfoItems")]
    public class QueryResultAppearanceInfoItems : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Created once and never replaced, so callers can add to results at once without a null
        /// check.
        /// </summary>
        private readonly global::System.Collections.Generic.List<QueryResultAppearanceInfoItem> _results = new global::System.Collections.Generic.List<QueryResultAppearanceInfoItem>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"results", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<QueryResultAppearanceInfoItem> results
        {
            get { return _results; }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Groups appearance info for one device at one rounded_timestamp, carrying the related object
    /// ids and any number of AppearanceInfo messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryResultAppearanceInfosRangeItem")]
    public class QueryResultAppearanceInfosRangeItem : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Tag 1, a reference field: null means absent and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set
            {
                _device_gid = value;
                OnPropertyChanged("device_gid");
            }
        }

        /// <summary>
        /// Tag 2, fixed 8 bytes. The value is stored as given; nothing here rounds it.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"rounded_timestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public long rounded_timestamp
        {
            get { return _rounded_timestamp.GetValueOrDefault(default(long)); }
            set
            {
                _rounded_timestamp = value;
                OnPropertyChanged("rounded_timestamp");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rounded_timestampSpecified
        {
            get { return _rounded_timestamp != null; }
            // Same toggle rule: switching on an absent value stores 0 and marks it present;
            // switching off clears it without raising PropertyChanged.
            set { if (value == (_rounded_timestamp == null)) _rounded_timestamp = value ? this.rounded_timestamp : (long?)null; }
        }
        private bool ShouldSerializerounded_timestamp() { return rounded_timestampSpecified; }
        private void Resetrounded_timestamp() { rounded_timestampSpecified = false; }

        /// <summary>
        /// Tag 3. Here the ids arrive as one embedded ObjectIds message rather than the repeated
        /// uint list used in QueryResultDetectionBoxSummaryItem; null leaves it off the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"object_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ObjectIds object_ids
        {
            get { return _object_ids; }
            set
            {
                _object_ids = value;
                OnPropertyChanged("object_ids");
            }
        }
        /// <summary>
        /// Repeated embedded messages at tag 4, never null. protobuf-net appends decoded entries,
        /// and list edits raise no PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AppearanceInfo> _appearance_infos = new global::System.Collections.Generic.List<AppearanceInfo>();
        [global::ProtoBuf.ProtoMemberAttribute(4, Name = @"appearance_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AppearanceInfo> appearance_infos
        {
            get { return _appearance_infos; }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Null in any of these fields means absent; the appearance_infos list is held in its own
        /// readonly field above.
        /// </summary>
        private Gid _device_gid;
        private long? _rounded_timestamp;
        private ObjectIds _object_ids;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps a repeated list of range items under tag 1, one per device and rounded timestamp
    /// combination as supplied by the sender.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryResultAppearanceInfosRangeItems")]
    public class QueryResultAppearanceInfosRangeItems : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Never null; items decoded from the wire are added here in order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<QueryResultAppearanceInfosRangeItem> _results = new global::System.Collections.Generic.List<QueryResultAppearanceInfosRangeItem>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"results", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<QueryResultAppearanceInfosRangeItem> results
        {
            get { return _results; }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One appearance search snapshot: its type, time, an optional free-text description and a
    /// rectangular and/or trapezoid region.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryResultAppearanceSearchSnapshot")]
    public class QueryResultAppearanceSearchSnapshot : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// Tag 1, the enum written as a varint. While absent the getter returns
        /// APPEARANCE_SEARCH_SNAPSHOT_TYPE_UNKNOWN, so an explicit UNKNOWN and a missing type read
        /// the same unless typeSpecified is checked.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AppearanceSearchSnapshotType type
        {
            get { return _type ?? AppearanceSearchSnapshotType.APPEARANCE_SEARCH_SNAPSHOT_TYPE_UNKNOWN; }
            set
            {
                _type = value;
                OnPropertyChanged("type");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            // Switching on an absent type stores APPEARANCE_SEARCH_SNAPSHOT_TYPE_UNKNOWN, the
            // getter's default, and from then on that value is sent.
            set { if (value == (_type == null)) _type = value ? this.type : (AppearanceSearchSnapshotType?)null; }
        }
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }

        /// <summary>
        /// Tag 2, fixed 8 bytes; the getter gives 0 while absent.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"timestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public long timestamp
        {
            get { return _timestamp.GetValueOrDefault(default(long)); }
            set { 
                _timestamp = value;
                OnPropertyChanged("timestamp");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool timestampSpecified
        {
            get { return _timestamp != null; }
            set { if (value == (_timestamp == null)) _timestamp = value ? this.timestamp : (long?)null; }
        }
        private bool ShouldSerializetimestamp() { return timestampSpecified; }
        private void Resettimestamp() { timestampSpecified = false; }

        /// <summary>
        /// Tag 3, an embedded message; null means absent and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"roi", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RectF roi
        {
            get { return _roi; }
            set {
                _roi = value;
                OnPropertyChanged("roi");
            }
        }

        /// <summary>
        /// Tag 4. Reads "" while absent; assigning "" marks it present, so an empty string is sent,
        /// while assigning null clears it.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string description
        {
            get { return _description ?? ""; }
            set { 
                _description = value;
                OnPropertyChanged("description");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool descriptionSpecified
        {
            get { return _description != null; }
            set { if (value == (_description == null)) _description = value ? this.description : (string)null; }
        }
        private bool ShouldSerializedescription() { return descriptionSpecified; }
        private void Resetdescription() { descriptionSpecified = false; }

        /// <summary>
        /// Tag 5, independent of roi: both, either or neither may be set, and nothing here keeps
        /// them consistent.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"trapezoid_roi", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QuadF trapezoid_roi
        {
            get { return _trapezoid_roi; }
            set {
                _trapezoid_roi = value;
                OnPropertyChanged("trapezoid_roi");
            }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Nullable type and timestamp carry presence for the scalars; the three reference fields
        /// count as absent when null.
        /// </summary>
        private AppearanceSearchSnapshotType? _type;
        private long? _timestamp;
        private RectF _roi;
        private string _description;
        private QuadF _trapezoid_roi;
        /// <summary>
        /// Keeps unknown wire fields for this snapshot so they are written back unchanged on the
        /// next serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
