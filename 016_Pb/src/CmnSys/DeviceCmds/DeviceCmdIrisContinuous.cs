/*
 * Defines a protobuf-net message with an optional float velocity and an optional enum naming its
 * space. Nullable backing fields distinguish "not sent" from 0f or UNKNOWN. The Specified
 * properties and the ShouldSerialize and Reset pairs expose and clear that state, and the value
 * setters raise PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using Pb.CmnSys.PtzSpaces;
namespace Pb.CmnSys.DeviceCmds
{
  [Serializable, ProtoContract(Name=@"DeviceCmdIrisContinuous")]
  public class DeviceCmdIrisContinuous : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public DeviceCmdIrisContinuous() {}
    
    /// <summary>
    /// Null until set. velocity reads 0f in the meantime, so only velocitySpecified shows whether a
    /// zero was actually assigned.
    /// </summary>
    private System.Nullable<float> _velocity = default(System.Nullable<float>);
    [ProtoMember(1, IsRequired = false, Name=@"velocity", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float velocity
    {
      get { return _velocity ?? default(float); }
      set { _velocity = value; OnPropertyChanged("velocity"); }
    }
    [XmlIgnore][Browsable(false)]
    public bool velocitySpecified
    {
      get { return _velocity != null; }
      // Setting true on an unset field stores 0f, and setting false removes the value. It does
      // nothing if the state already matches, and it never raises PropertyChanged.
      set { if (value == (_velocity==null)) _velocity = value ? this.velocity : (float?)null; }
    }
    private bool ShouldSerializevelocity() { return velocitySpecified; }
    private void Resetvelocity() { velocitySpecified = false; }
    
    private Nullable<IrisContinuousVelocitySpace> _space = default(Nullable<IrisContinuousVelocitySpace>);
    /// <summary>
    /// Tag 2, encoded with ZigZag as a zigzag-mapped signed varint; both choices are part of the
    /// wire contract.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"space", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public IrisContinuousVelocitySpace space
    {
      // Falls back to the UNKNOWN member while unset; spaceSpecified tells that fallback apart
      // from a stored UNKNOWN.
      get { return _space ?? IrisContinuousVelocitySpace.IRIS_CONTINUOUS_VELOCITY_SPACE_UNKNOWN; }
      set { _space = value; OnPropertyChanged("space"); }
    }
    [XmlIgnore][Browsable(false)]
    public bool spaceSpecified
    {
      get { return _space != null; }
      set { if (value == (_space==null)) _space = value ? this.space : (IrisContinuousVelocitySpace?)null; }
    }
    private bool ShouldSerializespace() { return spaceSpecified; }
    private void Resetspace() { spaceSpecified = false; }
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    /// <summary>
    /// On-demand store for unmapped wire fields, preserved so a decoded message re-encodes them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
