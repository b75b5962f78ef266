/*
 * A two-level grid for protobuf-net: Matrix holds an ordered list of Row messages at tag 1, and
 * each Row holds its Element cells. Nothing here makes rows equal in length, so consumers cannot
 * assume a rectangular shape.
 */
namespace Pb.Metadata.Annex {

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Matrix")]
public class Matrix : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
{
  public Matrix() {}

    /// <summary>
    /// Row order is list order, so index i is still row i after a round trip; an empty list means
    /// an empty matrix.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Row> _rows = new global::System.Collections.Generic.List<Row>();
    [global::ProtoBuf.ProtoMember(1, Name=@"rows", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Row> rows
    {
        get { return _rows; }
    }

  public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
  protected virtual void OnPropertyChanged(string propertyName)
    { if(PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
