/*
 * Defines protobuf-net message contracts for rule actions, one class per action. Each class maps
 * numbered ProtoMember fields to properties, raises PropertyChanged from every setter, and keeps
 * an extension object so that fields it does not declare survive a read and write. Optional scalar
 * fields use nullable or reference backing fields, so "never set" stays distinct from a default
 * value. The Specified property and the ShouldSerialize/Reset pair expose that state to
 * serializers and designers. Repeated fields are read-only lists created with the object, so
 * callers and the deserializer add to them rather than replace them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

using Pb.CmnSys.Alarms;

namespace Pb.CmnSys.Rules
{
  /// <summary>
  /// Carries an alarm reference (field 1) and an acknowledge permission (field 2); it has the same
  /// field layout as RuleActionAlarmAck and differs only in its contract name.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"RuleActionAlarmAutoAck")]
  [global::System.Serializable]
  public class RuleActionAlarmAutoAck : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    
    /// <summary>
    /// A null reference here means the field is absent, and no Specified property is offered for
    /// it; the DefaultValue attribute names the default of this type as the value that need not be
    /// written.
    /// </summary>
    private Pb.Legacy.Eagle.Uuid _alarm_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"alarm_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Pb.Legacy.Eagle.Uuid))]
    public Pb.Legacy.Eagle.Uuid alarm_id
    {
      get { return _alarm_id; }
      // Raises PropertyChanged on every assignment, even when the new value equals the old one.
      set { _alarm_id = value; OnPropertyChanged("alarm_id"); }
    }

    /// <summary>
    /// Nullable so that an unset field can be told apart from one explicitly set to the UNKNOWN
    /// value.
    /// </summary>
    private Pb.CmnSys.Alarms.AlarmAcknowledgePermission? _ack_permission;
    /// <summary>
    /// TwosComplement writes the enum's integer value as a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ack_permission", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.Alarms.AlarmAcknowledgePermission ack_permission
    {
      // Reading an unset field yields ALARM_ACKNOWLEDGE_PERMISSION_UNKNOWN without marking the
      // field as set.
      get { return _ack_permission == null ? Pb.CmnSys.Alarms.AlarmAcknowledgePermission.ALARM_ACKNOWLEDGE_PERMISSION_UNKNOWN : _ack_permission.Value; }
      set { _ack_permission = value; OnPropertyChanged("ack_permission"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool ack_permissionSpecified
    {
      get { return _ack_permission != null; }
      // Acts only when the requested state differs from the current one. Setting true on an unset
      // field stores the getter's value (UNKNOWN), making it explicit; setting false on a set
      // field clears it to null. Neither path raises PropertyChanged.
      set { if (value == (_ack_permission == null)) _ack_permission = value ? this.ack_permission : (Pb.CmnSys.Alarms.AlarmAcknowledgePermission?)null; }
    }
    /// <summary>
    /// Found by naming convention, so the field is written only when a value has been stored.
    /// </summary>
    private bool ShouldSerializeack_permission() { return ack_permissionSpecified; }
    /// <summary>
    /// Found by naming convention as the way to clear the property back to unset.
    /// </summary>
    private void Resetack_permission() { ack_permissionSpecified = false; }

    /// <summary>
    /// Holds fields read from the wire that this class does not declare; it stays null until an
    /// extension is needed.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raises the event only when at least one handler is attached; with no subscribers a setter
    /// just stores the value.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Explicit interface member used by protobuf-net. With createIfMissing false it can return
    /// null when no unknown fields were kept; with true the shared helper creates the object and
    /// stores it back through the ref argument.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
  }

  /// <summary>
  /// Carries a server id (field 1), lists of user and group ids (fields 2 and 3) and a file name
  /// (field 4).
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"RuleActionPlaySound")]
  [global::System.Serializable]
  public class RuleActionPlaySound : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    
    /// <summary>
    /// Stored as raw bytes; a null array means absent, and the getter hands back the stored array
    /// itself rather than a copy.
    /// </summary>
    private byte[] _server_uuid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"server_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] server_uuid
    {
      get { return _server_uuid; }
      set { _server_uuid = value; OnPropertyChanged("server_uuid"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool server_uuidSpecified
    {
      get { return _server_uuid != null; }
      // Setting false on a present value clears it to null, which drops field 1 from the output.
      set { if (value == (_server_uuid == null)) _server_uuid = value ? this.server_uuid : null; }
    }
    private bool ShouldSerializeserver_uuid() { return server_uuidSpecified; }
    private void Resetserver_uuid() { server_uuidSpecified = false; }

    /// <summary>
    /// Created once and never replaced, so the property is never null; an empty list writes nothing
    /// for field 2, and each element is one entry of the repeated field.
    /// </summary>
    private readonly List<byte[]> _user_ids = new List<byte[]>();
    [global::ProtoBuf.ProtoMember(2, Name=@"user_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<byte[]> user_ids
    {
      get { return _user_ids; }
    }

    /// <summary>
    /// Same rules as user_ids, for field 3.
    /// </summary>
    private readonly List<byte[]> _group_ids = new List<byte[]>();
    [global::ProtoBuf.ProtoMember(3, Name=@"group_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<byte[]> group_ids
    {
      get { return _group_ids; }
    }

    private string _file_name;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"file_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string file_name
    {
      // Returns an empty string when unset, so callers must check file_nameSpecified to tell an
      // absent name from an empty one.
      get { return _file_name ?? ""; }
      set { _file_name = value; OnPropertyChanged("file_name"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool file_nameSpecified
    {
      get { return _file_name != null; }
      // Setting true on an unset name stores "" through the getter, so an empty string is then
      // written as field 4.
      set { if (value == (_file_name == null)) _file_name = value ? this.file_name : null; }
    }
    private bool ShouldSerializefile_name() { return file_nameSpecified; }
    private void Resetfile_name() { file_nameSpecified = false; }

    /// <summary>
    /// Keeps undeclared fields of this message, as in the other classes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Same subscriber check as in the other classes.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Same lazy creation of the extension holder through the shared helper.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Field numbers, names and formats match RuleActionAlarmAutoAck exactly, so the two messages
  /// encode the same way and only the contract name tells them apart.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"RuleActionAlarmAck")]
  [global::System.Serializable]
  public class RuleActionAlarmAck : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    
    /// <summary>
    /// Absent when null; no Specified property exists for this field.
    /// </summary>
    private Pb.Legacy.Eagle.Uuid _alarm_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"alarm_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Pb.Legacy.Eagle.Uuid))]
    public Pb.Legacy.Eagle.Uuid alarm_id
    {
      get { return _alarm_id; }
      set { _alarm_id = value; OnPropertyChanged("alarm_id"); }
    }

    /// <summary>
    /// Nullable so an unset permission is not written and reads back as UNKNOWN.
    /// </summary>
    private Pb.CmnSys.Alarms.AlarmAcknowledgePermission? _ack_permission;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ack_permission", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.Alarms.AlarmAcknowledgePermission ack_permission
    {
      // An unset field reads as UNKNOWN.
      get { return _ack_permission == null ? Pb.CmnSys.Alarms.AlarmAcknowledgePermission.ALARM_ACKNOWLEDGE_PERMISSION_UNKNOWN : _ack_permission.Value; }
      set { _ack_permission = value; OnPropertyChanged("ack_permission"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool ack_permissionSpecified
    {
      get { return _ack_permission != null; }
      // Setting true on an unset field pins it to UNKNOWN; setting false on a set field clears it;
      // in neither case is PropertyChanged raised.
      set { if (value == (_ack_permission == null)) _ack_permission = value ? this.ack_permission : (Pb.CmnSys.Alarms.AlarmAcknowledgePermission?)null; }
    }
    private bool ShouldSerializeack_permission() { return ack_permissionSpecified; }
    private void Resetack_permission() { ack_permissionSpecified = false; }

    /// <summary>
    /// Keeps unknown fields of this message.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Extension holder is created only when createIfMissing asks for it.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
  }

  /// <summary>
  /// Carries a server id, user and group id lists, and an execution delay in field 4.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"RuleActionOpenView")]
  [global::System.Serializable]
  public class RuleActionOpenView : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    
    /// <summary>
    /// A null array means absent; the stored array is returned and kept by reference.
    /// </summary>
    private byte[] _server_uuid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"server_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] server_uuid
    {
      get { return _server_uuid; }
      set { _server_uuid = value; OnPropertyChanged("server_uuid"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool server_uuidSpecified
    {
      get { return _server_uuid != null; }
      // Clearing to null removes field 1 from the output.
      set { if (value == (_server_uuid == null)) _server_uuid = value ? this.server_uuid : null; }
    }
    private bool ShouldSerializeserver_uuid() { return server_uuidSpecified; }
    private void Resetserver_uuid() { server_uuidSpecified = false; }

    /// <summary>
    /// Never null and not assignable; fill it with Add, and an empty list writes nothing for field
    /// 2.
    /// </summary>
    private readonly List<byte[]> _user_ids = new List<byte[]>();
    [global::ProtoBuf.ProtoMember(2, Name=@"user_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<byte[]> user_ids
    {
      get { return _user_ids; }
    }

    /// <summary>
    /// Same rules as user_ids, for field 3.
    /// </summary>
    private readonly List<byte[]> _group_ids = new List<byte[]>();
    [global::ProtoBuf.ProtoMember(3, Name=@"group_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<byte[]> group_ids
    {
      get { return _group_ids; }
    }

    /// <summary>
    /// Nullable so that an unset delay is not written, while an explicit 0 still is.
    /// </summary>
    private long? _execution_delay;
    /// <summary>
    /// TwosComplement encodes the value as a plain varint, so a negative delay takes the full ten
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"execution_delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long execution_delay
    {
      // An unset delay reads as 0, the same as an explicit 0; use execution_delaySpecified to tell
      // them apart.
      get { return _execution_delay ?? default(long); }
      set { _execution_delay = value; OnPropertyChanged("execution_delay"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool execution_delaySpecified
    {
      get { return _execution_delay != null; }
      // Setting true on an unset delay stores 0 explicitly, so field 4 is then written as 0;
      // setting false on a set delay clears it.
      set { if (value == (_execution_delay == null)) _execution_delay = value ? this.execution_delay : (long?)null; }
    }
    private bool ShouldSerializeexecution_delay() { return execution_delaySpecified; }
    private void Resetexecution_delay() { execution_delaySpecified = false; }

    /// <summary>
    /// Keeps unknown fields of this message.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Creates the extension holder only on request.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Its only declared field is an execution delay at field 1.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"RuleActionMonitorOpenLiveStream")]
  [global::System.Serializable]
  public class RuleActionMonitorOpenLiveStream : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    
    /// <summary>
    /// Nullable so an unset delay is left out of the output.
    /// </summary>
    private long? _execution_delay;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"execution_delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long execution_delay
    {
      get { return _execution_delay ?? default(long); }
      // Raises PropertyChanged on every assignment.
      set { _execution_delay = value; OnPropertyChanged("execution_delay"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool execution_delaySpecified
    {
      get { return _execution_delay != null; }
      // Setting true on an unset delay pins it to 0; setting false clears it.
      set { if (value == (_execution_delay == null)) _execution_delay = value ? this.execution_delay : (long?)null; }
    }
    private bool ShouldSerializeexecution_delay() { return execution_delaySpecified; }
    private void Resetexecution_delay() { execution_delaySpecified = false; }

    /// <summary>
    /// Keeps unknown fields of this message.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Creates the extension holder only on request.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares only an execution delay at field 1, in the same layout as
  /// RuleActionMonitorOpenLiveStream.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"RuleActionMonitorOpenMap")]
  [global::System.Serializable]
  public class RuleActionMonitorOpenMap : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    
    /// <summary>
    /// Nullable so that "not set" and an explicit 0 encode differently.
    /// </summary>
    private long? _execution_delay;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"execution_delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long execution_delay
    {
      get { return _execution_delay ?? default(long); }
      set { _execution_delay = value; OnPropertyChanged("execution_delay"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool execution_delaySpecified
    {
      get { return _execution_delay != null; }
      // Setting true on an unset delay stores 0; setting false clears it without raising
      // PropertyChanged.
      set { if (value == (_execution_delay == null)) _execution_delay = value ? this.execution_delay : (long?)null; }
    }
    private bool ShouldSerializeexecution_delay() { return execution_delaySpecified; }
    private void Resetexecution_delay() { execution_delaySpecified = false; }

    /// <summary>
    /// Keeps unknown fields of this message.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Creates the extension holder only on request.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares only an execution delay at field 1, with the same layout as the other monitor
  /// actions.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"RuleActionMonitorOpenWeb")]
  [global::System.Serializable]
  public class RuleActionMonitorOpenWeb : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    
    /// <summary>
    /// Nullable so an unset delay is not written.
    /// </summary>
    private long? _execution_delay;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"execution_delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long execution_delay
    {
      get { return _execution_delay ?? default(long); }
      set { _execution_delay = value; OnPropertyChanged("execution_delay"); }
    }
    [XmlIgnore, Browsable(false)]
    public bool execution_delaySpecified
    {
      get { return _execution_delay != null; }
      // Setting true on an unset delay stores 0; setting false clears it.
      set { if (value == (_execution_delay == null)) _execution_delay = value ? this.execution_delay : (long?)null; }
    }
    private bool ShouldSerializeexecution_delay() { return execution_delaySpecified; }
    private void Resetexecution_delay() { execution_delaySpecified = false; }

    /// <summary>
    /// Keeps unknown fields of this message.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Creates the extension holder only on request.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, so it encodes as an empty message unless extension data was kept from a
  /// read.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"RuleActionTriggerDigitalOutput")]
  [global::System.Serializable]
  public class RuleActionTriggerDigitalOutput : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    
    /// <summary>
    /// The only state this message holds: fields read from the wire that it does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// No property raises this, since the class declares none.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Lets unknown fields round-trip even though none are declared.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, so it encodes as an empty message apart from any kept extension data.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"RuleActionUnTriggerDigitalOutput")]
  [global::System.Serializable]
  public class RuleActionUnTriggerDigitalOutput : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    
    /// <summary>
    /// The only state this message holds: undeclared fields read from the wire.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Lets unknown fields round-trip through this empty contract.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, so it encodes as an empty message apart from any kept extension data.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"RuleActionCreateBookmark")]
  [global::System.Serializable]
  public class RuleActionCreateBookmark : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    
    /// <summary>
    /// The only state this message holds: undeclared fields read from the wire.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Lets unknown fields round-trip through this empty contract.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }
}
