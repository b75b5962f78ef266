/*
 * Reports one device's recording and motion state as a protobuf-net message with an optional
 * device id and two optional flags. Each value sits in a nullable field, with null meaning not
 * sent. The public getters return "", false or false for absent values, Specified properties
 * expose presence, and the ShouldSerialize methods let protobuf-net write only fields that are
 * present. Every value setter raises PropertyChanged with the member name.
 */
using System.ComponentModel;

namespace Pb.CmnSys.Notifications
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="NotificationDeviceRecord")]
  public class NotificationDeviceRecord : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    private string _device_id = null;
    /// <summary>
    /// Both flags are tri-state: null omits the field, while an explicit false is still written.
    /// </summary>
    private bool? _is_recording = null;
    private bool? _is_motion = null;

    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id
    {
      get => _device_id ?? "";
      set
      {
        _device_id = value;
        // The name passed must match the property exactly, or bound views listening for
        // "device_id" will not refresh.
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
        // Setting true on an absent id stores "", making an empty string present; setting false on
        // a present id discards it.
        if (value == (_device_id == null))
          _device_id = value ? this.device_id : null;
      }
    }
    private bool ShouldSerializedevice_id() => this.device_idSpecified;
    private void Resetdevice_id() => this.device_idSpecified = false;

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"is_recording", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_recording
    {
      get => _is_recording ?? false;
      set
      {
        _is_recording = value;
        this.OnPropertyChanged("is_recording");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_recordingSpecified
    {
      get => _is_recording != null;
      set
      {
        if (value == (_is_recording == null))
          _is_recording = value ? this.is_recording : (bool?)null;
      }
    }
    private bool ShouldSerializeis_recording() => this.is_recordingSpecified;
    private void Resetis_recording() => this.is_recordingSpecified = false;

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"is_motion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_motion
    {
      // Absent motion reads as false; use is_motionSpecified to tell it apart from a reported
      // false.
      get => _is_motion ?? false;
      set
      {
        _is_motion = value;
        this.OnPropertyChanged("is_motion");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_motionSpecified
    {
      get => _is_motion != null;
      set
      {
        if (value == (_is_motion == null))
          _is_motion = value ? this.is_motion : (bool?)null;
      }
    }
    private bool ShouldSerializeis_motion() => this.is_motionSpecified;
    /// <summary>
    /// Reset delegates to the presence flag, so after clearing, is_motion reads false and is no
    /// longer written.
    /// </summary>
    private void Resetis_motion() => this.is_motionSpecified = false;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    { if (this.PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
}
