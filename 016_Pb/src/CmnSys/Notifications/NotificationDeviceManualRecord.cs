/*
 * Describes one device's manual-record state as a protobuf-net message holding a device id string
 * and an is_manual_record flag. Each is stored nullable so the message can tell "not sent" from
 * "sent as empty or false". Getters substitute "" or false, the Specified properties report or
 * change presence, and protobuf-net uses the ShouldSerialize methods to write only present fields.
 */
using System.ComponentModel;

namespace Pb.CmnSys.Notifications
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="NotificationDeviceManualRecord")]
  public class NotificationDeviceManualRecord : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    private string _device_id = null;
    /// <summary>
    /// Three states: null (absent), false and true; only null is left off the wire.
    /// </summary>
    private bool? _is_manual_record = null;

    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id
    {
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
        if (value == (_device_id == null))
          _device_id = value ? this.device_id : null;
      }
    }
    private bool ShouldSerializedevice_id() => this.device_idSpecified;
    private void Resetdevice_id() => this.device_idSpecified = false;

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"is_manual_record", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_manual_record
    {
      // Absent reads as false, the same as an explicit false, so check is_manual_recordSpecified
      // when the difference matters.
      get => _is_manual_record ?? false;
      set
      {
        _is_manual_record = value;
        this.OnPropertyChanged("is_manual_record");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_manual_recordSpecified
    {
      get => _is_manual_record != null;
      set
      {
        // Setting true while absent stores false, and setting false while present drops the value.
        // Requests that match the current presence change nothing.
        if (value == (_is_manual_record == null))
          _is_manual_record = value ? this.is_manual_record : (bool?)null;
      }
    }
    private bool ShouldSerializeis_manual_record() => this.is_manual_recordSpecified;
    private void Resetis_manual_record() => this.is_manual_recordSpecified = false;

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raised only from the value setters, not when presence flags or Reset methods clear a field.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    { if (this.PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
}
