/*
 * Defines the protobuf contract EventStorageWritesBlocked, with an optional string as field 8, a
 * fixed-width 64-bit value as field 9 and a Gid-typed member as field 10. The string and the long
 * use nullable backing fields whose null marks absence, with defaults of "" and 0, and they have
 * Specified, ShouldSerialize and Reset members for serializers. device_gid relies on its own null
 * reference to mark absence. Plain setters notify listeners, and the Specified setters do not.
 */
namespace Pb.CmnSys.Events
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventStorageWritesBlocked")]
  public class EventStorageWritesBlocked : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private string _device_id;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = "device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id
    {
      get { return _device_id ?? ""; }
      // Assigning null clears presence, and the getter then returns "".
      set { _device_id = value; OnPropertyChanged("device_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified
    {
      get { return _device_id != null; }
      set { if (value == (_device_id == null)) _device_id = value ? this.device_id : null; }
    }
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    private void Resetdevice_id() { device_idSpecified = false; }

    private long? _begin_time;
    /// <summary>
    /// FixedSize encodes the long as eight bytes whatever its value.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = "begin_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long begin_time
    {
      get { return _begin_time ?? default(long); }
      set { _begin_time = value; OnPropertyChanged("begin_time"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool begin_timeSpecified
    {
      get { return _begin_time != null; }
      // Only a change of presence acts: true on an absent field stores 0, and false clears a
      // present value.
      set { if (value == (_begin_time == null)) _begin_time = value ? this.begin_time : (long?)null; }
    }
    private bool ShouldSerializebegin_time() { return begin_timeSpecified; }
    private void Resetbegin_time() { begin_timeSpecified = false; }

    /// <summary>
    /// Its null reference is the absence marker, so no Specified companion exists and the getter
    /// returns null when unset.
    /// </summary>
    private Gid _device_gid;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name="device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid device_gid
    {
      get { return _device_gid;}
      set { _device_gid = value;
      OnPropertyChanged("device_gid"); }
    }

    /// <summary>Notifies listeners that a property value has changed.</summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>Notifies listeners that a property value has changed.</summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Unrecognized wire fields are kept here for round-tripping, and the object is created only on
    /// request.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
