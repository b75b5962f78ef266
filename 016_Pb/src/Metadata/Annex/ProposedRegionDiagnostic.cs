/*
 * Describes one region proposed for detection as a protobuf-net message. It holds optional box and
 * pixel_box messages at tags 1 and 2 and an optional unsigned cnn_id at tag 3, and
 * RegionProposerDiagnostics keeps a list of these. cnn_id follows the nullable-plus-Specified
 * pattern, with ShouldSerializecnn_id and Resetcnn_id as the hooks protobuf-net calls.
 */
namespace Pb.Metadata.Annex {

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProposedRegionDiagnostic")]
public class ProposedRegionDiagnostic : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
{
  public ProposedRegionDiagnostic() {}

  /// <summary>
  /// Null means absent; box and pixel_box are set independently, so one may be present without the
  /// other.
  /// </summary>
  private Box _box = null;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"box", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public Box box
  {
    get { return _box; }
    set { _box = value; OnPropertyChanged("box"); }
  }

  private PixelBox _pixel_box = null;
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pixel_box", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public PixelBox pixel_box
  {
    get { return _pixel_box; }
    set { _pixel_box = value; OnPropertyChanged("pixel_box"); }
  }

  private uint? _cnn_id;
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cnn_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint cnn_id
  {
    // Reads 0 when unset; cnn_idSpecified distinguishes that from an assigned 0.
    get { return _cnn_id ?? default(uint); }
    set { _cnn_id = value; OnPropertyChanged("cnn_id"); }
  }

  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool cnn_idSpecified
  {
    get { return _cnn_id != null; }
    // Acts only when the state changes: true on an unset id stores 0, and false clears it to null.
    // No PropertyChanged is raised.
    set { if (value == (_cnn_id==null)) _cnn_id = value ? this.cnn_id : (uint?)null; }
  }
  private bool ShouldSerializecnn_id() { return cnn_idSpecified; }
  private void Resetcnn_id() { cnn_idSpecified = false; }

  public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
  protected virtual void OnPropertyChanged(string propertyName)
    { if(PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
