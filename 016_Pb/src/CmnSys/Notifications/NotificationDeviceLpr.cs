/*
 * Carries a device id string and a list of license plate strings as a protobuf-net message. The id
 * uses a null field for "absent" and reads back as an empty string. The plate list is repeated
 * field 2, is always non-null and has no presence flag.
 */
using System.ComponentModel;

namespace Pb.CmnSys.Notifications
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="NotificationDeviceLpr")]
  public class NotificationDeviceLpr : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    private string _device_id = null;

    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id
    {
      // An absent id reads as "", so check device_idSpecified to tell absent from empty.
      get => _device_id ?? "";
      set
      {
        _device_id = value;
        this.OnPropertyChanged("device_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified
    {
      get => _device_id != null;
      set
      {
        // Turning presence on stores "", which is then written as an empty string.
        if (value == (_device_id == null))
          _device_id = value ? this.device_id : null;
      }
    }
    private bool ShouldSerializedevice_id() => this.device_idSpecified;
    private void Resetdevice_id() => this.device_idSpecified = false;

    /// <summary>
    /// Created once and never replaced, so deserialization and callers add to it in place. Those
    /// changes raise no PropertyChanged, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _license_plates = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"license_plates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> license_plates
    {
      get => _license_plates;
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    { if (this.PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
}
