/*
 * Defines the protobuf contract EventStorageWritesFailed, with two optional strings, an unsigned
 * count and a Gid-typed member numbered 8 to 11. The strings and the count use nullable backing
 * fields where null means absent. Their getters return "" or 0 in that case, and Specified,
 * ShouldSerialize and Reset members expose and clear presence for serializers and designers.
 * device_gid uses its own null reference as the absence marker. Every plain setter raises
 * PropertyChanged, while the Specified setters change the backing field silently.
 */
namespace Pb.CmnSys.Events
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventStorageWritesFailed")]
  public class EventStorageWritesFailed : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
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

    private string _volume_path;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = "volume_path", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string volume_path
    {
      // An absent path reads as "", the same as an explicit empty path; volume_pathSpecified
      // separates the two.
      get { return _volume_path ?? ""; }
      set { _volume_path = value; OnPropertyChanged("volume_path"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool volume_pathSpecified
    {
      get { return _volume_path != null; }
      // Turning presence on for an absent path stores "", which is then serialized as an empty
      // string.
      set { if (value == (_volume_path == null)) _volume_path = value ? this.volume_path : null; }
    }
    private bool ShouldSerializevolume_path() { return volume_pathSpecified; }
    private void Resetvolume_path() { volume_pathSpecified = false; }

    private uint? _num_failed;
    /// <summary>
    /// A uint under TwosComplement is a plain unsigned varint, so counts up to 127 take one byte
    /// and 4294967295 takes five.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = "num_failed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint num_failed
    {
      // Absent reads as 0, the same as a present count of 0.
      get { return _num_failed ?? default(uint); }
      set { _num_failed = value; OnPropertyChanged("num_failed"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool num_failedSpecified
    {
      get { return _num_failed != null; }
      // True on an absent count stores 0, and false on a present one nulls it; a request matching
      // the current state does nothing.
      set { if (value == (_num_failed == null)) _num_failed = value ? this.num_failed : (uint?)null; }
    }
    private bool ShouldSerializenum_failed() { return num_failedSpecified; }
    private void Resetnum_failed() { num_failedSpecified = false; }

    /// <summary>
    /// No Specified pair: a null reference means absent, and DefaultValue(null) marks null as the
    /// default for component-model tools.
    /// </summary>
    private Gid _device_gid;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name="device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
    /// Stores wire fields this contract lacks so re-serialization keeps them; it is null until
    /// protobuf-net asks for it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
