/*
 * Defines protobuf-net contracts for recording state: one manual recording entry per device, and a
 * wrapper holding a list of them. Scalar fields use nullable backing values, so each can be
 * reported as present or absent, and assigning a property raises PropertyChanged. The list in
 * RecordStates is created once with its owner and is only ever filled in place.
 */
namespace Pb.CmnSys.SvcRecorder {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ManualRecordState")]
  public class ManualRecordState : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    private string _device_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id
    {
      // An absent device_id reads as an empty string, never null. Assigning null through this
      // setter clears presence, so device_idSpecified becomes false.
      get { return _device_id == null ? "" : _device_id; }
      set { _device_id = value; OnPropertyChanged("device_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified
    {
      get { return _device_id != null; }
      // Example: device_id unset, device_idSpecified = true stores "", which then goes on the wire
      // as an empty string field.
      set { if (value == (_device_id == null)) _device_id = value ? this.device_id : (string)null; }
    }
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    private void Resetdevice_id() { device_idSpecified = false; }
    
    private int? _duration_sec;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"duration_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int duration_sec
    {
      // An absent duration reads as 0. TwosComplement writes it as a plain varint, not zigzag.
      get { return _duration_sec ?? default(int); }
      set { _duration_sec = value; OnPropertyChanged("duration_sec"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool duration_secSpecified
    {
      get { return _duration_sec != null; }
      set { if (value == (_duration_sec == null)) _duration_sec = value ? this.duration_sec : (int?)null; }
    }
    private bool ShouldSerializeduration_sec() { return duration_secSpecified; }
    private void Resetduration_sec() { duration_secSpecified = false; }
    
    private long? _start_time;
    /// <summary>
    /// FixedSize on a long always takes eight bytes on the wire, whatever the magnitude.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long start_time
    {
      get { return _start_time ?? default(long); }
      set { _start_time = value; OnPropertyChanged("start_time"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool start_timeSpecified
    {
      get { return _start_time != null; }
      // Turning start_timeSpecified on while unset stores 0 as a real value, and that zero is then
      // serialized.
      set { if (value == (_start_time == null)) _start_time = value ? this.start_time : (long?)null; }
    }
    private bool ShouldSerializestart_time() { return start_timeSpecified; }
    private void Resetstart_time() { start_timeSpecified = false; }
    
    private global::ProtoBuf.IExtension extensionObject;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecordStates")]
  public class RecordStates : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    
    /// <summary>
    /// Readonly and created with the object, so the list is never null. Deserializing into an
    /// existing instance appends to whatever entries it already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ManualRecordState> _manual_recording_states = new global::System.Collections.Generic.List<ManualRecordState>();
    /// <summary>
    /// A repeated field with no presence flag: an empty list writes nothing, and a missing field
    /// reads back as an empty list.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"manual_recording_states", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ManualRecordState> manual_recording_states
    {
      // There is no setter, so callers add or remove entries on the returned list. None of those
      // edits raise PropertyChanged.
      get { return _manual_recording_states; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
  public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
