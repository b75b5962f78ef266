/*
 * Defines a protobuf-net message with four optional fields: the floats position and speed, and two
 * enums naming the space each value is expressed in. Each field sits in a nullable backing store,
 * so "not set" stays distinct from 0f or the UNKNOWN member. The matching Specified property and
 * the ShouldSerialize and Reset methods report or clear that state for serializers. Assigning a
 * value through a plain setter raises PropertyChanged. Wire fields this class does not map are
 * kept in an extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using Pb.CmnSys.PtzSpaces;
namespace Pb.CmnSys.DeviceCmds
{
  [Serializable, ProtoContract(Name=@"DeviceCmdFocusAbsolute")]
  public class DeviceCmdFocusAbsolute : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public DeviceCmdFocusAbsolute() {}
    
    /// <summary>
    /// Null means absent. The getter hides this by returning 0f, so only positionSpecified tells a
    /// sent zero apart from no value at all.
    /// </summary>
    private System.Nullable<float> _position = default(System.Nullable<float>);
    /// <summary>
    /// Tag 1 is the field's wire identity, and renumbering it breaks decoding of messages already
    /// encoded. FixedSize writes the float as four raw bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float position
    {
      get { return _position ?? default(float); }
      // Any assignment, 0f included, marks the field present and notifies listeners.
      set { _position = value; OnPropertyChanged("position"); }
    }
    [XmlIgnore][Browsable(false)]
    public bool positionSpecified
    {
      get { return _position != null; }
      // Acts only when the flag would actually change. Setting true on an unset field stores the
      // getter's 0f, and setting false drops the value; neither path raises PropertyChanged. For
      // example, on a new instance positionSpecified = true leaves position reading 0, but the 0
      // is now serialized.
      set { if (value == (_position==null)) _position = value ? this.position : (float?)null; }
    }
    /// <summary>
    /// The serializer and designer tooling match these methods by name, so renaming the property
    /// means renaming this pair too.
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
    
    private Nullable<FocusAbsolutePositionSpace> _positionSpace = default(Nullable<FocusAbsolutePositionSpace>);
    /// <summary>
    /// ZigZag writes the enum as a zigzag-mapped signed varint, which keeps negative members short.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"positionSpace", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public FocusAbsolutePositionSpace positionSpace
    {
      // An unset field reads as the UNKNOWN member, which can also be stored explicitly; check
      // positionSpaceSpecified to tell the two apart.
      get { return _positionSpace ?? FocusAbsolutePositionSpace.FOCUS_ABSOLUTE_POSITION_SPACE_UNKNOWN; }
      set { _positionSpace = value; OnPropertyChanged("positionSpace"); }
    }
    [XmlIgnore][Browsable(false)]
    public bool positionSpaceSpecified
    {
      get { return _positionSpace != null; }
      set { if (value == (_positionSpace==null)) _positionSpace = value ? this.positionSpace : (FocusAbsolutePositionSpace?)null; }
    }
    private bool ShouldSerializepositionSpace() { return positionSpaceSpecified; }
    private void ResetpositionSpace() { positionSpaceSpecified = false; }
    
    private Nullable<FocusAbsoluteSpeedSpace> _speedSpace = default(Nullable<FocusAbsoluteSpeedSpace>);
    [ProtoMember(4, IsRequired = false, Name=@"speedSpace", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public FocusAbsoluteSpeedSpace speedSpace
    {
      get { return _speedSpace ?? FocusAbsoluteSpeedSpace.FOCUS_ABSOLUTE_SPEED_SPACE_UNKNOWN; }
      set { _speedSpace = value; OnPropertyChanged("speedSpace"); }
    }
    [XmlIgnore][Browsable(false)]
    public bool speedSpaceSpecified
    {
      get { return _speedSpace != null; }
      set { if (value == (_speedSpace==null)) _speedSpace = value ? this.speedSpace : (FocusAbsoluteSpeedSpace?)null; }
    }
    private bool ShouldSerializespeedSpace() { return speedSpaceSpecified; }
    private void ResetspeedSpace() { speedSpaceSpecified = false; }
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Called only from the value setters, never from the Specified setters or the Reset methods.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    /// <summary>
    /// Created on demand when GetExtensionObject is called with createIfMissing true. It holds wire
    /// fields this class does not map, so they survive a decode and re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
