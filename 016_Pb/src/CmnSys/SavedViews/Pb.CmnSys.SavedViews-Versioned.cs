/*
 * Defines the protobuf-net contract for one saved child panel: a ChildPanel message with a panel
 * type, a byte-array identifier, a position, and seven optional nested messages, one for each kind
 * of panel content. Scalar fields keep a nullable backing field so that "never set" differs from
 * "set to the default value". Getters hide that difference by returning a fallback. Each
 * xxxSpecified, ShouldSerializeXxx and ResetXxx trio exposes and controls presence for the
 * serializer. Message fields use null, and list fields use an empty list, to mean absent. Every
 * property setter raises PropertyChanged, and each message keeps an extension object so fields
 * this contract does not declare are carried through a read and rewrite.
 */
namespace Pb.CmnSys.SavedViews
{
  /// <summary>
  /// Outer message. Nothing in this class ties the type value to which sub-panel property is
  /// filled. Any number of the seven nested panels can be non-null at once, and each non-null one
  /// is written under its own field number (4 to 10).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChildPanel")]
  public class ChildPanel : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null means field 1 was never set or read. Any stored value, including CHILD_PANEL_EMPTY,
    /// counts as present and will be written.
    /// </summary>
    private ChildPanelType? _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ChildPanelType type
    {
      // When the field is absent, reading falls back to CHILD_PANEL_EMPTY. A fresh object
      // therefore reports CHILD_PANEL_EMPTY while typeSpecified is false.
      get { return _type ?? ChildPanelType.CHILD_PANEL_EMPTY;}
      // Assigning any value, even the fallback, makes the field present. For example, type =
      // CHILD_PANEL_EMPTY on a fresh object turns typeSpecified true, and the value is then
      // serialized.
      set { _type = value; OnPropertyChanged("type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified
    {
      get { return _type != null; }
      // Acts only when the requested state differs from the current one. Fresh object, value true:
      // _type is null, so (_type==null) is true and equals value, and _type becomes this.type,
      // which is the fallback CHILD_PANEL_EMPTY. Value false on a present field: (_type==null) is
      // false and equals value, so _type is cleared. Requests that match the current state change
      // nothing. This setter raises no PropertyChanged.
      set { if (value == (_type==null)) _type = value ? this.type : (ChildPanelType?)null; }
    }
    /// <summary>
    /// These members follow the ShouldSerializeXxx/ResetXxx naming pattern that protobuf-net and
    /// the component model find by name. Reset clears the field back to absent through the
    /// Specified setter.
    /// </summary>
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }
    
    /// <summary>
    /// Field 2 as raw bytes. The setter keeps the array reference it is given, so later changes to
    /// that array are visible through this property.
    /// </summary>
    private byte[] _uuid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] uuid
    {
      // Unlike the scalar fields, this has no fallback: an absent uuid reads as null, not as an
      // empty array.
      get { return _uuid ?? null;}
      set { _uuid = value; OnPropertyChanged("uuid"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool uuidSpecified
    {
      get { return _uuid != null; }
      // Setting false on a present array drops the reference, so the field is no longer written.
      set { if (value == (_uuid==null)) _uuid = value ? this.uuid : null; }
    }
    private bool ShouldSerializeuuid() { return uuidSpecified; }
    private void Resetuuid() { uuidSpecified = false; }
    
    /// <summary>
    /// Null means position was never set. A stored 0 is still present.
    /// </summary>
    private int? _position;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int position
    {
      // Absent reads as 0, so position alone cannot tell "slot 0" from "unset"; check
      // positionSpecified for that. Assigning 0 makes positionSpecified true and writes field 3
      // with value 0.
      get { return _position ?? (int)0;}
      set { _position = value; OnPropertyChanged("position"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool positionSpecified
    {
      get { return _position != null; }
      // Same toggle rule as typeSpecified. Setting true on an absent field stores the fallback 0;
      // setting false clears it.
      set { if (value == (_position==null)) _position = value ? this.position : (int?)null; }
    }
    private bool ShouldSerializeposition() { return positionSpecified; }
    private void Resetposition() { positionSpecified = false; }
    
    /// <summary>
    /// Nested message fields have no Specified companion: null means absent and nothing is written,
    /// and any non-null instance is written even if all its own fields are unset.
    /// </summary>
    private global::Pb.CmnSys.SavedViews.ChildPanel.EmptyPanel _empty_panel = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"empty_panel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.SavedViews.ChildPanel.EmptyPanel empty_panel
    {
      // Returns the held instance itself, so edits made through it change this panel without
      // raising PropertyChanged here.
      get { return _empty_panel; }
      set { _empty_panel = value; OnPropertyChanged("empty_panel"); }
    }
    
    /// <summary>
    /// Map content, written as field 5 when non-null.
    /// </summary>
    private global::Pb.CmnSys.SavedViews.ChildPanel.MapPanel _map_panel = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"map_panel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.SavedViews.ChildPanel.MapPanel map_panel
    {
      get { return _map_panel; }
      set { _map_panel = value; OnPropertyChanged("map_panel"); }
    }
    
    /// <summary>
    /// Web content, field 6.
    /// </summary>
    private global::Pb.CmnSys.SavedViews.ChildPanel.WebPanel _web_panel = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"web_panel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.SavedViews.ChildPanel.WebPanel web_panel
    {
      get { return _web_panel; }
      set { _web_panel = value; OnPropertyChanged("web_panel"); }
    }
    
    /// <summary>
    /// Content for the TtxPanel kind, field 7.
    /// </summary>
    private global::Pb.CmnSys.SavedViews.ChildPanel.TtxPanel _ttx_panel = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ttx_panel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.SavedViews.ChildPanel.TtxPanel ttx_panel
    {
      get { return _ttx_panel; }
      set { _ttx_panel = value; OnPropertyChanged("ttx_panel"); }
    }
    
    /// <summary>
    /// Image content with display adjustments, field 8.
    /// </summary>
    private global::Pb.CmnSys.SavedViews.ChildPanel.ImagePanel _image_panel = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"image_panel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.SavedViews.ChildPanel.ImagePanel image_panel
    {
      get { return _image_panel; }
      set { _image_panel = value; OnPropertyChanged("image_panel"); }
    }
    
    /// <summary>
    /// Field 8's neighbour at 9. ArmedPanel has no fields, so only its presence carries
    /// information.
    /// </summary>
    private global::Pb.CmnSys.SavedViews.ChildPanel.ArmedPanel _armed_panel = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"armed_panel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.SavedViews.ChildPanel.ArmedPanel armed_panel
    {
      get { return _armed_panel; }
      set { _armed_panel = value; OnPropertyChanged("armed_panel"); }
    }
    
    /// <summary>
    /// Door-swipe content, field 10. The wire name keeps the mixed-case spelling doorSwipes_panel.
    /// </summary>
    private global::Pb.CmnSys.SavedViews.ChildPanel.DoorSwipesPanel _doorSwipes_panel = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"doorSwipes_panel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.SavedViews.ChildPanel.DoorSwipesPanel doorSwipes_panel
    {
      get { return _doorSwipes_panel; }
      set { _doorSwipes_panel = value; OnPropertyChanged("doorSwipes_panel"); }
    }
    /// <summary>
    /// Raised only by the property setters of this class. Specified setters, Reset methods, and
    /// changes made inside nested panels or lists do not raise it.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Sends the property name as given. Each setter passes its own member name as a string
    /// literal, so renaming a property means updating that literal too.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    /// <summary>
    /// Created lazily by protobuf-net to hold fields read from the wire that this contract does not
    /// declare, so they are written back out on the next serialize.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through IExtensible. With
    /// createIfMissing false, it leaves the field unset when nothing has been stored.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    
    /// <summary>
    /// Declares no fields. A non-null empty_panel is still written as field 4 with a zero-length
    /// body, so its presence alone is what a reader sees.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EmptyPanel")]
    public class EmptyPanel : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName)
      {
        if (PropertyChanged != null)
        {
          PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
      }

      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// Even with no declared fields, unknown fields read into this message are kept here.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Map panel state: a source map, two ordered lists of map ids, and a region of interest.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapPanel")]
    public class MapPanel : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
      /// <summary>
      /// Field 1. Null means no source map, and nothing is written.
      /// </summary>
      private global::Pb.CmnSys.Gid _source_map_id = null;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"source_map_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public global::Pb.CmnSys.Gid source_map_id
      {
        get { return _source_map_id; }
        set { _source_map_id = value; OnPropertyChanged("source_map_id"); }
      }
      
      /// <summary>
      /// Readonly and created with the object, so the list is never null and cannot be replaced,
      /// only edited in place. Adding or removing ids raises no PropertyChanged.
      /// </summary>
      private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Gid> _next_map_ids = new global::System.Collections.Generic.List<global::Pb.CmnSys.Gid>();
      /// <summary>
      /// Each Gid is written as its own field 2 entry in list order. An empty list writes nothing,
      /// and reading appends to the existing list.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, Name=@"next_map_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<global::Pb.CmnSys.Gid> next_map_ids
      {
        // There is no setter, so the deserializer fills this list through the getter.
        get { return _next_map_ids; }
      }
        
      /// <summary>
      /// Same rules as next_map_ids, under field 3.
      /// </summary>
      private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Gid> _previous_map_ids = new global::System.Collections.Generic.List<global::Pb.CmnSys.Gid>();
      [global::ProtoBuf.ProtoMember(3, Name=@"previous_map_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<global::Pb.CmnSys.Gid> previous_map_ids
      {
        get { return _previous_map_ids; }
      }
        
      /// <summary>
      /// Field 4. Null means no region is stored.
      /// </summary>
      private global::Pb.CmnSys.PanelRoi _roi = null;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roi", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public global::Pb.CmnSys.PanelRoi roi
      {
        get { return _roi; }
        set { _roi = value; OnPropertyChanged("roi"); }
      }
      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName)
      {
        if (PropertyChanged != null)
        {
          PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Browser panel state. Field numbers run 1 and 3 to 7; number 2 is not declared here, so a
    /// field 2 met while reading goes to the extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WebPanel")]
    public class WebPanel : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
      /// <summary>
      /// Null means absent. An empty string stored here is present and is written.
      /// </summary>
      private string _url;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string url
      {
        // Absent reads as "", so use urlSpecified to tell a stored empty url from none.
        get { return _url ?? ""; }
        set { _url = value; OnPropertyChanged("url"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool urlSpecified
      {
        get { return _url != null; }
        // Setting true on an absent url stores "", which is then written as an empty string field.
        set { if (value == (_url==null)) _url = value ? this.url : null; }
      }
      private bool ShouldSerializeurl() { return urlSpecified; }
      private void Reseturl() { urlSpecified = false; }
        
      private int? _scrollbar_x;
      /// <summary>
      /// TwosComplement writes a plain varint. Small positive offsets take one or two bytes, but
      /// any negative value takes ten bytes on the wire.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"scrollbar_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue((int)0)]
      public int scrollbar_x
      {
        // Absent reads as 0, matching the DefaultValue attribute above.
        get { return _scrollbar_x ?? (int)0; }
        set { _scrollbar_x = value; OnPropertyChanged("scrollbar_x"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool scrollbar_xSpecified
      {
        get { return _scrollbar_x != null; }
        // Setting true on an absent field stores 0; setting false clears it.
        set { if (value == (_scrollbar_x==null)) _scrollbar_x = value ? this.scrollbar_x : (int?)null; }
      }
      private bool ShouldSerializescrollbar_x() { return scrollbar_xSpecified; }
      private void Resetscrollbar_x() { scrollbar_xSpecified = false; }
        
      private int? _scrollbar_y;
      /// <summary>
      /// Same encoding as scrollbar_x, under field 4.
      /// </summary>
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"scrollbar_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue((int)0)]
      public int scrollbar_y
      {
        get { return _scrollbar_y ?? (int)0; }
        set { _scrollbar_y = value; OnPropertyChanged("scrollbar_y"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool scrollbar_ySpecified
      {
        get { return _scrollbar_y != null; }
        set { if (value == (_scrollbar_y==null)) _scrollbar_y = value ? this.scrollbar_y : (int?)null; }
      }
      private bool ShouldSerializescrollbar_y() { return scrollbar_ySpecified; }
      private void Resetscrollbar_y() { scrollbar_ySpecified = false; }
        
      private float? _zoom_level;
      /// <summary>
      /// FixedSize writes the float as four bytes whatever its value.
      /// </summary>
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"zoom_level", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      [global::System.ComponentModel.DefaultValue(default(float))]
      public float zoom_level
      {
        // Absent reads as 0.0f, so a zoom of zero and a missing zoom look the same here unless
        // zoom_levelSpecified is checked.
        get { return _zoom_level ?? default(float); }
        set { _zoom_level = value; OnPropertyChanged("zoom_level"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool zoom_levelSpecified
      {
        get { return _zoom_level != null; }
        set { if (value == (_zoom_level==null)) _zoom_level = value ? this.zoom_level : (float?)null; }
      }
      private bool ShouldSerializezoom_level() { return zoom_levelSpecified; }
      private void Resetzoom_level() { zoom_levelSpecified = false; }
        
      /// <summary>
      /// Field 6, a nested Gid. Null means no link.
      /// </summary>
      private global::Pb.CmnSys.Gid _web_link_gid = null;
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"web_link_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public global::Pb.CmnSys.Gid web_link_gid
      {
        get { return _web_link_gid; }
        set { _web_link_gid = value; OnPropertyChanged("web_link_gid"); }
      }
        
      private string _urlbartext;
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"urlbartext", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string urlbartext
      {
        get { return _urlbartext ?? ""; }
        set { _urlbartext = value; OnPropertyChanged("urlbartext"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool urlbartextSpecified
      {
        get { return _urlbartext != null; }
        // Setting true on absent text stores "", making an empty field 7 present.
        set { if (value == (_urlbartext==null)) _urlbartext = value ? this.urlbartext : null; }
      }
      private bool ShouldSerializeurlbartext() { return urlbartextSpecified; }
      private void Reseturlbartext() { urlbartextSpecified = false; }
      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName)
      {
        if (PropertyChanged != null)
        {
          PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Panel state with a source, a stream mode, a top row position given as a transaction id plus
    /// offset, and a horizontal scroll.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TtxPanel")]
    public class TtxPanel : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
      /// <summary>
      /// Field 1. Null means no source is stored.
      /// </summary>
      private global::Pb.CmnSys.Gid _source_id = null;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"source_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public global::Pb.CmnSys.Gid source_id
      {
        get { return _source_id; }
        set { _source_id = value; OnPropertyChanged("source_id"); }
      }
        
      /// <summary>
      /// Null means absent. An explicitly stored STREAM_MODE_LIVE is still written.
      /// </summary>
      private StreamMode? _stream_mode;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stream_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(StreamMode.STREAM_MODE_LIVE)]
      public StreamMode stream_mode
      {
        // Absent reads as STREAM_MODE_LIVE, the same value named by the DefaultValue attribute.
        get { return _stream_mode ?? StreamMode.STREAM_MODE_LIVE;}
        set { _stream_mode = value; OnPropertyChanged("stream_mode"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool stream_modeSpecified
      {
        get { return _stream_mode != null; }
        // Setting true on an absent field stores STREAM_MODE_LIVE, so it becomes explicit on the
        // wire.
        set { if (value == (_stream_mode==null)) _stream_mode = value ? this.stream_mode : (StreamMode?)null; }
      }
      private bool ShouldSerializestream_mode() { return stream_modeSpecified; }
      private void Resetstream_mode() { stream_modeSpecified = false; }
        
      private ulong? _top_transaction_id;
      /// <summary>
      /// FixedSize makes this a fixed 64-bit field: always eight bytes, regardless of how small the
      /// id is.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"top_transaction_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      [global::System.ComponentModel.DefaultValue(default(ulong))]
      public ulong top_transaction_id
      {
        // Absent reads as 0, so 0 cannot be told from "unset" without top_transaction_idSpecified.
        get { return _top_transaction_id ?? default(ulong); }
        set { _top_transaction_id = value; OnPropertyChanged("top_transaction_id"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool top_transaction_idSpecified
      {
        get { return _top_transaction_id != null; }
        set { if (value == (_top_transaction_id==null)) _top_transaction_id = value ? this.top_transaction_id : (ulong?)null; }
      }
      private bool ShouldSerializetop_transaction_id() { return top_transaction_idSpecified; }
      private void Resettop_transaction_id() { top_transaction_idSpecified = false; }
        
      private int? _top_offset;
      /// <summary>
      /// Varint-encoded like the scroll values; negative offsets take ten bytes.
      /// </summary>
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"top_offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int top_offset
      {
        get { return _top_offset ?? default(int); }
        set { _top_offset = value; OnPropertyChanged("top_offset"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool top_offsetSpecified
      {
        get { return _top_offset != null; }
        // Toggle rule as elsewhere: true on absent stores 0; false on present clears.
        set { if (value == (_top_offset==null)) _top_offset = value ? this.top_offset : (int?)null; }
      }
      private bool ShouldSerializetop_offset() { return top_offsetSpecified; }
      private void Resettop_offset() { top_offsetSpecified = false; }
        
      /// <summary>
      /// Same name and type as WebPanel.scrollbar_x, but here it is field 5, not field 3. The two
      /// are not interchangeable on the wire.
      /// </summary>
      private int? _scrollbar_x;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"scrollbar_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue((int)0)]
      public int scrollbar_x
      {
        // Absent reads as 0.
        get { return _scrollbar_x ?? (int)0; }
        set { _scrollbar_x = value; OnPropertyChanged("scrollbar_x"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool scrollbar_xSpecified
      {
        get { return _scrollbar_x != null; }
        set { if (value == (_scrollbar_x==null)) _scrollbar_x = value ? this.scrollbar_x : (int?)null; }
      }
      private bool ShouldSerializescrollbar_x() { return scrollbar_xSpecified; }
      private void Resetscrollbar_x() { scrollbar_xSpecified = false; }
      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName)
      {
        if (PropertyChanged != null)
        {
          PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Image panel state: a source, a stream mode, a region of interest, four float levels, two
    /// flags and calibration bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ImagePanel")]
    public class ImagePanel : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
      /// <summary>
      /// Field 1. Null means no source is stored.
      /// </summary>
      private global::Pb.CmnSys.Gid _source_id = null;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"source_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public global::Pb.CmnSys.Gid source_id
      {
        get { return _source_id; }
        set { _source_id = value; OnPropertyChanged("source_id"); }
      }
        
      /// <summary>
      /// Same presence and fallback rules as TtxPanel.stream_mode: absent reads as
      /// STREAM_MODE_LIVE.
      /// </summary>
      private StreamMode? _stream_mode;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stream_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(StreamMode.STREAM_MODE_LIVE)]
      public StreamMode stream_mode
      {
        get { return _stream_mode ?? StreamMode.STREAM_MODE_LIVE;}
        set { _stream_mode = value; OnPropertyChanged("stream_mode"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool stream_modeSpecified
      {
        get { return _stream_mode != null; }
        set { if (value == (_stream_mode==null)) _stream_mode = value ? this.stream_mode : (StreamMode?)null; }
      }
      private bool ShouldSerializestream_mode() { return stream_modeSpecified; }
      private void Resetstream_mode() { stream_modeSpecified = false; }
        
      /// <summary>
      /// Field 3. Null means no region is stored.
      /// </summary>
      private global::Pb.CmnSys.PanelRoi _roi = null;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roi", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public global::Pb.CmnSys.PanelRoi roi
      {
        get { return _roi; }
        set { _roi = value; OnPropertyChanged("roi"); }
      }
        
      /// <summary>
      /// Each of the four level floats (fields 4 to 7) is written as four fixed bytes when present
      /// and reads as 0.0f when absent.
      /// </summary>
      private float? _gamma_level;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gamma_level", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      [global::System.ComponentModel.DefaultValue(default(float))]
      public float gamma_level
      {
        get { return _gamma_level ?? default(float); }
        set { _gamma_level = value; OnPropertyChanged("gamma_level"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool gamma_levelSpecified
      {
        get { return _gamma_level != null; }
        // Setting true on an absent level stores 0.0f, so a zero level is then written explicitly.
        set { if (value == (_gamma_level==null)) _gamma_level = value ? this.gamma_level : (float?)null; }
      }
      private bool ShouldSerializegamma_level() { return gamma_levelSpecified; }
      private void Resetgamma_level() { gamma_levelSpecified = false; }
        
      /// <summary>
      /// Field 5, same rules as gamma_level.
      /// </summary>
      private float? _black_level;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"black_level", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      [global::System.ComponentModel.DefaultValue(default(float))]
      public float black_level
      {
        get { return _black_level ?? default(float); }
        set { _black_level = value; OnPropertyChanged("black_level"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool black_levelSpecified
      {
        get { return _black_level != null; }
        set { if (value == (_black_level==null)) _black_level = value ? this.black_level : (float?)null; }
      }
      private bool ShouldSerializeblack_level() { return black_levelSpecified; }
      private void Resetblack_level() { black_levelSpecified = false; }
        
      /// <summary>
      /// Field 6, same rules as gamma_level.
      /// </summary>
      private float? _white_level;
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"white_level", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      [global::System.ComponentModel.DefaultValue(default(float))]
      public float white_level
      {
        get { return _white_level ?? default(float); }
        set { _white_level = value; OnPropertyChanged("white_level"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool white_levelSpecified
      {
        get { return _white_level != null; }
        set { if (value == (_white_level==null)) _white_level = value ? this.white_level : (float?)null; }
      }
      private bool ShouldSerializewhite_level() { return white_levelSpecified; }
      private void Resetwhite_level() { white_levelSpecified = false; }
        
      /// <summary>
      /// Field 7, same rules as gamma_level.
      /// </summary>
      private float? _mic_level;
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mic_level", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      [global::System.ComponentModel.DefaultValue(default(float))]
      public float mic_level
      {
        get { return _mic_level ?? default(float); }
        set { _mic_level = value; OnPropertyChanged("mic_level"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool mic_levelSpecified
      {
        get { return _mic_level != null; }
        set { if (value == (_mic_level==null)) _mic_level = value ? this.mic_level : (float?)null; }
      }
      private bool ShouldSerializemic_level() { return mic_levelSpecified; }
      private void Resetmic_level() { mic_levelSpecified = false; }
        
      /// <summary>
      /// Three states: null (absent), false and true. A stored false is written, while an absent
      /// flag is not, though both read as false.
      /// </summary>
      private bool? _display_levels_valid;
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"display_levels_valid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool display_levels_valid
      {
        // Absent reads as false.
        get { return _display_levels_valid ?? default(bool); }
        set { _display_levels_valid = value; OnPropertyChanged("display_levels_valid"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool display_levels_validSpecified
      {
        get { return _display_levels_valid != null; }
        set { if (value == (_display_levels_valid==null)) _display_levels_valid = value ? this.display_levels_valid : (bool?)null; }
      }
      private bool ShouldSerializedisplay_levels_valid() { return display_levels_validSpecified; }
      private void Resetdisplay_levels_valid() { display_levels_validSpecified = false; }
        
      /// <summary>
      /// Field 9 flag, with the same three-state rule as display_levels_valid.
      /// </summary>
      private bool? _auto_contrast;
      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"auto_contrast", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool auto_contrast
      {
        // Absent reads as false, matching the DefaultValue attribute.
        get { return _auto_contrast ?? default(bool); }
        set { _auto_contrast = value; OnPropertyChanged("auto_contrast"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool auto_contrastSpecified
      {
        get { return _auto_contrast != null; }
        set { if (value == (_auto_contrast==null)) _auto_contrast = value ? this.auto_contrast : (bool?)null; }
      }
      private bool ShouldSerializeauto_contrast() { return auto_contrastSpecified; }
      private void Resetauto_contrast() { auto_contrastSpecified = false; }
        
      /// <summary>
      /// Field 10, raw bytes kept by reference like ChildPanel.uuid. Absent reads as null, not as
      /// an empty array.
      /// </summary>
      private byte[] _roi_calibration;
      [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"roi_calibration", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] roi_calibration
      {
        get { return _roi_calibration ?? null;}
        set { _roi_calibration = value; OnPropertyChanged("roi_calibration"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool roi_calibrationSpecified
      {
        get { return _roi_calibration != null; }
        // Setting false on a present array drops it, so field 10 is no longer written.
        set { if (value == (_roi_calibration==null)) _roi_calibration = value ? this.roi_calibration : null; }
      }
      private bool ShouldSerializeroi_calibration() { return roi_calibrationSpecified; }
      private void Resetroi_calibration() { roi_calibrationSpecified = false; }
      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName)
      {
        if (PropertyChanged != null)
        {
          PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Declares no fields. A non-null armed_panel is written as an empty nested message, so only
    /// its presence is carried.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArmedPanel")]
    public class ArmedPanel : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName)
      {
        if (PropertyChanged != null)
        {
          PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Door-swipe panel state: a source, a stream mode and a badge size.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DoorSwipesPanel")]
    public class DoorSwipesPanel : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
      /// <summary>
      /// Field 1. Null means no source is stored.
      /// </summary>
      private global::Pb.CmnSys.Gid _source_id = null;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"source_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public global::Pb.CmnSys.Gid source_id
      {
        get { return _source_id; }
        set { _source_id = value; OnPropertyChanged("source_id"); }
      }
        
      /// <summary>
      /// Same presence and LIVE fallback as the stream_mode fields of the other panels.
      /// </summary>
      private StreamMode? _stream_mode;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stream_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(StreamMode.STREAM_MODE_LIVE)]
      public StreamMode stream_mode
      {
        get { return _stream_mode ?? StreamMode.STREAM_MODE_LIVE;}
        set { _stream_mode = value; OnPropertyChanged("stream_mode"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool stream_modeSpecified
      {
        get { return _stream_mode != null; }
        set { if (value == (_stream_mode==null)) _stream_mode = value ? this.stream_mode : (StreamMode?)null; }
      }
      private bool ShouldSerializestream_mode() { return stream_modeSpecified; }
      private void Resetstream_mode() { stream_modeSpecified = false; }
        
      /// <summary>
      /// FixedSize on a double writes eight bytes whenever the field is present.
      /// </summary>
      private double? _badge_size;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"badge_size", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      [global::System.ComponentModel.DefaultValue(default(double))]
      public double badge_size
      {
        // Absent reads as 0.0, so use badge_sizeSpecified to tell a stored zero from none.
        get { return _badge_size ?? default(double); }
        set { _badge_size = value; OnPropertyChanged("badge_size"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool badge_sizeSpecified
      {
        get { return _badge_size != null; }
        // Setting true on an absent size stores 0.0; setting false clears it.
        set { if (value == (_badge_size==null)) _badge_size = value ? this.badge_size : (double?)null; }
      }
      private bool ShouldSerializebadge_size() { return badge_sizeSpecified; }
      private void Resetbadge_size() { badge_sizeSpecified = false; }
      /// <summary>
      /// As in the other panels, only the property setters above raise this event.
      /// </summary>
      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName)
      {
        if (PropertyChanged != null)
        {
          PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
      }

      /// <summary>
      /// Holds fields read for this message that the contract does not declare, so they are written
      /// back with it.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
}
