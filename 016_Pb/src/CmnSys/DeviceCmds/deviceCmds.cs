/*
 * Defines protobuf-net message contracts for pan, tilt and zoom commands. Single-axis
 * position/speed pairs and velocities sit alongside composite absolute and relative commands,
 * which nest per-axis position/speed messages next to enum values that choose a coordinate space.
 * Every scalar or enum field is kept in a nullable backing field, so "never set" differs from "set
 * to zero". Its XxxSpecified property and the private ShouldSerialize/Reset pair expose that
 * presence to serializers and designers. Each property setter raises PropertyChanged for data
 * binding, and each class keeps an extension object where protobuf-net stores unrecognized fields
 * so they survive a read-and-write round trip.
 */
namespace Pb.CmnSys.DeviceCmds {
  using ProtoBuf = global::ProtoBuf;
  using System.ComponentModel;
  using System.Xml.Serialization;
  
  
  /// <summary>
  /// Tilt target plus tilt speed, both optional 32-bit floats. The pan-tilt commands below nest it
  /// as their field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"TiltPositionSpeed")]
  public class TiltPositionSpeed : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null means the tilt position was never set or has been cleared; protobuf-net then omits
    /// field 1, and readers see 0 through the property.
    /// </summary>
    private float? _tiltPosition;
    /// <summary>
    /// Field number 1 is the wire identity, so renumbering breaks compatibility with data encoded
    /// elsewhere. FixedSize writes the float as four raw bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tiltPosition", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float tiltPosition
    {
      // Unset reads as 0, so a zero here does not tell "tilt to 0" apart from "no tilt given";
      // check tiltPositionSpecified for that.
      get { return _tiltPosition ?? default(float); }
      // Any assignment, even of the current value, marks the field present and goes through
      // OnPropertyChanged.
      set { _tiltPosition = value; OnPropertyChanged("tiltPosition"); }
    }

    /// <summary>
    /// XmlIgnore and Browsable(false) keep this presence flag out of XML output and property grids.
    /// It only mirrors whether the backing field is null.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tiltPositionSpecified
    {
      get { return (_tiltPosition != null); }
      // Acts only when the request changes presence: value equals (field is null) exactly when
      // true is asked of an unset field or false of a set one. Example: unset, then set to true,
      // stores this.tiltPosition, which is 0, so field 1 is written as 0.0. Already set, true
      // keeps the stored value; false nulls it. No PropertyChanged is raised here.
      set { if (value == (_tiltPosition==null)) _tiltPosition = value ? this.tiltPosition : (float?)null; }
    }
    /// <summary>
    /// protobuf-net looks this method up by name through reflection to decide whether to write
    /// field 1, so it can stay private.
    /// </summary>
    private bool ShouldSerializetiltPosition() { return tiltPositionSpecified; }
    /// <summary>
    /// Follows the Reset naming pattern. Resetting returns the field to unset rather than to an
    /// explicit 0.
    /// </summary>
    private void ResettiltPosition() { tiltPositionSpecified = false; }
  
    /// <summary>
    /// Same presence scheme as _tiltPosition, for field 2.
    /// </summary>
    private float? _tiltSpeed;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tiltSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float tiltSpeed
    {
      get { return _tiltSpeed ?? default(float); }
      set { _tiltSpeed = value; OnPropertyChanged("tiltSpeed"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tiltSpeedSpecified
    {
      get { return (_tiltSpeed != null); }
      // Same rule as tiltPositionSpecified: switching presence on for an unset speed commits 0,
      // and switching it off drops the value.
      set { if (value == (_tiltSpeed==null)) _tiltSpeed = value ? this.tiltSpeed : (float?)null; }
    }
    private bool ShouldSerializetiltSpeed() { return tiltSpeedSpecified; }
    private void ResettiltSpeed() { tiltSpeedSpecified = false; }
    /// <summary>
    /// Raised by every property setter with that property's name; the Specified setters never raise
    /// it.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Virtual so subclasses can intercept notifications. It does nothing when there are no
    /// subscribers.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Holds fields read from the wire that this contract does not map, so they can be written back
    /// out unchanged.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation used by protobuf-net. With createIfMissing false it
    /// returns the stored object or null; with true it allocates one into extensionObject on first
    /// use.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pan velocity command: a single optional float at field 1, with the same presence and
  /// notification scheme as TiltPositionSpeed.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PanVelocity")]
  public class PanVelocity : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null until assigned; the getter then yields 0, which a receiver can tell from an explicit 0
    /// only through panVelocitySpecified.
    /// </summary>
    private float? _panVelocity;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"panVelocity", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float panVelocity
    {
      get { return _panVelocity ?? default(float); }
      set { _panVelocity = value; OnPropertyChanged("panVelocity"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool panVelocitySpecified
    {
      get { return (_panVelocity != null); }
      // Switching presence on for an unset value commits 0. Switching it off drops the value, and
      // field 1 is not written.
      set { if (value == (_panVelocity==null)) _panVelocity = value ? this.panVelocity : (float?)null; }
    }
    /// <summary>
    /// Consulted by protobuf-net before writing field 1.
    /// </summary>
    private bool ShouldSerializepanVelocity() { return panVelocitySpecified; }
    private void ResetpanVelocity() { panVelocitySpecified = false; }
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Tilt counterpart of PanVelocity: one optional float at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"TiltVelocity")]
  public class TiltVelocity : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    private float? _tiltVelocity;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tiltVelocity", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float tiltVelocity
    {
      // Returns 0 while unset; tiltVelocitySpecified distinguishes that from a stored 0.
      get { return _tiltVelocity ?? default(float); }
      set { _tiltVelocity = value; OnPropertyChanged("tiltVelocity"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tiltVelocitySpecified
    {
      get { return (_tiltVelocity != null); }
      // True on an unset field stores 0; false clears whatever value was held.
      set { if (value == (_tiltVelocity==null)) _tiltVelocity = value ? this.tiltVelocity : (float?)null; }
    }
    private bool ShouldSerializetiltVelocity() { return tiltVelocitySpecified; }
    private void ResettiltVelocity() { tiltVelocitySpecified = false; }
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Unmapped wire fields, lazily created through the interface method below.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Absolute pan-tilt command. Fields 1 and 2 hold nested per-axis position/speed messages, and
  /// fields 3 and 4 hold enums naming the coordinate spaces for those numbers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PanTiltAbsolute")]
  public class PanTiltAbsolute : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Reference-typed fields have no Specified companion: null means absent, and protobuf-net
    /// writes nothing for a null member.
    /// </summary>
    private PanPositionSpeed _panPositionSpeed;
    /// <summary>
    /// DataFormat.Default encodes the nested message as a length-prefixed sub-message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"panPositionSpeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(PanPositionSpeed))]
    public PanPositionSpeed panPositionSpeed
    {
      get { return _panPositionSpeed; }
      set { _panPositionSpeed = value; OnPropertyChanged("panPositionSpeed"); }
    }

    /// <summary>
    /// Reuses TiltPositionSpeed from above. Each axis message may be null independently of the
    /// other.
    /// </summary>
    private TiltPositionSpeed _tiltPositionSpeed;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tiltPositionSpeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(TiltPositionSpeed))]
    public TiltPositionSpeed tiltPositionSpeed
    {
      get { return _tiltPositionSpeed; }
      set { _tiltPositionSpeed = value; OnPropertyChanged("tiltPositionSpeed"); }
    }

    /// <summary>
    /// Nullable enum, so "unset" stays distinct from the UNKNOWN member that the getter falls back
    /// to.
    /// </summary>
    private Pb.CmnSys.PtzSpaces.PanTiltAbsolutePositionSpace? _panTiltPositionSpace;
    /// <summary>
    /// TwosComplement writes the enum's integer value as a plain varint, the usual protobuf enum
    /// encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"panTiltPositionSpace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.PtzSpaces.PanTiltAbsolutePositionSpace panTiltPositionSpace
    {
      // When unset, this reports PT_ABSOLUTE_POSITION_SPACE_UNKNOWN. An explicitly assigned
      // UNKNOWN reads the same but is still written; only panTiltPositionSpaceSpecified tells the
      // two apart.
      get { return _panTiltPositionSpace ?? Pb.CmnSys.PtzSpaces.PanTiltAbsolutePositionSpace.PT_ABSOLUTE_POSITION_SPACE_UNKNOWN; }
      set { _panTiltPositionSpace = value; OnPropertyChanged("panTiltPositionSpace"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool panTiltPositionSpaceSpecified
    {
      get { return (_panTiltPositionSpace != null); }
      // Setting true on an unset field stores the UNKNOWN fallback, so field 3 is then written
      // with that value.
      set { if (value == (_panTiltPositionSpace==null)) _panTiltPositionSpace = value ? this.panTiltPositionSpace : (Pb.CmnSys.PtzSpaces.PanTiltAbsolutePositionSpace?)null; }
    }
    private bool ShouldSerializepanTiltPositionSpace() { return panTiltPositionSpaceSpecified; }
    private void ResetpanTiltPositionSpace() { panTiltPositionSpaceSpecified = false; }

    /// <summary>
    /// Speed-space counterpart of _panTiltPositionSpace at field 4, with the same unset and
    /// fallback rules.
    /// </summary>
    private Pb.CmnSys.PtzSpaces.PanTiltAbsoluteSpeedSpace? _panTiltSpeedSpace;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"panTiltSpeedSpace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.PtzSpaces.PanTiltAbsoluteSpeedSpace panTiltSpeedSpace
    {
      // Falls back to PT_ABSOLUTE_SPEED_SPACE_UNKNOWN while unset.
      get { return _panTiltSpeedSpace ?? Pb.CmnSys.PtzSpaces.PanTiltAbsoluteSpeedSpace.PT_ABSOLUTE_SPEED_SPACE_UNKNOWN; }
      set { _panTiltSpeedSpace = value; OnPropertyChanged("panTiltSpeedSpace"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool panTiltSpeedSpaceSpecified
    {
      get { return (_panTiltSpeedSpace != null); }
      // Presence toggles only on a real change; turning it on commits the UNKNOWN fallback.
      set { if (value == (_panTiltSpeedSpace==null)) _panTiltSpeedSpace = value ? this.panTiltSpeedSpace : (Pb.CmnSys.PtzSpaces.PanTiltAbsoluteSpeedSpace?)null; }
    }
    private bool ShouldSerializepanTiltSpeedSpace() { return panTiltSpeedSpaceSpecified; }
    private void ResetpanTiltSpeedSpace() { panTiltSpeedSpaceSpecified = false; }
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Absolute zoom command. All four fields are optional scalars: position and speed as floats, and
  /// their spaces as enums, with no nested messages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ZoomAbsolute")]
  public class ZoomAbsolute : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null means no zoom position; the getter then returns 0.
    /// </summary>
    private float? _zoomPosition;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"zoomPosition", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float zoomPosition
    {
      get { return _zoomPosition ?? default(float); }
      set { _zoomPosition = value; OnPropertyChanged("zoomPosition"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool zoomPositionSpecified
    {
      get { return (_zoomPosition != null); }
      set { if (value == (_zoomPosition==null)) _zoomPosition = value ? this.zoomPosition : (float?)null; }
    }
    private bool ShouldSerializezoomPosition() { return zoomPositionSpecified; }
    private void ResetzoomPosition() { zoomPositionSpecified = false; }
  
    /// <summary>
    /// Optional zoom speed at field 2, following the same null-means-absent rule.
    /// </summary>
    private float? _zoomSpeed;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"zoomSpeed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float zoomSpeed
    {
      get { return _zoomSpeed ?? default(float); }
      set { _zoomSpeed = value; OnPropertyChanged("zoomSpeed"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool zoomSpeedSpecified
    {
      get { return (_zoomSpeed != null); }
      // Switching presence on for an unset speed commits 0 and makes field 2 appear in the output.
      set { if (value == (_zoomSpeed==null)) _zoomSpeed = value ? this.zoomSpeed : (float?)null; }
    }
    private bool ShouldSerializezoomSpeed() { return zoomSpeedSpecified; }
    private void ResetzoomSpeed() { zoomSpeedSpecified = false; }
  
    /// <summary>
    /// Enum at field 3; null keeps it off the wire.
    /// </summary>
    private Pb.CmnSys.PtzSpaces.ZoomAbsolutePositionSpace? _zoomPositionSpace;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"zoomPositionSpace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.PtzSpaces.ZoomAbsolutePositionSpace zoomPositionSpace
    {
      // Falls back to Z_ABSOLUTE_POSITION_SPACE_UNKNOWN while unset.
      get { return _zoomPositionSpace ?? Pb.CmnSys.PtzSpaces.ZoomAbsolutePositionSpace.Z_ABSOLUTE_POSITION_SPACE_UNKNOWN; }
      set { _zoomPositionSpace = value; OnPropertyChanged("zoomPositionSpace"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool zoomPositionSpaceSpecified
    {
      get { return (_zoomPositionSpace != null); }
      set { if (value == (_zoomPositionSpace==null)) _zoomPositionSpace = value ? this.zoomPositionSpace : (Pb.CmnSys.PtzSpaces.ZoomAbsolutePositionSpace?)null; }
    }
    private bool ShouldSerializezoomPositionSpace() { return zoomPositionSpaceSpecified; }
    private void ResetzoomPositionSpace() { zoomPositionSpaceSpecified = false; }

    /// <summary>
    /// Enum at field 4 naming the speed space, with the same nullable presence tracking.
    /// </summary>
    private Pb.CmnSys.PtzSpaces.ZoomAbsoluteSpeedSpace? _zoomSpeedSpace;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"zoomSpeedSpace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.PtzSpaces.ZoomAbsoluteSpeedSpace zoomSpeedSpace
    {
      get { return _zoomSpeedSpace ?? Pb.CmnSys.PtzSpaces.ZoomAbsoluteSpeedSpace.Z_ABSOLUTE_SPEED_SPACE_UNKNOWN; }
      set { _zoomSpeedSpace = value; OnPropertyChanged("zoomSpeedSpace"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool zoomSpeedSpaceSpecified
    {
      get { return (_zoomSpeedSpace != null); }
      // Turning presence on for an unset field stores Z_ABSOLUTE_SPEED_SPACE_UNKNOWN, which is
      // then serialized.
      set { if (value == (_zoomSpeedSpace==null)) _zoomSpeedSpace = value ? this.zoomSpeedSpace : (Pb.CmnSys.PtzSpaces.ZoomAbsoluteSpeedSpace?)null; }
    }
    private bool ShouldSerializezoomSpeedSpace() { return zoomSpeedSpaceSpecified; }
    private void ResetzoomSpeedSpace() { zoomSpeedSpaceSpecified = false; }
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same field numbers and nested message types as PanTiltAbsolute, but fields 3 and 4 use the
  /// relative space enums. Apart from enum values the two encode identically, and protobuf bytes
  /// carry no type name, so the receiver must already know which type it is decoding.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"PanTiltRelative")]
  public class PanTiltRelative : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Same nested message type as in the absolute command; null leaves field 1 out.
    /// </summary>
    private PanPositionSpeed _panPositionSpeed;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"panPositionSpeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(PanPositionSpeed))]
    public PanPositionSpeed panPositionSpeed
    {
      get { return _panPositionSpeed; }
      set { _panPositionSpeed = value; OnPropertyChanged("panPositionSpeed"); }
    }

    /// <summary>
    /// Tilt part at field 2, independent of the pan part above.
    /// </summary>
    private TiltPositionSpeed _tiltPositionSpeed;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tiltPositionSpeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(TiltPositionSpeed))]
    public TiltPositionSpeed tiltPositionSpeed
    {
      get { return _tiltPositionSpeed; }
      set { _tiltPositionSpeed = value; OnPropertyChanged("tiltPositionSpeed"); }
    }

    /// <summary>
    /// Nullable relative position space, field 3.
    /// </summary>
    private Pb.CmnSys.PtzSpaces.PanTiltRelativePositionSpace? _panTiltPositionSpace;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"panTiltPositionSpace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.PtzSpaces.PanTiltRelativePositionSpace panTiltPositionSpace
    {
      // Unset reads as PT_RELATIVE_POSITION_SPACE_UNKNOWN.
      get { return _panTiltPositionSpace ?? Pb.CmnSys.PtzSpaces.PanTiltRelativePositionSpace.PT_RELATIVE_POSITION_SPACE_UNKNOWN; }
      set { _panTiltPositionSpace = value; OnPropertyChanged("panTiltPositionSpace"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool panTiltPositionSpaceSpecified
    {
      get { return (_panTiltPositionSpace != null); }
      // True on an unset field commits the UNKNOWN fallback; false removes field 3 from the
      // output.
      set { if (value == (_panTiltPositionSpace==null)) _panTiltPositionSpace = value ? this.panTiltPositionSpace : (Pb.CmnSys.PtzSpaces.PanTiltRelativePositionSpace?)null; }
    }
    private bool ShouldSerializepanTiltPositionSpace() { return panTiltPositionSpaceSpecified; }
    private void ResetpanTiltPositionSpace() { panTiltPositionSpaceSpecified = false; }

    /// <summary>
    /// Nullable relative speed space, field 4.
    /// </summary>
    private Pb.CmnSys.PtzSpaces.PanTiltRelativeSpeedSpace? _panTiltSpeedSpace;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"panTiltSpeedSpace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.PtzSpaces.PanTiltRelativeSpeedSpace panTiltSpeedSpace
    {
      // Unset reads as PT_RELATIVE_SPEED_SPACE_UNKNOWN.
      get { return _panTiltSpeedSpace ?? Pb.CmnSys.PtzSpaces.PanTiltRelativeSpeedSpace.PT_RELATIVE_SPEED_SPACE_UNKNOWN; }
      set { _panTiltSpeedSpace = value; OnPropertyChanged("panTiltSpeedSpace"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool panTiltSpeedSpaceSpecified
    {
      get { return (_panTiltSpeedSpace != null); }
      // Changes presence only when the requested state differs from the current one.
      set { if (value == (_panTiltSpeedSpace==null)) _panTiltSpeedSpace = value ? this.panTiltSpeedSpace : (Pb.CmnSys.PtzSpaces.PanTiltRelativeSpeedSpace?)null; }
    }
    private bool ShouldSerializepanTiltSpeedSpace() { return panTiltSpeedSpaceSpecified; }
    private void ResetpanTiltSpeedSpace() { panTiltSpeedSpaceSpecified = false; }
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Preserves unmapped wire fields for round trips, created on demand by protobuf-net.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
