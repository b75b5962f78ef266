/*
 * Holds a polygon as an ordered list of Point messages, encoded as repeated tag 1 in a
 * protobuf-net message.
 */
namespace Pb.Metadata.Annex
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Polygon")]
  public class Polygon : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    #region Private members

    /// <summary>
    /// Readonly and created with the object, so point is never null. Vertices are added or removed
    /// in this list, their order is kept, those edits raise no PropertyChanged, and an empty list
    /// encodes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Point> _point = new global::System.Collections.Generic.List<Point>();
    #endregion

    #region Public members

    [global::ProtoBuf.ProtoMember(1, Name=@"point")]
    public global::System.Collections.Generic.List<Point> point
    {
      get { return _point; }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if(PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }

}
