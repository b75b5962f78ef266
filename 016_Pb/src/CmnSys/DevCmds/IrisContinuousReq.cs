/*
 * Holds a protobuf message for a continuous iris move: an optional float velocity (tag 1, fixed
 * four bytes) and an optional enum space (tag 2, varint). Unset values read as 0 or the UNKNOWN
 * member, and only values whose Specified flag is true are written.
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

  
  
  /// <summary>Iris Continuous Request</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"IrisContinuousReq")]
  public class IrisContinuousReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {

    /// <summary>
    /// Null marks the velocity absent; a stored 0 is still sent.
    /// </summary>
    private float? _velocity;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"velocity", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float velocity
    {
      // An absent velocity reads as 0, so velocitySpecified is needed to tell it from a zero
      // request.
      get { return _velocity ?? default(float); }
      set { _velocity = value; OnPropertyChanged("velocity"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool velocitySpecified
    {
      get { return _velocity != null; }
      set 
      {
        // Changes nothing when the requested presence already holds. Enabling it on an unset field
        // stores 0 silently, and disabling it discards the stored velocity.
        if (value == (_velocity == null))
        _velocity = value ? this.velocity : (float?)null;
      }
    }
    
    private bool ShouldSerializevelocity() { return velocitySpecified; }
    private void Resetvelocity() { velocitySpecified = false; }
    
    private IrisContinuousVelocitySpace? _space;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public IrisContinuousVelocitySpace space
    {
      // Falls back to IRIS_CONTINUOUS_VELOCITY_SPACE_UNKNOWN when absent.
      get { return _space ?? IrisContinuousVelocitySpace.IRIS_CONTINUOUS_VELOCITY_SPACE_UNKNOWN; }
      set { _space = value; OnPropertyChanged("space"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool spaceSpecified
    {
      get { return _space != null; }
      set 
      {
        if (value == (_space == null))
        _space = value ? this.space : (IrisContinuousVelocitySpace?)null;
      }
    }
    
    private bool ShouldSerializespace() { return spaceSpecified; }
    private void Resetspace() { spaceSpecified = false; }

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Only the data setters call this; presence toggles do not.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Holds fields from the wire that this contract does not know.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
