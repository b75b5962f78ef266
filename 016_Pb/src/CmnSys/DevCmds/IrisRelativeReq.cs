/*
 * Carries a request made of an optional position, an optional speed and the space each one is
 * expressed in, as a protobuf message that protobuf-net reads and writes. Each field keeps a
 * nullable backing value, so whether it is present is tracked apart from its value. The public
 * property reads a default when the field is absent. The Specified flag and the
 * ShouldSerialize/Reset pair report or clear presence, and every value setter raises
 * PropertyChanged. Fields on the wire that have no member here are kept in an extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.DevCmds
{
  [Serializable(), ProtoContract(Name=@"IrisRelativeReq")]
  public class IrisRelativeReq : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Null means the field was never set or was cleared, and only then is field 1 left out of the
    /// output.
    /// </summary>
    private float? _position;
    [ProtoMember(1, IsRequired = false, Name=@"position", DataFormat = DataFormat.FixedSize)]
    public float position
    {
      // Reads 0 when absent, so a stored 0 and a missing value look the same here; use
      // positionSpecified to tell them apart.
      get { return _position ?? default(float); }
      // Any assignment marks the field present and fires PropertyChanged, including 0 or the value
      // already held.
      set { _position = value; OnPropertyChanged(nameof(position)); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool positionSpecified
    {
      get { return _position != null; }
      set
      {
        // Acts only when the request changes presence. Setting true while absent stores the
        // getter's current value, 0, so the field becomes present with 0. Setting false while
        // present nulls it. The other two cases do nothing, and no case fires PropertyChanged.
        if (value == (_position == null))
        _position = value ? position : (float?)null;
      }
    }
    /// <summary>
    /// protobuf-net and the component model look these members up by name; Reset clears presence
    /// rather than writing a zero.
    /// </summary>
    private bool ShouldSerializeposition() { return positionSpecified; }
    private void Resetposition() { positionSpecified = false; }

    private float? _speed;
    [ProtoMember(2, IsRequired = false, Name=@"speed", DataFormat = DataFormat.FixedSize)]
    public float speed
    {
      get { return _speed ?? default(float); }
      set { _speed = value; OnPropertyChanged(nameof(speed)); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool speedSpecified
    {
      get { return _speed != null; }
      set
      {
        if (value == (_speed == null))
        _speed = value ? speed : (float?)null;
      }
    }
    private bool ShouldSerializespeed() { return speedSpecified; }
    private void Resetspeed() { speedSpecified = false; }

    private IrisRelativePositionSpace? _positionSpace;
    [ProtoMember(3, IsRequired = false, Name=@"positionSpace", DataFormat = DataFormat.TwosComplement)]
    public IrisRelativePositionSpace positionSpace
    {
      // When absent this reads as the UNKNOWN member, which positionSpaceSpecified = true would
      // then store as an explicit value.
      get { return _positionSpace ?? IrisRelativePositionSpace.IRIS_RELATIVE_POSITION_SPACE_UNKNOWN; }
      set { _positionSpace = value; OnPropertyChanged(nameof(positionSpace)); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool positionSpaceSpecified
    {
      get { return _positionSpace != null; }
      set
      {
        if (value == (_positionSpace == null))
        _positionSpace = value ? positionSpace : (IrisRelativePositionSpace?)null;
      }
    }
    private bool ShouldSerializepositionSpace() { return positionSpaceSpecified; }
    private void ResetpositionSpace() { positionSpaceSpecified = false; }

    private IrisRelativeSpeedSpace? _speedSpace;
    [ProtoMember(4, IsRequired = false, Name=@"speedSpace", DataFormat = DataFormat.TwosComplement)]
    public IrisRelativeSpeedSpace speedSpace
    {
      get { return _speedSpace ?? IrisRelativeSpeedSpace.IRIS_RELATIVE_SPEED_SPACE_UNKNOWN; }
      set { _speedSpace = value; OnPropertyChanged(nameof(speedSpace)); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool speedSpaceSpecified
    {
      get { return _speedSpace != null; }
      set
      {
        if (value == (_speedSpace == null))
        _speedSpace = value ? speedSpace : (IrisRelativeSpeedSpace?)null;
      }
    }
    private bool ShouldSerializespeedSpace() { return speedSpaceSpecified; }
    private void ResetspeedSpace() { speedSpaceSpecified = false; }

    /// <summary>
    /// Holds wire fields that have no member here, so they survive a read followed by a write.
    /// </summary>
    private IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Copying the delegate to a local keeps the null check and the call on the same delegate,
      // even if the last handler is removed in between.
      PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null)
      {
        handler(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    /// <summary>
    /// The store is created only when createIfMissing is true; otherwise it may come back null.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
