/*
 * Carries a magnitude and a direction as two optional four-byte floats, fields 1 and 2 of a
 * protobuf-net message. Each reads as 0.0f when unset, and a Specified property tells absence from
 * a real zero. Each value setter raises PropertyChanged.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.Metadata.Annex {
  [global::System.Serializable, ProtoContract(Name=@"MotionVector")]
  public class MotionVector : IExtensible, INotifyPropertyChanged
  {
    private float? _magnitude = default(float?);
    [ProtoMember(1, IsRequired = false, Name=@"magnitude", DataFormat = DataFormat.FixedSize)]
    public float magnitude
    {
      get { return _magnitude ?? default(float); }
      set { _magnitude = value; this.OnPropertyChanged("magnitude"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool magnitudeSpecified
    {
      get { return _magnitude != null; }
      // With _magnitude null, setting true makes it present at 0.0f. With _magnitude = 2.5f,
      // setting false clears it so it is no longer written. Any other call leaves the field as it
      // is.
      set { if (value == (_magnitude == null))_magnitude = value ? this.magnitude : (float?)null; }
    }
    private bool ShouldSerializemagnitude() { return magnitudeSpecified; }
    private void Resetmagnitude() { magnitudeSpecified = false; }

    private float? _direction = default(float?);
    [ProtoMember(2, IsRequired = false, Name=@"direction", DataFormat = DataFormat.FixedSize)]
    public float direction
    {
      get { return _direction ?? default(float); }
      set { _direction = value; this.OnPropertyChanged("direction"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool directionSpecified
    {
      get { return _direction != null; }
      set { if (value == (_direction == null))_direction = value ? this.direction : (float?)null; }
    }
    private bool ShouldSerializedirection() { return directionSpecified; }
    private void Resetdirection() { directionSpecified = false; }


    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if(PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      // Holds unrecognised wire fields, created only when createIfMissing is true, so a read and
      // write cycle keeps them.
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
