/*
 * Defines a protobuf-net message with optional float position and speed fields and two enums
 * giving the space of each. Every field is backed by a nullable value, so unset is distinct from
 * 0f or UNKNOWN. The Specified properties and the ShouldSerialize and Reset methods surface that
 * distinction to serializers, while the value setters raise PropertyChanged. Unrecognized wire
 * fields are held in an extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using Pb.CmnSys.PtzSpaces;
namespace Pb.CmnSys.DeviceCmds
{
  [Serializable, ProtoContract(Name=@"DeviceCmdIrisAbsolute")]
  public class DeviceCmdIrisAbsolute : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public DeviceCmdIrisAbsolute() {}
    
    /// <summary>
    /// Null signals absence, but the getter substitutes 0f; positionSpecified is the only way to
    /// see whether a value was supplied.
    /// </summary>
    private System.Nullable<float> _position = default(System.Nullable<float>);
    /// <summary>
    /// Tag 1 identifies the field on the wire and must not be renumbered. FixedSize writes a 32-bit
    /// float directly.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float position
    {
      get { return _position ?? default(float); }
      // Assigning any value, including 0f, makes the field present and fires the change event.
      set { _position = value; OnPropertyChanged("position"); }
    }
    [XmlIgnore][Browsable(false)]
    public bool positionSpecified
    {
      get { return _position != null; }
      // Only flips the state. Setting true on an unset field stores 0f, and setting false clears
      // it; no event is raised either way. For example, a new instance with positionSpecified =
      // true serializes position as 0.
      set { if (value == (_position==null)) _position = value ? this.position : (float?)null; }
    }
    /// <summary>
    /// The serializer locates this method by name, so keep it aligned with the property.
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
    
    private Nullable<IrisAbsolutePositionSpace> _positionSpace = default(Nullable<IrisAbsolutePositionSpace>);
    /// <summary>
    /// ZigZag writes the enum as a zigzag-mapped signed varint.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"positionSpace", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public IrisAbsolutePositionSpace positionSpace
    {
      // An unset field reads as the UNKNOWN member, the same as an explicitly stored UNKNOWN;
      // positionSpaceSpecified separates the two.
      get { return _positionSpace ?? IrisAbsolutePositionSpace.IRIS_ABSOLUTE_POSITION_SPACE_UNKNOWN; }
      set { _positionSpace = value; OnPropertyChanged("positionSpace"); }
    }
    [XmlIgnore][Browsable(false)]
    public bool positionSpaceSpecified
    {
      get { return _positionSpace != null; }
      set { if (value == (_positionSpace==null)) _positionSpace = value ? this.positionSpace : (IrisAbsolutePositionSpace?)null; }
    }
    private bool ShouldSerializepositionSpace() { return positionSpaceSpecified; }
    private void ResetpositionSpace() { positionSpaceSpecified = false; }
    
    private Nullable<IrisAbsoluteSpeedSpace> _speedSpace = default(Nullable<IrisAbsoluteSpeedSpace>);
    [ProtoMember(4, IsRequired = false, Name=@"speedSpace", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public IrisAbsoluteSpeedSpace speedSpace
    {
      get { return _speedSpace ?? IrisAbsoluteSpeedSpace.IRIS_ABSOLUTE_SPEED_SPACE_UNKNOWN; }
      set { _speedSpace = value; OnPropertyChanged("speedSpace"); }
    }
    [XmlIgnore][Browsable(false)]
    public bool speedSpaceSpecified
    {
      get { return _speedSpace != null; }
      set { if (value == (_speedSpace==null)) _speedSpace = value ? this.speedSpace : (IrisAbsoluteSpeedSpace?)null; }
    }
    private bool ShouldSerializespeedSpace() { return speedSpaceSpecified; }
    private void ResetspeedSpace() { speedSpaceSpecified = false; }
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Reached only from the value setters, not from the Specified setters or the Reset methods.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    /// <summary>
    /// Lazily created when requested with createIfMissing true. It keeps wire fields this class
    /// does not map so they are re-emitted on serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
