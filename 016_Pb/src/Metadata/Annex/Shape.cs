/*
 * Holds an outline as a protobuf-net message with an optional Box and an optional Polygon, each a
 * nested message held by reference. Null means absent, and the serializer leaves a null member off
 * the wire.
 */
namespace Pb.Metadata.Annex
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Shape")]
  public class Shape : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    #region Private members

    private Box _box;
    /// <summary>
    /// box and polygon are independent: setting one neither clears nor checks the other, so both or
    /// neither may be present.
    /// </summary>
    private Polygon _polygon;
    #endregion

    #region Public members

    #region box
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"box")]
    [global::System.ComponentModel.DefaultValue(default(Box))]
    public Box box
    {
      get { return _box; }
      set
      {
        _box = value;
        OnPropertyChanged("box");
      }
    }
    #endregion

    #region polygon
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"polygon")]
    [global::System.ComponentModel.DefaultValue(default(Polygon))]
    public Polygon polygon
    {
      get { return _polygon; }
      set
      {
        _polygon = value;
        OnPropertyChanged("polygon");
      }
    }
    #endregion

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if(PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Lazily created holder for fields with tags this class doesn't declare, kept across a decode
    /// and re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }

}
