/*
 * Describes site views as protobuf-net messages. SiteViewsVect holds an ordered list of Site. Each
 * Site and each Group carries a Gid, a name and an ordered list of BaseEntry items, and Group adds
 * an expanded flag. Lists are created with the object, exposed without setters and filled in place
 * by the serializer, so callers add to or clear them rather than replace them. Scalar members use
 * nullable backing fields with Specified flags to track presence, message members are absent when
 * null, and every setter raises PropertyChanged with the wire name.
 */
namespace Pb.CmnSys.SiteViews
{
  /// <summary>
  /// On the wire the tags are site_group_gid 1, name 2, entries 3 and is_expanded 4, whatever order
  /// the members are declared in below.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Group")]
  public class Group : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private Gid _site_group_gid;
    private string _name;
    private bool? _is_expanded;

    /// <summary>
    /// Repeated tag 3. Items are written in list order and read back in that order, and changes to
    /// the list raise no PropertyChanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.SiteViews.BaseEntry> _entries = new global::System.Collections.Generic.List<global::Pb.CmnSys.SiteViews.BaseEntry>();
    [global::ProtoBuf.ProtoMember(3, Name=@"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnSys.SiteViews.BaseEntry> entries
    {
      get { return _entries; }
    }

  /// <summary>
  /// Null means absent. Any non-null instance is written even if its own fields are unset.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"site_group_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
    public Gid site_group_gid
    {
      get { return _site_group_gid; }
      set
      {
        _site_group_gid = value;
        OnPropertyChanged("site_group_gid");
      }
    }
    
  /// <summary>
  /// Tag 4. DataFormat.Default encodes the bool as a varint of 0 or 1.
  /// </summary>
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_expanded", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_expanded
    {
      // Reads false when absent, so a group whose flag was never recorded looks collapsed unless
      // is_expandedSpecified is checked.
      get => _is_expanded ?? false;
      set { _is_expanded = value; OnPropertyChanged("is_expanded"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_expandedSpecified
    {
      get => _is_expanded != null;
      set
      {
        // Setting true on an absent field stores false and makes it present, and setting false
        // clears it.
        if (value == (_is_expanded == null)) 
          _is_expanded = value ? is_expanded : (bool?)null;
      }
    }
  
    private bool ShouldSerializeis_expanded() => is_expandedSpecified;
    private void Resetis_expanded() => is_expandedSpecified = false;
  
    /// <summary>
    /// Tag 2 reads as an empty string when absent, and assigning null clears presence again.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get => _name ?? "";
      set { _name = value; OnPropertyChanged("name"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get => _name != null;
      set
      {
        if (value == (_name == null)) 
          _name = value ? name : (string)null;
      }
    }
  
    private bool ShouldSerializename() => nameSpecified;
    private void Resetname() => nameSpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raised by the three setters only. Presence toggles and Reset calls change state silently.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Mirrors Group without the expanded flag. Its tags 1 to 3 have the same numbers and wire types
  /// as Group's, for the identifier, the name and the entries.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Site")]
  public class Site : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private Gid _site_view_gid;
    private string _name;

    /// <summary>
    /// Each Site owns its list, and the readonly reference means entries change only through the
    /// list itself.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.SiteViews.BaseEntry> _entries = new global::System.Collections.Generic.List<global::Pb.CmnSys.SiteViews.BaseEntry>();
    [global::ProtoBuf.ProtoMember(3, Name=@"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnSys.SiteViews.BaseEntry> entries
    {
      get { return _entries; }
    }

  /// <summary>
  /// Tag 1. Null is absent and is not written, just as for site_group_gid in Group.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"site_view_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
    public Gid site_view_gid
    {
      get { return _site_view_gid; }
      set
      {
        _site_view_gid = value;
        OnPropertyChanged("site_view_gid");
      }
    }
    
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get => _name ?? "";
      // An assigned empty string is written, while null clears presence.
      set { _name = value; OnPropertyChanged("name"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get => _name != null;
      set
      {
        if (value == (_name == null)) 
          _name = value ? name : (string)null;
      }
    }
  
    private bool ShouldSerializename() => nameSpecified;
    private void Resetname() => nameSpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries the repeated Site list as tag 1 of one message. An empty list writes nothing for that
  /// tag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SiteViewsVect")]
  public class SiteViewsVect : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Filled in place while reading, with Sites kept in the order they arrive.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.SiteViews.Site> _items = new global::System.Collections.Generic.List<global::Pb.CmnSys.SiteViews.Site>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnSys.SiteViews.Site> items
    {
      get { return _items; }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The extension store is created on demand and keeps unknown tags read into this wrapper, so
    /// they are written back out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
