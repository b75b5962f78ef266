/*
 * Holds a protobuf message for a continuous focus move: an optional float velocity (tag 1) and an
 * optional enum space (tag 2). Each value keeps presence in a nullable field, falls back to 0 or
 * to the UNKNOWN member when unset, and is written only while its Specified flag is true.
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

  
  
  /// <summary>Focus Contiuous Request</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"FocusContinuousReq")]
  public class FocusContinuousReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {

    /// <summary>
    /// Written as a four-byte fixed float; null means absent.
    /// </summary>
    private float? _velocity;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"velocity", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float velocity
    {
      // Unset reads as 0, the same as a zero velocity, so velocitySpecified is the only presence
      // test.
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
        // Changes the field only when the presence actually flips. Turning presence on for an
        // unset field stores 0 silently, and turning it off discards the value.
        if (value == (_velocity == null))
        _velocity = value ? this.velocity : (float?)null;
      }
    }
    
    private bool ShouldSerializevelocity() { return velocitySpecified; }
    private void Resetvelocity() { velocitySpecified = false; }
    
    private FocusContinuousVelocitySpace? _space;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"space", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public FocusContinuousVelocitySpace space
    {
      // The getter returns FOCUS_CONTINUOUS_VELOCITY_SPACE_UNKNOWN when absent, and that fallback
      // is also what spaceSpecified = true stores.
      get { return _space ?? FocusContinuousVelocitySpace.FOCUS_CONTINUOUS_VELOCITY_SPACE_UNKNOWN; }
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
        _space = value ? this.space : (FocusContinuousVelocitySpace?)null;
      }
    }
    
    private bool ShouldSerializespace() { return spaceSpecified; }
    private void Resetspace() { spaceSpecified = false; }

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raised only from the data setters, never from a Specified setter or a Reset method.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Keeps fields from the wire that this contract does not know.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
