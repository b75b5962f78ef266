/*
 * Declares protobuf-net message contracts for storage events. Nullable backing fields record
 * whether each scalar was set, getters hide absence behind a default, and Specified flags expose
 * and toggle that presence. Setters raise PropertyChanged, and wire fields the contract does not
 * declare are kept in a per-instance extension object. One message declares no members, so all it
 * conveys is its own type. The classes share no state.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.CmnSys.Events
{
  /// <summary>
  /// With no declared members, an instance serializes to an empty payload unless its extension
  /// object holds unknown fields read earlier.
  /// </summary>
  [Serializable, ProtoContract(Name = @"EventStorageInitError")]
  public class EventStorageInitError : IExtensible, INotifyPropertyChanged
  {
    public EventStorageInitError() { }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [Serializable, ProtoContract(Name = @"EventStorageLowDiskSpace")]
  public class EventStorageLowDiskSpace : IExtensible, INotifyPropertyChanged
  {
    public EventStorageLowDiskSpace() { }

    private string _volume_root;
    [ProtoMember(8, IsRequired = false, Name = @"volume_root", DataFormat = DataFormat.Default)]
    public string volume_root
    {
      // Returns an empty string when unset, so check volume_rootSpecified to tell an unset root
      // from one set to an empty string. Assigning null through the setter clears presence, which
      // the value-type properties cannot do.
      get { return _volume_root ?? ""; }
      set { _volume_root = value; OnPropertyChanged("volume_root"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool volume_rootSpecified
    {
      get { return _volume_root != null; }
      set
      {
        // Switches presence only when the state changes. Turning it on while unset stores an empty
        // string, which is then written as a present field.
        if (value == (_volume_root == null))
          _volume_root = value ? volume_root : null;
      }
    }
    private bool ShouldSerializevolume_root() { return volume_rootSpecified; }
    private void Resetvolume_root() => volume_rootSpecified = false;

    private float? _percent_target_size;
    /// <summary>
    /// FixedSize writes the float as four bytes. Nothing limits the value to a percentage range;
    /// any float, including NaN, is stored as given.
    /// </summary>
    [ProtoMember(9, IsRequired = false, Name = @"percent_target_size", DataFormat = DataFormat.FixedSize)]
    public float percent_target_size
    {
      get { return _percent_target_size ?? default; }
      set { _percent_target_size = value; OnPropertyChanged("percent_target_size"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool percent_target_sizeSpecified
    {
      get { return _percent_target_size != null; }
      set
      {
        if (value == (_percent_target_size == null))
          _percent_target_size = value ? percent_target_size : (float?)null;
      }
    }
    private bool ShouldSerializepercent_target_size() { return percent_target_sizeSpecified; }
    private void Resetpercent_target_size() => percent_target_sizeSpecified = false;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [Serializable, ProtoContract(Name = @"EventStorageBackupStarted")]
  public class EventStorageBackupStarted : IExtensible, INotifyPropertyChanged
  {
    public EventStorageBackupStarted() { }

    private bool? _scheduled;
    /// <summary>
    /// A nullable bool lets false be sent explicitly. The getter also returns false when unset, so
    /// only scheduledSpecified tells the two apart.
    /// </summary>
    [ProtoMember(8, IsRequired = false, Name = @"scheduled", DataFormat = DataFormat.Default)]
    public bool scheduled
    {
      get { return _scheduled ?? default; }
      set { _scheduled = value; OnPropertyChanged("scheduled"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool scheduledSpecified
    {
      get { return _scheduled != null; }
      set
      {
        // Example: while unset, setting scheduledSpecified to true stores false and gets it
        // written. While set to true, setting it to false drops the value.
        if (value == (_scheduled == null))
          _scheduled = value ? scheduled : (bool?)null;
      }
    }
    private bool ShouldSerializescheduled() { return scheduledSpecified; }
    private void Resetscheduled() => scheduledSpecified = false;

    private uint? _retry_count;
    /// <summary>
    /// A retry count of 0 is written only when assigned explicitly or when presence is switched on.
    /// </summary>
    [ProtoMember(9, IsRequired = false, Name = @"retry_count", DataFormat = DataFormat.TwosComplement)]
    public uint retry_count
    {
      get { return _retry_count ?? default; }
      set { _retry_count = value; OnPropertyChanged("retry_count"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool retry_countSpecified
    {
      get { return _retry_count != null; }
      set
      {
        if (value == (_retry_count == null))
          _retry_count = value ? retry_count : (uint?)null;
      }
    }
    private bool ShouldSerializeretry_count() { return retry_countSpecified; }
    private void Resetretry_count() => retry_countSpecified = false;

    private long? _archive_footage_start_time_ns;
    /// <summary>
    /// The start and end footage times are separate optional members; nothing checks that the end
    /// follows the start or that both are set.
    /// </summary>
    [ProtoMember(10, IsRequired = false, Name = @"archive_footage_start_time_ns", DataFormat = DataFormat.TwosComplement)]
    public long archive_footage_start_time_ns
    {
      get { return _archive_footage_start_time_ns ?? default; }
      set { _archive_footage_start_time_ns = value; OnPropertyChanged("archive_footage_start_time_ns"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool archive_footage_start_time_nsSpecified
    {
      get { return _archive_footage_start_time_ns != null; }
      set
      {
        if (value == (_archive_footage_start_time_ns == null))
          _archive_footage_start_time_ns = value ? archive_footage_start_time_ns : (long?)null;
      }
    }
    private bool ShouldSerializearchive_footage_start_time_ns() { return archive_footage_start_time_nsSpecified; }
    private void Resetarchive_footage_start_time_ns() => archive_footage_start_time_nsSpecified = false;

    private long? _archive_footage_end_time_ns;
    [ProtoMember(11, IsRequired = false, Name = @"archive_footage_end_time_ns", DataFormat = DataFormat.TwosComplement)]
    public long archive_footage_end_time_ns
    {
      get { return _archive_footage_end_time_ns ?? default; }
      set { _archive_footage_end_time_ns = value; OnPropertyChanged("archive_footage_end_time_ns"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool archive_footage_end_time_nsSpecified
    {
      get { return _archive_footage_end_time_ns != null; }
      set
      {
        if (value == (_archive_footage_end_time_ns == null))
          _archive_footage_end_time_ns = value ? archive_footage_end_time_ns : (long?)null;
      }
    }
    private bool ShouldSerializearchive_footage_end_time_ns() { return archive_footage_end_time_nsSpecified; }
    private void Resetarchive_footage_end_time_ns() => archive_footage_end_time_nsSpecified = false;

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Setting a Specified flag bypasses this method, so listeners see only assignments made
    /// through the value properties.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    private IExtension extensionObject;
    /// <summary>
    /// Delegates to protobuf-net, which keeps unknown fields in extensionObject through the ref
    /// argument and allocates it only when asked to.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
