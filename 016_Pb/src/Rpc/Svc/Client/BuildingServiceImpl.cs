namespace Pb.Rpc.Svc.Client {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BoundPoints")]
  public class BoundPoints : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Holds two corners of an area: north-east and south-west, each as a latitude and longitude.
    /// Every coordinate is optional on the wire, and an unset one reads as 0.
    /// </summary>
    public BoundPoints() {}
    
    private double? _north_east_lat;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"north_east_lat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double north_east_lat
    {
      // An unset coordinate reads as 0, the same as one explicitly set to 0. Check
      // north_east_latSpecified to tell them apart.
      get { return _north_east_lat ?? default(double); }
      set { _north_east_lat = value;
      OnPropertyChanged("north_east_lat"); }
    }
  
    /// <summary>Gets or sets whether the "north_east_lat" property is used or not. This also has the effect of adding or removing the [System.Xml.Serialization.XmlIgnore] property to the mirrored property</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool north_east_latSpecified {
      // Presence is tracked by the nullable backing field alone. Any value assigned through
      // north_east_lat, including 0, counts as present.
      get { return _north_east_lat != null; }
      // Turning this on while unset stores the getter's fallback, so the field becomes present
      // with the value 0. Turning it off while set clears it back to null. A request that matches
      // the current state changes nothing. This setter never raises PropertyChanged, so views
      // bound to north_east_lat are not told when it is cleared.
      set { if (value == (_north_east_lat == null)) _north_east_lat = value ? north_east_lat : (double?)null; }
    }
    /// <summary>
    /// The name follows the ShouldSerialize{Property} pattern that protobuf-net and the component
    /// model look for. Presence, not the value, decides whether the field is written, so an
    /// explicit 0 is still sent.
    /// </summary>
    private bool ShouldSerializenorth_east_lat() { return north_east_latSpecified; }
    /// <summary>
    /// The name follows the Reset{Property} pattern, so a designer "reset" returns the field to
    /// unset rather than to 0.
    /// </summary>
    private void Resetnorth_east_lat() { north_east_latSpecified = false; }
  
    private double? _north_east_long;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"north_east_long", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double north_east_long
    {
      get { return _north_east_long ?? default(double); }
      set { _north_east_long = value;
      OnPropertyChanged("north_east_long"); }
    }
  
    /// <summary>Gets or sets whether the "north_east_long" property is used or not. This also has the effect of adding or removing the [System.Xml.Serialization.XmlIgnore] property to the mirrored property</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool north_east_longSpecified {
      get { return _north_east_long != null; }
      // Same rule as the other flags: switching on while unset stores 0, and switching off clears
      // to null. No change notification is raised.
      set { if (value == (_north_east_long == null)) _north_east_long = value ? north_east_long : (double?)null; }
    }
    private bool ShouldSerializenorth_east_long() { return north_east_longSpecified; }
    private void Resetnorth_east_long() { north_east_longSpecified = false; }
  
    private double? _south_west_lat;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"south_west_lat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double south_west_lat
    {
      get { return _south_west_lat ?? default(double); }
      set { _south_west_lat = value;
      OnPropertyChanged("south_west_lat"); }
    }
  
    /// <summary>Gets or sets whether the "south_west_lat" property is used or not. This also has the effect of adding or removing the [System.Xml.Serialization.XmlIgnore] property to the mirrored property</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool south_west_latSpecified {
      get { return _south_west_lat != null; }
      // Switching on while unset stores 0, and switching off clears to null. No change
      // notification is raised.
      set { if (value == (_south_west_lat == null)) _south_west_lat = value ? south_west_lat : (double?)null; }
    }
    private bool ShouldSerializesouth_west_lat() { return south_west_latSpecified; }
    private void Resetsouth_west_lat() { south_west_latSpecified = false; }
  
    private double? _south_west_long;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"south_west_long", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double south_west_long
    {
      get { return _south_west_long ?? default(double); }
      set { _south_west_long = value;
      OnPropertyChanged("south_west_long"); }
    }

    /// <summary>Gets or sets whether the "south_west_long" property is used or not. This also has the effect of adding or removing the [System.Xml.Serialization.XmlIgnore] property to the mirrored property</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool south_west_longSpecified {
      get { return _south_west_long != null; }
      // Switching on while unset stores 0, and switching off clears to null. No change
      // notification is raised.
      set { if (value == (_south_west_long == null)) _south_west_long = value ? south_west_long : (double?)null; }
    }
    private bool ShouldSerializesouth_west_long() { return south_west_longSpecified; }
    private void Resetsouth_west_long() { south_west_longSpecified = false; }
    
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // With no subscribers the event is null, so nothing is raised. The field is read twice, so a
      // handler removed on another thread between the check and the call could leave it null.
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Keeps fields that this contract does not know, so they can survive a read-and-write round
    /// trip. createIfMissing false leaves the store unallocated.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Level")]
  public class Level : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// One floor of a building. It carries its id, the devices placed on it, imagery settings, map
    /// bounds and descriptive text. Every scalar field is optional. Unset strings read as an empty
    /// string, and an unset use_raster reads as false.
    /// </summary>
    public Level() {}
    
    /// <summary>
    /// No default instance is created. Readers must handle null when the id was not sent.
    /// </summary>
    private Pb.CmnSys.Gid _level_gid = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Gid level_gid
    {
      get { return _level_gid; }
      set { _level_gid = value;
      OnPropertyChanged("level_gid"); }
    }

    /// <summary>
    /// Read-only reference. Callers add to or clear this list rather than replace it, and
    /// deserialization appends into the same instance. Changes to the list contents raise no
    /// PropertyChanged. An empty list writes nothing, so it cannot be told apart from an absent
    /// field.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.Gid> _device_gids = new global::System.Collections.Generic.List<Pb.CmnSys.Gid>();
    [global::ProtoBuf.ProtoMember(2, Name=@"device_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnSys.Gid> device_gids
    {
      get { return _device_gids; }
    }
  
    private string _fmt_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fmt_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string fmt_id
    {
      // Unset reads as an empty string, while the field stays null. Assigning null through this
      // setter makes fmt_idSpecified false again, whereas assigning an empty string keeps it
      // present.
      get { return _fmt_id ?? ""; }
      set { _fmt_id = value;
      OnPropertyChanged("fmt_id"); }
    }
  
    /// <summary>Gets or sets whether the "fmt_id" property is used or not. This also has the effect of adding or removing the [System.Xml.Serialization.XmlIgnore] property to the mirrored property</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fmt_idSpecified {
      get { return _fmt_id != null; }
      // Switching on while unset stores the empty string from the getter, so an empty value is
      // then sent. Switching off clears it. No notification is raised.
      set { if (value == (_fmt_id == null)) _fmt_id = value ? fmt_id : (string)null; }
    }
    private bool ShouldSerializefmt_id() { return fmt_idSpecified; }
    private void Resetfmt_id() { fmt_idSpecified = false; }
  
    private string _geo_label;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"geo_label", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string geo_label
    {
      get { return _geo_label ?? ""; }
      set { _geo_label = value;
      OnPropertyChanged("geo_label"); }
    }
  
    /// <summary>Gets or sets whether the "geo_label" property is used or not. This also has the effect of adding or removing the [System.Xml.Serialization.XmlIgnore] property to the mirrored property</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool geo_labelSpecified {
      get { return _geo_label != null; }
      set { if (value == (_geo_label == null)) _geo_label = value ? geo_label : (string)null; }
    }
    private bool ShouldSerializegeo_label() { return geo_labelSpecified; }
    private void Resetgeo_label() { geo_labelSpecified = false; }
  
    private string _img_transform;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"img_transform", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string img_transform
    {
      get { return _img_transform ?? ""; }
      set { _img_transform = value;
      OnPropertyChanged("img_transform"); }
    }
  
    /// <summary>Gets or sets whether the "img_transform" property is used or not. This also has the effect of adding or removing the [System.Xml.Serialization.XmlIgnore] property to the mirrored property</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool img_transformSpecified {
      get { return _img_transform != null; }
      set { if (value == (_img_transform == null)) _img_transform = value ? img_transform : (string)null; }
    }
    private bool ShouldSerializeimg_transform() { return img_transformSpecified; }
    private void Resetimg_transform() { img_transformSpecified = false; }
  
    private string _coordinates;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"coordinates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string coordinates
    {
      get { return _coordinates ?? ""; }
      set { _coordinates = value;
      OnPropertyChanged("coordinates"); }
    }
  
    /// <summary>Gets or sets whether the "coordinates" property is used or not. This also has the effect of adding or removing the [System.Xml.Serialization.XmlIgnore] property to the mirrored property</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool coordinatesSpecified {
      get { return _coordinates != null; }
      set { if (value == (_coordinates == null)) _coordinates = value ? coordinates : (string)null; }
    }
    private bool ShouldSerializecoordinates() { return coordinatesSpecified; }
    private void Resetcoordinates() { coordinatesSpecified = false; }
  
    /// <summary>
    /// Null means no bounds were sent. A present BoundPoints with no coordinates set is a different
    /// state and is still written as an empty nested message.
    /// </summary>
    private BoundPoints _bounds = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"bounds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BoundPoints bounds
    {
      get { return _bounds; }
      set { _bounds = value;
      OnPropertyChanged("bounds"); }
    }
  
    private string _name;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value;
      OnPropertyChanged("name"); }
    }
  
    /// <summary>Gets or sets whether the "name" property is used or not. This also has the effect of adding or removing the [System.Xml.Serialization.XmlIgnore] property to the mirrored property</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified {
      get { return _name != null; }
      set { if (value == (_name == null)) _name = value ? name : (string)null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }
  
    private string _source;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string source
    {
      get { return _source ?? ""; }
      set { _source = value;
      OnPropertyChanged("source"); }
    }
  
    /// <summary>Gets or sets whether the "source" property is used or not. This also has the effect of adding or removing the [System.Xml.Serialization.XmlIgnore] property to the mirrored property</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sourceSpecified {
      get { return _source != null; }
      set { if (value == (_source == null)) _source = value ? source : (string)null; }
    }
    private bool ShouldSerializesource() { return sourceSpecified; }
    private void Resetsource() { sourceSpecified = false; }
  
    private string _source_type;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"source_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string source_type
    {
      get { return _source_type ?? ""; }
      set { _source_type = value;
      OnPropertyChanged("source_type"); }
    }
  
    /// <summary>Gets or sets whether the "source_type" property is used or not. This also has the effect of adding or removing the [System.Xml.Serialization.XmlIgnore] property to the mirrored property</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool source_typeSpecified {
      get { return _source_type != null; }
      set { if (value == (_source_type == null)) _source_type = value ? source_type : (string)null; }
    }
    private bool ShouldSerializesource_type() { return source_typeSpecified; }
    private void Resetsource_type() { source_typeSpecified = false; }
  
    private string _profile;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"profile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string profile
    {
      get { return _profile ?? ""; }
      set { _profile = value;
      OnPropertyChanged("profile"); }
    }
  
    /// <summary>Gets or sets whether the "profile" property is used or not. This also has the effect of adding or removing the [System.Xml.Serialization.XmlIgnore] property to the mirrored property</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool profileSpecified {
      get { return _profile != null; }
      set { if (value == (_profile == null)) _profile = value ? profile : (string)null; }
    }
    private bool ShouldSerializeprofile() { return profileSpecified; }
    private void Resetprofile() { profileSpecified = false; }
  
    private string _settings;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string settings
    {
      get { return _settings ?? ""; }
      set { _settings = value;
      OnPropertyChanged("settings"); }
    }
  
    /// <summary>Gets or sets whether the "settings" property is used or not. This also has the effect of adding or removing the [System.Xml.Serialization.XmlIgnore] property to the mirrored property</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool settingsSpecified {
      get { return _settings != null; }
      set { if (value == (_settings == null)) _settings = value ? settings : (string)null; }
    }
    private bool ShouldSerializesettings() { return settingsSpecified; }
    private void Resetsettings() { settingsSpecified = false; }
  
    private bool? _use_raster;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"use_raster", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool use_raster
    {
      // Unset reads as false, the same as an explicit false. Use use_rasterSpecified to
      // distinguish them.
      get { return _use_raster ?? default(bool); }
      set { _use_raster = value;
      OnPropertyChanged("use_raster"); }
    }

    /// <summary>Gets or sets whether the "use_raster" property is used or not. This also has the effect of adding or removing the [System.Xml.Serialization.XmlIgnore] property to the mirrored property</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool use_rasterSpecified {
      get { return _use_raster != null; }
      // Switching on while unset stores false as present. Switching off clears it. No notification
      // is raised.
      set { if (value == (_use_raster == null)) _use_raster = value ? use_raster : (bool?)null; }
    }
    private bool ShouldSerializeuse_raster() { return use_rasterSpecified; }
    private void Resetuse_raster() { use_rasterSpecified = false; }
    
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
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddBuilding")]
  public class AddBuilding : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// One building to create: its id, per-floor entries, and optional name, address, outline and
    /// fmt_id strings. Unset strings read as an empty string.
    /// </summary>
    public AddBuilding() {}
    
    private Pb.CmnSys.Gid _building_gid = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"building_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Gid building_gid
    {
      get { return _building_gid; }
      set { _building_gid = value;
      OnPropertyChanged("building_gid"); }
    }

    /// <summary>
    /// Read-only reference that is filled in place. Deserialization appends to it. Changes to its
    /// contents raise no notification, and an empty list is not written.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BuildingLevelInfo> _level_infos = new global::System.Collections.Generic.List<BuildingLevelInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"level_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuildingLevelInfo> level_infos
    {
      get { return _level_infos; }
    }
  
    private string _name;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value;
      OnPropertyChanged("name"); }
    }
  
    /// <summary>Gets or sets whether the "name" property is used or not. This also has the effect of adding or removing the [System.Xml.Serialization.XmlIgnore] property to the mirrored property</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified {
      get { return _name != null; }
      // Switching on while unset stores an empty name as present. Switching off clears it. No
      // notification is raised.
      set { if (value == (_name == null)) _name = value ? name : (string)null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }
  
    private string _address;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"address", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string address
    {
      get { return _address ?? ""; }
      set { _address = value;
      OnPropertyChanged("address"); }
    }
  
    /// <summary>Gets or sets whether the "address" property is used or not. This also has the effect of adding or removing the [System.Xml.Serialization.XmlIgnore] property to the mirrored property</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool addressSpecified {
      get { return _address != null; }
      set { if (value == (_address == null)) _address = value ? address : (string)null; }
    }
    private bool ShouldSerializeaddress() { return addressSpecified; }
    private void Resetaddress() { addressSpecified = false; }
  
    private string _outline;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"outline", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string outline
    {
      get { return _outline ?? ""; }
      set { _outline = value;
      OnPropertyChanged("outline"); }
    }
  
    /// <summary>Gets or sets whether the "outline" property is used or not. This also has the effect of adding or removing the [System.Xml.Serialization.XmlIgnore] property to the mirrored property</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool outlineSpecified {
      get { return _outline != null; }
      set { if (value == (_outline == null)) _outline = value ? outline : (string)null; }
    }
    private bool ShouldSerializeoutline() { return outlineSpecified; }
    private void Resetoutline() { outlineSpecified = false; }
  
    private string _fmt_id;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fmt_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string fmt_id
    {
      get { return _fmt_id ?? ""; }
      set { _fmt_id = value;
      OnPropertyChanged("fmt_id"); }
    }
  
    /// <summary>Gets or sets whether the "fmt_id" property is used or not. This also has the effect of adding or removing the [System.Xml.Serialization.XmlIgnore] property to the mirrored property</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool fmt_idSpecified {
      get { return _fmt_id != null; }
      set { if (value == (_fmt_id == null)) _fmt_id = value ? fmt_id : (string)null; }
    }
    private bool ShouldSerializefmt_id() { return fmt_idSpecified; }
    private void Resetfmt_id() { fmt_idSpecified = false; }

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
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddBuildingsReq")]
  public class AddBuildingsReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// A batch of buildings to add in one request. An empty batch serializes to an empty message.
    /// </summary>
    public AddBuildingsReq() {}
    
    /// <summary>
    /// Read-only reference that is filled in place and appended to on deserialization. Adding or
    /// removing buildings raises no PropertyChanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AddBuilding> _buildings = new global::System.Collections.Generic.List<AddBuilding>();
    [global::ProtoBuf.ProtoMember(1, Name=@"buildings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AddBuilding> buildings
    {
      get { return _buildings; }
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
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddBuildingsRsp")]
  public class AddBuildingsRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Result of an add request, with one error code for floors and one for buildings. An unset
    /// code reads as 0, so check the matching Specified flag before treating 0 as a reported value.
    /// </summary>
    public AddBuildingsRsp() {}

    private int? _level_error;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level_error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level_error
    {
      get { return _level_error ?? default(int); }
      set { _level_error = value;
      OnPropertyChanged("level_error"); }
    }
  
    /// <summary>Gets or sets whether the "level_error" property is used or not. This also has the effect of adding or removing the [System.Xml.Serialization.XmlIgnore] property to the mirrored property</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool level_errorSpecified {
      get { return _level_error != null; }
      // Switching on while unset stores 0 as present. Switching off clears it. No notification is
      // raised.
      set { if (value == (_level_error == null)) _level_error = value ? level_error : (int?)null; }
    }
    private bool ShouldSerializelevel_error() { return level_errorSpecified; }
    private void Resetlevel_error() { level_errorSpecified = false; }
  
    private int? _building_error;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"building_error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int building_error
    {
      get { return _building_error ?? default(int); }
      set { _building_error = value;
      OnPropertyChanged("building_error"); }
    }

    /// <summary>Gets or sets whether the "building_error" property is used or not. This also has the effect of adding or removing the [System.Xml.Serialization.XmlIgnore] property to the mirrored property</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool building_errorSpecified {
      get { return _building_error != null; }
      // Switching on while unset stores 0 as present. Switching off clears it. No notification is
      // raised.
      set { if (value == (_building_error == null)) _building_error = value ? building_error : (int?)null; }
    }
    private bool ShouldSerializebuilding_error() { return building_errorSpecified; }
    private void Resetbuilding_error() { building_errorSpecified = false; }
    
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
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteBuildingReq")]
  public class DeleteBuildingReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Names one building to delete by id. A null id means the field is absent from the message.
    /// </summary>
    public DeleteBuildingReq() {}
    
    private Pb.CmnSys.Gid _building_gid = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"building_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Gid building_gid
    {
      get { return _building_gid; }
      set { _building_gid = value;
      OnPropertyChanged("building_gid"); }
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
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteBuildingRsp")]
  public class DeleteBuildingRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Result of a delete request. An unset building_error reads as 0, so use
    /// building_errorSpecified to tell absence from an explicit 0.
    /// </summary>
    public DeleteBuildingRsp() {}

    private int? _building_error;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"building_error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int building_error
    {
      get { return _building_error ?? default(int); }
      set { _building_error = value;
      OnPropertyChanged("building_error"); }
    }

    /// <summary>Gets or sets whether the "building_error" property is used or not. This also has the effect of adding or removing the [System.Xml.Serialization.XmlIgnore] property to the mirrored property</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool building_errorSpecified {
      get { return _building_error != null; }
      // Switching on while unset stores 0 as present. Switching off clears it. No notification is
      // raised.
      set { if (value == (_building_error == null)) _building_error = value ? building_error : (int?)null; }
    }
    private bool ShouldSerializebuilding_error() { return building_errorSpecified; }
    private void Resetbuilding_error() { building_errorSpecified = false; }  
    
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
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetCameraLocationsReq")]
  public class SetCameraLocationsReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Places cameras on a single floor, identified by level_gid. Every entry in camera_locations
    /// applies to that one floor.
    /// </summary>
    public SetCameraLocationsReq() {}
    
    /// <summary>
    /// Read-only reference that is filled in place and appended to on deserialization. Changes to
    /// its contents raise no notification, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SetCameraLocation> _camera_locations = new global::System.Collections.Generic.List<SetCameraLocation>();
    [global::ProtoBuf.ProtoMember(1, Name=@"camera_locations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SetCameraLocation> camera_locations
    {
      get { return _camera_locations; }
    }
  
    /// <summary>
    /// Null when no floor id was sent. No default instance is created.
    /// </summary>
    private Pb.CmnSys.Gid _level_gid = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Gid level_gid
    {
      get { return _level_gid; }
      set { _level_gid = value;
      OnPropertyChanged("level_gid"); }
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
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
