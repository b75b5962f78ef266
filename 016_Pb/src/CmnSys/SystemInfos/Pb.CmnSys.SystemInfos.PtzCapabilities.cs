/*
 * Defines a protobuf-net message contract for pan-tilt-zoom capabilities: one optional unsigned
 * flags field at tag 1, then twenty repeated lists of space descriptors at tags 2 to 21. The lists
 * come in four groups of five (pan-tilt, zoom, focus, iris), each group ordered absolute position,
 * absolute speed, continuous velocity, relative position, relative speed. The flags field records
 * whether it is present through a nullable backing field, and the serializers consult that
 * presence through the Specified, ShouldSerialize and Reset members. Each list is created once
 * with the object and filled in place, and only the flags setter raises PropertyChanged. The
 * extension object keeps fields the contract does not declare.
 */
namespace Pb.CmnSys.SystemInfos
{
  /// <summary>
  /// The contract name fixes the message name protobuf-net uses for this type, independent of the
  /// CLR class name, so renaming the class does not change it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PtzCapabilities")]
  public class PtzCapabilities : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Nothing happens here because every list is created by its field initializer, so no list
    /// property ever returns null, even on a freshly built or freshly deserialized object.
    /// </summary>
    public PtzCapabilities() {}
    
    /// <summary>
    /// Null means the flags field is absent, which is a different state from being present with the
    /// value 0.
    /// </summary>
    private uint? _cap_flags;
    /// <summary>
    /// Tag 1 is optional. With TwosComplement, the uint is written as a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cap_flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint cap_flags
    {
      // Reading an absent field yields 0, so this getter cannot tell absent from an explicit 0;
      // check cap_flagsSpecified for that.
      get { return _cap_flags ?? default(uint); }
      // Any assignment marks the field present, including 0, and raises PropertyChanged even when
      // the value is unchanged.
      set { _cap_flags = value; OnPropertyChanged("cap_flags"); }
    }
    /// <summary>
    /// These attributes keep the presence helper out of XML output and out of property grids, so
    /// only cap_flags itself is shown.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cap_flagsSpecified
    {
      // Present exactly when the backing field holds a value.
      get { return _cap_flags != null; }
      // Acts only when the requested state differs from the current one. Setting true while absent
      // stores this.cap_flags, which is 0 at that moment, so the field becomes present with 0.
      // Setting false while present stores null. Setting true while already present leaves the
      // value alone. Unlike the main setter, this raises no PropertyChanged.
      set { if (value == (_cap_flags == null)) _cap_flags = value ? this.cap_flags : (uint?)null; }
    }
    /// <summary>
    /// Found by naming convention through reflection, so being private does not hide it from the
    /// serializers. Renaming it would make them ignore presence.
    /// </summary>
    private bool ShouldSerializecap_flags() { return cap_flagsSpecified; }
    /// <summary>
    /// Returns the field to the absent state, after which cap_flags reads 0 again.
    /// </summary>
    private void Resetcap_flags() { cap_flagsSpecified = false; }
    
    /// <summary>
    /// Readonly, so the list instance is fixed for the object's lifetime. Deserialization and
    /// callers change its contents, never the reference.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.PanTiltAbsolutePositionSpace> _pan_tilt_absolute_position_space = new global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.PanTiltAbsolutePositionSpace>();
    /// <summary>
    /// Tags 2 to 21 follow the group order given above. Changing any tag number breaks
    /// compatibility with data already written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"pan_tilt_absolute_position_space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.PanTiltAbsolutePositionSpace> pan_tilt_absolute_position_space
    {
      // Getter only: adding or removing items raises no PropertyChanged, because that event is
      // tied solely to cap_flags.
      get { return _pan_tilt_absolute_position_space; }
    }
  
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.PanTiltAbsoluteSpeedSpace> _pan_tilt_absolute_speed_space = new global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.PanTiltAbsoluteSpeedSpace>();
    [global::ProtoBuf.ProtoMember(3, Name=@"pan_tilt_absolute_speed_space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.PanTiltAbsoluteSpeedSpace> pan_tilt_absolute_speed_space
    {
      get { return _pan_tilt_absolute_speed_space; }
    }
  
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.PanTiltContinuousVelocitySpace> _pan_tilt_continuous_velocity_space = new global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.PanTiltContinuousVelocitySpace>();
    [global::ProtoBuf.ProtoMember(4, Name=@"pan_tilt_continuous_velocity_space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.PanTiltContinuousVelocitySpace> pan_tilt_continuous_velocity_space
    {
      get { return _pan_tilt_continuous_velocity_space; }
    }
  
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.PanTiltRelativePositionSpace> _pan_tilt_relative_position_space = new global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.PanTiltRelativePositionSpace>();
    [global::ProtoBuf.ProtoMember(5, Name=@"pan_tilt_relative_position_space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.PanTiltRelativePositionSpace> pan_tilt_relative_position_space
    {
      get { return _pan_tilt_relative_position_space; }
    }
  
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.PanTiltRelativeSpeedSpace> _pan_tilt_relative_speed_space = new global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.PanTiltRelativeSpeedSpace>();
    [global::ProtoBuf.ProtoMember(6, Name=@"pan_tilt_relative_speed_space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.PanTiltRelativeSpeedSpace> pan_tilt_relative_speed_space
    {
      get { return _pan_tilt_relative_speed_space; }
    }
  
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.ZoomAbsolutePositionSpace> _zoom_absolute_position_space = new global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.ZoomAbsolutePositionSpace>();
    /// <summary>
    /// Zoom group, tags 7 to 11, same five-way order as the pan-tilt group.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"zoom_absolute_position_space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.ZoomAbsolutePositionSpace> zoom_absolute_position_space
    {
      get { return _zoom_absolute_position_space; }
    }
  
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.ZoomAbsoluteSpeedSpace> _zoom_absolute_speed_space = new global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.ZoomAbsoluteSpeedSpace>();
    [global::ProtoBuf.ProtoMember(8, Name=@"zoom_absolute_speed_space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.ZoomAbsoluteSpeedSpace> zoom_absolute_speed_space
    {
      get { return _zoom_absolute_speed_space; }
    }
  
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.ZoomContinuousVelocitySpace> _zoom_continuous_velocity_space = new global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.ZoomContinuousVelocitySpace>();
    [global::ProtoBuf.ProtoMember(9, Name=@"zoom_continuous_velocity_space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.ZoomContinuousVelocitySpace> zoom_continuous_velocity_space
    {
      get { return _zoom_continuous_velocity_space; }
    }
  
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.ZoomRelativePositionSpace> _zoom_relative_position_space = new global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.ZoomRelativePositionSpace>();
    [global::ProtoBuf.ProtoMember(10, Name=@"zoom_relative_position_space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.ZoomRelativePositionSpace> zoom_relative_position_space
    {
      get { return _zoom_relative_position_space; }
    }
  
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.ZoomRelativeSpeedSpace> _zoom_relative_speed_space = new global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.ZoomRelativeSpeedSpace>();
    [global::ProtoBuf.ProtoMember(11, Name=@"zoom_relative_speed_space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.ZoomRelativeSpeedSpace> zoom_relative_speed_space
    {
      get { return _zoom_relative_speed_space; }
    }
  
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.FocusAbsolutePositionSpace> _focus_absolute_position_space = new global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.FocusAbsolutePositionSpace>();
    /// <summary>
    /// Focus group, tags 12 to 16.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, Name=@"focus_absolute_position_space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.FocusAbsolutePositionSpace> focus_absolute_position_space
    {
      get { return _focus_absolute_position_space; }
    }
  
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.FocusAbsoluteSpeedSpace> _focus_absolute_speed_space = new global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.FocusAbsoluteSpeedSpace>();
    [global::ProtoBuf.ProtoMember(13, Name=@"focus_absolute_speed_space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.FocusAbsoluteSpeedSpace> focus_absolute_speed_space
    {
      get { return _focus_absolute_speed_space; }
    }
  
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.FocusContinuousVelocitySpace> _focus_continuous_velocity_space = new global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.FocusContinuousVelocitySpace>();
    [global::ProtoBuf.ProtoMember(14, Name=@"focus_continuous_velocity_space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.FocusContinuousVelocitySpace> focus_continuous_velocity_space
    {
      get { return _focus_continuous_velocity_space; }
    }
  
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.FocusRelativePositionSpace> _focus_relative_position_space = new global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.FocusRelativePositionSpace>();
    [global::ProtoBuf.ProtoMember(15, Name=@"focus_relative_position_space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.FocusRelativePositionSpace> focus_relative_position_space
    {
      get { return _focus_relative_position_space; }
    }
  
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.FocusRelativeSpeedSpace> _focus_relative_speed_space = new global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.FocusRelativeSpeedSpace>();
    [global::ProtoBuf.ProtoMember(16, Name=@"focus_relative_speed_space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.FocusRelativeSpeedSpace> focus_relative_speed_space
    {
      get { return _focus_relative_speed_space; }
    }
  
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.IrisAbsolutePositionSpace> _iris_absolute_position_space = new global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.IrisAbsolutePositionSpace>();
    /// <summary>
    /// Iris group, tags 17 to 21, the last declared fields of the message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, Name=@"iris_absolute_position_space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.IrisAbsolutePositionSpace> iris_absolute_position_space
    {
      get { return _iris_absolute_position_space; }
    }
  
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.IrisAbsoluteSpeedSpace> _iris_absolute_speed_space = new global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.IrisAbsoluteSpeedSpace>();
    [global::ProtoBuf.ProtoMember(18, Name=@"iris_absolute_speed_space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.IrisAbsoluteSpeedSpace> iris_absolute_speed_space
    {
      get { return _iris_absolute_speed_space; }
    }
  
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.IrisContinuousVelocitySpace> _iris_continuous_velocity_space = new global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.IrisContinuousVelocitySpace>();
    [global::ProtoBuf.ProtoMember(19, Name=@"iris_continuous_velocity_space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.IrisContinuousVelocitySpace> iris_continuous_velocity_space
    {
      get { return _iris_continuous_velocity_space; }
    }
  
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.IrisRelativePositionSpace> _iris_relative_position_space = new global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.IrisRelativePositionSpace>();
    [global::ProtoBuf.ProtoMember(20, Name=@"iris_relative_position_space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.IrisRelativePositionSpace> iris_relative_position_space
    {
      get { return _iris_relative_position_space; }
    }
  
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.IrisRelativeSpeedSpace> _iris_relative_speed_space = new global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.IrisRelativeSpeedSpace>();
    [global::ProtoBuf.ProtoMember(21, Name=@"iris_relative_speed_space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<Pb.CmnSys.PtzSpaces.IrisRelativeSpeedSpace> iris_relative_speed_space
    {
      // Like every list here, it is empty rather than null when the message carried no entries for
      // this tag.
      get { return _iris_relative_speed_space; }
    }

    /// <summary>Occurs when a property value changes.</summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>Raises the <see cref="PropertyChanged"/> event.</summary>
    protected virtual void OnPropertyChanged(global::System.String propertyName)
    {
      // Copying the delegate to a local means that an unsubscription on another thread between the
      // null check and the call cannot leave a null to invoke.
      var handler = this.PropertyChanged;
      if (handler != null)
      {
        // The sender is this instance and the argument carries the property name passed in, which
        // here is always the literal "cap_flags".
        handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }

    /// <summary>
    /// Stays null until protobuf-net or a caller asks for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation that passes the field by reference to
    /// Extensible.GetExtensionObject, which can create the object and store it back into
    /// extensionObject, so later calls return the same instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
