/*
 * Defines a protobuf-net message of two optional unsigned integers, tagged 1 and 2, and an
 * optional CompressionType enum, tagged 3. Each uses the same presence tracking as the other
 * messages: a nullable backing field, a Specified flag, and ShouldSerialize and Reset methods so
 * absent fields are not written. Value setters raise PropertyChanged.
 */
namespace Pb.Eagle {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PbArchiveHdr")]
  public class PbArchiveHdr : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private uint? _version;
    /// <summary>
    /// For a uint, TwosComplement is a plain varint: values up to 127 take one byte and 300 takes
    /// two.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint version
    {
      get { return _version ?? default(uint); }
      set { _version = value; OnPropertyChanged("version"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool versionSpecified { get { return _version != null; } set { if (value == (_version == null)) _version = value ? this.version : (uint?)null; } }
    private bool ShouldSerializeversion() { return versionSpecified; }
    private void Resetversion() { versionSpecified = false; }

    private uint? _crc32;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"crc32", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint crc32
    {
      // A missing crc32 and a stored 0 both read as 0. Only crc32Specified distinguishes them.
      get { return _crc32 ?? default(uint); }
      set { _crc32 = value; OnPropertyChanged("crc32"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool crc32Specified { get { return _crc32 != null; } set { if (value == (_crc32 == null)) _crc32 = value ? this.crc32 : (uint?)null; } }
    private bool ShouldSerializecrc32() { return crc32Specified; }
    private void Resetcrc32() { crc32Specified = false; }

    private CompressionType? _compression_type;
    /// <summary>
    /// The enum is written as its underlying integer value.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"compression_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CompressionType compression_type
    {
      // An absent field reads as COMPRESSION_TYPE_NONE, so callers see that member whether the
      // field was omitted or explicitly set to it.
      get { return _compression_type ?? CompressionType.COMPRESSION_TYPE_NONE; }
      set { _compression_type = value; OnPropertyChanged("compression_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool compression_typeSpecified { get { return _compression_type != null; } set { if (value == (_compression_type == null)) _compression_type = value ? this.compression_type : (CompressionType?)null; } }
    private bool ShouldSerializecompression_type() { return compression_typeSpecified; }
    private void Resetcompression_type() { compression_typeSpecified = false; }
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if(PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Keeps fields with undeclared tags for round trips, as in the other messages.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
