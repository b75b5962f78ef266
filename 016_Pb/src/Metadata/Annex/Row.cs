/*
 * One row of a Matrix as a protobuf-net message, holding its Element cells in order at tag 1.
 * Elements are added to the readonly list in place.
 */
namespace Pb.Metadata.Annex {

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Row")]
public class Row : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
{
  public Row() {}

    /// <summary>
    /// Cell order is column order. A row may hold a different number of elements than its
    /// neighbours, and any element may lack a point or integer.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Element> _elements = new global::System.Collections.Generic.List<Element>();
    [global::ProtoBuf.ProtoMember(1, Name=@"elements", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Element> elements
    {
        get { return _elements; }
    }

  public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
  protected virtual void OnPropertyChanged(string propertyName)
    { if(PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
