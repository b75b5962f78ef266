/*
 * Holds one protobuf-net message with image geometry values, a name, two floats, a timestamp, a
 * byte payload, a rotation, a nested Bounds, grouped boxes and a day flag, each under a fixed
 * field number from 1 to 18. Most members keep a nullable backing field so presence is tracked
 * apart from value. The getter falls back to a default and the setter marks the field present and
 * raises PropertyChanged. The paired Specified property and ShouldSerialize method let
 * protobuf-net write only present fields, and fields the class does not declare are kept in the
 * extension object.
 */
namespace Pb.Media
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FeatureVectorForDb")]
  public class FeatureVectorForDb : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Created once and never replaced, because boxes_grouped only exposes it. Deserialization and
    /// callers therefore add to this same list, and changes to its contents raise no
    /// PropertyChanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.Media.DetectionBoxInfoGrouped> _boxes_grouped = new global::System.Collections.Generic.List<global::Pb.Media.DetectionBoxInfoGrouped>();
    /// <summary>
    /// Null means width was never set or was cleared, which differs from a stored 0; the same
    /// pattern repeats for each field below that has a Specified partner.
    /// </summary>
    private uint? _width;
    /// <summary>
    /// Field number 1 is what stored data is matched on, and TwosComplement writes the uint as a
    /// plain varint. Changing either the number or the format stops existing data from reading back
    /// correctly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"width", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint width
    {
      // Absent reads as 0, so callers cannot tell an absent width from an explicit 0 without
      // widthSpecified.
      get { return _width ?? default(uint); }
      // Any assignment, 0 included, makes the field present so it is serialized, and raises
      // PropertyChanged for width.
      set { _width = value; OnPropertyChanged("width"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool widthSpecified
    {
      get { return _width != null; }
      // This acts only when the requested state differs from the current one. Setting true on an
      // absent width stores the getter's fallback, so widthSpecified = true with nothing set makes
      // 0 present. Setting false on a present width clears it to null, and neither case raises
      // PropertyChanged.
      set { if (value == (_width==null)) _width = value ? this.width : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net finds this method by its ShouldSerialize name and skips field 1 when it returns
    /// false.
    /// </summary>
    private bool ShouldSerializewidth() => widthSpecified;
    /// <summary>
    /// Clears presence through the Specified setter, after which width reads as 0 and is left out
    /// of the output.
    /// </summary>
    private void Resetwidth() => widthSpecified = false;
  
    private uint? _height;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint height
    {
      get { return _height ?? default(uint); }
      set { _height = value; OnPropertyChanged("height"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool heightSpecified
    {
      get { return _height != null; }
      set { if (value == (_height==null)) _height = value ? this.height : (uint?)null; }
    }
    private bool ShouldSerializeheight() => heightSpecified;
    private void Resetheight() => heightSpecified = false;
  
    private uint? _origin_x;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"origin_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint origin_x
    {
      get { return _origin_x ?? default(uint); }
      set { _origin_x = value; OnPropertyChanged("origin_x"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool origin_xSpecified
    {
      get { return _origin_x != null; }
      set { if (value == (_origin_x==null)) _origin_x = value ? this.origin_x : (uint?)null; }
    }
    private bool ShouldSerializeorigin_x() => origin_xSpecified;
    private void Resetorigin_x() => origin_xSpecified = false;
  
    private uint? _origin_y;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"origin_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint origin_y
    {
      get { return _origin_y ?? default(uint); }
      set { _origin_y = value; OnPropertyChanged("origin_y"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool origin_ySpecified
    {
      get { return _origin_y != null; }
      set { if (value == (_origin_y==null)) _origin_y = value ? this.origin_y : (uint?)null; }
    }
    private bool ShouldSerializeorigin_y() => origin_ySpecified;
    private void Resetorigin_y() => origin_ySpecified = false;
  
    private uint? _scale_x;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"scale_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint scale_x
    {
      get { return _scale_x ?? default(uint); }
      set { _scale_x = value; OnPropertyChanged("scale_x"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool scale_xSpecified
    {
      get { return _scale_x != null; }
      set { if (value == (_scale_x==null)) _scale_x = value ? this.scale_x : (uint?)null; }
    }
    private bool ShouldSerializescale_x() => scale_xSpecified;
    private void Resetscale_x() => scale_xSpecified = false;
  
    private uint? _scale_y;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"scale_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint scale_y
    {
      get { return _scale_y ?? default(uint); }
      set { _scale_y = value; OnPropertyChanged("scale_y"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool scale_ySpecified
    {
      get { return _scale_y != null; }
      set { if (value == (_scale_y==null)) _scale_y = value ? this.scale_y : (uint?)null; }
    }
    private bool ShouldSerializescale_y() => scale_ySpecified;
    private void Resetscale_y() => scale_ySpecified = false;
  
    private uint? _coding;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"coding", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint coding
    {
      get { return _coding ?? default(uint); }
      set { _coding = value; OnPropertyChanged("coding"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool codingSpecified
    {
      get { return _coding != null; }
      set { if (value == (_coding==null)) _coding = value ? this.coding : (uint?)null; }
    }
    private bool ShouldSerializecoding() => codingSpecified;
    private void Resetcoding() => codingSpecified = false;
  
    private uint? _id;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id ?? default(uint); }
      set { _id = value; OnPropertyChanged("id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idSpecified
    {
      get { return _id != null; }
      set { if (value == (_id==null)) _id = value ? this.id : (uint?)null; }
    }
    private bool ShouldSerializeid() => idSpecified;
    private void Resetid() => idSpecified = false;
  
    private string _name;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      // Absent reads as an empty string, never null. Assigning null through the setter clears
      // presence, while assigning an empty string keeps the field present and serializes it.
      get { return _name ?? ""; }
      set { _name = value; OnPropertyChanged("name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      // Turning presence on for an absent name stores an empty string, which is then serialized.
      set { if (value == (_name==null)) _name = value ? this.name : (string)null; }
    }
    private bool ShouldSerializename() => nameSpecified;
    private void Resetname() => nameSpecified = false;
  
    private float? _threshold;
    /// <summary>
    /// FixedSize stores the float as 4 fixed bytes rather than a varint; nothing here limits its
    /// range.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"threshold", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float threshold
    {
      get { return _threshold ?? default(float); }
      set { _threshold = value; OnPropertyChanged("threshold"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool thresholdSpecified
    {
      get { return _threshold != null; }
      set { if (value == (_threshold==null)) _threshold = value ? this.threshold : (float?)null; }
    }
    private bool ShouldSerializethreshold() => thresholdSpecified;
    private void Resetthreshold() => thresholdSpecified = false;
  
    private float? _sensitivity;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"sensitivity", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float sensitivity
    {
      get { return _sensitivity ?? default(float); }
      set { _sensitivity = value; OnPropertyChanged("sensitivity"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sensitivitySpecified
    {
      get { return _sensitivity != null; }
      set { if (value == (_sensitivity==null)) _sensitivity = value ? this.sensitivity : (float?)null; }
    }
    private bool ShouldSerializesensitivity() => sensitivitySpecified;
    private void Resetsensitivity() => sensitivitySpecified = false;
  
    private long? _timestamp;
    /// <summary>
    /// FixedSize on a long writes 8 fixed bytes on the wire instead of a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long timestamp
    {
      get { return _timestamp ?? default(long); }
      set { _timestamp = value; OnPropertyChanged("timestamp"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timestampSpecified
    {
      get { return _timestamp != null; }
      set { if (value == (_timestamp==null)) _timestamp = value ? this.timestamp : (long?)null; }
    }
    private bool ShouldSerializetimestamp() => timestampSpecified;
    private void Resettimestamp() => timestampSpecified = false;
  
    private byte[] _bits;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"bits", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] bits
    {
      // Unlike the other getters, this returns null when absent, so callers must check
      // bitsSpecified or null before using the array.
      get { return _bits; }
      set { _bits = value; OnPropertyChanged("bits"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bitsSpecified
    {
      get { return _bits != null; }
      // Turning presence on for absent bits stores the getter's null again. As a result,
      // bitsSpecified = true has no effect until an array is assigned.
      set { if (value == (_bits == null)) _bits = value ? this.bits : (byte[])null; }
    }
    private bool ShouldSerializebits() => bitsSpecified;
    private void Resetbits() => bitsSpecified = false;
  
    private ImgRotation? _rotation;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"rotation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ImgRotation rotation
    {
      // Absent reads as IMG_ROTATION_NONE, which is also the value rotationSpecified = true stores
      // when the field was absent.
      get { return _rotation ?? ImgRotation.IMG_ROTATION_NONE; }
      set { _rotation = value; OnPropertyChanged("rotation"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rotationSpecified
    {
      get { return _rotation != null; }
      set { if (value == (_rotation==null)) _rotation = value ? this.rotation : (ImgRotation?)null; }
    }
    private bool ShouldSerializerotation() => rotationSpecified;
    private void Resetrotation() => rotationSpecified = false;
  
    /// <summary>
    /// There is no nullable wrapper or Specified partner here. Presence is simply whether this
    /// reference is non-null, and DefaultValue(null) marks null as the value to leave out.
    /// </summary>
    private Bounds _analytics_bounds;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"analytics_bounds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public Bounds analytics_bounds
    {
      get { return _analytics_bounds; }
      set { _analytics_bounds = value; OnPropertyChanged("analytics_bounds"); }
    }
  
    private uint? _base_object_id;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"base_object_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint base_object_id
    {
      get { return _base_object_id ?? default(uint); }
      set { _base_object_id = value; OnPropertyChanged("base_object_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool base_object_idSpecified
    {
      get { return _base_object_id != null; }
      set { if (value == (_base_object_id==null)) _base_object_id = value ? this.base_object_id : (uint?)null; }
    }
    private bool ShouldSerializebase_object_id() => base_object_idSpecified;
    private void Resetbase_object_id() => base_object_idSpecified = false;
  
    /// <summary>
    /// Repeated field 17 has no setter and no Specified partner, and an empty list puts nothing on
    /// the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, Name=@"boxes_grouped", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.Media.DetectionBoxInfoGrouped> boxes_grouped
    {
      get { return _boxes_grouped; }
    }
  
    private bool? _is_day;
    /// <summary>
    /// The Default format writes the bool as a 0 or 1 varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"is_day", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_day
    {
      get { return _is_day ?? default(bool); }
      set { _is_day = value; OnPropertyChanged("is_day"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_daySpecified
    {
      get { return _is_day != null; }
      // Turning presence on for an absent is_day stores false and makes it present.
      set { if (value == (_is_day==null)) _is_day = value ? this.is_day : (bool?)null; }
    }
    private bool ShouldSerializeis_day() => is_daySpecified;
    private void Resetis_day() => is_daySpecified = false;
  
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Copying the delegate to a local first means a subscriber removed on another thread between
      // the null check and the call cannot cause a NullReferenceException.
      var handler = PropertyChanged;
      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Stays null until protobuf-net asks for it with createIfMissing true. It holds fields read
    /// from the wire that this class does not declare, so they can be written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
