/*
 * Defines the protobuf contract EventStorageRecoveryEnded, which carries one optional int as field
 * 8. A null backing field means absent, and the property reads that as 0. The Specified,
 * ShouldSerialize and Reset members let serializers omit the field while it is absent, and setting
 * the property marks it present and notifies listeners.
 */
namespace Pb.CmnSys.Events
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventStorageRecoveryEnded")]
  public class EventStorageRecoveryEnded : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private int? _recovery_state;
    /// <summary>
    /// Encoded as a plain varint, so a negative value such as -1 takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = "recovery_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int recovery_state
    {
      get { return _recovery_state ?? default(int); }
      set { _recovery_state = value; OnPropertyChanged("recovery_state"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool recovery_stateSpecified
    {
      get { return _recovery_state != null; }
      // Acts only on a change of presence: true on an absent field stores 0, and false on a
      // present one clears it.
      set { if (value == (_recovery_state == null)) _recovery_state = value ? this.recovery_state : (int?)null; }
    }
    private bool ShouldSerializerecovery_state() { return recovery_stateSpecified; }
    private void Resetrecovery_state() { recovery_stateSpecified = false; }

    /// <summary>Notifies listeners that a property value has changed.</summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>Notifies listeners that a property value has changed.</summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Holds wire fields this contract lacks so they survive re-serialization; it is null until
    /// protobuf-net requests it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
