/*
 * Reports the progress of a capture as a protobuf-net message holding an id, an error code, a done
 * flag and a block of captured bytes. Scalars use nullable backing fields where null means not
 * sent, and their getters return 0 or false. The byte array uses null itself for absence and is
 * returned as null. Specified properties and ShouldSerialize methods let protobuf-net write only
 * present fields, and each value setter raises PropertyChanged.
 */
using System.ComponentModel;

namespace Pb.CmnSys.Notifications
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="NotificationTTxCapture")]
  public class NotificationTTxCapture : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// The backing fields are declared in a different order from the tags; wire order follows the
    /// ProtoMember numbers 1 to 4, not this list.
    /// </summary>
    private byte[] _captured_data = null;
    private int? _capture_id = null;
    private int? _capture_error = null;
    private bool? _is_done = null;

    /// <summary>
    /// TwosComplement stores negatives as ten-byte varints, so a capture_id of -1 costs ten bytes
    /// while 1 costs one.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"capture_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int capture_id
    {
      get => _capture_id ?? default(int);
      set
      {
        _capture_id = value;
        this.OnPropertyChanged("capture_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool capture_idSpecified
    {
      get => _capture_id != null;
      set
      {
        if (value == (_capture_id == null))
          _capture_id = value ? this.capture_id : (int?)null;
      }
    }
    private bool ShouldSerializecapture_id() => this.capture_idSpecified;
    private void Resetcapture_id() => this.capture_idSpecified = false;

    /// <summary>
    /// ZigZag maps -1 to 1 and -2 to 3, so small negative error codes stay at one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"capture_error", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int capture_error
    {
      get => _capture_error ?? default(int);
      set
      {
        _capture_error = value;
        this.OnPropertyChanged("capture_error");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool capture_errorSpecified
    {
      get => _capture_error != null;
      set
      {
        if (value == (_capture_error == null))
          _capture_error = value ? this.capture_error : (int?)null;
      }
    }
    private bool ShouldSerializecapture_error() => this.capture_errorSpecified;
    private void Resetcapture_error() => this.capture_errorSpecified = false;

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"is_done", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_done
    {
      get => _is_done ?? false;
      set
      {
        _is_done = value;
        this.OnPropertyChanged("is_done");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_doneSpecified
    {
      get => _is_done != null;
      set
      {
        if (value == (_is_done == null))
          _is_done = value ? this.is_done : (bool?)null;
      }
    }
    private bool ShouldSerializeis_done() => this.is_doneSpecified;
    private void Resetis_done() => this.is_doneSpecified = false;

    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"captured_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] captured_data
    {
      // Unlike the scalar getters there is no fallback, so absent data reads as null and callers
      // must check for it.
      get => _captured_data ?? null;
      set
      {
        // The array is stored by reference, so later changes to the caller's array show up here.
        _captured_data = value;
        this.OnPropertyChanged("captured_data");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool captured_dataSpecified
    {
      get => _captured_data != null;
      set
      {
        // Turning presence on cannot create data: the getter yields null, so the field stays null
        // and the flag still reports false, which means an array must be assigned instead. An
        // empty array counts as present.
        if (value == (_captured_data == null))
          _captured_data = value ? this.captured_data : null;
      }
    }
    private bool ShouldSerializecaptured_data() => this.captured_dataSpecified;
    private void Resetcaptured_data() => this.captured_dataSpecified = false;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    { if (this.PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
}
