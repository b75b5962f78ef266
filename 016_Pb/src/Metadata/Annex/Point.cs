/*
 * Holds a two-dimensional coordinate as a protobuf-net message with two fixed-size float fields.
 * Each coordinate has its own nullable backing field, so x or y can be absent on its own; an
 * absent coordinate reads as 0f and is not written. Setters raise PropertyChanged, while the
 * Specified switches change presence without raising it.
 */
namespace Pb.Metadata.Annex
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Point")]
  public class Point : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    #region Private members

    /// <summary>
    /// Null means not set; x then reads 0f, so through the getters the origin and an unset point
    /// look the same.
    /// </summary>
    private float? _x;
    private float? _y;
    #endregion

    #region Public members

    #region x
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float x
    {
      get { return _x ?? default(float); }
      set
      {
        _x = value;
        OnPropertyChanged("x");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool xSpecified
    {
      get { return _x != null; }
      set
      {
          // Example: xSpecified = true on an unset x stores 0f; xSpecified = false on x = 3f
          // clears it to null; repeating either call does nothing.
          if((value == (_x == null)))
          {
            _x = value ? this.x : default(float?);
          }
      }
    }
    /// <summary>
    /// Lets the serializer leave x off the wire while it is unset.
    /// </summary>
    private bool ShouldSerializex()
    {
        return xSpecified;
    }
    private void Resetx()
    {
        xSpecified = false;
    }
    #endregion

    #region y
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float y
    {
      get { return _y ?? default(float); }
      set
      {
        _y = value;
        OnPropertyChanged("y");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ySpecified
    {
      get { return _y != null; }
      set
      {
          if((value == (_y == null)))
          {
            _y = value ? this.y : default(float?);
          }
      }
    }
    private bool ShouldSerializey()
    {
        return ySpecified;
    }
    private void Resety()
    {
        ySpecified = false;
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
    /// Lazily created holder for fields with tags this class doesn't declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }

}
