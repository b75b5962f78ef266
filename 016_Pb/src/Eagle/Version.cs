/*
 * Defines a protobuf-net message of five optional unsigned integers tagged 1 to 5. Each nullable
 * backing field records presence, the value getter reads absence as 0, and the Specified flag
 * reports and toggles presence. Name-matched ShouldSerialize and Reset methods let the serializer
 * skip absent fields and clear them. Value setters raise PropertyChanged, and fields with
 * undeclared tags are kept in an extension object.
 */
namespace Pb.Eagle {

  /// <summary>
  /// Inside namespace Pb.Eagle this class hides System.Version. Code that imports both namespaces
  /// must qualify the name to avoid an ambiguity error.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Version")]
  public class Version : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private uint? _major;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"major", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint major
    {
      // A message without tag 1 reads as 0 here, the same as one that wrote 0. Check
      // majorSpecified when absence matters, for example before comparing two instances.
      get { return _major ?? default(uint); }
      set { _major = value; OnPropertyChanged("major"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool majorSpecified { get { return _major != null; } set { if (value == (_major == null)) _major = value ? this.major : (uint?)null; } }
    /// <summary>
    /// protobuf-net calls this by naming convention. Returning false leaves tag 1 out of the output
    /// entirely.
    /// </summary>
    private bool ShouldSerializemajor() { return majorSpecified; }
    private void Resetmajor() { majorSpecified = false; }

    private uint? _minor;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"minor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint minor
    {
      get { return _minor ?? default(uint); }
      set { _minor = value; OnPropertyChanged("minor"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool minorSpecified { get { return _minor != null; } set { if (value == (_minor == null)) _minor = value ? this.minor : (uint?)null; } }
    private bool ShouldSerializeminor() { return minorSpecified; }
    private void Resetminor() { minorSpecified = false; }

    private uint? _cycle;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"cycle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint cycle
    {
      get { return _cycle ?? default(uint); }
      // Assigning the same value again still raises PropertyChanged and still marks the field
      // present.
      set { _cycle = value; OnPropertyChanged("cycle"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cycleSpecified { get { return _cycle != null; } set { if (value == (_cycle == null)) _cycle = value ? this.cycle : (uint?)null; } }
    private bool ShouldSerializecycle() { return cycleSpecified; }
    private void Resetcycle() { cycleSpecified = false; }

    private uint? _release;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"release", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint release
    {
      get { return _release ?? default(uint); }
      set { _release = value; OnPropertyChanged("release"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool releaseSpecified { get { return _release != null; } set { if (value == (_release == null)) _release = value ? this.release : (uint?)null; } }
    private bool ShouldSerializerelease() { return releaseSpecified; }
    private void Resetrelease() { releaseSpecified = false; }

    /// <summary>
    /// The build field is the last declared tag. Any higher tag read from the wire ends up in
    /// extensionObject instead.
    /// </summary>
    private uint? _build;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"build", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint build
    {
      get { return _build ?? default(uint); }
      set { _build = value; OnPropertyChanged("build"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool buildSpecified { get { return _build != null; } set { if (value == (_build == null)) _build = value ? this.build : (uint?)null; } }
    private bool ShouldSerializebuild() { return buildSpecified; }
    private void Resetbuild() { buildSpecified = false; }
    /// <summary>
    /// Raised only by the value setters, never by the Specified or Reset members.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if(PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Null until protobuf-net meets an undeclared tag or an extension is requested.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Allocates into extensionObject only when createIfMissing is true. Otherwise it returns the
    /// current reference, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
