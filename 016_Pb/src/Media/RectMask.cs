/*
 * Holds one protobuf-net message with a uint type, four float coordinates, a threshold, a
 * sensitivity and a uint rectMaskId under field numbers 1 to 8. Each member keeps a nullable
 * backing field: the getter returns 0 when absent, and the setter marks the field present and
 * raises PropertyChanged. The Specified property and ShouldSerialize method then let protobuf-net
 * write only present fields, while fields the class does not declare go to the extension object.
 */
namespace Pb.Media
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RectMask")]
  public class RectMask : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null means type is absent, which the serializer treats differently from an explicit 0.
    /// </summary>
    private uint? _type;
    /// <summary>
    /// TwosComplement writes the uint as a plain varint under field 1; field numbers are what
    /// stored data is matched on, so they must not change.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint type
    {
      get { return _type ?? default(uint); }
      // Assigning any value, 0 included, makes the field present and raises PropertyChanged with
      // the name type.
      set { _type = value; OnPropertyChanged("type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified
    {
      get { return _type != null; }
      // Only a change of state acts. Setting true on an absent type stores 0 and makes it present,
      // setting false on a present type clears it to null, and neither case raises
      // PropertyChanged.
      set { if (value == (_type==null)) _type = value ? this.type : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net calls this by its name pattern and omits field 1 when it returns false.
    /// </summary>
    private bool ShouldSerializetype() => typeSpecified;
    private void Resettype() => typeSpecified = false;
  
    private float? _tlc_x;
    /// <summary>
    /// FixedSize writes the float as 4 fixed bytes. The coordinate fields 2 to 5 all share this
    /// format and the same presence pattern.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tlc_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float tlc_x
    {
      // An absent coordinate reads as 0.0f, the same as a stored 0, so tlc_xSpecified is the only
      // way to tell them apart.
      get { return _tlc_x ?? default(float); }
      set { _tlc_x = value; OnPropertyChanged("tlc_x"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tlc_xSpecified
    {
      get { return _tlc_x != null; }
      set { if (value == (_tlc_x==null)) _tlc_x = value ? this.tlc_x : (float?)null; }
    }
    private bool ShouldSerializetlc_x() => tlc_xSpecified;
    private void Resettlc_x() => tlc_xSpecified = false;
  
    private float? _tlc_y;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tlc_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float tlc_y
    {
      get { return _tlc_y ?? default(float); }
      set { _tlc_y = value; OnPropertyChanged("tlc_y"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tlc_ySpecified
    {
      get { return _tlc_y != null; }
      set { if (value == (_tlc_y==null)) _tlc_y = value ? this.tlc_y : (float?)null; }
    }
    private bool ShouldSerializetlc_y() => tlc_ySpecified;
    private void Resettlc_y() => tlc_ySpecified = false;
  
    private float? _brc_x;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"brc_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float brc_x
    {
      get { return _brc_x ?? default(float); }
      set { _brc_x = value; OnPropertyChanged("brc_x"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool brc_xSpecified
    {
      get { return _brc_x != null; }
      set { if (value == (_brc_x==null)) _brc_x = value ? this.brc_x : (float?)null; }
    }
    private bool ShouldSerializebrc_x() => brc_xSpecified;
    private void Resetbrc_x() => brc_xSpecified = false;
  
    private float? _brc_y;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"brc_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float brc_y
    {
      get { return _brc_y ?? default(float); }
      set { _brc_y = value; OnPropertyChanged("brc_y"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool brc_ySpecified
    {
      get { return _brc_y != null; }
      set { if (value == (_brc_y==null)) _brc_y = value ? this.brc_y : (float?)null; }
    }
    private bool ShouldSerializebrc_y() => brc_ySpecified;
    private void Resetbrc_y() => brc_ySpecified = false;
  
    private float? _threshold;
    /// <summary>
    /// Nothing here limits the range: any float, NaN included, is stored and serialized as given.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"threshold", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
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
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"sensitivity", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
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
  
    private uint? _rectMaskId;
    /// <summary>
    /// Field 8 is written as a varint uint. Clearing it with rectMaskIdSpecified = false or
    /// ResetrectMaskId makes it read as 0 and drop out of the output.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rectMaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint rectMaskId
    {
      get { return _rectMaskId ?? default(uint); }
      set { _rectMaskId = value; OnPropertyChanged("rectMaskId"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rectMaskIdSpecified
    {
      get { return _rectMaskId != null; }
      set { if (value == (_rectMaskId==null)) _rectMaskId = value ? this.rectMaskId : (uint?)null; }
    }
    private bool ShouldSerializerectMaskId() => rectMaskIdSpecified;
    private void ResetrectMaskId() => rectMaskIdSpecified = false;
  
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // The local copy keeps the null check valid even if a handler is removed concurrently before
      // the call.
      var handler = PropertyChanged;
      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Created by protobuf-net only when createIfMissing is true. It keeps undeclared fields so
    /// they survive a read followed by a write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
