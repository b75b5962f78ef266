/*
 * Defines a protobuf-net message carrying optional float position and speed values, plus two enums
 * naming the space each value uses. Nullable backing fields keep "absent" apart from 0f or the
 * UNKNOWN member, and the Specified, ShouldSerialize and Reset members expose or clear that state.
 * Assigning through a plain property setter notifies PropertyChanged listeners, and unknown wire
 * fields are kept in an extension object for round trips.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using Pb.CmnSys.PtzSpaces;
namespace Pb.CmnSys.DeviceCmds
{
  [Serializable, ProtoContract(Name=@"DeviceCmdFocusRelative")]
  public class DeviceCmdFocusRelative : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public DeviceCmdFocusRelative() {}
    
    /// <summary>
    /// Stays null until assigned. position returns 0f meanwhile, so check positionSpecified before
    /// trusting a zero.
    /// </summary>
    private System.Nullable<float> _position = default(System.Nullable<float>);
    /// <summary>
    /// Tag 1 must stay fixed for compatibility with payloads already encoded. FixedSize stores the
    /// float as four raw bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float position
    {
      get { return _position ?? default(float); }
      set { _position = value; OnPropertyChanged("position"); }
    }
    [XmlIgnore][Browsable(false)]
    public bool positionSpecified
    {
      get { return _position != null; }
      // Changes state only on a real flip. Turning it on from unset stores 0f, and turning it off
      // nulls the field; no change notification is raised on either path. For example,
      // speedSpecified = false after speed = 2.5f makes speed read 0f and leaves the field out of
      // the output.
      set { if (value == (_position==null)) _position = value ? this.position : (float?)null; }
    }
    /// <summary>
    /// The serializer finds this method by its name suffix, so it must track the property name.
    /// </summary>
    private bool ShouldSerializeposition() { return positionSpecified; }
    private void Resetposition() { positionSpecified = false; }
    
    private System.Nullable<float> _speed = default(System.Nullable<float>);
    [ProtoMember(2, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float speed
    {
      get { return _speed ?? default(float); }
      set { _speed = value; OnPropertyChanged("speed"); }
    }
    [XmlIgnore][Browsable(false)]
    public bool speedSpecified
    {
      get { return _speed != null; }
      set { if (value == (_speed==null)) _speed = value ? this.speed : (float?)null; }
    }
    private bool ShouldSerializespeed() { return speedSpecified; }
    private void Resetspeed() { speedSpecified = false; }
    
    private Nullable<FocusRelativePositionSpace> _positionSpace = default(Nullable<FocusRelativePositionSpace>);
    /// <summary>
    /// ZigZag encodes the enum as a zigzag-mapped signed varint.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"positionSpace", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public FocusRelativePositionSpace positionSpace
    {
      // An unset field falls back to the UNKNOWN member; positionSpaceSpecified distinguishes that
      // fallback from a stored UNKNOWN.
      get { return _positionSpace ?? FocusRelativePositionSpace.FOCUS_RELATIVE_POSITION_SPACE_UNKNOWN; }
      set { _positionSpace = value; OnPropertyChanged("positionSpace"); }
    }
    [XmlIgnore][Browsable(false)]
    public bool positionSpaceSpecified
    {
      get { return _positionSpace != null; }
      set { if (value == (_positionSpace==null)) _positionSpace = value ? this.positionSpace : (FocusRelativePositionSpace?)null; }
    }
    private bool ShouldSerializepositionSpace() { return positionSpaceSpecified; }
    private void ResetpositionSpace() { positionSpaceSpecified = false; }
    
    private Nullable<FocusRelativeSpeedSpace> _speedSpace = default(Nullable<FocusRelativeSpeedSpace>);
    [ProtoMember(4, IsRequired = false, Name=@"speedSpace", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public FocusRelativeSpeedSpace speedSpace
    {
      get { return _speedSpace ?? FocusRelativeSpeedSpace.FOCUS_RELATIVE_SPEED_SPACE_UNKNOWN; }
      set { _speedSpace = value; OnPropertyChanged("speedSpace"); }
    }
    [XmlIgnore][Browsable(false)]
    public bool speedSpaceSpecified
    {
      get { return _speedSpace != null; }
      set { if (value == (_speedSpace==null)) _speedSpace = value ? this.speedSpace : (FocusRelativeSpeedSpace?)null; }
    }
    private bool ShouldSerializespeedSpace() { return speedSpaceSpecified; }
    private void ResetspeedSpace() { speedSpaceSpecified = false; }
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Invoked only by the four value setters; flag changes and Reset calls stay silent.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    /// <summary>
    /// Allocated on demand by GetExtensionObject when createIfMissing is true. It preserves
    /// unmapped wire fields across a decode and re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
