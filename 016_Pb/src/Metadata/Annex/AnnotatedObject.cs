/*
 * Wraps one Object with optional annotations for protobuf-net: text at tag 2, region_id at tag 3
 * and cnn_confidence at tag 4. Each scalar lives in a nullable backing field, so "never set" and
 * "set to the default" stay distinct. The public getter hides that difference by returning "" or
 * 0, and the matching Specified property exposes it. protobuf-net calls ShouldSerializeX by name
 * to decide whether to write a field and ResetX to clear it, and both go through the Specified
 * flag.
 */
namespace Pb.Metadata.Annex {

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AnnotatedObject")]
public class AnnotatedObject : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
{
  public AnnotatedObject() {}

  /// <summary>
  /// Null until assigned; message members have no Specified flag, so a null check is the presence
  /// test.
  /// </summary>
  private Object _object = null;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"object", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public Object @object
  {
    get { return _object; }
    set { _object = value; OnPropertyChanged("object"); }
  }

  private string _text;
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string text
  {
    // An unset text reads as "" while textSpecified stays false. An explicitly assigned "" is
    // stored and still written, and assigning null unsets the field again.
    get { return _text ?? ""; }
    set { _text = value; OnPropertyChanged("text"); }
  }

  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool textSpecified
  {
    get { return _text != null; }
    // Acts only when the flag would change: setting true on an unset field stores the getter's
    // fallback, here "", and setting false discards the value. It bypasses the property setter, so
    // PropertyChanged is not raised.
    set { if (value == (_text==null)) _text = value ? this.text : (string)null; }
  }
  private bool ShouldSerializetext() { return textSpecified; }
  private void Resettext() { textSpecified = false; }

  private ulong? _region_id;
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"region_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(ulong))]
  public ulong region_id
  {
    get { return _region_id ?? default(ulong); }
    set { _region_id = value; OnPropertyChanged("region_id"); }
  }

  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool region_idSpecified
  {
    get { return _region_id != null; }
    // Example: with _region_id null, region_idSpecified = true stores 0. After region_id = 5,
    // region_idSpecified = true leaves 5 untouched, while region_idSpecified = false resets it to
    // null so region_id reads 0 again.
    set { if (value == (_region_id==null)) _region_id = value ? this.region_id : (ulong?)null; }
  }
  private bool ShouldSerializeregion_id() { return region_idSpecified; }
  private void Resetregion_id() { region_idSpecified = false; }

  private float? _cnn_confidence;
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cnn_confidence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
  [global::System.ComponentModel.DefaultValue(default(float))]
  public float cnn_confidence
  {
    // Unset reads 0f, which cannot be told apart from a real 0f confidence without checking
    // cnn_confidenceSpecified.
    get { return _cnn_confidence ?? default(float); }
    set { _cnn_confidence = value; OnPropertyChanged("cnn_confidence"); }
  }

  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool cnn_confidenceSpecified
  {
    get { return _cnn_confidence != null; }
    set { if (value == (_cnn_confidence==null)) _cnn_confidence = value ? this.cnn_confidence : (float?)null; }
  }
  private bool ShouldSerializecnn_confidence() { return cnn_confidenceSpecified; }
  private void Resetcnn_confidence() { cnn_confidenceSpecified = false; }

  public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
  protected virtual void OnPropertyChanged(string propertyName)
    { if(PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
  
  /// <summary>
  /// Holds wire fields with unknown tags so they are kept on re-serialization.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
