/*
 * One cell of a Matrix row as a protobuf-net message, holding an optional Point at tag 1 and an
 * optional unsigned integer at tag 2. The integer uses a nullable backing field with an
 * integerSpecified flag, and protobuf-net's ShouldSerializeinteger and Resetinteger hooks go
 * through that flag. A cell can therefore carry a point, a number, both or neither.
 */
namespace Pb.Metadata.Annex {

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Element")]
public class Element : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
{
  public Element() {}

  private Point _point = null;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public Point point
  {
    // Null means no point; there is no Specified flag for message members.
    get { return _point; }
    set { _point = value; OnPropertyChanged("point"); }
  }

  private uint? _integer;
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"integer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint integer
  {
    // Reads 0 when unset; check integerSpecified to tell that apart from a stored 0.
    get { return _integer ?? default(uint); }
    set { _integer = value; OnPropertyChanged("integer"); }
  }

  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool integerSpecified
  {
    get { return _integer != null; }
    // Setting true on an unset cell stores 0 and setting false clears it. Setting the flag to its
    // current state changes nothing, and no flag change raises PropertyChanged.
    set { if (value == (_integer==null)) _integer = value ? this.integer : (uint?)null; }
  }
  private bool ShouldSerializeinteger() { return integerSpecified; }
  private void Resetinteger() { integerSpecified = false; }

  public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
  protected virtual void OnPropertyChanged(string propertyName)
    { if(PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
