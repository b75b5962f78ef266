/*
 * Holds a relative iris command with four optional fields: a position step, a speed, and the enum
 * spaces they are measured in. Each value sits in a nullable backing field where null means
 * absent. The public property reads a default when the value is absent, and the matching Specified
 * property reports or toggles presence. The ShouldSerialize methods let protobuf-net skip absent
 * fields, and any fields the contract does not know are kept in the extension object.
 */
namespace Pb.CmnSys.DeviceCmds
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeviceCmdIrisRelative")]
  public class DeviceCmdIrisRelative : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    /// <summary>
    /// Null means the position was never set or was cleared, which is what separates an absent
    /// position from an explicit 0.
    /// </summary>
    private float? _position;
    /// <summary>
    /// FixedSize writes the float as four raw bytes rather than as a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float position
    {
      get { return _position ?? default(float); }
      // Raises PropertyChanged on every assignment, even when the new value equals the old one.
      set { _position = value; OnPropertyChanged("position"); }
    }
    /// <summary>
    /// The Specified setter acts only when asked to change presence: true on an absent field stores
    /// the default 0 through the getter, and false nulls it. Neither path raises PropertyChanged.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool positionSpecified { get { return _position != null; } set { if (value == (_position == null)) _position = value ? this.position : (float?)null; } }
    private bool ShouldSerializeposition() { return positionSpecified; }
    private void Resetposition() { positionSpecified = false; }

    private float? _speed;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float speed
    {
      get { return _speed ?? default(float); }
      set { _speed = value; OnPropertyChanged("speed"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool speedSpecified { get { return _speed != null; } set { if (value == (_speed == null)) _speed = value ? this.speed : (float?)null; } }
    private bool ShouldSerializespeed() { return speedSpecified; }
    private void Resetspeed() { speedSpecified = false; }

    private Pb.CmnSys.PtzSpaces.IrisRelativePositionSpace? _positionSpace;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"positionSpace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.PtzSpaces.IrisRelativePositionSpace positionSpace
    {
      // An absent space reads as the UNKNOWN member, so an unset space and an explicit UNKNOWN
      // look alike here; positionSpaceSpecified tells them apart.
      get { return _positionSpace ?? Pb.CmnSys.PtzSpaces.IrisRelativePositionSpace.IRIS_RELATIVE_POSITION_SPACE_UNKNOWN; }
      set { _positionSpace = value; OnPropertyChanged("positionSpace"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool positionSpaceSpecified { get { return _positionSpace != null; } set { if (value == (_positionSpace == null)) _positionSpace = value ? this.positionSpace : (Pb.CmnSys.PtzSpaces.IrisRelativePositionSpace?)null; } }
    private bool ShouldSerializepositionSpace() { return positionSpaceSpecified; }
    private void ResetpositionSpace() { positionSpaceSpecified = false; }

    private Pb.CmnSys.PtzSpaces.IrisRelativeSpeedSpace? _speedSpace;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"speedSpace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.PtzSpaces.IrisRelativeSpeedSpace speedSpace
    {
      get { return _speedSpace ?? Pb.CmnSys.PtzSpaces.IrisRelativeSpeedSpace.IRIS_RELATIVE_SPEED_SPACE_UNKNOWN; }
      set { _speedSpace = value; OnPropertyChanged("speedSpace"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool speedSpaceSpecified { get { return _speedSpace != null; } set { if (value == (_speedSpace == null)) _speedSpace = value ? this.speedSpace : (Pb.CmnSys.PtzSpaces.IrisRelativeSpeedSpace?)null; } }
    private bool ShouldSerializespeedSpace() { return speedSpaceSpecified; }
    private void ResetspeedSpace() { speedSpaceSpecified = false; }
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // The delegate is copied first so that a handler removed on another thread between the check
      // and the call cannot leave a null to invoke.
      var handler = PropertyChanged;
      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Passes the field by ref so the library can create and store the extension object when
    /// createIfMissing asks for one.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
