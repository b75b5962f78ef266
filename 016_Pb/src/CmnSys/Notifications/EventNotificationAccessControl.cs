/*
 * Defines protobuf-net notification payloads: an access-control connection status, an
 * access-control unsupported-feature report, a door event wrapper, a job notification and an empty
 * device-error message. Optional scalars and enums keep a nullable backing field and read back a
 * default when unset. Each exposes a Specified property that, with the by-name ShouldSerialize and
 * Reset methods, controls whether protobuf-net writes it; nested message fields use null for
 * absent instead. Setters raise PropertyChanged so bound views update, and unknown wire fields are
 * retained through the IExtensible extension object.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.Notifications
{
  
  /// <summary>
  /// Four optional fields whose presence is tracked independently: an access-control type, an
  /// unsigned 32-bit status code, a server name and a separate unsigned 64-bit status_data value.
  /// </summary>
  [Serializable]
  [ProtoContract(Name = @"NotificationAccessControlConnectionStatus")]
  public class NotificationAccessControlConnectionStatus : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// The enum is held as nullable so that an unset type can be told apart from one explicitly set
    /// to ACCESS_CONTROL_TYPE_UNKNOWN, since both read the same through the getter.
    /// </summary>
    private Pb.CmnSys.AccessControl.AccessControlType? _access_control_type;
    [ProtoMember(1, IsRequired = false, Name = @"access_control_type", DataFormat = DataFormat.TwosComplement)]
    public Pb.CmnSys.AccessControl.AccessControlType access_control_type
    {
      get { return _access_control_type ?? Pb.CmnSys.AccessControl.AccessControlType.ACCESS_CONTROL_TYPE_UNKNOWN; }
      set { _access_control_type = value; OnPropertyChanged("access_control_type"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool access_control_typeSpecified
    {
      get { return _access_control_type != null; }
      // The cast to the nullable enum gives both arms of the conditional one type; setting true on
      // an unset field stores ACCESS_CONTROL_TYPE_UNKNOWN and makes it present.
      set { if (value == (_access_control_type == null)) _access_control_type = value ? access_control_type : (Pb.CmnSys.AccessControl.AccessControlType?)null; }
    }
    private bool ShouldSerializeaccess_control_type() => access_control_typeSpecified;
    private void Resetaccess_control_type() => access_control_typeSpecified = false;
    /// <summary>
    /// Example: a sender that sets only access_control_type and server_name leaves status reading 0
    /// with statusSpecified false, so a receiver must check the flag before treating 0 as a real
    /// status.
    /// </summary>
    private uint? _status;
    [ProtoMember(2, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement)]
    public uint status
    {
      get { return _status ?? 0; }
      // Raises PropertyChanged on every assignment, even when the new value equals the old one,
      // because the setter never compares.
      set { _status = value; OnPropertyChanged("status"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool statusSpecified
    {
      get { return _status != null; }
      set { if (value == (_status == null)) _status = value ? status : (uint?)null; }
    }
    private bool ShouldSerializestatus() => statusSpecified;
    private void Resetstatus() => statusSpecified = false;
    private string _server_name;
    [ProtoMember(3, IsRequired = false, Name = @"server_name", DataFormat = DataFormat.Default)]
    public string server_name
    {
      get { return _server_name ?? ""; }
      set { _server_name = value; OnPropertyChanged("server_name"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool server_nameSpecified
    {
      get { return _server_name != null; }
      set { if (value == (_server_name == null)) _server_name = value ? server_name : (string)null; }
    }
    private bool ShouldSerializeserver_name() => server_nameSpecified;
    private void Resetserver_name() => server_nameSpecified = false;
    /// <summary>
    /// 64-bit companion to status, written as an unsigned varint; an unset value also reads as 0.
    /// </summary>
    private ulong? _status_data;
    [ProtoMember(4, IsRequired = false, Name = @"status_data", DataFormat = DataFormat.TwosComplement)]
    public ulong status_data
    {
      get { return _status_data ?? 0; }
      set { _status_data = value; OnPropertyChanged("status_data"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool status_dataSpecified
    {
      get { return _status_data != null; }
      set { if (value == (_status_data == null)) _status_data = value ? status_data : (ulong?)null; }
    }
    private bool ShouldSerializestatus_data() => status_dataSpecified;
    private void Resetstatus_data() => status_dataSpecified = false;
    /// <summary>
    /// Kept per instance, so unknown fields decoded into one notification are not shared with
    /// another.
    /// </summary>
    private IExtension extensionObject;
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var propertyChanged = PropertyChanged;
      if (propertyChanged != null) propertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
      Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Reports an access-control feature against a server. Both enums read as their UNKNOWN members
  /// when absent, so featureSpecified is what shows whether the sender actually named a feature.
  /// </summary>
  [Serializable]
  [ProtoContract(Name = @"NotificationAccessControlUnsupportedFeature")]
  public class NotificationAccessControlUnsupportedFeature : IExtensible, INotifyPropertyChanged
  {
    private Pb.CmnSys.AccessControl.AccessControlType? _access_control_type;
    [ProtoMember(1, IsRequired = false, Name = @"access_control_type", DataFormat = DataFormat.TwosComplement)]
    public Pb.CmnSys.AccessControl.AccessControlType access_control_type
    {
      get { return _access_control_type ?? Pb.CmnSys.AccessControl.AccessControlType.ACCESS_CONTROL_TYPE_UNKNOWN; }
      set { _access_control_type = value; OnPropertyChanged("access_control_type"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool access_control_typeSpecified
    {
      get { return _access_control_type != null; }
      set { if (value == (_access_control_type == null)) _access_control_type = value ? access_control_type : (Pb.CmnSys.AccessControl.AccessControlType?)null; }
    }
    private bool ShouldSerializeaccess_control_type() => access_control_typeSpecified;
    private void Resetaccess_control_type() => access_control_typeSpecified = false;

    private string _server_name;
    [ProtoMember(2, IsRequired = false, Name = @"server_name", DataFormat = DataFormat.Default)]
    public string server_name
    {
      get { return _server_name ?? ""; }
      set { _server_name = value; OnPropertyChanged("server_name"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool server_nameSpecified
    {
      get { return _server_name != null; }
      set { if (value == (_server_name == null)) _server_name = value ? server_name : (string)null; }
    }
    private bool ShouldSerializeserver_name() => server_nameSpecified;
    private void Resetserver_name() => server_nameSpecified = false;

    private Pb.CmnSys.AccessControl.AccessControlFeature? _feature;
    [ProtoMember(3, IsRequired = false, Name = @"feature", DataFormat = DataFormat.TwosComplement)]
    public Pb.CmnSys.AccessControl.AccessControlFeature feature
    {
      get { return _feature ?? Pb.CmnSys.AccessControl.AccessControlFeature.ACCESS_CONTROL_FEATURE_UNKNOWN; }
      set { _feature = value; OnPropertyChanged("feature"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool featureSpecified
    {
      get { return _feature != null; }
      set { if (value == (_feature == null)) _feature = value ? feature : (Pb.CmnSys.AccessControl.AccessControlFeature?)null; }
    }
    private bool ShouldSerializefeature() => featureSpecified;
    private void Resetfeature() => featureSpecified = false;

    private IExtension extensionObject;
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var propertyChanged = PropertyChanged;
      if (propertyChanged != null) propertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
      Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Wraps a single event message in field 1; with no Specified flag, a null door_event is simply
  /// not written and reads back as null.
  /// </summary>
  [Serializable]
  [ProtoContract(Name = @"NotificationAccessControlDoorEvent")]
  public class NotificationAccessControlDoorEvent : IExtensible, INotifyPropertyChanged
  {
    private Pb.CmnSys.Events.Event _door_event;
    [DefaultValue(null)]
    [ProtoMember(1, IsRequired = false, Name = @"door_event", DataFormat = DataFormat.Default)]
    public Pb.CmnSys.Events.Event door_event
    {
      get => _door_event;
      set { _door_event = value; OnPropertyChanged("door_event"); }
    }

    private IExtension extensionObject;
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var propertyChanged = PropertyChanged;
      if (propertyChanged != null) propertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
      Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Job notification made of an opaque identifier, a start timestamp and a nested status message,
  /// each optional.
  /// </summary>
  [Serializable]
  [ProtoContract(Name = @"NotificationJob")]
  public class NotificationJob : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// The id is raw bytes and reads as null, not an empty array, when absent; byte arrays compare
    /// by reference in C#, so matching jobs needs a content comparison.
    /// </summary>
    private byte[] _job_id;
    [ProtoMember(1, IsRequired = false, Name = @"job_id", DataFormat = DataFormat.Default)]
    public byte[] job_id
    {
      get { return _job_id ?? null; }
      set { _job_id = value; OnPropertyChanged("job_id"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool job_idSpecified
    {
      get { return _job_id != null; }
      set { if (value == (_job_id == null)) _job_id = value ? job_id : (byte[])null; }
    }
    private bool ShouldSerializejob_id() => job_idSpecified;
    private void Resetjob_id() => job_idSpecified = false;
    /// <summary>
    /// An unset start time reads as 0; start_timestamp_msSpecified tells that apart from an
    /// explicit 0.
    /// </summary>
    private ulong? _start_timestamp_ms;
    [ProtoMember(2, IsRequired = false, Name = @"start_timestamp_ms", DataFormat = DataFormat.TwosComplement)]
    public ulong start_timestamp_ms
    {
      get { return _start_timestamp_ms ?? 0; }
      set { _start_timestamp_ms = value; OnPropertyChanged("start_timestamp_ms"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool start_timestamp_msSpecified
    {
      get { return _start_timestamp_ms != null; }
      set { if (value == (_start_timestamp_ms == null)) _start_timestamp_ms = value ? start_timestamp_ms : (ulong?)null; }
    }
    private bool ShouldSerializestart_timestamp_ms() => start_timestamp_msSpecified;
    private void Resetstart_timestamp_ms() => start_timestamp_msSpecified = false;

    /// <summary>
    /// Unlike the uint status in NotificationAccessControlConnectionStatus, this status is a nested
    /// JobStatus message, so null, not a flag, marks it absent.
    /// </summary>
    private Pb.CmnSys.Jobs.JobStatus _status;
    [DefaultValue(null)]
    [ProtoMember(3, IsRequired = false, Name = @"status", DataFormat = DataFormat.Default)]
    public Pb.CmnSys.Jobs.JobStatus status
    {
      get => _status;
      set { _status = value; OnPropertyChanged("status"); }
    }

    private IExtension extensionObject;
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var propertyChanged = PropertyChanged;
      if (propertyChanged != null) propertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
      Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Declares no fields, so it always writes an empty message of its own, though any fields a
  /// sender adds are kept in the extension object and written back out on serialization.
  /// </summary>
  [Serializable]
  [ProtoContract(Name = @"NotificationDeviceError")]
  public class NotificationDeviceError : IExtensible, INotifyPropertyChanged
  {
    private IExtension extensionObject;
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var propertyChanged = PropertyChanged;
      if (propertyChanged != null) propertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
      Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
