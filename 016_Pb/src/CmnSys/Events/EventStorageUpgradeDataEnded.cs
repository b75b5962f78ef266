/*
 * Defines the protobuf contract EventStorageUpgradeDataEnded, which carries one optional int as
 * field 8. A null backing field marks it absent, and the getter then returns 0. The Specified,
 * ShouldSerialize and Reset members expose and clear presence for serializers, and the setter
 * marks the field present and raises PropertyChanged.
 */
namespace Pb.CmnSys.Events
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventStorageUpgradeDataEnded")]
  public class EventStorageUpgradeDataEnded : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private int? _upgrade_state;
    /// <summary>
    /// A plain varint encoding, so 0 to 127 take one byte and any negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = "upgrade_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int upgrade_state
    {
      get { return _upgrade_state ?? default(int); }
      set { _upgrade_state = value; OnPropertyChanged("upgrade_state"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool upgrade_stateSpecified
    {
      get { return _upgrade_state != null; }
      // No-op unless presence flips: true on an absent field stores 0, and false on a present one
      // nulls it.
      set { if (value == (_upgrade_state == null)) _upgrade_state = value ? this.upgrade_state : (int?)null; }
    }
    private bool ShouldSerializeupgrade_state() { return upgrade_stateSpecified; }
    private void Resetupgrade_state() { upgrade_stateSpecified = false; }

    /// <summary>Notifies listeners that a property value has changed.</summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>Notifies listeners that a property value has changed.</summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Collects unrecognized wire fields for round-tripping, and is created lazily by the
    /// protobuf-net helper.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
