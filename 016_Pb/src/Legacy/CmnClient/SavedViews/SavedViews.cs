/*
 * Protobuf-net message contracts for a saved arrangement of view windows. WindowLayout holds a
 * list of ViewWindow, each ViewWindow holds a list of ViewTab, and each ViewTab holds a ChildPanel
 * list plus a ViewLayout. EmptyPanel, MapView, ImagePanel, WebPanel and TTxPanel are separate
 * panel contracts. Each optional scalar field is stored in a nullable backing field: its getter
 * substitutes a default when the field is absent, its XxxSpecified property reports or toggles
 * presence, and ShouldSerializeXxx/ResetXxx expose that presence to serializers. Every property
 * setter raises PropertyChanged, and every class carries a lazily created extension object for
 * protobuf-net.
 */
namespace Pb.Legacy.CmnClient.SavedViews
{
  /// <summary>
  /// Carries a single optional flag, so a serialized instance is either empty or holds just field
  /// 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EmptyPanel")]
  public class EmptyPanel : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    /// <summary>
    /// A null value means the field was never set or was read as absent; it is not the same as an
    /// explicit false.
    /// </summary>
    private bool? _armed;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"armed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool armed
    {
      // An absent value reads as false, so this getter alone cannot tell absent from an explicit
      // false; check armedSpecified for that.
      get { return _armed ?? default(bool); }
      // Any assignment marks the field present, even assigning false, so it will be written on
      // serialization from then on.
      set { _armed = value; OnPropertyChanged("armed"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool armedSpecified
    {
      get { return _armed != null; }
      // The guard acts only when presence actually changes. On an absent field, assigning true
      // stores the current getter value (false), making the field present with its default.
      // Assigning false on a present field sets it back to null. The other two combinations do
      // nothing. No PropertyChanged event is raised by this setter.
      set { if (value == (_armed == null)) _armed = value ? armed : (bool?)null; }
    }
    /// <summary>
    /// Protobuf-net finds ShouldSerializeXxx and ResetXxx by name through reflection, so these can
    /// stay private; both just route through armedSpecified.
    /// </summary>
    private bool ShouldSerializearmed() { return armedSpecified; }
    private void Resetarmed() { armedSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Copying the delegate to a local first means a handler removed on another thread between the
    /// null check and the call cannot cause a null dereference.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName) {
      var handler = PropertyChanged;
      if (null != handler) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Stays null until GetExtensionObject is called with createIfMissing true; the library helper
    /// creates it then and stores it through the ref.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through an IExtensible reference.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds one reference-typed field; presence is simply whether map_id is null, so there is no
  /// Specified pair.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapView")]
  public class MapView : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    private Pb.Legacy.Eagle.Uuid _map_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Legacy.Eagle.Uuid map_id
    {
      // Returns null when the field is absent; no empty Uuid is created in its place.
      get { return _map_id; }
      set { _map_id = value; OnPropertyChanged("map_id"); }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      var handler = PropertyChanged;
      if (null != handler) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The reference fields device_address and roi_state use null for absence. The value fields use
  /// nullable backing fields with defaults supplied by their getters.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ImagePanel")]
  public class ImagePanel : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    private Pb.Legacy.CmnSys.DeviceAddress _device_address;
    /// <summary>
    /// Nullable so that absent can be told apart from STREAM_MODE_UNKNOWN, which is what the getter
    /// returns when nothing is stored.
    /// </summary>
    private StreamMode? _mode;
    private bool? _border;
    private Pb.Media.RoiState _roi_state;
    private float? _gamma_level;
    private float? _black_level;
    private float? _white_level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_address", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Legacy.CmnSys.DeviceAddress device_address
    {
      get { return _device_address; }
      set { _device_address = value; OnPropertyChanged("device_address"); }
    }

    /// <summary>
    /// Tag numbers 1 to 7 are the wire identity of these fields, so renumbering one stops data
    /// written earlier from being read back into the same property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public StreamMode mode
    {
      // An absent mode reads as STREAM_MODE_UNKNOWN rather than throwing.
      get { return _mode ?? StreamMode.STREAM_MODE_UNKNOWN; }
      set { _mode = value; OnPropertyChanged("mode"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool modeSpecified
    {
      get { return _mode != null; }
      // Setting modeSpecified to true on an absent field stores STREAM_MODE_UNKNOWN as an explicit
      // value.
      set { if (value == (_mode == null)) _mode = value ? mode : (StreamMode?)null; }
    }
    private bool ShouldSerializemode() { return modeSpecified; }
    private void Resetmode() { modeSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"border", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool border
    {
      get { return _border ?? default(bool); }
      set { _border = value; OnPropertyChanged("border"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool borderSpecified
    {
      get { return _border != null; }
      set { if (value == (_border == null)) _border = value ? border : (bool?)null; }
    }
    private bool ShouldSerializeborder() { return borderSpecified; }
    private void Resetborder() { borderSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roi_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Media.RoiState roi_state
    {
      get { return _roi_state; }
      set { _roi_state = value; OnPropertyChanged("roi_state"); }
    }

    /// <summary>
    /// FixedSize writes the float as a 4-byte fixed-width value instead of a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gamma_level", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float gamma_level
    {
      // Absent reads as 0.55f. Example: on a new ImagePanel, gamma_level returns 0.55f and
      // gamma_levelSpecified is false. Setting gamma_levelSpecified to true stores 0.55f, so the
      // value is then serialized.
      get { return _gamma_level ?? 0.55f; }
      set { _gamma_level = value; OnPropertyChanged("gamma_level"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gamma_levelSpecified
    {
      get { return _gamma_level != null; }
      // The same presence toggle applies here: turning it off discards any stored value, and the
      // getter falls back to 0.55f.
      set { if (value == (_gamma_level == null)) _gamma_level = value ? gamma_level : (float?)null; }
    }
    private bool ShouldSerializegamma_level() { return gamma_levelSpecified; }
    private void Resetgamma_level() { gamma_levelSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"black_level", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float black_level
    {
      // Absent reads as 0.005f; the same presence rules as gamma_level apply.
      get { return _black_level ?? 0.005f; }
      set { _black_level = value; OnPropertyChanged("black_level"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool black_levelSpecified
    {
      get { return _black_level != null; }
      // Turning presence on while absent stores 0.005f; turning it off clears the stored value and
      // restores the getter fallback.
      set { if (value == (_black_level == null)) _black_level = value ? black_level : (float?)null; }
    }
    private bool ShouldSerializeblack_level() { return black_levelSpecified; }
    private void Resetblack_level() { black_levelSpecified = false; }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"white_level", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float white_level
    {
      // Absent reads as 0.98f. No ordering against black_level is enforced here, so either value
      // can be set independently.
      get { return _white_level ?? 0.98f; }
      set { _white_level = value; OnPropertyChanged("white_level"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool white_levelSpecified
    {
      get { return _white_level != null; }
      // Turning presence on while absent stores 0.98f; turning it off clears the stored value.
      set { if (value == (_white_level == null)) _white_level = value ? white_level : (float?)null; }
    }
    private bool ShouldSerializewhite_level() { return white_levelSpecified; }
    private void Resetwhite_level() { white_levelSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      var handler = PropertyChanged;
      if (null != handler) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Mirrors MapView: its only field is a nullable Uuid reference, and null means absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WebPanel")]
  public class WebPanel : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    private Pb.Legacy.Eagle.Uuid _web_link_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"web_link_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Legacy.Eagle.Uuid web_link_id
    {
      // Returns null when no link id was set or read.
      get { return _web_link_id; }
      set { _web_link_id = value; OnPropertyChanged("web_link_id"); }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      var handler = PropertyChanged;
      if (null != handler) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Combines a reference-typed source_address, where null means absent, with the same nullable
  /// mode pattern as ImagePanel.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TTxPanel")]
  public class TTxPanel : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    private Pb.Legacy.CmnSys.SourceAddress _source_address;
    private StreamMode? _mode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"source_address", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Legacy.CmnSys.SourceAddress source_address
    {
      get { return _source_address; }
      set { _source_address = value; OnPropertyChanged("source_address"); }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public StreamMode mode
    {
      // An absent mode reads as STREAM_MODE_UNKNOWN.
      get { return _mode ?? StreamMode.STREAM_MODE_UNKNOWN; }
      set { _mode = value; OnPropertyChanged("mode"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool modeSpecified
    {
      get { return _mode != null; }
      // Enabling presence while absent stores STREAM_MODE_UNKNOWN explicitly; disabling it sets
      // the field back to null.
      set { if (value == (_mode == null)) _mode = value ? mode : (StreamMode?)null; }
    }
    private bool ShouldSerializemode() { return modeSpecified; }
    private void Resetmode() { modeSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      var handler = PropertyChanged;
      if (null != handler) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Mixes a reference id, a repeated child panel list, nullable scalars with getter defaults, and
  /// a nested ViewLayout reference.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ViewTab")]
  public class ViewTab : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    private Pb.Legacy.Eagle.Uuid _id;
    private StreamMode? _mode;
    private int? _maximized_panel;
    private string _name;
    private ViewLayout _layout;
    /// <summary>
    /// Created once and never replaced. The property has no setter, so protobuf-net adds
    /// deserialized items into this same instance, and callers edit the list in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ChildPanel> _child_panels = new global::System.Collections.Generic.List<ChildPanel>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Legacy.Eagle.Uuid id
    {
      get { return _id; }
      set { _id = value; OnPropertyChanged("id"); }
    }

    /// <summary>
    /// A repeated field: an empty list writes nothing. Adding or removing panels does not raise
    /// PropertyChanged, because only the property setters do.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"child_panels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ChildPanel> child_panels
    {
      get { return _child_panels; }
    }

  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public StreamMode mode
    {
      // Absent reads as STREAM_MODE_UNKNOWN, as in the panel contracts.
      get { return _mode ?? StreamMode.STREAM_MODE_UNKNOWN; }
      set { _mode = value; OnPropertyChanged("mode"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool modeSpecified
    {
      get { return _mode != null; }
      // Enabling presence while absent stores STREAM_MODE_UNKNOWN; disabling it sets the field to
      // null.
      set { if (value == (_mode == null)) _mode = value ? mode : (StreamMode?)null; }
    }
    private bool ShouldSerializemode() { return modeSpecified; }
    private void Resetmode() { modeSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"maximized_panel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int maximized_panel
    {
      // Absent reads as 0, so a stored 0 and an absent field look the same here; use
      // maximized_panelSpecified to tell them apart. Any int is stored as given.
      get { return _maximized_panel ?? default(int); }
      set { _maximized_panel = value; OnPropertyChanged("maximized_panel"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool maximized_panelSpecified
    {
      get { return _maximized_panel != null; }
      // Enabling presence while absent stores 0 as an explicit value.
      set { if (value == (_maximized_panel == null)) _maximized_panel = value ? maximized_panel : (int?)null; }
    }
    private bool ShouldSerializemaximized_panel() { return maximized_panelSpecified; }
    private void Resetmaximized_panel() { maximized_panelSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      // Never returns null. Assigning null through this setter makes the field absent again,
      // because nameSpecified tests _name directly.
      get { return _name ?? ""; }
      set { _name = value; OnPropertyChanged("name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      // Enabling presence while absent stores the getter's fallback string. The null here needs no
      // cast because string is already a reference type.
      set { if (value == (_name == null)) _name = value ? name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"layout", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ViewLayout layout
    {
      // Null means absent; there is no Specified pair, and the getter supplies no default.
      get { return _layout; }
      set { _layout = value; OnPropertyChanged("layout"); }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      var handler = PropertyChanged;
      if (null != handler) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Describes one window: its tabs, its rectangle, and optional state, focus and cycling settings,
  /// each using the nullable presence pattern.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ViewWindow")]
  public class ViewWindow : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    private Pb.CmnSys.RectF _window_rect;
    private WindowState? _window_state;
    private int? _focused_tab_idx;
    private bool? _full_screen;
    private bool? _cycle_tabs;
    /// <summary>
    /// Read-only list instance that deserialization appends to; changes to it raise no
    /// PropertyChanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ViewTab> _view_tabs = new global::System.Collections.Generic.List<ViewTab>();
    [global::ProtoBuf.ProtoMember(1, Name=@"view_tabs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ViewTab> view_tabs
    {
      get { return _view_tabs; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"window_rect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.RectF window_rect
    {
      // A null window_rect means the field is absent; the getter supplies no default rectangle.
      get { return _window_rect; }
      set { _window_rect = value; OnPropertyChanged("window_rect"); }
    }

  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"window_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public WindowState window_state
    {
      // Absent reads as WINDOW_STATE_UNKNOWN.
      get { return _window_state ?? WindowState.WINDOW_STATE_UNKNOWN; }
      set { _window_state = value; OnPropertyChanged("window_state"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool window_stateSpecified
    {
      get { return _window_state != null; }
      // Enabling presence while absent stores WINDOW_STATE_UNKNOWN explicitly.
      set { if (value == (_window_state == null)) _window_state = value ? window_state : (WindowState?)null; }
    }
    private bool ShouldSerializewindow_state() { return window_stateSpecified; }
    private void Resetwindow_state() { window_stateSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"focused_tab_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int focused_tab_idx
    {
      // Absent reads as 0. This value is stored independently of view_tabs, so nothing here keeps
      // it in step with the list's length.
      get { return _focused_tab_idx ?? default(int); }
      set { _focused_tab_idx = value; OnPropertyChanged("focused_tab_idx"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool focused_tab_idxSpecified
    {
      get { return _focused_tab_idx != null; }
      // Enabling presence while absent stores 0 explicitly; disabling it sets the field back to
      // null.
      set { if (value == (_focused_tab_idx == null)) _focused_tab_idx = value ? focused_tab_idx : (int?)null; }
    }
    private bool ShouldSerializefocused_tab_idx() { return focused_tab_idxSpecified; }
    private void Resetfocused_tab_idx() { focused_tab_idxSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"full_screen", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool full_screen
    {
      // Absent reads as false; use full_screenSpecified to tell that apart from an explicit false.
      get { return _full_screen ?? default(bool); }
      set { _full_screen = value; OnPropertyChanged("full_screen"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool full_screenSpecified
    {
      get { return _full_screen != null; }
      // Enabling presence while absent stores false as an explicit value.
      set { if (value == (_full_screen == null)) _full_screen = value ? full_screen : (bool?)null; }
    }
    private bool ShouldSerializefull_screen() { return full_screenSpecified; }
    private void Resetfull_screen() { full_screenSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"cycle_tabs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool cycle_tabs
    {
      // Absent reads as false, the same as an explicit false; only cycle_tabsSpecified tells them
      // apart.
      get { return _cycle_tabs ?? default(bool); }
      set { _cycle_tabs = value; OnPropertyChanged("cycle_tabs"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cycle_tabsSpecified
    {
      get { return _cycle_tabs != null; }
      // Enabling presence while absent stores false explicitly; disabling it sets the field back
      // to null.
      set { if (value == (_cycle_tabs == null)) _cycle_tabs = value ? cycle_tabs : (bool?)null; }
    }
    private bool ShouldSerializecycle_tabs() { return cycle_tabsSpecified; }
    private void Resetcycle_tabs() { cycle_tabsSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      var handler = PropertyChanged;
      if (null != handler) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Top of the hierarchy. Its only content is the list of windows, so an instance with no windows
  /// serializes to nothing beyond any extension data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WindowLayout")]
  public class WindowLayout : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    /// <summary>
    /// Filled in place during deserialization, because the view_windows property has no setter.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ViewWindow> _view_windows = new global::System.Collections.Generic.List<ViewWindow>();
    [global::ProtoBuf.ProtoMember(1, Name=@"view_windows", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ViewWindow> view_windows
    {
      get { return _view_windows; }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      var handler = PropertyChanged;
      if (null != handler) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
