/*
 * Holds a protobuf message for an absolute iris move: optional position and speed floats (tags
 * 1–2, fixed four-byte encoding) and optional space enums (tags 3–4, varint). Each value is a
 * nullable field. Reading an unset one gives 0 or the UNKNOWN member, assigning marks it present
 * and raises PropertyChanged, and the Specified property with its ShouldSerialize/Reset pair
 * controls whether it is written. Unknown fields from the wire survive through the extension
 * store.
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

  
  
  /// <summary>Iris Basic Positioning Operations</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"IrisAbsoluteReq")]
  public class IrisAbsoluteReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {

    /// <summary>
    /// Null means absent; any assigned float, 0 included, counts as present.
    /// </summary>
    private float? _position;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float position
    {
      // Returns 0 when absent, which is indistinguishable from a real 0 without positionSpecified.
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
        // Acts only when presence would flip. For example, clearing a stored 3.0 leaves null, and
        // re-enabling then stores the fallback 0, not 3.0, with no change event.
        if (value == (_position == null))
        _position = value ? this.position : (float?)null;
      }
    }
    
    /// <summary>
    /// Located by name by serializers, so an absent position is skipped and a reset clears
    /// presence.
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
        // A true request on an unset field stores 0; a false request drops the stored speed.
        if (value == (_speed == null))
        _speed = value ? this.speed : (float?)null;
      }
    }
    
    private bool ShouldSerializespeed() { return speedSpecified; }
    private void Resetspeed() { speedSpecified = false; }
    
    private IrisAbsolutePositionSpace? _positionSpace;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"positionSpace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public IrisAbsolutePositionSpace positionSpace
    {
      // Absent reads as IRIS_ABSOLUTE_POSITION_SPACE_UNKNOWN.
      get { return _positionSpace ?? IrisAbsolutePositionSpace.IRIS_ABSOLUTE_POSITION_SPACE_UNKNOWN; }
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
        _positionSpace = value ? this.positionSpace : (IrisAbsolutePositionSpace?)null;
      }
    }
    
    private bool ShouldSerializepositionSpace() { return positionSpaceSpecified; }
    private void ResetpositionSpace() { positionSpaceSpecified = false; }
    
    private IrisAbsoluteSpeedSpace? _speedSpace;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"speedSpace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public IrisAbsoluteSpeedSpace speedSpace
    {
      get { return _speedSpace ?? IrisAbsoluteSpeedSpace.IRIS_ABSOLUTE_SPEED_SPACE_UNKNOWN; }
      set { _speedSpace = value; OnPropertyChanged("speedSpace"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool speedSpaceSpecified
    {
      get { return _speedSpace != null; }
      set 
      {
        // Enabling presence on an unset field stores IRIS_ABSOLUTE_SPEED_SPACE_UNKNOWN, the
        // getter's fallback.
        if (value == (_speedSpace == null))
        _speedSpace = value ? this.speedSpace : (IrisAbsoluteSpeedSpace?)null;
      }
    }
    
    private bool ShouldSerializespeedSpace() { return speedSpaceSpecified; }
    private void ResetspeedSpace() { speedSpaceSpecified = false; }

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Fires only after a data setter; presence changes made through Specified setters or Reset are
    /// silent.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Stays null until unknown wire data or an explicit request creates it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Passing false only reads the current store, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
