/*
 * Describes a rectangle as a protobuf-net message made of a top-left Point plus a width and a
 * height. The two sizes use nullable floats so "not sent" stays distinct from 0, while top_left is
 * a plain reference that stays null until a Point is assigned. Setters raise PropertyChanged, and
 * the Specified members change presence without raising it.
 */
namespace Pb.Metadata.Annex
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Box")]
  public class Box : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    #region Private members

    /// <summary>
    /// Held by reference: later edits to the assigned Point change this Box too, and they raise the
    /// Point's own PropertyChanged, not this one's.
    /// </summary>
    private Point _top_left;
    private float? _width;
    private float? _height;
    #endregion

    #region Public members

    #region top_left
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"top_left", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Point))]
    public Point top_left
    {
      get { return _top_left; }
      set
      {
        _top_left = value;
        OnPropertyChanged("top_left");
      }
    }
    #endregion

    #region width
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"width")]
    public float width
    {
      get { return _width ?? default(float); }
      set
      {
        _width = value;
        OnPropertyChanged("width");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool widthSpecified
    {
      get { return _width != null; }
      set
      {
          // Example: with width unset, widthSpecified = true stores 0f; with width 2.5f,
          // widthSpecified = false makes it null and width then reads 0f.
          if((value == (_width == null)))
          {
            _width = value ? this.width : default(float?);
          }
      }
    }
    private bool ShouldSerializewidth()
    {
        return widthSpecified;
    }
    private void Resetwidth()
    {
        widthSpecified = false;
    }
    #endregion

    #region height
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"height", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float height
    {
      // height explicitly asks for FixedSize, a 4-byte float on the wire; width carries no
      // DataFormat and so takes the library's default float encoding.
      get { return _height ?? default(float); }
      set
      {
        _height = value;
        OnPropertyChanged("height");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool heightSpecified
    {
      get { return _height != null; }
      set
      {
          if((value == (_height == null)))
          {
            _height = value ? this.height : default(float?);
          }
      }
    }
    private bool ShouldSerializeheight()
    {
        return heightSpecified;
    }
    private void Resetheight()
    {
        heightSpecified = false;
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
    /// Keeps fields with undeclared tags from decoded input so they are written back unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }

}
