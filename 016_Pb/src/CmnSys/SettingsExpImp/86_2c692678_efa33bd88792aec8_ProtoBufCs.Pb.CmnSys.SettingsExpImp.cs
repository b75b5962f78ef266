/*
 * Defines Settings, one protobuf-net message that gathers several sections under a single root:
 * user objects, users, groups, access infos, event schedules, recording schedule templates,
 * directory entries and an opaque byte array. Each section is a nested message from another
 * namespace, held by reference and treated as absent when null. A partial bundle therefore leaves
 * some sections null, and only the non-null ones are written. The byte array is the only member
 * with a Specified flag. Every setter raises PropertyChanged with the wire name, and unknown tags
 * go to the extension store.
 */
namespace Pb.CmnSys.SettingsExpImp
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Settings")]
  public class Settings : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::Pb.CmnSys.UserObjects.UserObjects _user_objects;
    private global::Pb.CmnSys.Users.UsersVect _users;
    private global::Pb.CmnSys.Users.GroupsVect _groups;
    private global::Pb.CmnSys.Users.AccessInfosVect _access_infos;
    private global::Pb.CmnSys.Schedule.SchedulesArray _events_schedules;
    private global::Pb.CmnSys.RecordingSchedule.RecordingScheduleTemplateVect _recording_schedules;
    private byte[] _settings;
    private global::Pb.CmnSys.Directory.EntriesVect _entries_vect;

  /// <summary>
  /// Tag 1. DefaultValue(null) marks null as the default, so a section missing from the input stays
  /// null after reading instead of becoming an empty instance.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_objects", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.UserObjects.UserObjects user_objects
    {
      get { return _user_objects; }
      set
      {
        _user_objects = value;
        OnPropertyChanged("user_objects");
      }
    }
    
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"users", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.Users.UsersVect users
    {
      get { return _users; }
      set
      {
        _users = value;
        OnPropertyChanged("users");
      }
    }
    
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"groups", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.Users.GroupsVect groups
    {
      get { return _groups; }
      set
      {
        _groups = value;
        OnPropertyChanged("groups");
      }
    }
    
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"access_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.Users.AccessInfosVect access_infos
    {
      get { return _access_infos; }
      set
      {
        _access_infos = value;
        OnPropertyChanged("access_infos");
      }
    }
    
  /// <summary>
  /// Tag 5 holds a SchedulesArray from the schedule namespace and is stored by reference, not
  /// copied.
  /// </summary>
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"events_schedules", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.Schedule.SchedulesArray events_schedules
    {
      get { return _events_schedules; }
      set
      {
        _events_schedules = value;
        OnPropertyChanged("events_schedules");
      }
    }
    
  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"recording_schedules", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.RecordingSchedule.RecordingScheduleTemplateVect recording_schedules
    {
      get { return _recording_schedules; }
      set
      {
        _recording_schedules = value;
        OnPropertyChanged("recording_schedules");
      }
    }
    
  /// <summary>
  /// Tag 7 is written as a length-prefixed field, with the bytes passed through uninterpreted. The
  /// setter keeps the caller's array by reference, so later changes to that array show up in what
  /// is serialized.
  /// </summary>
  [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] settings
    {
      // Returns null when absent, not an empty array.
      get => _settings;
      set { _settings = value; OnPropertyChanged("settings"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool settingsSpecified
    {
      get => _settings != null;
      set
      {
        // Because settings returns null when absent, setting true on an absent field stores null
        // again and leaves it absent. Only assigning an array marks it present, and setting false
        // drops the array.
        if (value == (_settings == null)) 
          _settings = value ? settings : null;
      }
    }
  
    private bool ShouldSerializesettings() => settingsSpecified;
    private void Resetsettings() => settingsSpecified = false;

  /// <summary>
  /// Tag 8 is declared after the byte array and follows the same null-means-absent rule as the
  /// other sections.
  /// </summary>
  [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"entries_vect", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.Directory.EntriesVect entries_vect
    {
      get { return _entries_vect; }
      set
      {
        _entries_vect = value;
        OnPropertyChanged("entries_vect");
      }
    }
    
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raised only by this object's setters. Changes made inside a section object are not forwarded
    /// here.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Creates the extension store on demand when createIfMissing is true, and otherwise may return
    /// null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
