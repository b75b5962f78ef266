/*
 * Defines protobuf-net message contracts for license, backup-status and PTZ preset, pattern and
 * tour-constraint data, and each setter raises PropertyChanged so bound views see edits. Optional
 * scalar fields keep a nullable backing field. The getter turns null into a fixed default, and the
 * paired Specified property reports or toggles presence. The private ShouldSerialize and Reset
 * methods follow the name pattern that protobuf-net and component-model tools look for, so unset
 * fields are skipped when writing. Each class has its own extension object that holds fields read
 * from the wire that the contract does not declare, so they survive a read-write round trip.
 */
namespace Pb.CmnSys.SystemInfos
{
  /// <summary>
  /// The two fields are reference types with no Specified companion, so a null reference is what
  /// marks a field as absent. DefaultValue(null) states that null is the value the serializer may
  /// leave out.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LicenseInfo")]
  public class LicenseInfo : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null until assigned or read from a message containing field 1.
    /// </summary>
    private Gid _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid id
    {
      get { return _id; }
      // Raises PropertyChanged on every assignment, including when the new value equals the old
      // one or is null.
      set { _id = value; OnPropertyChanged("id"); }
    }

    /// <summary>
    /// Field 2, which follows the same null-means-absent rule as the id.
    /// </summary>
    private LicenseAbilities _abilities;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"abilities", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LicenseAbilities abilities
    {
      get { return _abilities; }
      set { _abilities = value; OnPropertyChanged("abilities"); }
    }
    /// <summary>
    /// Shared by all properties of this instance. The argument is the property name passed as a
    /// literal by each setter.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raises the <see cref="PropertyChanged"/> event.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // The null test skips the call when no handler is attached, so setters work on instances
      // nobody observes.
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Starts as null and is created only when GetExtensionObject is called with createIfMissing
    /// true. It stores fields that have numbers unknown to this contract.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// An explicit interface implementation, so protobuf-net reaches it only through IExtensible
    /// and it does not appear on the class's public surface.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Status record of one backup run: scheduled and active flags, progress, outcome flag, retry
  /// count and several times. Every scalar field is optional and is tracked through a nullable
  /// backing field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BackupInfo")]
  public class BackupInfo : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Same null-means-absent rule as the ids in LicenseInfo. Field 1 carries no Specified
    /// companion.
    /// </summary>
    private Gid _gid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid gid
    {
      get { return _gid; }
      set { _gid = value; OnPropertyChanged("gid"); }
    }
 
    /// <summary>
    /// Null means field 2 was never set or received. The public property then reads false.
    /// </summary>
    private bool? _bScheduled;
    /// <summary>
    /// Default value is <c>false</c>
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"bScheduled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool bScheduled
    {
      get { return _bScheduled ?? default(bool); }
      // Any assignment, false included, makes the field present. For example, setting bScheduled =
      // false means bScheduledSpecified becomes true and field 2 is written with false.
      set { _bScheduled = value; OnPropertyChanged("bScheduled"); }
    }

    /// <summary>Gets or sets a value indicating whether this member should be serialized.</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bScheduledSpecified
    {
      // This is the only way to tell a field left unset from one explicitly set to false.
      get { return _bScheduled != null; }
      // Acts only when the requested presence differs from the current state. If true is set while
      // the field is null, the field stores the getter's default, false. If false is set while it
      // holds a value, it is cleared to null. This setter does not raise PropertyChanged.
      set { if (value == (_bScheduled == null)) _bScheduled = value ? this.bScheduled : (bool?)null; }
    }
    /// <summary>
    /// Asked by the serializer before writing field 2, so an unset flag is omitted from the output.
    /// </summary>
    private bool ShouldSerializebScheduled() { return bScheduledSpecified; }
    /// <summary>
    /// Makes the field absent again, after which the getter reports false.
    /// </summary>
    private void ResetbScheduled() { bScheduledSpecified = false; }

    /// <summary>
    /// Field 3 works like bScheduled: null reads as false, and any assignment makes the field
    /// present.
    /// </summary>
    private bool? _bActive;
    /// <summary>
    /// Default value is <c>false</c>
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"bActive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool bActive
    {
      get { return _bActive ?? default(bool); }
      set { _bActive = value; OnPropertyChanged("bActive"); }
    }

    /// <summary>Gets or sets a value indicating whether this member should be serialized.</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bActiveSpecified
    {
      get { return _bActive != null; }
      // If true is set while the field is unset, it stores false. If false is set, the field is
      // cleared to null. In every other case nothing changes.
      set { if (value == (_bActive == null)) _bActive = value ? this.bActive : (bool?)null; }
    }
    private bool ShouldSerializebActive() { return bActiveSpecified; }
    private void ResetbActive() { bActiveSpecified = false; }

    /// <summary>
    /// Progress value for field 4. FixedSize writes it as a 4-byte fixed-width value rather than a
    /// varint.
    /// </summary>
    private float? _percentComplete;
    /// <summary>
    /// Default value is <c>0F</c>
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"percentComplete", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float percentComplete
    {
      // Unset reads as 0, which looks the same as a run at zero percent. Check
      // percentCompleteSpecified to tell the two apart.
      get { return _percentComplete ?? default(float); }
      set { _percentComplete = value; OnPropertyChanged("percentComplete"); }
    }

    /// <summary>Gets or sets a value indicating whether this member should be serialized.</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool percentCompleteSpecified
    {
      get { return _percentComplete != null; }
      set { if (value == (_percentComplete == null)) _percentComplete = value ? this.percentComplete : (float?)null; }
    }
    private bool ShouldSerializepercentComplete() { return percentCompleteSpecified; }
    private void ResetpercentComplete() { percentCompleteSpecified = false; }

    /// <summary>
    /// Outcome codes for a backup run, with wire numbers 0 to 7 equal to the enum values. Value 0
    /// is what an unset field reads as.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"backupStateFlag")]
    public enum backupStateFlag
    {
            
      /// <summary>
      /// Because this is value 0 and the getter's fallback, an unset stateFlag also reads as
      /// success.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"BACKUP_STATE_FLAG_SUCCESS", Value = 0)]
      BACKUP_STATE_FLAG_SUCCESS = 0,
            
      [global::ProtoBuf.ProtoEnum(Name = @"BACKUP_STATE_FLAG_USER_ABORTED", Value = 1)]
      BACKUP_STATE_FLAG_USER_ABORTED = 1,
            
      [global::ProtoBuf.ProtoEnum(Name = @"BACKUP_STATE_FLAG_NO_DATA", Value = 2)]
      BACKUP_STATE_FLAG_NO_DATA = 2,
            
      [global::ProtoBuf.ProtoEnum(Name = @"BACKUP_STATE_FLAG_NO_DISK_SPACE", Value = 3)]
      BACKUP_STATE_FLAG_NO_DISK_SPACE = 3,
            
      [global::ProtoBuf.ProtoEnum(Name = @"BACKUP_STATE_FLAG_UNKNOWN_ERROR", Value = 4)]
      BACKUP_STATE_FLAG_UNKNOWN_ERROR = 4,
            
      [global::ProtoBuf.ProtoEnum(Name = @"BACKUP_STATE_FLAG_TIMED_OUT", Value = 5)]
      BACKUP_STATE_FLAG_TIMED_OUT = 5,
            
      [global::ProtoBuf.ProtoEnum(Name = @"BACKUP_STATE_FLAG_MISSING_VOLUMES", Value = 6)]
      BACKUP_STATE_FLAG_MISSING_VOLUMES = 6,
            
      [global::ProtoBuf.ProtoEnum(Name = @"BACKUP_STATE_FLAG_WRITE_ERROR", Value = 7)]
      BACKUP_STATE_FLAG_WRITE_ERROR = 7
    }
  
    /// <summary>
    /// Null when field 5 is unset. The getter then returns BACKUP_STATE_FLAG_SUCCESS, not an error
    /// code.
    /// </summary>
    private backupStateFlag? _stateFlag;
    /// <summary>
    /// Default value is <c>BACKUP_STATE_FLAG_SUCCESS</c>
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"stateFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public backupStateFlag stateFlag
    {
      // A message without field 5 and one that explicitly carries SUCCESS read the same here. Only
      // stateFlagSpecified tells them apart.
      get { return _stateFlag ?? backupStateFlag.BACKUP_STATE_FLAG_SUCCESS; }
      set { _stateFlag = value; OnPropertyChanged("stateFlag"); }
    }

    /// <summary>Gets or sets a value indicating whether this member should be serialized.</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool stateFlagSpecified
    {
      get { return _stateFlag != null; }
      // Setting it to true on an unset field stores SUCCESS, because that is what the getter
      // yields while the field is null.
      set { if (value == (_stateFlag == null)) _stateFlag = value ? this.stateFlag : (backupStateFlag?)null; }
    }
    private bool ShouldSerializestateFlag() { return stateFlagSpecified; }
    private void ResetstateFlag() { stateFlagSpecified = false; }

    /// <summary>
    /// Field 6 is an unsigned 32-bit count, written as a varint because of TwosComplement. Unset
    /// reads as 0.
    /// </summary>
    private uint? _retryCount;
    /// <summary>
    /// Default value is <c>0</c>
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"retryCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint retryCount
    {
      get { return _retryCount ?? default(uint); }
      set { _retryCount = value; OnPropertyChanged("retryCount"); }
    }

    /// <summary>Gets or sets a value indicating whether this member should be serialized.</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool retryCountSpecified
    {
      get { return _retryCount != null; }
      // If true is set while the field is unset, it stores 0. If false is set while it holds a
      // value, the field goes back to null.
      set { if (value == (_retryCount == null)) _retryCount = value ? this.retryCount : (uint?)null; }
    }
    private bool ShouldSerializeretryCount() { return retryCountSpecified; }
    private void ResetretryCount() { retryCountSpecified = false; }

    /// <summary>
    /// Field 7 is a signed 64-bit time written as a plain varint. Under the protobuf varint
    /// encoding a negative value takes 10 bytes, and unset reads as 0.
    /// </summary>
    private long? _footageStartTime;
    /// <summary>
    /// Default value is <c>0</c>
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"footageStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long footageStartTime
    {
      get { return _footageStartTime ?? default(long); }
      set { _footageStartTime = value; OnPropertyChanged("footageStartTime"); }
    }

    /// <summary>Gets or sets a value indicating whether this member should be serialized.</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool footageStartTimeSpecified
    {
      get { return _footageStartTime != null; }
      // Making the field present from unset stores 0, the same value the getter showed before.
      set { if (value == (_footageStartTime == null)) _footageStartTime = value ? this.footageStartTime : (long?)null; }
    }
    private bool ShouldSerializefootageStartTime() { return footageStartTimeSpecified; }
    private void ResetfootageStartTime() { footageStartTimeSpecified = false; }

    /// <summary>
    /// Field 8 has the same 64-bit varint encoding and default of 0 as footageStartTime. No
    /// ordering between the start and end times is enforced here.
    /// </summary>
    private long? _footageEndTime;
    /// <summary>
    /// Default value is <c>0</c>
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"footageEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long footageEndTime
    {
      get { return _footageEndTime ?? default(long); }
      set { _footageEndTime = value; OnPropertyChanged("footageEndTime"); }
    }

    /// <summary>Gets or sets a value indicating whether this member should be serialized.</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool footageEndTimeSpecified
    {
      get { return _footageEndTime != null; }
      // Same presence toggle as the other fields. Clearing it drops the stored time, and the
      // getter goes back to 0.
      set { if (value == (_footageEndTime == null)) _footageEndTime = value ? this.footageEndTime : (long?)null; }
    }
    private bool ShouldSerializefootageEndTime() { return footageEndTimeSpecified; }
    private void ResetfootageEndTime() { footageEndTimeSpecified = false; }

    /// <summary>
    /// Field 9 uses the same encoding and default as the footage times. Like them, it raises
    /// PropertyChanged when set.
    /// </summary>
    private long? _actualExecutionStartTime;
    /// <summary>
    /// Default value is <c>0</c>
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"actualExecutionStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long actualExecutionStartTime
    {
      get { return _actualExecutionStartTime ?? default(long); }
      set { _actualExecutionStartTime = value; OnPropertyChanged("actualExecutionStartTime"); }
    }

    /// <summary>Gets or sets a value indicating whether this member should be serialized.</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool actualExecutionStartTimeSpecified
    {
      get { return _actualExecutionStartTime != null; }
      // Setting true on an unset field stores 0, and setting false clears any stored time.
      set { if (value == (_actualExecutionStartTime == null)) _actualExecutionStartTime = value ? this.actualExecutionStartTime : (long?)null; }
    }
    private bool ShouldSerializeactualExecutionStartTime() { return actualExecutionStartTimeSpecified; }
    private void ResetactualExecutionStartTime() { actualExecutionStartTimeSpecified = false; }

      /// <summary>
      /// Raised by every public property setter of this class. The Specified setters do not raise
      /// it.
      /// </summary>
      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raises the <see cref="PropertyChanged"/> event.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Without this null check, a setter called while no handler is attached would throw.
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Created lazily and used only by the explicit IExtensible member below. Unknown fields in a
    /// received backup message are kept here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// A name plus a numeric id for one PTZ preset. Both fields are optional and tracked by presence.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PtzNamedPreset")]
  public class PtzNamedPreset : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null means field 1 is absent. The getter never returns null.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      // Reads as an empty string when unset, so callers cannot tell an absent name from an empty
      // one without checking nameSpecified.
      get { return _name ?? ""; }
      set { _name = value; OnPropertyChanged("name"); }
    }
    /// <summary>Gets or sets a value indicating whether this member should be serialized.</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      // Setting true on a null name stores the getter's result, an empty string, which makes the
      // field present. Setting false clears it to null. Assigning null through name also makes the
      // field absent.
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    /// <summary>
    /// Field 2 is an unsigned id written as a varint. It reads as 0 when unset.
    /// </summary>
    private uint? _logical_id;
    /// <summary>
    /// Default value is <c>0</c>
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"logical_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint logical_id
    {
      get { return _logical_id ?? default(uint); }
      set { _logical_id = value; OnPropertyChanged("logical_id"); }
    }

    /// <summary>Gets or sets a value indicating whether this member should be serialized.</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool logical_idSpecified
    {
      get { return _logical_id != null; }
      // Turning presence on from unset stores 0, and turning it off returns the field to null.
      set { if (value == (_logical_id == null)) _logical_id = value ? this.logical_id : (uint?)null; }
    }
    private bool ShouldSerializelogical_id() { return logical_idSpecified; }
    private void Resetlogical_id() { logical_idSpecified = false; }

      /// <summary>
      /// The preset's name and logical_id setters raise this event.
      /// </summary>
      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raises the <see cref="PropertyChanged"/> event.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Holds wire fields this contract does not declare, so they can be written back out unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Has the same shape as PtzNamedPreset, a name and an unsigned id, but a different contract
  /// name, so the two are distinct message types.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PtzNamedPattern")]
  public class PtzNamedPattern : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private string _name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      // An unset name reads as an empty string, as it does in PtzNamedPreset.
      get { return _name ?? ""; }
      set { _name = value; OnPropertyChanged("name"); }
    }
    /// <summary>Gets or sets a value indicating whether this member should be serialized.</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified
    {
      get { return _name != null; }
      // Setting true while the name is null stores an empty string, and setting false clears it to
      // null.
      set { if (value == (_name == null)) _name = value ? this.name : null; }
    }
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }

    private uint? _logical_id;
    /// <summary>
    /// Default value is <c>0</c>
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"logical_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint logical_id
    {
      // Reads as 0 when field 2 is absent.
      get { return _logical_id ?? default(uint); }
      set { _logical_id = value; OnPropertyChanged("logical_id"); }
    }

    /// <summary>Gets or sets a value indicating whether this member should be serialized.</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool logical_idSpecified
    {
      get { return _logical_id != null; }
      // The same presence toggle as logical_idSpecified in PtzNamedPreset.
      set { if (value == (_logical_id == null)) _logical_id = value ? this.logical_id : (uint?)null; }
    }
    private bool ShouldSerializelogical_id() { return logical_idSpecified; }
    private void Resetlogical_id() { logical_idSpecified = false; }

      /// <summary>
      /// The pattern's name and logical_id setters raise this event.
      /// </summary>
      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raises the <see cref="PropertyChanged"/> event.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Lazily created store for undeclared wire fields of this pattern message.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Min and max bounds for a preset tour: an index range, a dwell-time range and an
  /// idle-start-time range. Nothing in this class checks that a min is at most its max.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PtzPresetTourConstraints")]
  public class PtzPresetTourConstraints : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Field 1 is a varint-encoded unsigned value that reads as 0 when unset.
    /// </summary>
    private uint? _min_index;
    /// <summary>
    /// Default value is <c>0</c>
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"min_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint min_index
    {
      get { return _min_index ?? default(uint); }
      set { _min_index = value; OnPropertyChanged("min_index"); }
    }

    /// <summary>Gets or sets a value indicating whether this member should be serialized.</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool min_indexSpecified
    {
      get { return _min_index != null; }
      // Presence toggle: true on an unset field stores 0, and false clears it.
      set { if (value == (_min_index == null)) _min_index = value ? this.min_index : (uint?)null; }
    }
    private bool ShouldSerializemin_index() { return min_indexSpecified; }
    private void Resetmin_index() { min_indexSpecified = false; }

    /// <summary>
    /// Field 2 is the upper index bound and is encoded the same way as min_index.
    /// </summary>
    private uint? _max_Index;
    /// <summary>
    /// Default value is <c>0</c>
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"max_Index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint max_Index
    {
      get { return _max_Index ?? default(uint); }
      set { _max_Index = value; OnPropertyChanged("max_Index"); }
    }

    /// <summary>Gets or sets a value indicating whether this member should be serialized.</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool max_IndexSpecified
    {
      get { return _max_Index != null; }
      set { if (value == (_max_Index == null)) _max_Index = value ? this.max_Index : (uint?)null; }
    }
    private bool ShouldSerializemax_Index() { return max_IndexSpecified; }
    private void Resetmax_Index() { max_IndexSpecified = false; }

    /// <summary>
    /// Field 3 uses FixedSize, so this long is written as an 8-byte fixed-width value instead of a
    /// varint. Every value, negative ones included, costs the same 8 bytes.
    /// </summary>
    private long? _dwell_time_min;
    /// <summary>
    /// Default value is <c>0</c>
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"dwell_time_min", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long dwell_time_min
    {
      get { return _dwell_time_min ?? default(long); }
      set { _dwell_time_min = value; OnPropertyChanged("dwell_time_min"); }
    }

    /// <summary>Gets or sets a value indicating whether this member should be serialized.</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dwell_time_minSpecified
    {
      get { return _dwell_time_min != null; }
      // Setting true on an unset field stores 0, and setting false clears the stored bound.
      set { if (value == (_dwell_time_min == null)) _dwell_time_min = value ? this.dwell_time_min : (long?)null; }
    }
    private bool ShouldSerializedwell_time_min() { return dwell_time_minSpecified; }
    private void Resetdwell_time_min() { dwell_time_minSpecified = false; }

    /// <summary>
    /// Field 4 is the upper dwell bound, with the same 8-byte fixed-width encoding as
    /// dwell_time_min.
    /// </summary>
    private long? _dwell_time_max;
    /// <summary>
    /// Default value is <c>0</c>
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"dwell_time_max", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long dwell_time_max
    {
      get { return _dwell_time_max ?? default(long); }
      set { _dwell_time_max = value; OnPropertyChanged("dwell_time_max"); }
    }

    /// <summary>Gets or sets a value indicating whether this member should be serialized.</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dwell_time_maxSpecified
    {
      get { return _dwell_time_max != null; }
      set { if (value == (_dwell_time_max == null)) _dwell_time_max = value ? this.dwell_time_max : (long?)null; }
    }
    private bool ShouldSerializedwell_time_max() { return dwell_time_maxSpecified; }
    private void Resetdwell_time_max() { dwell_time_maxSpecified = false; }

    /// <summary>
    /// Fields 5 and 6 hold the idle-start-time range, both with 8-byte fixed-width encoding and a
    /// default of 0.
    /// </summary>
    private long? _idle_start_time_min;
    /// <summary>
    /// Default value is <c>0</c>
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"idle_start_time_min", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long idle_start_time_min
    {
      get { return _idle_start_time_min ?? default(long); }
      set { _idle_start_time_min = value; OnPropertyChanged("idle_start_time_min"); }
    }

    /// <summary>Gets or sets a value indicating whether this member should be serialized.</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idle_start_time_minSpecified
    {
      get { return _idle_start_time_min != null; }
      // Setting true from unset stores 0, and setting false returns the field to null.
      set { if (value == (_idle_start_time_min == null)) _idle_start_time_min = value ? this.idle_start_time_min : (long?)null; }
    }
    private bool ShouldSerializeidle_start_time_min() { return idle_start_time_minSpecified; }
    private void Resetidle_start_time_min() { idle_start_time_minSpecified = false; }

    /// <summary>
    /// Upper bound of the idle-start-time range, with the same encoding and default as the lower
    /// bound.
    /// </summary>
    private long? _idle_start_time_max;
    /// <summary>
    /// Default value is <c>0</c>
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"idle_start_time_max", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public long idle_start_time_max
    {
      get { return _idle_start_time_max ?? default(long); }
      set { _idle_start_time_max = value; OnPropertyChanged("idle_start_time_max"); }
    }

    /// <summary>Gets or sets a value indicating whether this member should be serialized.</summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idle_start_time_maxSpecified
    {
      get { return _idle_start_time_max != null; }
      set { if (value == (_idle_start_time_max == null)) _idle_start_time_max = value ? this.idle_start_time_max : (long?)null; }
    }
    private bool ShouldSerializeidle_start_time_max() { return idle_start_time_maxSpecified; }
    private void Resetidle_start_time_max() { idle_start_time_maxSpecified = false; }

      /// <summary>
      /// Raised by the six bound setters in this class, but not by their Specified setters.
      /// </summary>
      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raises the <see cref="PropertyChanged"/> event.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Keeps undeclared fields from received constraint messages for re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
