/*
 * Defines the protobuf contract EventStorageWriteQueueFull, with an optional string, a fixed-width
 * 64-bit value, a bool and a Gid-typed member numbered 8 to 11. The first three use nullable
 * backing fields where null means absent; the plain property returns a default, and a Specified
 * property reports and toggles presence for serializers. device_gid has no such companions: its
 * own null reference marks absence, and its getter returns that null. All plain setters raise
 * PropertyChanged.
 */
namespace Pb.CmnSys.Events
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventStorageWriteQueueFull")]
  public class EventStorageWriteQueueFull : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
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
    /// FixedSize writes begin_time as exactly eight bytes whatever its value, so a present 0 costs
    /// as much as 10^12.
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
      // True on an absent field stores 0 and false on a present one nulls it; repeating the
      // current state changes nothing.
      set { if (value == (_begin_time == null)) _begin_time = value ? this.begin_time : (long?)null; }
    }
    private bool ShouldSerializebegin_time() { return begin_timeSpecified; }
    private void Resetbegin_time() { begin_timeSpecified = false; }

    private bool? _is_blocked;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = "is_blocked", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_blocked
    {
      // Absent reads as false, the same as an explicit false; check is_blockedSpecified to tell
      // them apart.
      get { return _is_blocked ?? default(bool); }
      set { _is_blocked = value; OnPropertyChanged("is_blocked"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_blockedSpecified
    {
      get { return _is_blocked != null; }
      set { if (value == (_is_blocked == null)) _is_blocked = value ? this.is_blocked : (bool?)null; }
    }
    private bool ShouldSerializeis_blocked() { return is_blockedSpecified; }
    private void Resetis_blocked() { is_blockedSpecified = false; }

    /// <summary>
    /// There is no Specified or ShouldSerialize pair here: null means absent, and
    /// DefaultValue(null) tells component-model tools that null is the default.
    /// </summary>
    private Gid _device_gid;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name="device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid device_gid
    {
      // Returns null when unset rather than a default instance, so callers must check for null
      // before dereferencing.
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
    /// Holds wire fields this contract lacks, and stays null until protobuf-net requests it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
