/*
 * Holds a protobuf message with four optional fields for an absolute focus move: two floats, tags
 * 1–2, and two enums, tags 3–4. Each value sits in a nullable backing field. The public property
 * reads it with a default fallback and raises PropertyChanged when assigned. The paired Specified
 * property tests or changes presence, and the ShouldSerialize/Reset methods send serializers
 * through that same presence check. Fields read from the wire that the contract does not know are
 * kept in an extension store, so they survive a round trip.
 */
namespace Pb.CmnSys.DevCmds
{

  using global::System;
  using global::System.ComponentModel;
  using global::System.Xml.Serialization;
  using global::ProtoBuf;
  using global::System.Collections.Generic;
  using CollectionDisplayName = global::System.ComponentModel.DisplayNameAttribute;
  using AttributeTargets = global::System.AttributeTargets;

  
  
  /// <summary>Focus Absolute Request</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"FocusAbsoluteReq")]
  public class FocusAbsoluteReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {

    /// <summary>
    /// Null means the value was never set or was cleared. FixedSize writes the float as four raw
    /// bytes rather than as a varint.
    /// </summary>
    private float? _position;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float position
    {
      // An unset position reads as 0, so 0 and absent look the same here; positionSpecified tells
      // them apart.
      get { return _position ?? default(float); }
      // Any assignment, 0 included, marks the field present.
      set { _position = value; OnPropertyChanged("position"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool positionSpecified
    {
      get { return _position != null; }
      set 
      {
        // Acts only when the requested presence differs from the current one. For example, after
        // position = 2.5, setting this to true keeps 2.5. Setting it to false nulls the field, and
        // a later true stores the getter's fallback 0 without raising PropertyChanged.
        if (value == (_position == null))
        _position = value ? this.position : (float?)null;
      }
    }
    
    /// <summary>
    /// Serializers find these two methods by their ShouldSerialize/Reset names, so the field is
    /// written only while present, and a reset only clears presence.
    /// </summary>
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
    public bool speedSpecified
    {
      get { return _speed != null; }
      set 
      {
        if (value == (_speed == null))
        _speed = value ? this.speed : (float?)null;
      }
    }
    
    private bool ShouldSerializespeed() { return speedSpecified; }
    private void Resetspeed() { speedSpecified = false; }
    
    /// <summary>
    /// Encoded as the varint of the enum's integer value; when absent, the getter falls back to the
    /// UNKNOWN member.
    /// </summary>
    private FocusAbsolutePositionSpace? _positionSpace;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"positionSpace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public FocusAbsolutePositionSpace positionSpace
    {
      get { return _positionSpace ?? FocusAbsolutePositionSpace.FOCUS_ABSOLUTE_POSITION_SPACE_UNKNOWN; }
      set { _positionSpace = value; OnPropertyChanged("positionSpace"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool positionSpaceSpecified
    {
      get { return _positionSpace != null; }
      set 
      {
        if (value == (_positionSpace == null))
        _positionSpace = value ? this.positionSpace : (FocusAbsolutePositionSpace?)null;
      }
    }
    
    private bool ShouldSerializepositionSpace() { return positionSpaceSpecified; }
    private void ResetpositionSpace() { positionSpaceSpecified = false; }
    
    private FocusAbsoluteSpeedSpace? _speedSpace;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"speedSpace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public FocusAbsoluteSpeedSpace speedSpace
    {
      get { return _speedSpace ?? FocusAbsoluteSpeedSpace.FOCUS_ABSOLUTE_SPEED_SPACE_UNKNOWN; }
      set { _speedSpace = value; OnPropertyChanged("speedSpace"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool speedSpaceSpecified
    {
      get { return _speedSpace != null; }
      set 
      {
        if (value == (_speedSpace == null))
        _speedSpace = value ? this.speedSpace : (FocusAbsoluteSpeedSpace?)null;
      }
    }
    
    private bool ShouldSerializespeedSpace() { return speedSpaceSpecified; }
    private void ResetspeedSpace() { speedSpaceSpecified = false; }

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Passes the data property's name; presence changes made through a Specified setter or a Reset
    /// method raise nothing.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Stays null until an unknown field is read or a caller asks for the store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// With createIfMissing set to true, the store is created on first use; with false, the current
    /// reference is returned and may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
