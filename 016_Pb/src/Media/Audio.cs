/*
 * Declares three protobuf-net message contracts for audio parameters: one with no fields, and two
 * that each carry a single optional unsigned bitrate at field 1. Each class keeps unrecognised
 * wire fields in an extension object so they are written back when the message is serialized
 * again. Each public setter raises PropertyChanged, so bound views can follow edits.
 */
namespace Pb.Media {
  
  /// <summary>
  /// Has no declared members, so every field found while deserializing goes into the extension
  /// object, and serializing an unchanged instance writes back only those fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ParamsAudRaw")]
  public class ParamsAudRaw : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    public ParamsAudRaw() {}

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ParamsAudSpeech")]
  public class ParamsAudSpeech : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    public ParamsAudSpeech() {}
    
    /// <summary>
    /// Null means the field was never set or was cleared. The getter turns null into 0, so
    /// bitrateSpecified is the only way to tell an absent value from an explicit 0, and an explicit
    /// 0 is still written.
    /// </summary>
    private uint? _bitrate;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"bitrate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint bitrate
    {
      get { return _bitrate ?? default(uint); }
      set { _bitrate = value; OnPropertyChanged("bitrate"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bitrateSpecified
    {
      get { return _bitrate != null; }
      // Acts only when the flag would change. On a null field, true stores the current getter
      // value, 0; on a set field, false stores null. For example, with bitrate 128, true leaves
      // 128 and false clears it. This path writes the field directly and raises no
      // PropertyChanged.
      set { if (value == (_bitrate == null)) _bitrate = value ? this.bitrate : (uint?)null; }
    }
    /// <summary>
    /// Both hooks are found by name and both go through bitrateSpecified, so whether tag 1 is
    /// written depends only on whether _bitrate is null.
    /// </summary>
    private bool ShouldSerializebitrate() { return bitrateSpecified; }
    private void Resetbitrate() { bitrateSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ParamsAudAac")]
  public class ParamsAudAac : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
    public ParamsAudAac() {}
    
    private uint? _bitrate;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"bitrate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint bitrate
    {
      get { return _bitrate ?? default(uint); }
      set { _bitrate = value; OnPropertyChanged("bitrate"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bitrateSpecified
    {
      get { return _bitrate != null; }
      // Follows the same presence rules as the speech class: setting bitrateSpecified true on an
      // unset instance gives bitrate 0, which is then written as a present field.
      set { if (value == (_bitrate == null)) _bitrate = value ? this.bitrate : (uint?)null; }
    }
    private bool ShouldSerializebitrate() { return bitrateSpecified; }
    private void Resetbitrate() { bitrateSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

  }
  
}
