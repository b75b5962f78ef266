/*
 * Defines the protobuf message contract EventStorageBackupEnded, a set of optional fields that
 * protobuf-net reads and writes and that raise change notifications for bound views. Each field
 * sits in a nullable backing field, where null means absent and any stored value means present.
 * The plain property hides absence behind a default value. The Specified property reports and
 * toggles presence, and the ShouldSerialize and Reset pair hands that state to serializers and
 * designers. Every plain setter goes through OnPropertyChanged, while the Specified setters write
 * the backing field directly and raise nothing.
 */
namespace Pb.CmnSys.Events
{
  /// <summary>
  /// Members are matched on the wire by their field numbers, here 8 through 13, and the contract
  /// name fixes the message name, so renumbering a member changes how existing encoded data is
  /// read.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventStorageBackupEnded")]
  public class EventStorageBackupEnded : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null means the field was never set or was cleared, and it is the only record of presence for
    /// field 8.
    /// </summary>
    private int? _backup_state_flags;
    /// <summary>
    /// TwosComplement writes the int as a plain varint, so -1 takes ten bytes on the wire while 1
    /// takes one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"backup_state_flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int backup_state_flags
    {
      // An absent field reads as 0, so a caller who must tell 0 from absent needs
      // backup_state_flagsSpecified.
      get { return _backup_state_flags ?? default(int); }
      // Assigning any value, 0 included, marks the field present so it will be serialized, and the
      // event fires even when the value is unchanged.
      set { _backup_state_flags = value; OnPropertyChanged("backup_state_flags"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool backup_state_flagsSpecified
    {
      get { return _backup_state_flags != null; }
      // Acts only when the request flips presence. On an empty field, true stores the getter's 0;
      // on a field holding 5, true keeps 5 and false nulls it.
      set { if (value == (_backup_state_flags == null)) _backup_state_flags = value ? this.backup_state_flags : (int?)null; }
    }
    /// <summary>
    /// Serializers that follow the ShouldSerialize naming pattern call this and skip field 8 when
    /// it is absent.
    /// </summary>
    private bool ShouldSerializebackup_state_flags() { return backup_state_flagsSpecified; }
    /// <summary>
    /// Clearing presence makes the getter return 0 again and drops the field from serialized
    /// output.
    /// </summary>
    private void Resetbackup_state_flags() { backup_state_flagsSpecified = false; }

    private bool? _scheduled;
    /// <summary>
    /// The Default format encodes the bool as a varint of 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = "scheduled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool scheduled
    {
      // Absent reads as false, the same as an explicit false; scheduledSpecified separates the two
      // cases.
      get { return _scheduled ?? default(bool); }
      set { _scheduled = value; OnPropertyChanged("scheduled"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool scheduledSpecified
    {
      get { return _scheduled != null; }
      set { if (value == (_scheduled == null)) _scheduled = value ? this.scheduled : (bool?)null; }
    }
    private bool ShouldSerializescheduled() { return scheduledSpecified; }
    private void Resetscheduled() { scheduledSpecified = false; }

    private long? _time_job_took_to_complete_ns;
    /// <summary>
    /// Stored as a signed 64-bit varint, so a present value of 10^12 needs six bytes and a negative
    /// one needs ten.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = "time_job_took_to_complete_ns", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long time_job_took_to_complete_ns
    {
      get { return _time_job_took_to_complete_ns ?? default(long); }
      set { _time_job_took_to_complete_ns = value; OnPropertyChanged("time_job_took_to_complete_ns"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool time_job_took_to_complete_nsSpecified
    {
      get { return _time_job_took_to_complete_ns != null; }
      set { if (value == (_time_job_took_to_complete_ns == null)) _time_job_took_to_complete_ns = value ? this.time_job_took_to_complete_ns : (long?)null; }
    }
    private bool ShouldSerializetime_job_took_to_complete_ns() { return time_job_took_to_complete_nsSpecified; }
    private void Resettime_job_took_to_complete_ns() { time_job_took_to_complete_nsSpecified = false; }
    /// <summary>
    /// Fields 11 and 12 are set and checked independently; nothing here relates the start value to
    /// the end value or requires both.
    /// </summary>
    private long? _archive_footage_start_time_ns;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name = "archive_footage_start_time_ns", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long archive_footage_start_time_ns
    {
      get { return _archive_footage_start_time_ns ?? default(long); }
      set { _archive_footage_start_time_ns = value; OnPropertyChanged("archive_footage_start_time_ns"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool archive_footage_start_time_nsSpecified
    {
      get { return _archive_footage_start_time_ns != null; }
      set { if (value == (_archive_footage_start_time_ns == null)) _archive_footage_start_time_ns = value ? this.archive_footage_start_time_ns : (long?)null; }
    }
    private bool ShouldSerializearchive_footage_start_time_ns() { return archive_footage_start_time_nsSpecified; }
    private void Resetarchive_footage_start_time_ns() { archive_footage_start_time_nsSpecified = false; }

    private long? _archive_footage_end_time_ns;
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name = "archive_footage_end_time_ns", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long archive_footage_end_time_ns
    {
      get { return _archive_footage_end_time_ns ?? default(long); }
      set { _archive_footage_end_time_ns = value; OnPropertyChanged("archive_footage_end_time_ns"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool archive_footage_end_time_nsSpecified
    {
      get { return _archive_footage_end_time_ns != null; }
      set { if (value == (_archive_footage_end_time_ns == null)) _archive_footage_end_time_ns = value ? this.archive_footage_end_time_ns : (long?)null; }
    }
    private bool ShouldSerializearchive_footage_end_time_ns() { return archive_footage_end_time_nsSpecified; }
    private void Resetarchive_footage_end_time_ns() { archive_footage_end_time_nsSpecified = false; }

    private string _error_info;
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name = "error_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string error_info
    {
      // An absent string reads as "", so "" can't be told from absent without error_infoSpecified,
      // and assigning null here clears presence.
      get { return _error_info ?? ""; }
      set { _error_info = value; OnPropertyChanged("error_info"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool error_infoSpecified
    {
      get { return _error_info != null; }
      // Turning presence on for an absent field stores "", which is then written as an empty
      // string field rather than omitted.
      set { if (value == (_error_info == null)) _error_info = value ? this.error_info : null; }
    }
    private bool ShouldSerializeerror_info() { return error_infoSpecified; }
    private void Reseterror_info() { error_infoSpecified = false; }

    /// <summary>Notifies listeners that a property value has changed.</summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>Notifies listeners that a property value has changed.</summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Handlers run only when at least one is attached, and the method is virtual so a subclass
      // can intercept every notification.
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Keeps fields read from the wire that match no member here, so they can be written back out;
    /// it stays null until protobuf-net asks for it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// With createIfMissing false the helper returns the existing object or null; with true it
    /// creates one and stores it through the ref.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
