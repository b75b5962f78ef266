/*
 * Defines a protobuf-net message with an optional float velocity and an optional enum naming the
 * space it is expressed in. Both use nullable backing fields, so absence differs from 0f or
 * UNKNOWN. The Specified properties and the ShouldSerialize and Reset pairs report and clear that
 * state, and assigning a value raises PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using Pb.CmnSys.PtzSpaces;
namespace Pb.CmnSys.DeviceCmds
{
  [Serializable, ProtoContract(Name=@"DeviceCmdFocusContinuous")]
  public class DeviceCmdFocusContinuous : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public DeviceCmdFocusContinuous() {}
    
    /// <summary>
    /// Null until assigned. velocity reads 0f while unset, so a zero velocity is written only when
    /// velocitySpecified is true.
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
      // Setting true on an unset field stores 0f, and setting false drops the value. Neither
      // raises PropertyChanged, and repeating the current state does nothing.
      set { if (value == (_velocity==null)) _velocity = value ? this.velocity : (float?)null; }
    }
    private bool ShouldSerializevelocity() { return velocitySpecified; }
    private void Resetvelocity() { velocitySpecified = false; }
    
    private Nullable<FocusContinuousVelocitySpace> _space = default(Nullable<FocusContinuousVelocitySpace>);
    /// <summary>
    /// Tag 2. ZigZag sends the enum as a zigzag-encoded signed varint; changing either the tag or
    /// the format breaks older payloads.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"space", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public FocusContinuousVelocitySpace space
    {
      // An unset field and an explicitly stored UNKNOWN read the same here; only spaceSpecified
      // separates them.
      get { return _space ?? FocusContinuousVelocitySpace.FOCUS_CONTINUOUS_VELOCITY_SPACE_UNKNOWN; }
      set { _space = value; OnPropertyChanged("space"); }
    }
    [XmlIgnore][Browsable(false)]
    public bool spaceSpecified
    {
      get { return _space != null; }
      set { if (value == (_space==null)) _space = value ? this.space : (FocusContinuousVelocitySpace?)null; }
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
    /// Lazily created store for unmapped wire fields, kept so they can be written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
