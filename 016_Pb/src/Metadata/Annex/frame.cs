/*
 * Defines protobuf-net message classes for per-frame metadata: sensor size and tilt, a scene
 * description that gathers objects, profiles and optional sub-messages, temperature and
 * calibration readings, and a diagnostics container that ends in a segmentation mask. Each
 * optional scalar is kept in a nullable backing field and exposed as a plain value property that
 * reads as zero while unset. Each such scalar also has a Specified flag and a
 * ShouldSerialize/Reset pair, and all three read or clear that same nullable field. Nested
 * messages and lists are held by reference. Property setters raise PropertyChanged, and every
 * class keeps a lazily created protobuf-net extension store.
 */
namespace Pb.Metadata.Annex {
  /// <summary>
  /// Holds two optional float sizes. A new instance has neither set, so both getters return 0 and
  /// both Specified flags are false until a value is assigned.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActiveSensorDimensions")]
  public class ActiveSensorDimensions : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool width_in_mmSpecified {
      get {return _width_in_mm != null;}
      // The condition is true only when the request would change presence: true while unset, or
      // false while set. Setting true on an unset field stores the getter's default, so the field
      // becomes 0f. Setting false on a set field makes it null again. Requests that match the
      // current state change nothing. This path writes the field directly, so no PropertyChanged
      // is raised.
      set {if(value == (_width_in_mm==null)){_width_in_mm = value ? width_in_mm : (float?)null;}}
    }
    /// <summary>
    /// Named by the ShouldSerialize convention that serializers and designers look up by member
    /// name. It answers with the same presence test as the Specified flag.
    /// </summary>
    private bool ShouldSerializewidth_in_mm() {return width_in_mmSpecified;}
    /// <summary>
    /// Clears the value through the Specified setter, so it also raises no change event. Calling it
    /// on an unset field does nothing.
    /// </summary>
    private void Resetwidth_in_mm() {width_in_mmSpecified=false;}
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool height_in_mmSpecified {
      get {return _height_in_mm != null;}
      set {if(value == (_height_in_mm==null)){_height_in_mm = value ? height_in_mm : (float?)null;}}
    }
    private bool ShouldSerializeheight_in_mm() {return height_in_mmSpecified;}
    private void Resetheight_in_mm() {height_in_mmSpecified=false;}

    /// <summary>
    /// Null means the measurement is absent. Any stored number, including 0, counts as present.
    /// </summary>
    private float? _width_in_mm;
    private float? _height_in_mm;

    public ActiveSensorDimensions() {}

    /// <summary>
    /// Reads fall back to 0 when unset. Every write, even of the same value or of 0, stores it,
    /// raises PropertyChanged, and turns width_in_mmSpecified true. Example: on a new instance,
    /// writing 0 leaves the getter at 0 but flips the flag from false to true.
    /// </summary>
    public float width_in_mm { get {return _width_in_mm ?? default(float);} set {_width_in_mm = value; OnPropertyChanged("width_in_mm");} }

    public float height_in_mm { get {return _height_in_mm ?? default(float);} set {_height_in_mm = value; OnPropertyChanged("height_in_mm");} }

    /// <summary>
    /// Raised by the value setters with the property's name. Adding to lists or editing nested
    /// messages does not raise it.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Virtual so a subclass can intercept notifications. With no subscribers, the call does
    /// nothing.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    /// <summary>
    /// Explicit implementation of the IExtensible member protobuf-net calls. The library helper
    /// creates the store in extensionObject only when createIfMissing is true, so an instance that
    /// never sees unknown fields keeps it null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    /// <summary>
    /// Holds fields that were read from the wire but match no member of this class, so they can be
    /// written back out again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// Same optional-float pattern as ActiveSensorDimensions, applied to two angles.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SensorOrientation")]
  public class SensorOrientation : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool pitch_in_degreesSpecified {
      get {return _pitch_in_degrees != null;}
      // Example: after pitch_in_degrees = -5, setting pitch_in_degreesSpecified = true leaves -5
      // in place, because the guard only fires when the field is null. Setting it false drops the
      // value, and the getter then returns 0.
      set {if(value == (_pitch_in_degrees==null)){_pitch_in_degrees = value ? pitch_in_degrees : (float?)null;}}
    }
    private bool ShouldSerializepitch_in_degrees() {return pitch_in_degreesSpecified;}
    private void Resetpitch_in_degrees() {pitch_in_degreesSpecified=false;}
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool roll_in_degreesSpecified {
      get {return _roll_in_degrees != null;}
      set {if(value == (_roll_in_degrees==null)){_roll_in_degrees = value ? roll_in_degrees : (float?)null;}}
    }
    private bool ShouldSerializeroll_in_degrees() {return roll_in_degreesSpecified;}
    private void Resetroll_in_degrees() {roll_in_degreesSpecified=false;}

    private float? _pitch_in_degrees;
    private float? _roll_in_degrees;

    public SensorOrientation() {}

    /// <summary>
    /// Negative angles are stored as written. The setter applies no range check and no wrapping.
    /// </summary>
    public float pitch_in_degrees { get {return _pitch_in_degrees ?? default(float);} set {_pitch_in_degrees = value; OnPropertyChanged("pitch_in_degrees");} }

    public float roll_in_degrees { get {return _roll_in_degrees ?? default(float);} set {_roll_in_degrees = value; OnPropertyChanged("roll_in_degrees");} }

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
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// Top-level container. Two lists are always present, and five sub-messages are each null until
  /// assigned.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SceneDescription")]
  public class SceneDescription : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public SceneDescription() {}

    /// <summary>
    /// Readonly and created with the instance, so the getter never returns null and callers fill it
    /// in place. A decoder adds the items it reads to this existing list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.Metadata.Annex.Object> _object_collection = new global::System.Collections.Generic.List<Pb.Metadata.Annex.Object>();

    /// <summary>
    /// Get-only, so the list can be changed but not replaced. An empty list adds no entries to the
    /// encoded message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"object_collection")]
    public global::System.Collections.Generic.List<Pb.Metadata.Annex.Object> object_collection { get { return _object_collection; } }

    private readonly global::System.Collections.Generic.List<Pb.Metadata.Annex.ObjectProfile> _object_profile_collection = new global::System.Collections.Generic.List<Pb.Metadata.Annex.ObjectProfile>();

    [global::ProtoBuf.ProtoMember(3, Name=@"object_profile_collection")]
    public global::System.Collections.Generic.List<Pb.Metadata.Annex.ObjectProfile> object_profile_collection { get { return _object_profile_collection; } }

    /// <summary>
    /// The default is null, which together with DefaultValue(null) marks the sub-message as absent.
    /// </summary>
    private Pb.Metadata.Annex.AnomalyData _anomaly_data = default(Pb.Metadata.Annex.AnomalyData);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"anomaly_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Metadata.Annex.AnomalyData anomaly_data
    {
      get { return _anomaly_data; }
      // Replacing the reference raises PropertyChanged on this object. Changes made inside the
      // AnomalyData instance do not reach this object's event.
      set { _anomaly_data = value; OnPropertyChanged("anomaly_data"); }
    }
    
    private Pb.Metadata.Annex.Tampering _tampering = default(Pb.Metadata.Annex.Tampering);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tampering", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Metadata.Annex.Tampering tampering
    {
      get { return _tampering; }
      set { _tampering = value; OnPropertyChanged("tampering"); }
    }
    
    private Pb.Metadata.Annex.HumanHeightCalibration _human_height_calibration = default(Pb.Metadata.Annex.HumanHeightCalibration);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"human_height_calibration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Metadata.Annex.HumanHeightCalibration human_height_calibration
    {
      get { return _human_height_calibration; }
      set { _human_height_calibration = value; OnPropertyChanged("human_height_calibration"); }
    }
    
    private Pb.Metadata.Annex.BlackBody _black_body = default(Pb.Metadata.Annex.BlackBody);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"black_body", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Metadata.Annex.BlackBody black_body
    {
      get { return _black_body; }
      set { _black_body = value; OnPropertyChanged("black_body"); }
    }
    
    private Pb.Metadata.Annex.OperatingParameters _operating_parameters = default(Pb.Metadata.Annex.OperatingParameters);
    /// <summary>
    /// Field number 1 identifies this member on the wire even though it is declared after numbers 4
    /// to 7. Only the number matters when matching encoded data, so renumbering would break
    /// compatibility with existing data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operating_parameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Metadata.Annex.OperatingParameters operating_parameters
    {
      get { return _operating_parameters; }
      set { _operating_parameters = value; OnPropertyChanged("operating_parameters"); }
    }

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
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// Mixes two optional floats with a list of pixel locations. The list exists from construction,
  /// while the floats follow the presence pattern.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Temperature")]
  public class Temperature : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool degrees_celsiusSpecified {
      get {return _degrees_celsius != null;}
      // Same guard as the other flags: turning it on while unset stores 0f, and turning it off
      // while set discards the reading.
      set {if(value == (_degrees_celsius==null)){_degrees_celsius = value ? degrees_celsius : (float?)null;}}
    }
    private bool ShouldSerializedegrees_celsius() {return degrees_celsiusSpecified;}
    private void Resetdegrees_celsius() {degrees_celsiusSpecified=false;}
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool raw_pixel_intensitySpecified {
      get {return _raw_pixel_intensity != null;}
      set {if(value == (_raw_pixel_intensity==null)){_raw_pixel_intensity = value ? raw_pixel_intensity : (float?)null;}}
    }
    private bool ShouldSerializeraw_pixel_intensity() {return raw_pixel_intensitySpecified;}
    private void Resetraw_pixel_intensity() {raw_pixel_intensitySpecified=false;}

    /// <summary>
    /// Readonly and never null. An empty list is how the class represents "no locations", because
    /// this member has no separate presence flag.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.Metadata.Annex.PixelPoint> _measurement_location = new global::System.Collections.Generic.List<Pb.Metadata.Annex.PixelPoint>();

    /// <summary>
    /// Tag 4 is the only explicit field number on this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"measurement_location")]
    public global::System.Collections.Generic.List<Pb.Metadata.Annex.PixelPoint> measurement_location { get { return _measurement_location; } }

    private float? _degrees_celsius;
    private float? _raw_pixel_intensity;

    public Temperature() {}

    /// <summary>
    /// Example: degrees_celsius = 36.5f makes degrees_celsiusSpecified true, while
    /// raw_pixel_intensity stays 0 with its own flag false. The two readings track presence
    /// independently.
    /// </summary>
    public float degrees_celsius { get {return _degrees_celsius ?? default(float);} set {_degrees_celsius = value; OnPropertyChanged("degrees_celsius");} }

    public float raw_pixel_intensity { get {return _raw_pixel_intensity ?? default(float);} set {_raw_pixel_intensity = value; OnPropertyChanged("raw_pixel_intensity");} }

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
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// Pairs a PixelBox with a Temperature by reference. Both start null, so callers must check each
  /// before reading through it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BlackBody")]
  public class BlackBody : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public BlackBody() {}

    private Pb.Metadata.Annex.PixelBox _location = default(Pb.Metadata.Annex.PixelBox);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Metadata.Annex.PixelBox location
    {
      get { return _location; }
      // The assigned PixelBox is stored as given, so later changes to that same instance are
      // visible through this property without a new event.
      set { _location = value; OnPropertyChanged("location"); }
    }

    private Pb.Metadata.Annex.Temperature _temperature = default(Pb.Metadata.Annex.Temperature);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"temperature", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Metadata.Annex.Temperature temperature
    {
      get { return _temperature; }
      // Assigning null raises PropertyChanged just like assigning a value, and marks the
      // sub-message as absent again.
      set { _temperature = value; OnPropertyChanged("temperature"); }
    }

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
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// One calibration sample: an optional float temperature and an optional unsigned integer
  /// intensity.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ThermalCalibrationPoint")]
  public class ThermalCalibrationPoint : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool temperature_celsiusSpecified {
      get {return _temperature_celsius != null;}
      set {if(value == (_temperature_celsius==null)){_temperature_celsius = value ? temperature_celsius : (float?)null;}}
    }
    private bool ShouldSerializetemperature_celsius() {return temperature_celsiusSpecified;}
    private void Resettemperature_celsius() {temperature_celsiusSpecified=false;}
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool intensitySpecified {
      get {return _intensity != null;}
      // The cast is to uint? here, so turning the flag on while unset stores 0u rather than 0f.
      set {if(value == (_intensity==null)){_intensity = value ? intensity : (uint?)null;}}
    }
    private bool ShouldSerializeintensity() {return intensitySpecified;}
    private void Resetintensity() {intensitySpecified=false;}

    private float? _temperature_celsius;
    private uint? _intensity;

    public ThermalCalibrationPoint() {}

    public float temperature_celsius { get {return _temperature_celsius ?? default(float);} set {_temperature_celsius = value; OnPropertyChanged("temperature_celsius");} }

    /// <summary>
    /// Unsigned, so negative values cannot be stored. Callers that hold signed counts must convert
    /// them before assigning.
    /// </summary>
    public uint intensity { get {return _intensity ?? default(uint);} set {_intensity = value; OnPropertyChanged("intensity");} }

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
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// Holds a list of calibration samples plus two optional float temperatures.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ThermalDiagnostics")]
  public class ThermalDiagnostics : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {

    /// <summary>
    /// Readonly list created with the instance. Samples are appended in place and keep the order in
    /// which they were added or decoded.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.Metadata.Annex.ThermalCalibrationPoint> _thermal_calibration_points = new global::System.Collections.Generic.List<Pb.Metadata.Annex.ThermalCalibrationPoint>();

    [global::ProtoBuf.ProtoMember(1, Name=@"thermal_calibration_points")]
    public global::System.Collections.Generic.List<Pb.Metadata.Annex.ThermalCalibrationPoint> thermal_calibration_points { get { return _thermal_calibration_points; } }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool boson_current_temperature_celsiusSpecified {
      get {return _boson_current_temperature_celsius != null;}
      // Same presence rule as the other flags. Turning it off nulls the field without touching the
      // list or the other temperature.
      set {if(value == (_boson_current_temperature_celsius==null)){_boson_current_temperature_celsius = value ? boson_current_temperature_celsius : (float?)null;}}
    }
    private bool ShouldSerializeboson_current_temperature_celsius() {return boson_current_temperature_celsiusSpecified;}
    private void Resetboson_current_temperature_celsius() {boson_current_temperature_celsiusSpecified=false;}
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool boson_calibration_temperature_celsiusSpecified {
      get {return _boson_calibration_temperature_celsius != null;}
      set {if(value == (_boson_calibration_temperature_celsius==null)){_boson_calibration_temperature_celsius = value ? boson_calibration_temperature_celsius : (float?)null;}}
    }
    private bool ShouldSerializeboson_calibration_temperature_celsius() {return boson_calibration_temperature_celsiusSpecified;}
    private void Resetboson_calibration_temperature_celsius() {boson_calibration_temperature_celsiusSpecified=false;}

    private float? _boson_current_temperature_celsius;
    private float? _boson_calibration_temperature_celsius;

    public ThermalDiagnostics() {}

    /// <summary>
    /// The two temperatures are independent fields. Setting one changes neither the other's value
    /// nor its Specified flag.
    /// </summary>
    public float boson_current_temperature_celsius { get {return _boson_current_temperature_celsius ?? default(float);} set {_boson_current_temperature_celsius = value; OnPropertyChanged("boson_current_temperature_celsius");} }

    public float boson_calibration_temperature_celsius { get {return _boson_calibration_temperature_celsius ?? default(float);} set {_boson_calibration_temperature_celsius = value; OnPropertyChanged("boson_calibration_temperature_celsius");} }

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
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// Groups nine optional diagnostic sub-messages under field numbers 1 to 9. Each starts null and
  /// is omitted from the encoding while null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Diagnostics")]
  public class Diagnostics : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public Diagnostics() {}

    /// <summary>
    /// A null reference here means no mask is attached. Consumers must test for null before reading
    /// its dimensions.
    /// </summary>
    private Pb.Metadata.Annex.FullSegmentationMask _full_segmentation_mask = default(Pb.Metadata.Annex.FullSegmentationMask);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"full_segmentation_mask", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Metadata.Annex.FullSegmentationMask full_segmentation_mask
    {
      get { return _full_segmentation_mask; }
      set { _full_segmentation_mask = value; OnPropertyChanged("full_segmentation_mask"); }
    }
    
    private Pb.Metadata.Annex.AnomalyDiagnostics _anomaly_diagnostics = default(Pb.Metadata.Annex.AnomalyDiagnostics);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"anomaly_diagnostics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Metadata.Annex.AnomalyDiagnostics anomaly_diagnostics
    {
      get { return _anomaly_diagnostics; }
      set { _anomaly_diagnostics = value; OnPropertyChanged("anomaly_diagnostics"); }
    }
    
    private Pb.Metadata.Annex.PerformanceStatistics _performance_statistics = default(Pb.Metadata.Annex.PerformanceStatistics);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"performance_statistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Metadata.Annex.PerformanceStatistics performance_statistics
    {
      get { return _performance_statistics; }
      set { _performance_statistics = value; OnPropertyChanged("performance_statistics"); }
    }
    
    private Pb.Metadata.Annex.ObjectDetectionDiagnostics _object_detection_diagnostics = default(Pb.Metadata.Annex.ObjectDetectionDiagnostics);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"object_detection_diagnostics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Metadata.Annex.ObjectDetectionDiagnostics object_detection_diagnostics
    {
      get { return _object_detection_diagnostics; }
      set { _object_detection_diagnostics = value; OnPropertyChanged("object_detection_diagnostics"); }
    }
    
    private Pb.Metadata.Annex.TamperDiagnostics _tamper_diagnostics = default(Pb.Metadata.Annex.TamperDiagnostics);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tamper_diagnostics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Metadata.Annex.TamperDiagnostics tamper_diagnostics
    {
      get { return _tamper_diagnostics; }
      set { _tamper_diagnostics = value; OnPropertyChanged("tamper_diagnostics"); }
    }
    
    private Pb.Metadata.Annex.ValBarcodeTesting _val_barcode_testing = default(Pb.Metadata.Annex.ValBarcodeTesting);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"val_barcode_testing", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Metadata.Annex.ValBarcodeTesting val_barcode_testing
    {
      get { return _val_barcode_testing; }
      set { _val_barcode_testing = value; OnPropertyChanged("val_barcode_testing"); }
    }
    
    /// <summary>
    /// Like the other members, replacing this reference notifies listeners, but mutating the object
    /// it points to does not.
    /// </summary>
    private Pb.Metadata.Annex.RegionProposerDiagnostics _region_proposer_diagnostics = default(Pb.Metadata.Annex.RegionProposerDiagnostics);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"region_proposer_diagnostics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Metadata.Annex.RegionProposerDiagnostics region_proposer_diagnostics
    {
      get { return _region_proposer_diagnostics; }
      set { _region_proposer_diagnostics = value; OnPropertyChanged("region_proposer_diagnostics"); }
    }
    
    private Pb.Metadata.Annex.CameraCalibratorDiagnostics _camera_calibrator_diagnostics = default(Pb.Metadata.Annex.CameraCalibratorDiagnostics);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"camera_calibrator_diagnostics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Metadata.Annex.CameraCalibratorDiagnostics camera_calibrator_diagnostics
    {
      get { return _camera_calibrator_diagnostics; }
      set { _camera_calibrator_diagnostics = value; OnPropertyChanged("camera_calibrator_diagnostics"); }
    }
    
    /// <summary>
    /// Field 9 links to ThermalDiagnostics, so calibration samples reach this object only through
    /// this reference.
    /// </summary>
    private Pb.Metadata.Annex.ThermalDiagnostics _thermal_diagnostics = default(Pb.Metadata.Annex.ThermalDiagnostics);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"thermal_diagnostics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Metadata.Annex.ThermalDiagnostics thermal_diagnostics
    {
      get { return _thermal_diagnostics; }
      set { _thermal_diagnostics = value; OnPropertyChanged("thermal_diagnostics"); }
    }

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
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// Pairs a DataRef with three optional unsigned dimensions. Unlike the float messages above, each
  /// dimension carries an explicit protobuf member number.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FullSegmentationMask")]
  public class FullSegmentationMask : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool widthSpecified {
      get {return _width != null;}
      // Turning the flag on while unset stores 0u. Turning it off clears width, and serialization
      // then skips it.
      set {if(value == (_width==null)){_width = value ? width : (uint?)null;}}
    }
    /// <summary>
    /// protobuf-net calls this by name for the width member, so an explicitly assigned 0 is written
    /// to the output while an unset width is left out.
    /// </summary>
    private bool ShouldSerializewidth() {return widthSpecified;}
    private void Resetwidth() {widthSpecified=false;}
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool heightSpecified {
      get {return _height != null;}
      set {if(value == (_height==null)){_height = value ? height : (uint?)null;}}
    }
    private bool ShouldSerializeheight() {return heightSpecified;}
    private void Resetheight() {heightSpecified=false;}
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool strideSpecified {
      get {return _stride != null;}
      set {if(value == (_stride==null)){_stride = value ? stride : (uint?)null;}}
    }
    private bool ShouldSerializestride() {return strideSpecified;}
    private void Resetstride() {strideSpecified=false;}
    /// <summary>
    /// Field 1 holds a reference to the mask data, null by default. Setting it does not affect
    /// width, height or stride.
    /// </summary>
    private Pb.Metadata.Annex.DataRef _segmentation_mask = default(Pb.Metadata.Annex.DataRef);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"segmentation_mask", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Metadata.Annex.DataRef segmentation_mask
    {
      get { return _segmentation_mask; }
      set { _segmentation_mask = value; OnPropertyChanged("segmentation_mask"); }
    }

    /// <summary>
    /// These three nullable fields are what the ShouldSerialize methods test, so null here means
    /// the value is left out of the output.
    /// </summary>
    private uint? _width;

    private uint? _height;

    private uint? _stride;

    public FullSegmentationMask() {}

    /// <summary>
    /// TwosComplement writes the unsigned value as a plain varint. Example: a width of 640 is
    /// written as two bytes, and only when widthSpecified is true.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"width", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint width { get {return _width ?? default(uint);} set {_width = value; OnPropertyChanged("width");} }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint height { get {return _height ?? default(uint);} set {_height = value; OnPropertyChanged("height");} }

    /// <summary>
    /// The setter stores any unsigned value. It does not check stride against width, height or the
    /// referenced mask data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stride", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint stride { get {return _stride ?? default(uint);} set {_stride = value; OnPropertyChanged("stride");} }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    /// <summary>
    /// Unknown fields read into this mask message are kept in extensionObject and not on its
    /// parent, so each message owns its own extension data.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }

}
