/*
 * Defines the protobuf contract EventStorageBackupReset with three optional fields: two signed
 * 64-bit varints numbered 8 and 9, and a string numbered 10. Each field uses a nullable backing
 * field whose null marks absence. The plain property substitutes 0 or "" for an absent field, and
 * the Specified, ShouldSerialize and Reset members report and clear presence for serializers and
 * designers. Plain setters notify listeners through OnPropertyChanged, and wire fields this type
 * lacks are kept in a lazily created extension object.
 */
namespace Pb.CmnSys.Events
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventStorageBackupReset")]
  public class EventStorageBackupReset : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private long? _first_archive_job_start_ns;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = "first_archive_job_start_ns", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long first_archive_job_start_ns
    {
      // Absent reads as 0, the same as an explicit 0; first_archive_job_start_nsSpecified tells
      // the two apart.
      get { return _first_archive_job_start_ns ?? default(long); }
      set { _first_archive_job_start_ns = value; OnPropertyChanged("first_archive_job_start_ns"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool first_archive_job_start_nsSpecified
    {
      get { return _first_archive_job_start_ns != null; }
      // True on an absent field stores 0 and false on a present one nulls it, while repeating the
      // current state does nothing; no event fires either way.
      set { if (value == (_first_archive_job_start_ns == null)) _first_archive_job_start_ns = value ? this.first_archive_job_start_ns : (long?)null; }
    }
    private bool ShouldSerializefirst_archive_job_start_ns() { return first_archive_job_start_nsSpecified; }
    private void Resetfirst_archive_job_start_ns() { first_archive_job_start_nsSpecified = false; }

    private long? _last_archive_job_end_ns;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = "last_archive_job_end_ns", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long last_archive_job_end_ns
    {
      get { return _last_archive_job_end_ns ?? default(long); }
      // Any assignment, even 0, marks field 9 present so it is written on serialization.
      set { _last_archive_job_end_ns = value; OnPropertyChanged("last_archive_job_end_ns"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool last_archive_job_end_nsSpecified
    {
      get { return _last_archive_job_end_ns != null; }
      set { if (value == (_last_archive_job_end_ns == null)) _last_archive_job_end_ns = value ? this.last_archive_job_end_ns : (long?)null; }
    }
    private bool ShouldSerializelast_archive_job_end_ns() { return last_archive_job_end_nsSpecified; }
    private void Resetlast_archive_job_end_ns() { last_archive_job_end_nsSpecified = false; }

    private string _requestor_user_name;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = "requestor_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string requestor_user_name
    {
      // Null and absent both read as "", and assigning null clears presence but still raises the
      // change event.
      get { return _requestor_user_name ?? ""; }
      set { _requestor_user_name = value; OnPropertyChanged("requestor_user_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool requestor_user_nameSpecified
    {
      get { return _requestor_user_name != null; }
      // Turning presence on for an absent name stores "", which is then serialized as an empty
      // string.
      set { if (value == (_requestor_user_name == null)) _requestor_user_name = value ? this.requestor_user_name : null; }
    }
    private bool ShouldSerializerequestor_user_name() { return requestor_user_nameSpecified; }
    private void Resetrequestor_user_name() { requestor_user_nameSpecified = false; }

    /// <summary>Notifies listeners that a property value has changed.</summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>Notifies listeners that a property value has changed.</summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Unrecognized wire fields land here for round-trip output; the object is created only when
    /// first requested.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
