/*
 * Holds a two-field protobuf-net message made of a command id and an error code, both optional
 * unsigned integers. Each value lives in a nullable field where null means "not present". The
 * public property hides that by returning 0, while the paired Specified property and the
 * ShouldSerialize and Reset methods expose and control presence for the serializer. Value setters
 * raise PropertyChanged so data-bound views refresh.
 */
using System.ComponentModel;

namespace Pb.CmnSys.Notifications
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="NotificationDeviceCmdResult")]
  public class NotificationDeviceCmdResult : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Null means absent; any assignment, even 0, makes the field present.
    /// </summary>
    private uint? _device_cmd_id = null;
    private uint? _error = null;

    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"device_cmd_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint device_cmd_id
    {
      get => _device_cmd_id ?? default(uint);
      set
      {
        _device_cmd_id = value;
        this.OnPropertyChanged("device_cmd_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool device_cmd_idSpecified
    {
      get => _device_cmd_id != null;
      set
      {
        // Acts only when presence would change: true on an absent field stores 0, and false on a
        // present one clears it. No PropertyChanged is raised here.
        if (value == (_device_cmd_id == null))
          _device_cmd_id = value ? this.device_cmd_id : (uint?)null;
      }
    }
    /// <summary>
    /// protobuf-net calls this by name to skip absent fields, so a field explicitly set to 0 is
    /// still sent.
    /// </summary>
    private bool ShouldSerializedevice_cmd_id() => this.device_cmd_idSpecified;
    private void Resetdevice_cmd_id() => this.device_cmd_idSpecified = false;

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint error
    {
      get => _error ?? default(uint);
      set
      {
        _error = value;
        this.OnPropertyChanged("error");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool errorSpecified
    {
      get => _error != null;
      set
      {
        if (value == (_error == null))
          _error = value ? this.error : (uint?)null;
      }
    }
    private bool ShouldSerializeerror() => this.errorSpecified;
    private void Reseterror() => this.errorSpecified = false;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    { if (this.PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }

    /// <summary>
    /// Unknown tags read from the wire are kept in extensionObject, which is created lazily when
    /// createIfMissing is true, so they survive a round trip.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
}
