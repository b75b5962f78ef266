/*
 * Holds one appearance record as a protobuf-net message: object identifiers, first and last seen
 * times, image bounds, rotation, chip timing and geometry, and a nested profile. Each scalar sits
 * in a nullable backing field, so a value that was never set can be told apart from one explicitly
 * set to its default. Getters fall back to the default. Setters store the value, mark it present
 * and raise PropertyChanged. The ShouldSerialize and Reset pairs let the serializer skip absent
 * scalars, while nested message fields mark absence with null. Fields the contract does not know
 * are kept in an extension object.
 */
namespace Pb.Media
{

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AppearanceInfo")]
  public class AppearanceInfo : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// A null in any of these nullable fields means the field is absent and will not be written;
    /// any non-null value, including 0 or false, counts as present.
    /// </summary>
    private uint? _object_id;
    private uint? _object_class;
    private long? _time_first_seen;
    private long? _time_last_seen;
    private uint? _data_version;
    /// <summary>
    /// The array is a reference, so null itself marks absence here and no extra wrapper is needed.
    /// </summary>
    private byte[] _raw_data;
    /// <summary>
    /// Message-typed fields have no Specified property: null means absent, and the serializer omits
    /// them.
    /// </summary>
    private Bounds _analytics_bounds;
    private ImgRotation? _rotation;
    private Bounds _chip_bounds;
    private long? _chip_timestamp;
    private NormRectangle _normalized_chip_bounds;
    private uint? _annex_metadata_length;
    private uint? _binary_tail_length;
    private bool? _is_vrl_processed;
    private long? _face_chip_timestamp;
    private NormRectangle _face_normalized_chip_bounds;
    private ObjectProfileInfo _object_profile_info;
    private bool? _is_finalized_profile;
    private Polygon _normalized_chip_trapezoid;
    private Polygon _normalized_face_chip_trapezoid;
    /// <summary>
    /// TwosComplement on a uint is a plain varint, so small ids encode in few bytes; for example,
    /// 300 takes two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"object_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint object_id
    {
      // Reading an absent id and reading an explicit zero both give 0; check object_idSpecified to
      // tell them apart.
      get { return _object_id.GetValueOrDefault(0); }
      // Assigning 0 still makes the field present, so object_idSpecified becomes true and tag 1 is
      // written with value 0.
      set { _object_id = value; OnPropertyChanged("object_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool object_idSpecified
    {
      get { return _object_id != null; }
      // This acts only when the requested state differs from the current one. If the field is
      // absent, setting true stores the getter's default, 0. Setting true again changes nothing,
      // and setting false clears the field back to null. Changing presence here raises no
      // PropertyChanged event.
      set { if (value == (_object_id==null)) _object_id = value ? object_id : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net calls this by naming convention before writing tag 1, so an absent id is left
    /// out of the output.
    /// </summary>
    private bool ShouldSerializeobject_id() { return object_idSpecified; }
    /// <summary>
    /// Reset clears the field to absent through the Specified setter rather than storing 0.
    /// </summary>
    private void Resetobject_id() { object_idSpecified
 = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"object_class", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint object_class
    {
      get { return _object_class.GetValueOrDefault(0); }
      set { _object_class = value; OnPropertyChanged("object_class"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool object_classSpecified
    {
      get { return _object_class != null; }
      set { if (value == (_object_class==null)) _object_class = value ? object_class : (uint?)null; }
    }
    private bool ShouldSerializeobject_class() { return object_classSpecified; }
    private void Resetobject_class() { object_classSpecified = false; }

    /// <summary>
    /// ZigZag maps signed values to unsigned before the varint is written: 0 becomes 0, -1 becomes
    /// 1 and 1 becomes 2. Small negative times therefore stay short instead of taking ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time_first_seen", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long time_first_seen
    {
      get { return _time_first_seen.GetValueOrDefault(0L); }
      set { _time_first_seen = value; OnPropertyChanged("time_first_seen"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool time_first_seenSpecified
    {
      get { return _time_first_seen != null; }
      set { if (value == (_time_first_seen==null)) _time_first_seen = value ? time_first_seen : (long?)null; }
    }
    private bool ShouldSerializetime_first_seen() { return time_first_seenSpecified; }
    private void Resettime_first_seen() { time_first_seenSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"time_last_seen", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long time_last_seen
    {
      get { return _time_last_seen.GetValueOrDefault(0L); }
      set { _time_last_seen = value; OnPropertyChanged("time_last_seen"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool time_last_seenSpecified
    {
      get { return _time_last_seen != null; }
      set { if (value == (_time_last_seen==null)) _time_last_seen = value ? time_last_seen : (long?)null; }
    }
    private bool ShouldSerializetime_last_seen() { return time_last_seenSpecified; }
    private void Resettime_last_seen() { time_last_seenSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"data_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint data_version
    {
      get { return _data_version.GetValueOrDefault(0); }
      set { _data_version = value; OnPropertyChanged("data_version"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool data_versionSpecified
    {
      get { return _data_version != null; }
      set { if (value == (_data_version==null)) _data_version = value ? data_version : (uint?)null; }
    }
    private bool ShouldSerializedata_version() { return data_versionSpecified; }
    private void Resetdata_version() { data_versionSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"raw_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] raw_data
    {
      get { return _raw_data; }
      set { _raw_data = value; OnPropertyChanged("raw_data"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool raw_dataSpecified
    {
      get { return _raw_data != null; }
      // Unlike the value-typed fields, setting this true while the array is null leaves it null,
      // because the raw_data getter returns the null field itself rather than a default.
      set { if (value == (_raw_data == null)) _raw_data = value ? raw_data : null; }
    }
    private bool ShouldSerializeraw_data() { return raw_dataSpecified; }
    private void Resetraw_data() { raw_dataSpecified = false; }

    /// <summary>
    /// DefaultValue(null) marks null as the default, so only a non-null Bounds instance is
    /// serialized.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"analytics_bounds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Bounds analytics_bounds
    {
      get { return _analytics_bounds; }
      set { _analytics_bounds = value; OnPropertyChanged("analytics_bounds"); }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rotation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ImgRotation rotation
    {
      // When rotation is absent, reads return IMG_ROTATION_NONE; rotationSpecified still reports
      // false until a value is assigned.
      get { return _rotation ?? ImgRotation.IMG_ROTATION_NONE; }
      set { _rotation = value; OnPropertyChanged("rotation"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rotationSpecified
    {
      get { return _rotation != null; }
      // Setting this true on an absent rotation stores IMG_ROTATION_NONE, because that is what the
      // getter yields.
      set { if (value == (_rotation==null)) _rotation = value ? rotation : (ImgRotation?)null; }
    }
    private bool ShouldSerializerotation() { return rotationSpecified; }
    private void Resetrotation() { rotationSpecified = false; }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"chip_bounds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Bounds chip_bounds
    {
      get { return _chip_bounds; }
      set { _chip_bounds = value; OnPropertyChanged("chip_bounds"); }
    }

    /// <summary>
    /// ZigZag is used here as for the seen times, so negative timestamps encode compactly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"chip_timestamp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long chip_timestamp
    {
      get { return _chip_timestamp.GetValueOrDefault(0L); }
      set { _chip_timestamp = value; OnPropertyChanged("chip_timestamp"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool chip_timestampSpecified
    {
      get { return _chip_timestamp != null; }
      set { if (value == (_chip_timestamp==null)) _chip_timestamp = value ? chip_timestamp : (long?)null; }
    }
    private bool ShouldSerializechip_timestamp() { return chip_timestampSpecified; }
    private void Resetchip_timestamp() { chip_timestampSpecified = false; }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"normalized_chip_bounds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public NormRectangle normalized_chip_bounds
    {
      get { return _normalized_chip_bounds; }
      set { _normalized_chip_bounds = value; OnPropertyChanged("normalized_chip_bounds"); }
    }

    /// <summary>
    /// This length and binary_tail_length read as 0 when absent, the same as an explicit zero
    /// length; use their Specified flags to tell the cases apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"annex_metadata_length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint annex_metadata_length
    {
      get { return _annex_metadata_length.GetValueOrDefault(0); }
      set { _annex_metadata_length = value; OnPropertyChanged("annex_metadata_length"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool annex_metadata_lengthSpecified
    {
      get { return _annex_metadata_length != null; }
      set { if (value == (_annex_metadata_length==null)) _annex_metadata_length = value ? annex_metadata_length : (uint?)null; }
    }
    private bool ShouldSerializeannex_metadata_length() { return annex_metadata_lengthSpecified; }
    private void Resetannex_metadata_length() { annex_metadata_lengthSpecified = false; }

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"binary_tail_length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint binary_tail_length
    {
      get { return _binary_tail_length.GetValueOrDefault(0); }
      set { _binary_tail_length = value; OnPropertyChanged("binary_tail_length"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool binary_tail_lengthSpecified
    {
      get { return _binary_tail_length != null; }
      set { if (value == (_binary_tail_length==null)) _binary_tail_length = value ? binary_tail_length : (uint?)null; }
    }
    private bool ShouldSerializebinary_tail_length() { return binary_tail_lengthSpecified; }
    private void Resetbinary_tail_length() { binary_tail_lengthSpecified = false; }

    /// <summary>
    /// Tag 14 is not declared in this contract; the numbering jumps from 13 to 15, and data
    /// arriving under tag 14 lands in the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"is_vrl_processed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_vrl_processed
    {
      // An absent flag reads as false; only is_vrl_processedSpecified shows whether false was
      // actually sent.
      get { return _is_vrl_processed.GetValueOrDefault(false); }
      set { _is_vrl_processed = value; OnPropertyChanged("is_vrl_processed"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_vrl_processedSpecified
    {
      get { return _is_vrl_processed != null; }
      set { if (value == (_is_vrl_processed==null)) _is_vrl_processed = value ? is_vrl_processed : (bool?)null; }
    }
    private bool ShouldSerializeis_vrl_processed() { return is_vrl_processedSpecified; }
    private void Resetis_vrl_processed() { is_vrl_processedSpecified = false; }

    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"face_chip_timestamp", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public long face_chip_timestamp
    {
      get { return _face_chip_timestamp.GetValueOrDefault(0L); }
      set { _face_chip_timestamp = value; OnPropertyChanged("face_chip_timestamp"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool face_chip_timestampSpecified
    {
      get { return _face_chip_timestamp != null; }
      set { if (value == (_face_chip_timestamp==null)) _face_chip_timestamp = value ? face_chip_timestamp : (long?)null; }
    }
    private bool ShouldSerializeface_chip_timestamp() { return face_chip_timestampSpecified; }
    private void Resetface_chip_timestamp() { face_chip_timestampSpecified = false; }

    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"face_normalized_chip_bounds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public NormRectangle face_normalized_chip_bounds
    {
      get { return _face_normalized_chip_bounds; }
      set { _face_normalized_chip_bounds = value; OnPropertyChanged("face_normalized_chip_bounds"); }
    }

    /// <summary>
    /// The nested profile raises its own PropertyChanged events; this class does not subscribe, so
    /// edits inside it do not notify listeners of the appearance.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"object_profile_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ObjectProfileInfo object_profile_info
    {
      get { return _object_profile_info; }
      set { _object_profile_info = value; OnPropertyChanged("object_profile_info"); }
    }

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"is_finalized_profile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_finalized_profile
    {
      // An absent flag reads as false, so check is_finalized_profileSpecified before treating
      // false as a received value.
      get { return _is_finalized_profile.GetValueOrDefault(false); }
      set { _is_finalized_profile = value; OnPropertyChanged("is_finalized_profile"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_finalized_profileSpecified
    {
      get { return _is_finalized_profile != null; }
      set { if (value == (_is_finalized_profile==null)) _is_finalized_profile = value ? is_finalized_profile : (bool?)null; }
    }
    private bool ShouldSerializeis_finalized_profile() { return is_finalized_profileSpecified; }
    private void Resetis_finalized_profile() { is_finalized_profileSpecified = false; }

    /// <summary>
    /// This polygon and the face polygon below follow the same null-means-absent rule as the other
    /// nested messages.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"normalized_chip_trapezoid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Polygon normalized_chip_trapezoid
    {
      get { return _normalized_chip_trapezoid; }
      set { _normalized_chip_trapezoid = value; OnPropertyChanged("normalized_chip_trapezoid"); }
    }

    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"normalized_face_chip_trapezoid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Polygon normalized_face_chip_trapezoid
    {
      get { return _normalized_face_chip_trapezoid; }
      set { _normalized_face_chip_trapezoid = value; OnPropertyChanged("normalized_face_chip_trapezoid"); }
    }
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Every public setter in this class routes through here with the exact property name string,
    /// which data-binding listeners match against.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // With no subscribers the event field is null and nothing is raised.
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// protobuf-net stores fields it does not recognise here, so they can be written back out when
    /// the object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The explicit interface implementation keeps this hook off the public surface; the helper
    /// creates the extension object only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
