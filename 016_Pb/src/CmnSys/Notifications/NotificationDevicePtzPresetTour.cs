/*
 * Reports a device id, a preset tour logical id and an is_running flag as a protobuf-net message.
 * Every field is optional: a null backing field means it was not sent, and getters map that to "",
 * 0 or false. Specified properties let callers test or toggle presence, and protobuf-net calls the
 * ShouldSerialize and Reset methods by name to write only present fields and to clear them.
 * Assigning any property marks it present and raises PropertyChanged with the property's name.
 */
using System.ComponentModel;

namespace Pb.CmnSys.Notifications
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="NotificationDevicePtzPresetTour")]
  public class NotificationDevicePtzPresetTour : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    private string _device_id = null;
    /// <summary>
    /// TwosComplement on a uint is a plain varint, so 5 takes one byte and 300 takes two.
    /// </summary>
    private uint? _ptz_preset_tour_logical_id = null;
    private bool? _is_running = null;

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

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"ptz_preset_tour_logical_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint ptz_preset_tour_logical_id
    {
      // An absent id reads as 0, which cannot be told apart from a sent 0 without
      // ptz_preset_tour_logical_idSpecified.
      get => _ptz_preset_tour_logical_id ?? default(uint);
      set
      {
        _ptz_preset_tour_logical_id = value;
        this.OnPropertyChanged("ptz_preset_tour_logical_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ptz_preset_tour_logical_idSpecified
    {
      get => _ptz_preset_tour_logical_id != null;
      set
      {
        // The comparison is true only when the requested presence differs from the current one;
        // for example, true with a null field stores 0.
        if (value == (_ptz_preset_tour_logical_id == null))
          _ptz_preset_tour_logical_id = value ? this.ptz_preset_tour_logical_id : (uint?)null;
      }
    }
    private bool ShouldSerializeptz_preset_tour_logical_id() => this.ptz_preset_tour_logical_idSpecified;
    /// <summary>
    /// Reset goes through the presence flag, which nulls the field without a change notification.
    /// </summary>
    private void Resetptz_preset_tour_logical_id() => this.ptz_preset_tour_logical_idSpecified = false;

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"is_running", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_running
    {
      // Absent reads as false; is_runningSpecified separates an explicit false from an unset
      // value.
      get => _is_running ?? false;
      set
      {
        _is_running = value;
        this.OnPropertyChanged("is_running");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_runningSpecified
    {
      get => _is_running != null;
      set
      {
        if (value == (_is_running == null))
          _is_running = value ? this.is_running : (bool?)null;
      }
    }
    private bool ShouldSerializeis_running() => this.is_runningSpecified;
    private void Resetis_running() => this.is_runningSpecified = false;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    { if (this.PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
}
