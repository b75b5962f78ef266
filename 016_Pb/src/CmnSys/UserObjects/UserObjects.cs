/*
 * Defines protobuf-net message contracts for a web link record and a list of such records. WebLink
 * keeps each optional field in a nullable or reference backing field, so an absent field can be
 * told apart from one set to its default. The Specified and ShouldSerialize members expose that
 * presence to serializers, and every property setter raises PropertyChanged with the property's
 * own name. WebLinksVect wraps a repeated field of WebLink records. Both classes keep unrecognised
 * fields in an extension object.
 */
namespace Pb.CmnSys.UserObjects
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WebLink")]
  public class WebLink : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// This message-typed field has no Specified companion. Null is its absent state, and the
    /// getter returns null when it is unset.
    /// </summary>
    private Gid _gid;
    private string _name;
    private string _url;
    private bool? _bCanEditUrl;
    /// <summary>
    /// Nullable, so an unset zoom level (null) is stored differently from an explicit 0, though the
    /// getter returns 0 for both.
    /// </summary>
    private float? _zoomLevel;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid gid
    {
      get { return _gid; }
      set
      {
        _gid = value;
        OnPropertyChanged("gid");
      }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      // An absent name reads as "" so callers never get null. Use nameSpecified to tell an absent
      // name from an empty one.
      get { return _name ?? ""; }
      set
      {
        _name = value;
        OnPropertyChanged("name");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      set
      {
        // This acts only when the request changes presence. With _name null, setting true stores
        // the getter's "", so the field becomes present and empty. With _name "Home", setting
        // false stores null. A request that matches the current state changes nothing, and no
        // PropertyChanged event is raised either way.
        if(value == (_name == null))
          _name = value ? this.name : (string)null;
      }
    }

    /// <summary>
    /// protobuf-net and the component model find this by name, so an absent name is left out of the
    /// output.
    /// </summary>
    private bool ShouldSerializename() => nameSpecified;
    private void Resetname() => nameSpecified = false;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string url
    {
      get { return _url ?? ""; }
      set
      {
        _url = value;
        OnPropertyChanged("url");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool urlSpecified
    {
      get { return _url != null; }
      set
      {
        if(value == (_url == null))
          _url = value ? this.url : (string)null;
      }
    }

    private bool ShouldSerializeurl() => urlSpecified;
    private void Reseturl() => urlSpecified = false;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bCanEditUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool bCanEditUrl
    {
      // Unset reads as false, the same as an explicit false. Only bCanEditUrlSpecified tells the
      // two apart.
      get { return _bCanEditUrl ?? default(bool); }
      set
      {
        _bCanEditUrl = value;
        OnPropertyChanged("bCanEditUrl");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bCanEditUrlSpecified
    {
      get { return _bCanEditUrl != null; }
      set
      {
        if(value == (_bCanEditUrl == null))
          _bCanEditUrl = value ? this.bCanEditUrl : (bool?)null;
      }
    }

    private bool ShouldSerializebCanEditUrl() => bCanEditUrlSpecified;
    private void ResetbCanEditUrl() => bCanEditUrlSpecified = false;

    /// <summary>
    /// FixedSize writes the float as a fixed 32-bit value rather than a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"zoomLevel", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float zoomLevel
    {
      get { return _zoomLevel ?? default(float); }
      set
      {
        _zoomLevel = value;
        OnPropertyChanged("zoomLevel");
      }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool zoomLevelSpecified
    {
      get { return _zoomLevel != null; }
      set
      {
        if(value == (_zoomLevel == null))
          _zoomLevel = value ? this.zoomLevel : (float?)null;
      }
    }

    private bool ShouldSerializezoomLevel() => zoomLevelSpecified;
    private void ResetzoomLevel() => zoomLevelSpecified = false;
    /// <summary>
    /// Holds fields read from input that match no member here, so they survive a decode and
    /// re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    /// <summary>
    /// Delegates to protobuf-net, which creates the extension store only when createIfMissing is
    /// true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WebLinksVect")]
  public class WebLinksVect : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// The reference is readonly, so deserialization adds into this list rather than replacing it.
    /// Changes to the list's contents raise no PropertyChanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<WebLink> _items = new global::System.Collections.Generic.List<WebLink>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WebLink> items
    {
      get { return _items; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
