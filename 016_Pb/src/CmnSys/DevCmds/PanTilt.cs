/*
 * Defines the protobuf-net message contracts for pan, tilt and zoom move commands, and raises
 * INotifyPropertyChanged when a property is assigned. PanTiltVector and ZoomVector carry the raw
 * numbers. Each Position or Speed message pairs one of those vectors with an enum saying which
 * coordinate space the numbers are in. PanTiltRequest and ZoomRequest each bundle a position with
 * a speed, and the three PTZ request messages at the top combine them. Every scalar field keeps a
 * nullable backing value, so "absent" and "zero" stay distinct on the wire. Each message also
 * keeps an extension object that holds fields this contract does not declare.
 */
namespace Pb.CmnSys.DevCmds {

  /// <summary>
  /// Carries one pan and one tilt value as protobuf fields 1 and 2. Each field can be present or
  /// absent on its own, so a sender can move one axis and leave the other unset.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PanTiltVector")]
  public class PanTiltVector : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    /// <summary>
    /// A null value means the field was never set or was cleared, and it is then left out of the
    /// output. Any non-null value, including 0f, is written.
    /// </summary>
    private float? _pan;
    /// <summary>
    /// FixedSize on a float is the standard protobuf 32-bit fixed encoding, so each present float
    /// costs four bytes plus its tag.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"pan", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float pan
    {
      // Reading an absent pan gives 0f, so callers that must tell "not sent" from "sent as zero"
      // have to check panSpecified instead of the value.
      get { return _pan ?? default(float); }
      // Assigning any value, 0f included, marks the field present and raises PropertyChanged for
      // "pan".
      set { _pan = value; OnPropertyChanged("pan"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool panSpecified
    {
      get { return _pan != null; }
      // The setter acts only when the requested state differs from the current one. Example: pan
      // unset, panSpecified = true stores this.pan, which is 0f, so pan becomes present with value
      // 0. pan = 5, panSpecified = false nulls it and drops the 5. Setting it to its current state
      // changes nothing. This path never raises PropertyChanged.
      set { if (value == (_pan == null)) _pan = value ? this.pan : (float?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize* and Reset* by name. They must stay private,
    /// parameterless and named exactly after the property, or absent fields start being written as
    /// zeros.
    /// </summary>
    private bool ShouldSerializepan() { return panSpecified; }
    private void Resetpan() { panSpecified = false; }
    
    private float? _tilt;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"tilt", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float tilt
    {
      get { return _tilt ?? default(float); }
      // The tilt setter raises PropertyChanged for "tilt" only. A pan change and a tilt change
      // arrive as separate notifications.
      set { _tilt = value; OnPropertyChanged("tilt"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool tiltSpecified
    {
      get { return _tilt != null; }
      // Works the same way as panSpecified: turning it on while unset stores 0f, and turning it
      // off discards the stored tilt.
      set { if (value == (_tilt == null)) _tilt = value ? this.tilt : (float?)null; }
    }
    private bool ShouldSerializetilt() { return tiltSpecified; }
    private void Resettilt() { tiltSpecified = false; }
    
    /// <summary>
    /// Stays null until protobuf-net asks for it with createIfMissing set. It then keeps unknown
    /// fields read from the wire, so they are written back out when the message is serialized
    /// again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Notification is skipped when there are no subscribers. The event argument carries only the
      // property name, and handlers must read the new value from the sender.
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Implemented explicitly, so it is reachable only through an IExtensible reference.
    /// Extensible.GetExtensionObject fills the field by ref, which is why the field must stay a
    /// plain field and not a property.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single-axis counterpart of PanTiltVector. Its zoom field is field 1 and uses the same
  /// present/absent handling.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ZoomVector")]
  public class ZoomVector : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    private float? _zoom;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"zoom", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float zoom
    {
      // An absent zoom reads as 0f. Use zoomSpecified to tell an unsent zoom from an explicit
      // zero.
      get { return _zoom ?? default(float); }
      set { _zoom = value; OnPropertyChanged("zoom"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool zoomSpecified
    {
      get { return _zoom != null; }
      // Turning zoomSpecified on while unset stores 0f as a real value, and that zero is then
      // sent.
      set { if (value == (_zoom == null)) _zoom = value ? this.zoom : (float?)null; }
    }
    private bool ShouldSerializezoom() { return zoomSpecified; }
    private void Resetzoom() { zoomSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Gives a pan/tilt vector meaning as a position by pairing it with the space its numbers are
  /// measured in.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PanTiltPosition")]
  public class PanTiltPosition : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    /// <summary>
    /// Message-typed fields have no Specified flag. Null is the only way to mark them absent, and a
    /// null vector is simply not written.
    /// </summary>
    private PanTiltVector _panTiltVector;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"panTiltVector", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PanTiltVector panTiltVector
    {
      get { return _panTiltVector; }
      // Replacing the vector raises PropertyChanged here. Edits to pan or tilt inside the assigned
      // vector raise events only on the vector itself, because this class does not subscribe to
      // them.
      set { _panTiltVector = value; OnPropertyChanged("panTiltVector"); }
    }
    
    /// <summary>
    /// The enum is nullable, so "not sent" stays distinct from any enum member, including the
    /// unknown one.
    /// </summary>
    private Pb.CmnSys.DevCmds.PanTiltPositionSpace? _panTiltPositionSpace;
    /// <summary>
    /// TwosComplement writes the enum's integer value as a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"panTiltPositionSpace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.DevCmds.PanTiltPositionSpace panTiltPositionSpace
    {
      // An absent space reads as PT_POSITION_UNKNOWN. Receivers that treat that member as a real
      // choice cannot tell it from a missing field without panTiltPositionSpaceSpecified.
      get { return _panTiltPositionSpace ?? Pb.CmnSys.DevCmds.PanTiltPositionSpace.PT_POSITION_UNKNOWN; }
      set { _panTiltPositionSpace = value; OnPropertyChanged("panTiltPositionSpace"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool panTiltPositionSpaceSpecified
    {
      get { return _panTiltPositionSpace != null; }
      // Turning this on while unset stores PT_POSITION_UNKNOWN as an explicit value, and that
      // value is then serialized.
      set { if (value == (_panTiltPositionSpace == null)) _panTiltPositionSpace = value ? this.panTiltPositionSpace : (Pb.CmnSys.DevCmds.PanTiltPositionSpace?)null; }
    }
    private bool ShouldSerializepanTiltPositionSpace() { return panTiltPositionSpaceSpecified; }
    private void ResetpanTiltPositionSpace() { panTiltPositionSpaceSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Zoom counterpart of PanTiltPosition: one ZoomVector plus the space its value is measured in.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ZoomPosition")]
  public class ZoomPosition : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    private ZoomVector _zoomVector;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"zoomVector", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ZoomVector zoomVector
    {
      get { return _zoomVector; }
      // A null zoomVector leaves field 1 out entirely. A ZoomVector whose zoom is unset is still
      // written, as an empty nested message.
      set { _zoomVector = value; OnPropertyChanged("zoomVector"); }
    }
    
    private Pb.CmnSys.DevCmds.ZoomPositionSpace? _zoomPositionSpace;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"zoomPositionSpace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.DevCmds.ZoomPositionSpace zoomPositionSpace
    {
      // An unset space reads as Z_POSITION_UNKNOWN. Check zoomPositionSpaceSpecified to see
      // whether it was actually sent.
      get { return _zoomPositionSpace ?? Pb.CmnSys.DevCmds.ZoomPositionSpace.Z_POSITION_UNKNOWN; }
      set { _zoomPositionSpace = value; OnPropertyChanged("zoomPositionSpace"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool zoomPositionSpaceSpecified
    {
      get { return _zoomPositionSpace != null; }
      set { if (value == (_zoomPositionSpace == null)) _zoomPositionSpace = value ? this.zoomPositionSpace : (Pb.CmnSys.DevCmds.ZoomPositionSpace?)null; }
    }
    private bool ShouldSerializezoomPositionSpace() { return zoomPositionSpaceSpecified; }
    private void ResetzoomPositionSpace() { zoomPositionSpaceSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reuses PanTiltVector, here read as speeds, tagged with a speed space instead of a position
  /// space. The vector type alone does not say which meaning applies; the containing message does.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PanTiltSpeed")]
  public class PanTiltSpeed : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    private PanTiltVector _panTiltVector;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"panTiltVector", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PanTiltVector panTiltVector
    {
      get { return _panTiltVector; }
      set { _panTiltVector = value; OnPropertyChanged("panTiltVector"); }
    }
    
    private Pb.CmnSys.DevCmds.PanTiltSpeedSpace? _panTiltSpeedSpace;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"panTiltSpeedSpace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.DevCmds.PanTiltSpeedSpace panTiltSpeedSpace
    {
      // PT_SPEED_UNKNOWN is only the fallback for an unset field. Assigning it directly still
      // marks the field present.
      get { return _panTiltSpeedSpace ?? Pb.CmnSys.DevCmds.PanTiltSpeedSpace.PT_SPEED_UNKNOWN; }
      set { _panTiltSpeedSpace = value; OnPropertyChanged("panTiltSpeedSpace"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool panTiltSpeedSpaceSpecified
    {
      get { return _panTiltSpeedSpace != null; }
      // As with the other Specified setters, enabling this on an unset field stores
      // PT_SPEED_UNKNOWN explicitly.
      set { if (value == (_panTiltSpeedSpace == null)) _panTiltSpeedSpace = value ? this.panTiltSpeedSpace : (Pb.CmnSys.DevCmds.PanTiltSpeedSpace?)null; }
    }
    private bool ShouldSerializepanTiltSpeedSpace() { return panTiltSpeedSpaceSpecified; }
    private void ResetpanTiltSpeedSpace() { panTiltSpeedSpaceSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Speed form of the zoom axis, reusing ZoomVector for the value and adding a ZoomSpeedSpace.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ZoomSpeed")]
  public class ZoomSpeed : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    private ZoomVector _zoomVector;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"zoomVector", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ZoomVector zoomVector
    {
      get { return _zoomVector; }
      set { _zoomVector = value; OnPropertyChanged("zoomVector"); }
    }
    
    private Pb.CmnSys.DevCmds.ZoomSpeedSpace? _zoomSpeedSpace;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"zoomSpeedSpace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.DevCmds.ZoomSpeedSpace zoomSpeedSpace
    {
      // Falls back to Z_SPEED_UNKNOWN when the field was not sent.
      get { return _zoomSpeedSpace ?? Pb.CmnSys.DevCmds.ZoomSpeedSpace.Z_SPEED_UNKNOWN; }
      set { _zoomSpeedSpace = value; OnPropertyChanged("zoomSpeedSpace"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool zoomSpeedSpaceSpecified
    {
      get { return _zoomSpeedSpace != null; }
      set { if (value == (_zoomSpeedSpace == null)) _zoomSpeedSpace = value ? this.zoomSpeedSpace : (Pb.CmnSys.DevCmds.ZoomSpeedSpace?)null; }
    }
    private bool ShouldSerializezoomSpeedSpace() { return zoomSpeedSpaceSpecified; }
    private void ResetzoomSpeedSpace() { zoomSpeedSpaceSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Groups a target pan/tilt position with the speed for reaching it. Both are optional, and
  /// either one may be null on its own.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PanTiltRequest")]
  public class PanTiltRequest : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    private PanTiltPosition _panTiltPosition;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"panTiltPosition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PanTiltPosition panTiltPosition
    {
      get { return _panTiltPosition; }
      // Assigning a new position raises PropertyChanged here. Edits made inside an existing
      // position do not.
      set { _panTiltPosition = value; OnPropertyChanged("panTiltPosition"); }
    }
    
    private PanTiltSpeed _panTiltSpeed;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"panTiltSpeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PanTiltSpeed panTiltSpeed
    {
      get { return _panTiltSpeed; }
      // A null speed leaves field 2 out, so a receiver sees a position with no speed at all.
      set { _panTiltSpeed = value; OnPropertyChanged("panTiltSpeed"); }
    }
    
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Zoom equivalent of PanTiltRequest, with a ZoomPosition in field 1 and a ZoomSpeed in field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ZoomRequest")]
  public class ZoomRequest : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    private ZoomPosition _zoomPosition;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"zoomPosition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ZoomPosition zoomPosition
    {
      get { return _zoomPosition; }
      set { _zoomPosition = value; OnPropertyChanged("zoomPosition"); }
    }
    
    private ZoomSpeed _zoomSpeed;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"zoomSpeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ZoomSpeed zoomSpeed
    {
      get { return _zoomSpeed; }
      set { _zoomSpeed = value; OnPropertyChanged("zoomSpeed"); }
    }
    
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for a move carrying pan/tilt and zoom parts, each optional. A null part leaves that axis
  /// group out of the message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PTZAbsoluteMoveReq")]
  public class PTZAbsoluteMoveReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    private PanTiltRequest _panTiltRequest;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"panTiltRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PanTiltRequest panTiltRequest
    {
      get { return _panTiltRequest; }
      // Each level of nesting has its own PropertyChanged. Code watching this object sees only
      // whole-request replacements, not changes to the numbers underneath.
      set { _panTiltRequest = value; OnPropertyChanged("panTiltRequest"); }
    }
    
    private ZoomRequest _zoomRequest;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"zoomRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ZoomRequest zoomRequest
    {
      get { return _zoomRequest; }
      set { _zoomRequest = value; OnPropertyChanged("zoomRequest"); }
    }
    
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries speeds only, with no positions. Unlike the other two PTZ requests, it reuses the
  /// PanTiltSpeed and ZoomSpeed messages directly instead of going through the request wrappers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PTZContinuousMoveReq")]
  public class PTZContinuousMoveReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    private PanTiltSpeed _panTiltSpeed;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"panTiltSpeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PanTiltSpeed panTiltSpeed
    {
      get { return _panTiltSpeed; }
      set { _panTiltSpeed = value; OnPropertyChanged("panTiltSpeed"); }
    }
    
    private ZoomSpeed _zoomSpeed;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"zoomSpeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ZoomSpeed zoomSpeed
    {
      get { return _zoomSpeed; }
      set { _zoomSpeed = value; OnPropertyChanged("zoomSpeed"); }
    }
    
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has the same fields, numbers and types as PTZAbsoluteMoveReq. Protobuf does not write message
  /// names on the wire, so equal contents serialize to identical bytes, and the receiver must know
  /// from context which of the two it was sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PTZRelativeMoveReq")]
  public class PTZRelativeMoveReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    private PanTiltRequest _panTiltRequest;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"panTiltRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PanTiltRequest panTiltRequest
    {
      get { return _panTiltRequest; }
      set { _panTiltRequest = value; OnPropertyChanged("panTiltRequest"); }
    }
    
    private ZoomRequest _zoomRequest;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"zoomRequest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ZoomRequest zoomRequest
    {
      get { return _zoomRequest; }
      set { _zoomRequest = value; OnPropertyChanged("zoomRequest"); }
    }
    
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// The extension store is per instance, so unknown fields read into one request stay with that
    /// object and are not shared.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
