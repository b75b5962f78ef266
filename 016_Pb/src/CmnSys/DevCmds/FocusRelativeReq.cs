/*
 * Holds a protobuf message for a relative focus move: position and speed as four-byte fixed floats
 * (tags 1–2) and their space enums (tags 3–4), all optional. Presence of each value lives only in
 * whether its nullable backing field is null. The data setters set it and notify listeners, the
 * Specified setters add or remove it, and ShouldSerialize/Reset tie serializers to it. Unknown
 * wire fields are kept in an extension store for reserialization.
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

  
  
  /// <summary>Focus Relative Request</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"FocusRelativeReq")]
  public class FocusRelativeReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {

    /// <summary>
    /// Null means absent; a stored 0 is still a present value and gets written.
    /// </summary>
    private float? _position;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float position
    {
      // Falls back to 0 when absent.
      get { return _position ?? default(float); }
      set { _position = value; OnPropertyChanged("position"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool positionSpecified
    {
      get { return _position != null; }
      set 
      {
        // The comparison is true only when the requested state differs from the current one. For
        // example, with _position null, setting true stores 0; with _position 1.5, setting true
        // keeps 1.5 and setting false nulls it. Neither path raises PropertyChanged.
        if (value == (_position == null))
        _position = value ? this.position : (float?)null;
      }
    }
    
    /// <summary>
    /// Matched by name through the ShouldSerialize/Reset pattern, which gates the write on presence
    /// and makes reset a clear.
    /// </summary>
    private bool ShouldSerializeposition() { return positionSpecified; }
    private void Resetposition() { positionSpecified = false; }
    
    private float? _speed;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float speed
    {
      // An absent speed reads as 0, so check speedSpecified before trusting the value.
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
    
    private FocusRelativePositionSpace? _positionSpace;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"positionSpace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public FocusRelativePositionSpace positionSpace
    {
      // Absent reads as FOCUS_RELATIVE_POSITION_SPACE_UNKNOWN, and enabling presence on an unset
      // field stores that member.
      get { return _positionSpace ?? FocusRelativePositionSpace.FOCUS_RELATIVE_POSITION_SPACE_UNKNOWN; }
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
        _positionSpace = value ? this.positionSpace : (FocusRelativePositionSpace?)null;
      }
    }
    
    private bool ShouldSerializepositionSpace() { return positionSpaceSpecified; }
    private void ResetpositionSpace() { positionSpaceSpecified = false; }
    
    private FocusRelativeSpeedSpace? _speedSpace;
    /// <summary>
    /// Written as the varint of the enum's integer value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"speedSpace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public FocusRelativeSpeedSpace speedSpace
    {
      get { return _speedSpace ?? FocusRelativeSpeedSpace.FOCUS_RELATIVE_SPEED_SPACE_UNKNOWN; }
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
        _speedSpace = value ? this.speedSpace : (FocusRelativeSpeedSpace?)null;
      }
    }
    
    private bool ShouldSerializespeedSpace() { return speedSpaceSpecified; }
    private void ResetspeedSpace() { speedSpaceSpecified = false; }

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Sends the data property's name to subscribers; nothing fires when no handler is attached.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Stays null until an unknown field arrives or a caller requests the store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Returns the current store, and creates it first only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
