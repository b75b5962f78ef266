/*
 * Defines protobuf-net message contracts for cell anomalies, anomaly profiles, a container that
 * groups anomalies with optional diagnostics, classified objects, points and polygons, facet and
 * tag string pairs, and keywords. protobuf-net reads and writes the members marked ProtoMember by
 * field number, and every value property setter raises PropertyChanged so listeners are notified.
 * Optional fields keep a nullable backing field, so "never set" and "set to zero" stay distinct,
 * and the matching Specified, ShouldSerialize and Reset members let serializers query or clear
 * that presence. Messages nest through list and object members: UnusualContainer holds Anomaly
 * entries and an UnusualDiagnosticData, and Polygon holds Points. Every class also keeps an
 * extension object through IExtensible, so fields it does not declare can be carried along.
 */
namespace Pb.Media
{
  /// <summary>
  /// All five fields are optional, and field number 4 is not declared, so an incoming field 4 maps
  /// to no property and, like any undeclared field, is kept in the extension object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CellAnomaly")]
  public class CellAnomaly : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Leaves every backing field null, so a fresh instance reports every field as not specified
    /// and writes an empty message.
    /// </summary>
    public CellAnomaly() {}
    /// <summary>
    /// FixedSize on a float selects the 32-bit fixed wire encoding, so the value always costs four
    /// bytes regardless of magnitude.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"center_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float center_x {
      // Reads back 0 when the field was never set, so callers who must tell "absent" from "zero"
      // have to check center_xSpecified instead of the value.
      get { return _center_x ?? default(float); }
      // Any assignment, 0 included, makes the field present; the change event fires even when the
      // new value equals the old one.
      set { _center_x = value; OnPropertyChanged("center_x"); }
    }
    
    /// <summary>
    /// Hidden from XML serialization and from property grids; this flag is only a presence switch
    /// over the nullable backing field.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool center_xSpecified
    {
      // True exactly when a value has been stored, either by assignment or because a deserialized
      // message carried field 1.
      get { return _center_x != null; }
      // Acts only when the request differs from the current state: setting true on an absent field
      // stores the getter's default, so null becomes 0f, while setting false on a present field
      // drops it back to null; no change event is raised either way.
      set { if (value == (_center_x == null)) _center_x = value ? this.center_x : (float?)null; }
    }
    /// <summary>
    /// protobuf-net consults this by naming convention before writing field 1, so an absent field
    /// is left off the wire entirely.
    /// </summary>
    private bool ShouldSerializecenter_x() => center_xSpecified;
    /// <summary>
    /// Clearing goes through the Specified setter, which nulls the backing field without raising
    /// PropertyChanged.
    /// </summary>
    private void Resetcenter_x() => center_xSpecified = false;

    /// <summary>
    /// Field 2 follows the same presence scheme as center_x: reading it while unset yields 0f, and
    /// writing any value, 0f included, marks it present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"center_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float center_y {
      get { return _center_y ?? default(float); }
      set { _center_y = value; OnPropertyChanged("center_y"); }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool center_ySpecified
    {
      get { return _center_y != null; }
      set { if (value == (_center_y == null)) _center_y = value ? this.center_y : (float?)null; }
    }
    private bool ShouldSerializecenter_y() => center_ySpecified;
    private void Resetcenter_y() => center_ySpecified = false;

    /// <summary>
    /// TwosComplement on a uint writes a plain varint, so a value such as 3 takes one byte, while
    /// values from 128 to 16383 take two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"anomaly_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint anomaly_type {
      // An absent anomaly_type and an explicit 0 both read as 0u here; anomaly_typeSpecified is
      // the only way to separate them.
      get { return _anomaly_type ?? default(uint); }
      set { _anomaly_type = value; OnPropertyChanged("anomaly_type"); }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool anomaly_typeSpecified
    {
      get { return _anomaly_type != null; }
      set { if (value == (_anomaly_type == null)) _anomaly_type = value ? this.anomaly_type : (uint?)null; }
    }
    private bool ShouldSerializeanomaly_type() => anomaly_typeSpecified;
    private void Resetanomaly_type() => anomaly_typeSpecified = false;

    /// <summary>
    /// Field numbers go 3 then 5; a member added later needs a number this message does not already
    /// use, and renumbering 5 or 6 would make existing data no longer map to these properties.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"motion_magnitude", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float motion_magnitude {
      get { return _motion_magnitude ?? default(float); }
      set { _motion_magnitude = value; OnPropertyChanged("motion_magnitude"); }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool motion_magnitudeSpecified
    {
      get { return _motion_magnitude != null; }
      set { if (value == (_motion_magnitude == null)) _motion_magnitude = value ? this.motion_magnitude : (float?)null; }
    }
    private bool ShouldSerializemotion_magnitude() => motion_magnitudeSpecified;
    private void Resetmotion_magnitude() => motion_magnitudeSpecified = false;

    /// <summary>
    /// Magnitude and direction are independent optional fields, so a message may carry one without
    /// the other; check both Specified flags before pairing them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"motion_direction", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float motion_direction {
      get { return _motion_direction ?? default(float); }
      set { _motion_direction = value; OnPropertyChanged("motion_direction"); }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool motion_directionSpecified
    {
      get { return _motion_direction != null; }
      set { if (value == (_motion_direction == null)) _motion_direction = value ? this.motion_direction : (float?)null; }
    }
    private bool ShouldSerializemotion_direction() => motion_directionSpecified;
    private void Resetmotion_direction() => motion_directionSpecified = false;
    
    /// <summary>
    /// Null in any of these fields is the single record of "not specified"; the public properties
    /// only translate it into a default on read.
    /// </summary>
    private float? _center_x;
    private float? _center_y;
    private uint? _anomaly_type;
    private float? _motion_magnitude;
    private float? _motion_direction;
    /// <summary>
    /// Holds data for fields this class does not declare; it stays null until protobuf-net asks for
    /// it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Raised by every value setter with the field's wire name, which here equals the property
    /// name, so bindings can match on it.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// With no subscribers the null-conditional call does nothing; being virtual, a subclass can
    /// intercept or suppress notifications.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

    /// <summary>
    /// Passes the field by reference so the library can create and store the extension object on
    /// first use when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// One optional varint field; when a containing UnusualContainer leaves diagnostics null, this
  /// message is not written at all.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnusualDiagnosticData")]
  public class UnusualDiagnosticData : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public UnusualDiagnosticData() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"learn_progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint learn_progress {
      // Reading 0 does not show that a progress of 0 was reported; only learn_progressSpecified
      // tells those two cases apart.
      get { return _learn_progress ?? default(uint); }
      set { _learn_progress = value; OnPropertyChanged("learn_progress"); }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool learn_progressSpecified
    {
      get { return _learn_progress != null; }
      set { if (value == (_learn_progress == null)) _learn_progress = value ? this.learn_progress : (uint?)null; }
    }
    private bool ShouldSerializelearn_progress() => learn_progressSpecified;
    private void Resetlearn_progress() => learn_progressSpecified = false;
    
    private uint? _learn_progress;
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Unlike the optional classes, fields 1 to 10 are required and backed by plain non-nullable
  /// fields, so there is no presence tracking: each of them is written on every serialization, even
  /// while it still holds 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AnomalyProfile")]
  public class AnomalyProfile : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public AnomalyProfile() {}
    
    /// <summary>
    /// IsRequired makes the serializer emit the field even at its default, so an id of 0 still
    /// produces a tag and a one-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong id
    {
      get { return _id; }
      set { _id = value; OnPropertyChanged("id"); }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"anomaly_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint anomaly_type
    {
      get { return _anomaly_type; }
      set { _anomaly_type = value; OnPropertyChanged("anomaly_type"); }
    }
    
    /// <summary>
    /// Nothing here checks a range, so any uint from 0 to 4294967295 is accepted and stored as
    /// given.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"rareness", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint rareness
    {
      get { return _rareness; }
      set { _rareness = value; OnPropertyChanged("rareness"); }
    }
    
    /// <summary>
    /// A required float, so four fixed bytes are written every time, even for 0f.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"size", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float size
    {
      get { return _size; }
      set { _size = value; OnPropertyChanged("size"); }
    }
    
    /// <summary>
    /// FixedSize on a long selects the 64-bit fixed encoding, so each timestamp always takes eight
    /// bytes; a negative value does not grow to the ten bytes it would need as a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"time_first_seen", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long time_first_seen
    {
      get { return _time_first_seen; }
      set { _time_first_seen = value; OnPropertyChanged("time_first_seen"); }
    }
    
    /// <summary>
    /// No code ties time_last_seen to time_first_seen; any ordering between the two is up to
    /// whoever fills the profile.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"time_last_seen", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long time_last_seen
    {
      get { return _time_last_seen; }
      set { _time_last_seen = value; OnPropertyChanged("time_last_seen"); }
    }
    
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"rareness_speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint rareness_speed
    {
      get { return _rareness_speed; }
      set { _rareness_speed = value; OnPropertyChanged("rareness_speed"); }
    }
    
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"rareness_direction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint rareness_direction
    {
      get { return _rareness_direction; }
      set { _rareness_direction = value; OnPropertyChanged("rareness_direction"); }
    }
    
    /// <summary>
    /// Each of the ten required setters raises its own change event, so filling a profile field by
    /// field fires ten notifications.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"rareness_presence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint rareness_presence
    {
      get { return _rareness_presence; }
      set { _rareness_presence = value; OnPropertyChanged("rareness_presence"); }
    }
    
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"rareness_absence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint rareness_absence
    {
      get { return _rareness_absence; }
      set { _rareness_absence = value; OnPropertyChanged("rareness_absence"); }
    }
    /// <summary>
    /// A repeated field with no required flag: an empty list writes nothing, and each NormRectangle
    /// is written as its own field 11 entry, in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, Name=@"bounding_rect_histories", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NormRectangle> bounding_rect_histories { get; } = new global::System.Collections.Generic.List<NormRectangle>();
    
    /// <summary>
    /// Plain value fields mean a fresh profile reads 0 everywhere until assigned, with no way to
    /// tell unset from zero.
    /// </summary>
    private ulong _id;
    private uint _anomaly_type;
    private uint _rareness;
    private float _size;
    private long _time_first_seen;
    private long _time_last_seen;
    private uint _rareness_speed;
    private uint _rareness_direction;
    private uint _rareness_presence;
    private uint _rareness_absence;
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Groups two optional float cell dimensions, a repeated list of Anomaly messages and an optional
  /// nested diagnostics message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnusualContainer")]
  public class UnusualContainer : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public UnusualContainer() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cell_width", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float cell_width
    {
      // An unset width reads 0f; code that divides by cell_width should test cell_widthSpecified
      // first, since dividing by 0f yields infinity or NaN.
      get { return _cell_width ?? default(float); }
      set { _cell_width = value; OnPropertyChanged("cell_width"); }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cell_widthSpecified
    {
      get { return _cell_width != null; }
      set { if (value == (_cell_width == null)) _cell_width = value ? this.cell_width : (float?)null; }
    }
    private bool ShouldSerializecell_width() => cell_widthSpecified;
    private void Resetcell_width() => cell_widthSpecified = false;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cell_height", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float cell_height
    {
      get { return _cell_height ?? default(float); }
      set { _cell_height = value; OnPropertyChanged("cell_height"); }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cell_heightSpecified
    {
      get { return _cell_height != null; }
      set { if (value == (_cell_height == null)) _cell_height = value ? this.cell_height : (float?)null; }
    }
    private bool ShouldSerializecell_height() => cell_heightSpecified;
    private void Resetcell_height() => cell_heightSpecified = false;
    /// <summary>
    /// Anomaly entries are written one per field 3 record, in list order; the list is never null
    /// and is filled in place on deserialization.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"anomalies", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Anomaly> anomalies { get; } = new global::System.Collections.Generic.List<Anomaly>();
    
    /// <summary>
    /// A null diagnostics is not written, and reading a message without field 4 leaves it null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"diagnostics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public UnusualDiagnosticData diagnostics
    {
      get { return _diagnostics; }
      // Replacing the reference raises a change event, but edits inside the nested
      // UnusualDiagnosticData raise events only on that object, not on the container.
      set { _diagnostics = value; OnPropertyChanged("diagnostics"); }
    }
    
    private float? _cell_width;
    private float? _cell_height;
    private UnusualDiagnosticData _diagnostics;
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Two optional unsigned varints, each with its own nullable presence, so an object can carry a
  /// subclass without an id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClassifiedObject")]
  public class ClassifiedObject : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public ClassifiedObject() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"object_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint object_id
    {
      get { return _object_id ?? default(uint); }
      set { _object_id = value; OnPropertyChanged("object_id"); }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool object_idSpecified
    {
      get { return _object_id != null; }
      set { if (value == (_object_id == null)) _object_id = value ? this.object_id : (uint?)null; }
    }
    private bool ShouldSerializeobject_id() => object_idSpecified;
    private void Resetobject_id() => object_idSpecified = false;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"object_subclass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint object_subclass
    {
      get { return _object_subclass ?? default(uint); }
      set { _object_subclass = value; OnPropertyChanged("object_subclass"); }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool object_subclassSpecified
    {
      get { return _object_subclass != null; }
      set { if (value == (_object_subclass == null)) _object_subclass = value ? this.object_subclass : (uint?)null; }
    }
    private bool ShouldSerializeobject_subclass() => object_subclassSpecified;
    private void Resetobject_subclass() => object_subclassSpecified = false;
    
    private uint? _object_id;
    private uint? _object_subclass;
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Optional x and y in 32-bit fixed encoding; a point with only x set writes one five-byte field,
  /// one tag byte plus four data bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Point")]
  public class Point : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public Point() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float x {
      // An unset coordinate reads 0f, so a half-filled point looks like one lying on an axis
      // unless the Specified flags are checked.
      get { return _x ?? default(float); }
      set { _x = value; OnPropertyChanged("x"); }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool xSpecified
    {
      get { return _x != null; }
      set { if (value == (_x == null)) _x = value ? this.x : (float?)null; }
    }
    private bool ShouldSerializex() => xSpecified;
    private void Resetx() => xSpecified = false;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float y {
      get { return _y ?? default(float); }
      set { _y = value; OnPropertyChanged("y"); }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ySpecified
    {
      get { return _y != null; }
      set { if (value == (_y == null)) _y = value ? this.y : (float?)null; }
    }
    private bool ShouldSerializey() => ySpecified;
    private void Resety() => ySpecified = false;
    
    private float? _x;
    private float? _y;
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds only a repeated list of Point messages; list order is the order written and read, so
  /// vertex order survives a round trip.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Polygon")]
  public class Polygon : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public Polygon() {}
    [global::ProtoBuf.ProtoMember(1, Name=@"points", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Point> points { get; } = new global::System.Collections.Generic.List<Point>();
    
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// A pair of optional strings; unlike the numeric classes, an absent value can also come from
  /// assigning null through the property.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FacetTag")]
  public class FacetTag : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public FacetTag() {}
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"facet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string facet
    {
      // Returns an empty string when unset, so an absent facet and one set to empty read the same;
      // only facetSpecified tells them apart.
      get { return _facet ?? ""; }
      // Assigning null clears presence just as setting facetSpecified to false does, but it also
      // raises the change event.
      set { _facet = value; OnPropertyChanged("facet"); }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool facetSpecified
    {
      get { return _facet != null; }
      // Setting true on an absent string stores the empty string the getter returns, so the field
      // will then be written as a zero-length string.
      set { if (value == (_facet == null)) _facet = value ? this.facet : (string)null; }
    }
    private bool ShouldSerializefacet() => facetSpecified;
    private void Resetfacet() => facetSpecified = false;

    /// <summary>
    /// Behaves like facet on field 2; protobuf strings go on the wire length-prefixed in UTF-8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string tag
    {
      get { return _tag ?? ""; }
      set { _tag = value; OnPropertyChanged("tag"); }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tagSpecified
    {
      get { return _tag != null; }
      set { if (value == (_tag == null)) _tag = value ? this.tag : (string)null; }
    }
    private bool ShouldSerializetag() => tagSpecified;
    private void Resettag() => tagSpecified = false;
    
    private string _facet;
    private string _tag;
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Three optional unsigned varints, each with an independent presence flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Keyword")]
  public class Keyword : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public Keyword() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint label {
      get { return _label ?? default(uint); }
      set { _label = value; OnPropertyChanged("label"); }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool labelSpecified
    {
      get { return _label != null; }
      set { if (value == (_label == null)) _label = value ? this.label : (uint?)null; }
    }
    private bool ShouldSerializelabel() => labelSpecified;
    private void Resetlabel() => labelSpecified = false;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint type {
      get { return _type ?? default(uint); }
      set { _type = value; OnPropertyChanged("type"); }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool typeSpecified
    {
      get { return _type != null; }
      set { if (value == (_type == null)) _type = value ? this.type : (uint?)null; }
    }
    private bool ShouldSerializetype() => typeSpecified;
    private void Resettype() => typeSpecified = false;

    /// <summary>
    /// An absent version and a version of 0 both read as 0; versionSpecified is the only way to
    /// tell whether a sender supplied one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint version {
      get { return _version ?? default(uint); }
      set { _version = value; OnPropertyChanged("version"); }
    }
    
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool versionSpecified
    {
      get { return _version != null; }
      set { if (value == (_version == null)) _version = value ? this.version : (uint?)null; }
    }
    private bool ShouldSerializeversion() => versionSpecified;
    private void Resetversion() => versionSpecified = false;
    
    private uint? _label;
    private uint? _type;
    private uint? _version;
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

    /// <summary>
    /// Unknown fields kept in this extension object are written back out when the keyword is
    /// serialized again.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
