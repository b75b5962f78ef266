/*
 * Defines protobuf-net message classes for PTZ preset tours, device user strings, lens parameters
 * and dewarping settings, with PtzPresetTour holding an ordered list of PtzPresetTourSpot entries
 * and a nested Mode enum. Each scalar field is kept in a nullable backing field, so "never set"
 * stays distinct from a zero or empty value. A matching Specified flag and ShouldSerialize/Reset
 * pair, looked up by name, decide whether the field is written. Every scalar setter raises
 * PropertyChanged for data binding, and each class keeps an extension object so unknown wire
 * fields survive a read and write cycle.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code


namespace Pb.CmnSys.SystemInfos {

  #region Messages


  /// <summary>
  /// The Name in ProtoContract and in each ProtoMember is the wire-level identity; the numeric tags
  /// (1, 2, 3) are what actually appear in the encoded bytes, so renumbering a member makes
  /// existing encoded data decode into the wrong field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PtzPresetTourSpot")]
  public class PtzPresetTourSpot : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public PtzPresetTourSpot() {}
    
    /// <summary>
    /// Null means the field was never set or was cleared; the public getter hides this by returning
    /// 0, so callers must consult preset_logical_idSpecified to tell an absent id from an explicit
    /// 0.
    /// </summary>
    private uint? _preset_logical_id;
    /// <summary>
    /// TwosComplement encodes the uint as a varint, so small ids take one byte; values of 128 or
    /// more grow to two bytes or more.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"preset_logical_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint preset_logical_id
    {
      get { return _preset_logical_id ?? default; }
      // The setter stores the value even when it equals the current one and always raises
      // PropertyChanged, so assigning 0 both marks the field present and notifies listeners.
      set { _preset_logical_id = value; OnPropertyChanged(nameof(preset_logical_id)); }
    }
    /// <summary>
    /// XmlIgnore and Browsable(false) keep this presence flag out of XML output and property grids,
    /// leaving only the real value visible there.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool preset_logical_idSpecified
    {
      get => _preset_logical_id != null;
      // Setting true on an unset field stores the getter's default, so the field becomes present
      // with value 0; setting false nulls the backing field. This path writes the field directly
      // and raises no PropertyChanged.
      set => _preset_logical_id = value ? preset_logical_id : default(uint?);
    }
    /// <summary>
    /// protobuf-net calls this by naming convention before writing tag 1; returning false omits the
    /// field entirely rather than writing a zero.
    /// </summary>
    private bool ShouldSerializepreset_logical_id() => preset_logical_idSpecified;
    /// <summary>
    /// Clears presence through the Specified setter, used by ComponentModel tooling to restore the
    /// "unset" state.
    /// </summary>
    private void Resetpreset_logical_id() => preset_logical_idSpecified = false;


    private float? _speed;
    /// <summary>
    /// FixedSize stores the float as exactly four bytes regardless of value.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float speed
    {
      get { return _speed ?? default; }
      set { _speed = value; OnPropertyChanged(nameof(speed)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool speedSpecified
    {
      get => _speed != null;
      set => _speed = value ? speed : default(float?);
    }
    private bool ShouldSerializespeed() => speedSpecified;
    private void Resetspeed() => speedSpecified = false;


    private long? _dwell_time;
    /// <summary>
    /// FixedSize makes the long always take eight bytes, unlike a varint where small positive
    /// numbers are shorter.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "dwell_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long dwell_time
    {
      get { return _dwell_time ?? default; }
      set { _dwell_time = value; OnPropertyChanged(nameof(dwell_time)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dwell_timeSpecified
    {
      get => _dwell_time != null;
      set => _dwell_time = value ? dwell_time : default(long?);
    }
    private bool ShouldSerializedwell_time() => dwell_timeSpecified;
    private void Resetdwell_time() => dwell_timeSpecified = false;


    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Uses a null-conditional invoke, so with no subscribers this is a no-op; passing nameof keeps
    /// the event's property name in step with the property if it is renamed.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    /// <summary>
    /// Lazily holds fields read from the wire whose tags this class does not declare, so they can
    /// be written back unchanged when the message is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Delegates to protobuf-net, which creates the extension store on demand only when
    /// createIfMissing is true; otherwise it may return null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PtzPresetTour")]
  public class PtzPresetTour : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public PtzPresetTour() {}
    
    private string _name;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      // An unset name reads as an empty string, never null; nameSpecified is the only way to
      // distinguish an absent name from one explicitly set to "".
      get { return _name ?? ""; }
      set { _name = value; OnPropertyChanged(nameof(name)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get => _name != null;
      // Setting true on an unset name stores "", making it present but empty; assigning null
      // through the name setter has the same clearing effect as setting this false.
      set => _name = value ? name : null;
    }
    private bool ShouldSerializename() => nameSpecified;
    private void Resetname() => nameSpecified = false;


    /// <summary>
    /// The list is created once and is readonly with no setter, so deserialization appends decoded
    /// spots to this instance and callers edit it in place; entries keep their wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PtzPresetTourSpot> _tour_spots_vect = new global::System.Collections.Generic.List<PtzPresetTourSpot>();
    /// <summary>
    /// A repeated field with no Specified flag: an empty list writes nothing, and adding or
    /// removing spots raises no PropertyChanged because only scalar setters notify.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name = @"tour_spots_vect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PtzPresetTourSpot> tour_spots_vect
    {
      get { return _tour_spots_vect; }
    }
  

    private long? _pause_duration;
    /// <summary>
    /// Encoded as eight fixed bytes like dwell_time in each spot.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "pause_duration", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long pause_duration
    {
      get { return _pause_duration ?? default; }
      set { _pause_duration = value; OnPropertyChanged(nameof(pause_duration)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pause_durationSpecified
    {
      get => _pause_duration != null;
      set => _pause_duration = value ? pause_duration : default(long?);
    }
    private bool ShouldSerializepause_duration() => pause_durationSpecified;
    private void Resetpause_duration() => pause_durationSpecified = false;


    private uint? _logical_id;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "logical_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint logical_id
    {
      get { return _logical_id ?? default; }
      set { _logical_id = value; OnPropertyChanged(nameof(logical_id)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool logical_idSpecified
    {
      get => _logical_id != null;
      set => _logical_id = value ? logical_id : default(uint?);
    }
    private bool ShouldSerializelogical_id() => logical_idSpecified;
    private void Resetlogical_id() => logical_idSpecified = false;


    private PtzPresetTour.Mode? _mode;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PtzPresetTour.Mode mode
    {
      // An unset mode reads as MODE_INVALID, which is also the enum's zero value, so modeSpecified
      // is needed to tell "not sent" from an explicit MODE_INVALID.
      get { return _mode ?? PtzPresetTour.Mode.MODE_INVALID; }
      set { _mode = value; OnPropertyChanged(nameof(mode)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool modeSpecified
    {
      get => _mode != null;
      // Setting true on an unset mode stores MODE_INVALID as an explicit value.
      set => _mode = value ? mode : default(PtzPresetTour.Mode?);
    }
    private bool ShouldSerializemode() => modeSpecified;
    private void Resetmode() => modeSpecified = false;


    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      
    /// <summary>
    /// Enum members are encoded by their numeric Value as varints; the ProtoEnum names and values
    /// must stay paired with the other side of the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name =@"Mode")]
    public enum Mode
    {
            
      /// <summary>
      /// Zero is the protobuf default, so it is also the value returned whenever mode was never
      /// set.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"MODE_INVALID", Value = 0)]
      MODE_INVALID = 0,
            
      [global::ProtoBuf.ProtoEnum(Name = @"MODE_SEQUENTIAL", Value = 1)]
      MODE_SEQUENTIAL = 1,
            
      [global::ProtoBuf.ProtoEnum(Name = @"MODE_RANDOM", Value = 2)]
      MODE_RANDOM = 2
    }
  
  }

  /// <summary>
  /// Three independent optional strings; each reads as "" when absent and carries its own presence
  /// flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DeviceUserStrings")]
  public class DeviceUserStrings : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public DeviceUserStrings() {}
    
    private string _name;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value; OnPropertyChanged(nameof(name)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get => _name != null;
      // Same presence rule as in PtzPresetTour: true fixes the current value (or "") as present,
      // false discards it.
      set => _name = value ? name : null;
    }
    private bool ShouldSerializename() => nameSpecified;
    private void Resetname() => nameSpecified = false;


    private string _description;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string description
    {
      get { return _description ?? ""; }
      set { _description = value; OnPropertyChanged(nameof(description)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool descriptionSpecified
    {
      get => _description != null;
      // Setting this false drops the stored description, so a later true restores only "", not the
      // old text.
      set => _description = value ? description : null;
    }
    private bool ShouldSerializedescription() => descriptionSpecified;
    private void Resetdescription() => descriptionSpecified = false;


    private string _location;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string location
    {
      get { return _location ?? ""; }
      set { _location = value; OnPropertyChanged(nameof(location)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool locationSpecified
    {
      get => _location != null;
      // Presence of location is tracked separately from its content, so an empty location can
      // still be sent explicitly.
      set => _location = value ? location : null;
    }
    private bool ShouldSerializelocation() => locationSpecified;
    private void Resetlocation() => locationSpecified = false;


    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds a single optional varint-encoded lens type; an unset value reads as 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LensParams")]
  public class LensParams : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public LensParams() {}
    
    private uint? _lens_type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "lens_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint lens_type
    {
      get { return _lens_type ?? default; }
      set { _lens_type = value; OnPropertyChanged(nameof(lens_type)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lens_typeSpecified
    {
      get => _lens_type != null;
      // Setting true on an unset lens_type records an explicit 0 that will then be serialized.
      set => _lens_type = value ? lens_type : default(uint?);
    }
    private bool ShouldSerializelens_type() => lens_typeSpecified;
    private void Resetlens_type() => lens_typeSpecified = false;


    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Four optional floats, each written as four fixed bytes; any subset may be present, and absent
  /// ones read as 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DewarpingSettings")]
  public class DewarpingSettings : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public DewarpingSettings() {}
    
    private float? _center_x;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "center_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float center_x
    {
      // An absent center_x and one explicitly set to 0 read identically here; center_xSpecified
      // separates them.
      get { return _center_x ?? default; }
      set { _center_x = value; OnPropertyChanged(nameof(center_x)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool center_xSpecified
    {
      get => _center_x != null;
      // Like the other Specified setters, this changes presence without raising PropertyChanged.
      set => _center_x = value ? center_x : default(float?);
    }
    private bool ShouldSerializecenter_x() => center_xSpecified;
    private void Resetcenter_x() => center_xSpecified = false;


    private float? _center_y;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "center_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float center_y
    {
      get { return _center_y ?? default; }
      set { _center_y = value; OnPropertyChanged(nameof(center_y)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool center_ySpecified
    {
      get => _center_y != null;
      set => _center_y = value ? center_y : default(float?);
    }
    private bool ShouldSerializecenter_y() => center_ySpecified;
    private void Resetcenter_y() => center_ySpecified = false;


    private float? _height;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "height", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float height
    {
      // Height and width are independent fields, so either can be present without the other.
      get { return _height ?? default; }
      set { _height = value; OnPropertyChanged(nameof(height)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool heightSpecified
    {
      get => _height != null;
      set => _height = value ? height : default(float?);
    }
    private bool ShouldSerializeheight() => heightSpecified;
    private void Resetheight() => heightSpecified = false;


    private float? _width;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "width", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float width
    {
      get { return _width ?? default; }
      set { _width = value; OnPropertyChanged(nameof(width)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool widthSpecified
    {
      get => _width != null;
      // Clearing width's presence nulls the stored float, so the previous width is lost rather
      // than hidden.
      set => _width = value ? width : default(float?);
    }
    private bool ShouldSerializewidth() => widthSpecified;
    private void Resetwidth() => widthSpecified = false;


    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  #endregion
  
}

#endregion

#pragma warning restore 1591, 0612, 3021
