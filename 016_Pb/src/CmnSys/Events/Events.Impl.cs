/*
 * Defines protobuf-net message contracts for device events: an encryption-mode change, a health
 * report, and the start and stop of a face match, plus a gid-and-name pair nested in the
 * face-match start message. Every class follows one pattern. Each optional scalar lives in a
 * nullable backing field, and its public property returns a fallback (zero, empty string or an
 * UNKNOWN enum member) while that field is null. A companion Specified property reports and
 * toggles presence, and the ShouldSerialize and Reset methods connect that flag to serializers and
 * designers, so an unset field stays off the wire. Setters raise PropertyChanged for data binding,
 * and each class keeps a protobuf-net extension holder for wire fields it does not declare.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml;
using System.Security.Cryptography;
using ProtoBuf;

#pragma warning disable CS1591, CS0612, CS0618, CS3021

namespace Pb.CmnSys.Events
{
  #region Messages
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventDeviceEncryptionModeChanged")]
  public partial class EventDeviceEncryptionModeChanged : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Message references such as Gid have no Specified companion: null means absent, the field is
    /// then not written, and DefaultValue(null) states the same default for XML and designer tools.
    /// </summary>
    private Gid _device_gid;
    /// <summary>
    /// Tag 1 is this field's identity on the wire. Renaming the property leaves encoded data
    /// readable, but changing the number breaks compatibility with messages already written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid device_gid
    {
      get { return _device_gid; }
      // PropertyChanged fires on every assignment, including a null assignment or one that repeats
      // the current value.
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }

    /// <summary>
    /// Null means the field was never set or was missing from the decoded message; the public
    /// getter hides this, so callers who care check old_modeSpecified.
    /// </summary>
    private global::Pb.CmnSys.SystemInfos.DeviceEncryptionMode? _old_mode;
    /// <summary>
    /// TwosComplement writes the enum's integer value as a plain varint; a negative member value
    /// would take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"old_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::Pb.CmnSys.SystemInfos.DeviceEncryptionMode old_mode
    {
      // Reading an absent field returns UNKNOWN and leaves the field absent.
      get { return _old_mode ?? global::Pb.CmnSys.SystemInfos.DeviceEncryptionMode.DEVICE_ENCRYPTION_MODE_UNKNOWN; }
      // Any assignment, even DEVICE_ENCRYPTION_MODE_UNKNOWN, fills the nullable field, so
      // old_modeSpecified turns true and the value is serialized.
      set { _old_mode = value; OnPropertyChanged("old_mode"); }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this presence switch out of XML output and property
    /// grids.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool old_modeSpecified
    {
      get { return _old_mode != null; }
      // The assignment runs only when the requested state differs from the current one. For
      // example, with the field null, setting true stores this.old_mode, the UNKNOWN fallback, so
      // presence becomes true with that value; with the field set, setting false clears it to
      // null. This path writes the field directly and raises no PropertyChanged.
      set { if (value == (_old_mode == null))_old_mode = value ? this.old_mode : (global::Pb.CmnSys.SystemInfos.DeviceEncryptionMode?)null; }
    }
    /// <summary>
    /// Serializers and the ComponentModel find ShouldSerialize and Reset methods by name (prefix
    /// plus exact property name), so these must be renamed together with the property.
    /// </summary>
    private bool ShouldSerializeold_mode() { return old_modeSpecified; }
    /// <summary>
    /// Reset goes through the Specified setter, so it clears the value without a PropertyChanged
    /// notification.
    /// </summary>
    private void Resetold_mode() { old_modeSpecified = false; }

    /// <summary>
    /// Presence is tracked separately from old_mode, so a message may carry either mode, both or
    /// neither.
    /// </summary>
    private global::Pb.CmnSys.SystemInfos.DeviceEncryptionMode? _new_mode;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"new_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::Pb.CmnSys.SystemInfos.DeviceEncryptionMode new_mode
    {
      get { return _new_mode ?? global::Pb.CmnSys.SystemInfos.DeviceEncryptionMode.DEVICE_ENCRYPTION_MODE_UNKNOWN; }
      set { _new_mode = value; OnPropertyChanged("new_mode"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool new_modeSpecified
    {
      // True only after an assignment, a decoded value, or presence being switched on; the
      // getter's fallback does not count.
      get { return _new_mode != null; }
      set { if (value == (_new_mode == null))_new_mode = value ? this.new_mode : (global::Pb.CmnSys.SystemInfos.DeviceEncryptionMode?)null; }
    }
    private bool ShouldSerializenew_mode() { return new_modeSpecified; }
    private void Resetnew_mode() { new_modeSpecified = false; }

    /// <summary>
    /// Handlers run synchronously on whatever thread calls the setter.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // With no subscribers, setters just store the value.
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Created lazily to hold wire fields this class does not declare; protobuf-net keeps them
    /// here, so they are written out again when the object is re-serialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Reachable only through the IExtensible interface; with createIfMissing false it returns the
    /// existing holder, or null, without allocating one.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventDeviceHealthStatus")]
  public partial class EventDeviceHealthStatus : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Same device reference as in the encryption event: null means absent, with no presence flag.
    /// </summary>
    private Gid _device_gid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }

    private string _component_name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"component_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string component_name
    {
      // An absent name reads as "", so an empty name and a missing one look alike here. Example:
      // after component_name = "", component_nameSpecified is true and an empty string is written,
      // whereas a null field writes nothing.
      get { return _component_name ?? ""; }
      set { _component_name = value; OnPropertyChanged("component_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool component_nameSpecified
    {
      get { return _component_name != null; }
      // Switching presence on for an absent string stores "" (the getter's fallback); switching it
      // off drops the text.
      set { if (value == (_component_name == null))_component_name = value ? this.component_name : (string)null; }
    }
    private bool ShouldSerializecomponent_name() { return component_nameSpecified; }
    private void Resetcomponent_name() { component_nameSpecified = false; }

    private global::Pb.Eagle.SeverityLevel? _severity;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"severity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::Pb.Eagle.SeverityLevel severity
    {
      // Absent severity reads as SEVERITY_LEVEL_UNKNOWN, which cannot be told apart from an
      // explicit UNKNOWN without severitySpecified.
      get { return _severity ?? global::Pb.Eagle.SeverityLevel.SEVERITY_LEVEL_UNKNOWN; }
      set { _severity = value; OnPropertyChanged("severity"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool severitySpecified
    {
      get { return _severity != null; }
      set { if (value == (_severity == null))_severity = value ? this.severity : (global::Pb.Eagle.SeverityLevel?)null; }
    }
    private bool ShouldSerializeseverity() { return severitySpecified; }
    private void Resetseverity() { severitySpecified = false; }

    private string _description;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string description
    {
      // Same string presence rules as component_name; tag 4 is independent of it.
      get { return _description ?? ""; }
      set { _description = value; OnPropertyChanged("description"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool descriptionSpecified
    {
      get { return _description != null; }
      set { if (value == (_description == null))_description = value ? this.description : (string)null; }
    }
    private bool ShouldSerializedescription() { return descriptionSpecified; }
    private void Resetdescription() { descriptionSpecified = false; }

    private int? _status_code;
    /// <summary>
    /// A signed int encoded as TwosComplement is sign-extended, so a negative status code costs ten
    /// bytes on the wire, while codes from 0 to 127 take one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"status_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int status_code
    {
      // No status reads as 0, so 0 and absence are distinguished only by status_codeSpecified.
      get { return _status_code ?? default(int); }
      // Assigning 0 still marks the field present, and 0 is then written.
      set { _status_code = value; OnPropertyChanged("status_code"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool status_codeSpecified
    {
      get { return _status_code != null; }
      set { if (value == (_status_code == null))_status_code = value ? this.status_code : (int?)null; }
    }
    private bool ShouldSerializestatus_code() { return status_codeSpecified; }
    private void Resetstatus_code() { status_codeSpecified = false; }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IdentityWatchListMap")]
    public partial class IdentityWatchListMap : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Pairs a watch list gid with its name; either side may be absent, the gid as null and the
        /// name through watch_list_nameSpecified.
        /// </summary>
        private Gid _watch_list_gid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"watch_list_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid watch_list_gid
        {
            get { return _watch_list_gid; }
            set { _watch_list_gid = value; OnPropertyChanged("watch_list_gid"); }
        }

        private string _watch_list_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"watch_list_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string watch_list_name
        {
            get { return _watch_list_name ?? ""; }
            set { _watch_list_name = value; OnPropertyChanged("watch_list_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool watch_list_nameSpecified
        {
            get { return _watch_list_name != null; }
            // Switching presence on for an unset name stores "", not null.
            set { if (value == (_watch_list_name == null)) _watch_list_name = value ? this.watch_list_name : (string)null; }
        }
        private bool ShouldSerializewatch_list_name() { return watch_list_nameSpecified; }
        private void Resetwatch_list_name() { watch_list_nameSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    ///  A face match in concern of time period.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventDeviceFaceMatchStart")]
  public partial class EventDeviceFaceMatchStart : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Device reference; null means absent.
    /// </summary>
    private Gid _device_gid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }

    private long? _start_time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long start_time
    {
      // An absent start time reads as 0, so check start_timeSpecified before treating 0 as a real
      // time.
      get { return _start_time ?? default(long); }
      set { _start_time = value; OnPropertyChanged("start_time"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool start_timeSpecified
    {
      get { return _start_time != null; }
      set { if (value == (_start_time == null))_start_time = value ? this.start_time : (long?)null; }
    }
    private bool ShouldSerializestart_time() { return start_timeSpecified; }
    private void Resetstart_time() { start_timeSpecified = false; }

    private long? _face_time;
    /// <summary>
    /// Tag 3 is separate from start_time; nothing in this class ties the two values together.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"face_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long face_time
    {
      get { return _face_time ?? default(long); }
      set { _face_time = value; OnPropertyChanged("face_time"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool face_timeSpecified
    {
      get { return _face_time != null; }
      set { if (value == (_face_time == null))_face_time = value ? this.face_time : (long?)null; }
    }
    private bool ShouldSerializeface_time() { return face_timeSpecified; }
    private void Resetface_time() { face_timeSpecified = false; }

    private uint? _object_id;
    /// <summary>
    /// TwosComplement on a uint gives an unsigned varint: values up to 127 take one byte, and the
    /// maximum of 4294967295 takes five.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"object_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint object_id
    {
      get { return _object_id ?? default(uint); }
      set { _object_id = value; OnPropertyChanged("object_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool object_idSpecified
    {
      get { return _object_id != null; }
      set { if (value == (_object_id == null))_object_id = value ? this.object_id : (uint?)null; }
    }
    private bool ShouldSerializeobject_id() { return object_idSpecified; }
    private void Resetobject_id() { object_idSpecified = false; }

    /// <summary>
    /// Rectangle region as a nested message; null means absent. It is independent of quad_face_roi
    /// at tag 15, so a message may carry either or both.
    /// </summary>
    private global::Pb.Eagle.RectF _face_roi;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"face_roi", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Eagle.RectF face_roi
    {
      get { return _face_roi; }
      set { _face_roi = value; OnPropertyChanged("face_roi");}
    }

    private string _description;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string description
    {
      get { return _description ?? ""; }
      set { _description = value; OnPropertyChanged("description"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool descriptionSpecified
    {
      get { return _description != null; }
      set { if (value == (_description == null))_description = value ? this.description : (string)null; }
    }
    private bool ShouldSerializedescription() { return descriptionSpecified; }
    private void Resetdescription() { descriptionSpecified = false; }

    private float? _match_similarity;
    /// <summary>
    /// FixedSize writes the float as four bytes whatever its value; an absent similarity reads as
    /// 0.0f.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"match_similarity", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float match_similarity
    {
      get { return _match_similarity ?? default(float); }
      set { _match_similarity = value; OnPropertyChanged("match_similarity"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool match_similaritySpecified
    {
      get { return _match_similarity != null; }
      set { if (value == (_match_similarity == null))_match_similarity = value ? this.match_similarity : (float?)null; }
    }
    private bool ShouldSerializematch_similarity() { return match_similaritySpecified; }
    private void Resetmatch_similarity() { match_similaritySpecified = false; }

    /// <summary>
    /// Second Gid reference in this message, separate from device_gid; null means absent.
    /// </summary>
    private Gid _face_gid;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"face_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid face_gid
    {
      get { return _face_gid; }
      set { _face_gid = value; OnPropertyChanged("face_gid"); }
    }

    private string _short_description;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"short_description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string short_description
    {
      // Same presence rules as description, under tag 9.
      get { return _short_description ?? ""; }
      set { _short_description = value; OnPropertyChanged("short_description"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool short_descriptionSpecified
    {
      get { return _short_description != null; }
      set { if (value == (_short_description == null))_short_description = value ? this.short_description : (string)null; }
    }
    private bool ShouldSerializeshort_description() { return short_descriptionSpecified; }
    private void Resetshort_description() { short_descriptionSpecified = false; }

    private string _watch_list_name;
    [global::System.Obsolete]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"watch_list_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string watch_list_name
    {
      // Holds a single name, while watch_list_gid_map at tag 14 holds a list of gid-and-name
      // pairs; the two are stored independently and nothing here keeps them consistent.
      get { return _watch_list_name ?? ""; }
      set { _watch_list_name = value; OnPropertyChanged("watch_list_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool watch_list_nameSpecified
    {
      get { return _watch_list_name != null; }
      set { if (value == (_watch_list_name == null))_watch_list_name = value ? this.watch_list_name : (string)null; }
    }
    private bool ShouldSerializewatch_list_name() { return watch_list_nameSpecified; }
    private void Resetwatch_list_name() { watch_list_nameSpecified = false; }

    private global::Pb.CmnSys.IdentityWatch.IdentityWatchMatchConfidence? _confidence;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"confidence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::Pb.CmnSys.IdentityWatch.IdentityWatchMatchConfidence confidence
    {
      // Absent confidence reads as IDENTITY_WATCH_CONFIDENCE_UNKNOWN; confidenceSpecified tells
      // whether it was actually set.
      get { return _confidence ?? global::Pb.CmnSys.IdentityWatch.IdentityWatchMatchConfidence.IDENTITY_WATCH_CONFIDENCE_UNKNOWN; }
      set { _confidence = value; OnPropertyChanged("confidence"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool confidenceSpecified
    {
      get { return _confidence != null; }
      set { if (value == (_confidence == null))_confidence = value ? this.confidence : (global::Pb.CmnSys.IdentityWatch.IdentityWatchMatchConfidence?)null; }
    }
    private bool ShouldSerializeconfidence() { return confidenceSpecified; }
    private void Resetconfidence() { confidenceSpecified = false; }

    private Gid _watch_list_gid;
    /// <summary>
    /// Also obsolete, but still encoded under tag 12; like the other Gid references it uses null
    /// for absence.
    /// </summary>
    [global::System.Obsolete]
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"watch_list_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid watch_list_gid
    {
      get { return _watch_list_gid; }
      set { _watch_list_gid = value; OnPropertyChanged("watch_list_gid"); }
    }

    private uint? _quality;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint quality
    {
      // An absent quality reads as 0, and only qualitySpecified distinguishes it from a reported
      // 0.
      get { return _quality ?? default(uint); }
      set { _quality = value; OnPropertyChanged("quality"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool qualitySpecified
    {
      get { return _quality != null; }
      set { if (value == (_quality == null))_quality = value ? this.quality : (uint?)null; }
    }
    private bool ShouldSerializequality() { return qualitySpecified; }
    private void Resetquality() { qualitySpecified = false; }

    /// <summary>
    /// The list is readonly and has no setter, so the same instance lasts as long as the object;
    /// callers add or remove items in place, and those edits raise no PropertyChanged. Each element
    /// is written as its own tag-14 entry, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IdentityWatchListMap> _watch_list_gid_map = new global::System.Collections.Generic.List<IdentityWatchListMap>();
    [global::ProtoBuf.ProtoMember(14, Name=@"watch_list_gid_map", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IdentityWatchListMap> watch_list_gid_map
    {
        get { return _watch_list_gid_map; }
    }

    /// <summary>
    /// Quadrilateral region as a nested message; null means absent.
    /// </summary>
    private Pb.Eagle.QuadF _quad_face_roi;

    /// <summary>
    /// Contains a Quadrilateral of the face for the detection region
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"quad_face_roi", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Eagle.QuadF quad_face_roi
    {
      get { return _quad_face_roi; }
      // Assigning a new QuadF raises PropertyChanged, but changes made inside an existing QuadF do
      // not reach this object's subscribers.
      set { _quad_face_roi = value; OnPropertyChanged("quad_face_roi");}
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventDeviceFaceMatchStop")]
  public partial class EventDeviceFaceMatchStop : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    private Gid _device_gid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }

    /// <summary>
    /// A stop time that is absent reads as 0; rely on stop_timeSpecified rather than on that value.
    /// </summary>
    private long? _stop_time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stop_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long stop_time
    {
      get { return _stop_time ?? default(long); }
      set { _stop_time = value; OnPropertyChanged("stop_time"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool stop_timeSpecified
    {
      get { return _stop_time != null; }
      // Switching presence on for an unset stop time stores 0, which is then serialized as a real
      // time.
      set { if (value == (_stop_time == null))_stop_time = value ? this.stop_time : (long?)null; }
    }
    private bool ShouldSerializestop_time() { return stop_timeSpecified; }
    private void Resetstop_time() { stop_timeSpecified = false; }

    /// <summary>
    /// Bare gids, unlike the gid-and-name pairs in the start message; repeated under tag 3, with
    /// one entry per element and nothing written when empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Gid> _watch_list_gids = new global::System.Collections.Generic.List<Gid>();
    [global::ProtoBuf.ProtoMember(3, Name=@"watch_list_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Gid> watch_list_gids
    {
      // There is no setter; the list is modified in place, and those changes raise no
      // PropertyChanged.
      get { return _watch_list_gids; }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Holds fields decoded from the wire that this stop message does not declare, so they survive
    /// a read and re-write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
}

#pragma warning restore CS1591, CS0612, CS0618, CS3021
