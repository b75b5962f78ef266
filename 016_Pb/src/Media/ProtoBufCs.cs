/*
 * Defines protobuf-net message contracts for appearance and anomaly data, each class mapping
 * numbered fields to properties that protobuf-net reads and writes. Optional scalar fields are
 * stored in nullable backing fields, so a class can tell an unset field from one explicitly set to
 * its default; the paired Specified property, ShouldSerialize method and Reset method all read or
 * clear that same nullable. Repeated fields are read-only lists that callers fill in place. Nested
 * messages are plain reference properties where null means absent. Every class also keeps an
 * extension store for data protobuf-net cannot map to a member, and raises PropertyChanged from
 * its property setters.
 */
namespace Pb.Media {
  /// <summary>
  /// Top-level contract that holds an analytics bounds message, sensor dimensions, several boolean
  /// flags and a request id, all optional and numbered 1 to 10.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AppearanceInfoRelated")]
  public class AppearanceInfoRelated : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// A nested message has no Specified flag; presence is simply whether this reference is null.
    /// </summary>
    private Bounds _analytics_bounds;
    /// <summary>
    /// For each nullable field below, null means the field was never set or was cleared, and it
    /// will not be written.
    /// </summary>
    private uint? _sensor_width;
    private uint? _sensor_height;
    private uint? _sensor_normalization_type;
    private bool? _is_face_match;
    private bool? _is_biometric_reference_face;
    private bool? _is_facet_match;
    private bool? _is_finalized_profile;
    private bool? _is_reference_image;
    private string _request_id;
    /// <summary>
    /// Lazily created by the GetExtensionObject helper; stays null until protobuf-net or a caller
    /// needs to store extension data.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public AppearanceInfoRelated() {}
  
    /// <summary>
    /// Returns null when the field is absent, and the DefaultValue attribute also describes that
    /// default as null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"analytics_bounds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Bounds))]
    public Bounds analytics_bounds
    {
      get { return _analytics_bounds; }
      set { _analytics_bounds = value; OnPropertyChanged("analytics_bounds"); }
    }

    /// <summary>
    /// TwosComplement writes the uint as a plain varint. For example, 300 is written as tag byte
    /// 0x10, then 0xAC 0x02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sensor_width", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint sensor_width
    {
      // An unset field reads as 0 here, so callers must check sensor_widthSpecified to tell
      // 'absent' from an explicit 0.
      get { return _sensor_width ?? default(uint); }
      // Any assignment marks the field present, including 0, so an explicit 0 is serialized. The
      // event fires even when the value is unchanged.
      set { _sensor_width = value; OnPropertyChanged("sensor_width"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sensor_widthSpecified
    {
      get { return _sensor_width != null; }
      // Acts only when the flag would change. Setting true on an unset field stores the getter's
      // default, 0, making it present. Setting false on a set field nulls it. Every other case
      // does nothing, and this setter never raises PropertyChanged.
      set { if (value == (_sensor_width== null)) _sensor_width = value ? this.sensor_width : (uint?)null; }
    }
    /// <summary>
    /// Name-based pattern that protobuf-net consults to skip writing the field when it is not
    /// present.
    /// </summary>
    private bool ShouldSerializesensor_width() { return sensor_widthSpecified; }
    /// <summary>
    /// Component-model reset hook; clearing goes through the Specified setter, so no change event
    /// is raised.
    /// </summary>
    private void Resetsensor_width() { sensor_widthSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sensor_height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint sensor_height
    {
      get { return _sensor_height ?? default(uint); }
      set { _sensor_height = value; OnPropertyChanged("sensor_height"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sensor_heightSpecified
    {
      get { return _sensor_height != null; }
      set { if (value == (_sensor_height== null)) _sensor_height = value ? this.sensor_height : (uint?)null; }
    }
    private bool ShouldSerializesensor_height() { return sensor_heightSpecified; }
    private void Resetsensor_height() { sensor_heightSpecified = false; }

    /// <summary>
    /// Kept as a raw uint with no enum mapping, so any numeric value round-trips unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sensor_normalization_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint sensor_normalization_type
    {
      get { return _sensor_normalization_type ?? default(uint); }
      set { _sensor_normalization_type = value; OnPropertyChanged("sensor_normalization_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sensor_normalization_typeSpecified
    {
      get { return _sensor_normalization_type != null; }
      set { if (value == (_sensor_normalization_type== null)) _sensor_normalization_type = value ? this.sensor_normalization_type : (uint?)null; }
    }
    private bool ShouldSerializesensor_normalization_type() { return sensor_normalization_typeSpecified; }
    private void Resetsensor_normalization_type() { sensor_normalization_typeSpecified = false; }

    /// <summary>
    /// Booleans use the default varint encoding of 0 or 1. Field 5 has tag byte 40, so true becomes
    /// 40 then 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_face_match", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_face_match
    {
      get { return _is_face_match ?? default(bool); }
      set { _is_face_match = value; OnPropertyChanged("is_face_match"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_face_matchSpecified
    {
      get { return _is_face_match != null; }
      set { if (value == (_is_face_match== null)) _is_face_match = value ? this.is_face_match : (bool?)null; }
    }
    private bool ShouldSerializeis_face_match() { return is_face_matchSpecified; }
    private void Resetis_face_match() { is_face_matchSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"is_biometric_reference_face", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_biometric_reference_face
    {
      get { return _is_biometric_reference_face ?? default(bool); }
      set { _is_biometric_reference_face = value; OnPropertyChanged("is_biometric_reference_face"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_biometric_reference_faceSpecified
    {
      get { return _is_biometric_reference_face != null; }
      set { if (value == (_is_biometric_reference_face== null)) _is_biometric_reference_face = value ? this.is_biometric_reference_face : (bool?)null; }
    }
    private bool ShouldSerializeis_biometric_reference_face() { return is_biometric_reference_faceSpecified; }
    private void Resetis_biometric_reference_face() { is_biometric_reference_faceSpecified = false; }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"is_facet_match", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_facet_match
    {
      get { return _is_facet_match ?? default(bool); }
      set { _is_facet_match = value; OnPropertyChanged("is_facet_match"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_facet_matchSpecified
    {
      get { return _is_facet_match != null; }
      set { if (value == (_is_facet_match== null)) _is_facet_match = value ? this.is_facet_match : (bool?)null; }
    }
    private bool ShouldSerializeis_facet_match() { return is_facet_matchSpecified; }
    private void Resetis_facet_match() { is_facet_matchSpecified = false; }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"is_finalized_profile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_finalized_profile
    {
      get { return _is_finalized_profile ?? default(bool); }
      set { _is_finalized_profile = value; OnPropertyChanged("is_finalized_profile"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_finalized_profileSpecified
    {
      get { return _is_finalized_profile != null; }
      set { if (value == (_is_finalized_profile== null)) _is_finalized_profile = value ? this.is_finalized_profile : (bool?)null; }
    }
    private bool ShouldSerializeis_finalized_profile() { return is_finalized_profileSpecified; }
    private void Resetis_finalized_profile() { is_finalized_profileSpecified = false; }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"is_reference_image", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_reference_image
    {
      get { return _is_reference_image ?? default(bool); }
      set { _is_reference_image = value; OnPropertyChanged("is_reference_image"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_reference_imageSpecified
    {
      get { return _is_reference_image != null; }
      set { if (value == (_is_reference_image== null)) _is_reference_image = value ? this.is_reference_image : (bool?)null; }
    }
    private bool ShouldSerializeis_reference_image() { return is_reference_imageSpecified; }
    private void Resetis_reference_image() { is_reference_imageSpecified = false; }

    /// <summary>
    /// Unlike the value-type fields, this string can be assigned null directly through the
    /// property, which clears presence.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"request_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string request_id
    {
      // Reads as the empty string when absent; use request_idSpecified to distinguish an absent id
      // from an empty one.
      get { return _request_id ?? ""; }
      set { _request_id = value; OnPropertyChanged("request_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool request_idSpecified
    {
      get { return _request_id != null; }
      // Setting true while the field is null stores the getter's result, "", so an empty string
      // becomes present and will be written.
      set { if (value == (_request_id == null)) _request_id = value ? this.request_id : null; }
    }
    private bool ShouldSerializerequest_id() { return request_idSpecified; }
    private void Resetrequest_id() { request_idSpecified = false; }

    /// <summary>
    /// Raised by the value setters only; the Specified setters and Reset methods change state
    /// silently.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Receives the contract field name (for example "sensor_width"), which matches the property
    /// name. Virtual so derived classes can intercept notifications.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Delegates to protobuf-net, which creates the store in extensionObject on demand when
    /// createIfMissing is true. This lets unknown fields read during deserialization be written
    /// back out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Contract carrying two repeated unsigned id lists and nothing else.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ObjectIds")]
  public class ObjectIds : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;

    public ObjectIds() {}
    
    /// <summary>
    /// Readonly and created eagerly, so the list is never null. Deserializing into an existing
    /// instance appends to whatever it already holds, following protobuf merge rules for repeated
    /// fields.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _object_ids = new global::System.Collections.Generic.List<uint>();
    /// <summary>
    /// Packed writes all elements in one length-delimited block. For example, {1, 2, 300} becomes
    /// tag 10, length 4, then bytes 01 02 AC 02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"object_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
    public global::System.Collections.Generic.List<uint> object_ids
    {
      // There is no setter, so callers mutate the list in place, and adding or removing items
      // raises no PropertyChanged.
      get { return _object_ids; }
    }

    private readonly global::System.Collections.Generic.List<uint> _generator_ids = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(2, Name=@"generator_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
    public global::System.Collections.Generic.List<uint> generator_ids
    {
      get { return _generator_ids; }
    }
  
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Pairs an optional confidence score with an optional class label string; it is nested inside
  /// AppearanceBlob as field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ObjectFineGrainedClassFeature")]
  public class ObjectFineGrainedClassFeature : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private float? _confidence_score;
    private string _object_class;
    private global::ProtoBuf.IExtension extensionObject;

    public ObjectFineGrainedClassFeature() {}
    
    /// <summary>
    /// FixedSize stores the float as four raw bytes after tag byte 13, so every score costs five
    /// bytes regardless of value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"confidence_score", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float confidence_score
    {
      // Reads as 0.0 when absent; confidence_scoreSpecified is the only way to tell absent from a
      // real zero score.
      get { return _confidence_score ?? default(float); }
      set { _confidence_score = value; OnPropertyChanged("confidence_score"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool confidence_scoreSpecified
    {
      get { return _confidence_score != null; }
      set { if (value == (_confidence_score== null)) _confidence_score = value ? this.confidence_score : (float?)null; }
    }
    private bool ShouldSerializeconfidence_score() { return confidence_scoreSpecified; }
    private void Resetconfidence_score() { confidence_scoreSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"object_class", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string object_class
    {
      // Returns "" for an absent label; object_classSpecified reports actual presence.
      get { return _object_class ?? ""; }
      set { _object_class = value; OnPropertyChanged("object_class"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool object_classSpecified
    {
      get { return _object_class != null; }
      set { if (value == (_object_class == null)) _object_class = value ? this.object_class : null; }
    }
    private bool ShouldSerializeobject_class() { return object_classSpecified; }
    private void Resetobject_class() { object_classSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Contract combining an optional feature type code, a nested fine-grained class feature and a
  /// list of float signature values.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AppearanceBlob")]
  public class AppearanceBlob : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Tracked through the same nullable-plus-Specified pattern as the other optional scalars.
    /// </summary>
    private uint? _feature_type;
    private ObjectFineGrainedClassFeature _fine_grained_class_feature;
    private global::ProtoBuf.IExtension extensionObject;

    public AppearanceBlob() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"feature_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint feature_type
    {
      get { return _feature_type ?? default(uint); }
      set { _feature_type = value; OnPropertyChanged("feature_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool feature_typeSpecified
    {
      get { return _feature_type != null; }
      set { if (value == (_feature_type== null)) _feature_type = value ? this.feature_type : (uint?)null; }
    }
    private bool ShouldSerializefeature_type() { return feature_typeSpecified; }
    private void Resetfeature_type() { feature_typeSpecified = false; }

    /// <summary>
    /// Never null and filled in place; deserialization appends to existing contents.
    /// </summary>
    private readonly global::System.Collections.Generic.List<float> _object_visual_matching_signature = new global::System.Collections.Generic.List<float>();
    /// <summary>
    /// Without the Packed option, each float is written with its own tag (byte 29) plus four bytes,
    /// so three values take 15 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"object_visual_matching_signature", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<float> object_visual_matching_signature
    {
      get { return _object_visual_matching_signature; }
    }

    /// <summary>
    /// Declared after field 3 in source, but the field number, not the declaration order, is what
    /// identifies it on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fine_grained_class_feature", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(ObjectFineGrainedClassFeature))]
    public ObjectFineGrainedClassFeature fine_grained_class_feature
    {
      // Null means the nested message is absent. Changes made inside the nested object raise its
      // own PropertyChanged, not this class's.
      get { return _fine_grained_class_feature; }
      // Replaces the whole nested instance; assigning null removes the field from the next
      // serialization.
      set { _fine_grained_class_feature = value; OnPropertyChanged("fine_grained_class_feature"); }
    }
  
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Contract describing one anomaly: an optional id, type code and rareness value, a list of
  /// per-cell entries and an optional bounding rectangle.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Anomaly")]
  public class Anomaly : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// The id is a 64-bit unsigned varint, so large ids can take up to 10 bytes on the wire.
    /// </summary>
    private ulong? _id;
    private uint? _anomaly_type;
    private uint? _rareness;
    private NormRectangle _bounding_rect;
    private global::ProtoBuf.IExtension extensionObject;

    public Anomaly() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong id
    {
      // Returns 0 for an absent id; check idSpecified before treating 0 as a real identifier.
      get { return _id ?? default(ulong); }
      set { _id = value; OnPropertyChanged("id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idSpecified
    {
      get { return _id != null; }
      set { if (value == (_id== null)) _id = value ? this.id : (ulong?)null; }
    }
    private bool ShouldSerializeid() { return idSpecified; }
    private void Resetid() { idSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"anomaly_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint anomaly_type
    {
      get { return _anomaly_type ?? default(uint); }
      set { _anomaly_type = value; OnPropertyChanged("anomaly_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool anomaly_typeSpecified
    {
      get { return _anomaly_type != null; }
      // Setting true on an unset type stores 0 as an explicit, serialized value.
      set { if (value == (_anomaly_type== null)) _anomaly_type = value ? this.anomaly_type : (uint?)null; }
    }
    private bool ShouldSerializeanomaly_type() { return anomaly_typeSpecified; }
    private void Resetanomaly_type() { anomaly_typeSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rareness", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint rareness
    {
      get { return _rareness ?? default(uint); }
      // Like the other setters, any assignment, including 0, makes rareness present.
      set { _rareness = value; OnPropertyChanged("rareness"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rarenessSpecified
    {
      get { return _rareness != null; }
      set { if (value == (_rareness== null)) _rareness = value ? this.rareness : (uint?)null; }
    }
    private bool ShouldSerializerareness() { return rarenessSpecified; }
    private void Resetrareness() { rarenessSpecified = false; }

    /// <summary>
    /// Each element is a nested message written with its own tag; the list is never null and grows
    /// on repeated deserialization into the same instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CellAnomaly> _cells = new global::System.Collections.Generic.List<CellAnomaly>();
    [global::ProtoBuf.ProtoMember(4, Name=@"cells", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CellAnomaly> cells
    {
      get { return _cells; }
    }

    /// <summary>
    /// The bounding rectangle is a nested message; null means no rectangle was sent or set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bounding_rect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(NormRectangle))]
    public NormRectangle bounding_rect
    {
      get { return _bounding_rect; }
      set { _bounding_rect = value; OnPropertyChanged("bounding_rect"); }
    }
  
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Same lazy extension store as the other contracts, kept per instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
