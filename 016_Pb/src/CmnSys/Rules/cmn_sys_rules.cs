/*
 * Defines protocol buffer message contracts for rule actions, read and written through
 * protobuf-net attributes, plus a FocusAttentionEvent payload that RuleActionFocusAttention nests
 * in its event_glob list. Optional scalars sit in nullable or reference backing fields, so an
 * unset field can be told apart from one set to its default. A private ShouldSerialize method per
 * optional scalar lets the serializer skip unset fields. Setters store the value and raise
 * PropertyChanged with the wire name, while repeated fields are read-only lists filled in place.
 * Fields with undeclared tags read from the wire are kept in a per-instance extension object so
 * they are written back out.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable CS1591, CS0612, CS3021
namespace Pb.CmnSys.Rules
{
  /// <summary>
  /// Pairs one event with a list of device identifiers, and is carried as a nested message inside
  /// RuleActionFocusAttention.event_glob. The contract Name fixes the message name in the schema
  /// independently of the C# class name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FocusAttentionEvent")]
  public class FocusAttentionEvent : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {

    /// <summary>
    /// Null means the field is absent; a null reference is not written, and on read it stays null
    /// unless tag 1 appears.
    /// </summary>
    private Pb.CmnSys.Events.Event _event;

    /// <summary>
    /// Only the tag number 1 reaches the wire, not the property name, so renumbering it breaks
    /// compatibility with data already stored or sent; the nested message is written
    /// length-delimited.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Events.Event @event
    {
      get { return _event; }
      set
      {
        // The setter accepts null and raises PropertyChanged on every assignment, including one
        // that repeats the current value.
        _event = value;
        // The notification uses the wire name "event"; the C# property needs the @ prefix only
        // because event is a keyword, so listeners match on "event".
        this.OnPropertyChanged("event");
      }
    }

    /// <summary>
    /// Created at construction and readonly, so the list is never null; deserialization appends
    /// into this same instance, so reading into a reused object adds to whatever entries were
    /// already there.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Gid> _associated_device_gids = new global::System.Collections.Generic.List<Gid>();
    /// <summary>
    /// Repeated field: each element is written as its own tag 2 entry in list order, and an empty
    /// list writes nothing. Add, Remove or Clear on the list raise no PropertyChanged, since only
    /// the setters call OnPropertyChanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name = @"associated_device_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Gid> associated_device_gids
    {
      get { return _associated_device_gids; }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Raised only when at least one handler is subscribed; with no subscribers a property set
      // just stores the value.
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Starts null and is created on first demand; it holds any fields whose tags this class does
    /// not declare, so those bytes are carried through a read followed by a write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface member for protobuf-net: with createIfMissing false it returns the
    /// existing store, or null if none was made, and with true it allocates one into
    /// extensionObject.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds the targets of a focus-attention action: one server identifier, lists of user and group
  /// identifiers as raw bytes, a list of FocusAttentionEvent entries, and an optional flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"RuleActionFocusAttention")]
  public class RuleActionFocusAttention : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {

    /// <summary>
    /// The array is stored by reference as assigned, so changing its bytes after the set changes
    /// what is later serialized, and no PropertyChanged is raised for such in-place edits.
    /// </summary>
    private byte[] _server_uuid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"server_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] server_uuid
    {
      get { return _server_uuid; }
      set
      {
        _server_uuid = value;
        this.OnPropertyChanged("server_uuid");
      }
    }
    /// <summary>
    /// Reports true whenever the array is non-null, so a zero-length array counts as set and is
    /// written as an empty bytes field; XmlIgnore and Browsable(false) keep this helper out of XML
    /// output and property grids.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool server_uuidSpecified
    {
      get { return _server_uuid != null; }
      // Acts only when the requested state differs from the current one: setting false on a
      // non-null array replaces it with null, and setting false when already null changes nothing.
      set { if (value == (_server_uuid == null)) _server_uuid = value ? this.server_uuid : (byte[])null; }
    }
    /// <summary>
    /// protobuf-net looks up private ShouldSerializeX methods by name and writes the member only
    /// when it returns true, so the field is emitted exactly when the array is non-null.
    /// </summary>
    private bool ShouldSerializeserver_uuid() => server_uuidSpecified;
    /// <summary>
    /// Reset pattern that returns the member to its unset state by clearing the array through the
    /// Specified setter.
    /// </summary>
    private void Resetserver_uuid() => server_uuidSpecified = false;

    /// <summary>
    /// Each user identifier is an independent byte array written as its own tag 2 entry; order and
    /// duplicates are kept as added.
    /// </summary>
    private readonly global::System.Collections.Generic.List<byte[]> _user_ids = new global::System.Collections.Generic.List<byte[]>();
    [global::ProtoBuf.ProtoMember(2, Name = @"user_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<byte[]> user_ids
    {
      get { return _user_ids; }
    }

    /// <summary>
    /// Same layout as user_ids under tag 3; the two lists are separate fields, so an identifier in
    /// one is not checked against the other.
    /// </summary>
    private readonly global::System.Collections.Generic.List<byte[]> _group_ids = new global::System.Collections.Generic.List<byte[]>();
    [global::ProtoBuf.ProtoMember(3, Name = @"group_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<byte[]> group_ids
    {
      get { return _group_ids; }
    }

    /// <summary>
    /// Each FocusAttentionEvent is written as a nested message under tag 4, bringing its own event
    /// and device identifier list along.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.FocusAttentionEvent> _event_glob = new global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.FocusAttentionEvent>();
    [global::ProtoBuf.ProtoMember(4, Name = @"event_glob", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.CmnSys.Rules.FocusAttentionEvent> event_glob
    {
      get { return _event_glob; }
    }

    /// <summary>
    /// bool? separates three states: unset (null), explicitly false, and true. Only the first is
    /// left off the wire.
    /// </summary>
    private bool? _is_for_default_rule;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"is_for_default_rule", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_for_default_rule
    {
      // Reads false when unset, so false here does not show whether false was sent; use
      // is_for_default_ruleSpecified for that.
      get { return _is_for_default_rule ?? default(bool); }
      set
      {
        _is_for_default_rule = value;
        this.OnPropertyChanged("is_for_default_rule");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_for_default_ruleSpecified
    {
      get { return _is_for_default_rule != null; }
      // Setting true while unset stores the getter's value, false, so the field becomes set to
      // false and is written as false. Setting true while already true or false keeps the value;
      // setting false clears it to null.
      set { if (value == (_is_for_default_rule == null)) _is_for_default_rule = value ? this.is_for_default_rule : (bool?)null; }
    }
    /// <summary>
    /// An explicit false is still written, because the test is on presence, not on the value.
    /// </summary>
    private bool ShouldSerializeis_for_default_rule() => is_for_default_ruleSpecified;
    private void Resetis_for_default_rule() => is_for_default_ruleSpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries one optional execution_delay under tag 1; an instance with it unset writes no bytes of
  /// its own.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"RuleActionRebootDevice")]
  public class RuleActionRebootDevice : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {

    /// <summary>
    /// Nullable so that an explicit 0 can be told apart from no delay given; the unit is not fixed
    /// by this code.
    /// </summary>
    private long? _execution_delay;
    /// <summary>
    /// TwosComplement writes the long as a plain varint, so negative values take the full ten
    /// bytes; reader and writer must agree on this format, since a ZigZag reader would decode the
    /// same bytes differently.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"execution_delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long execution_delay
    {
      // Unset reads as 0, the same as an explicit 0; callers needing the difference must check
      // execution_delaySpecified.
      get { return _execution_delay ?? default(long); }
      set
      {
        _execution_delay = value;
        this.OnPropertyChanged("execution_delay");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool execution_delaySpecified
    {
      get { return _execution_delay != null; }
      // Trace: with the field null, setting true stores the getter's 0 so 0 is written; with the
      // field holding 5, setting true keeps 5; setting false from 5 clears it and the getter then
      // returns 0.
      set { if (value == (_execution_delay == null)) _execution_delay = value ? this.execution_delay : (long?)null; }
    }
    /// <summary>
    /// Serialization of execution_delay depends only on presence, so a set value of 0 is still
    /// emitted.
    /// </summary>
    private bool ShouldSerializeexecution_delay() => execution_delaySpecified;
    private void Resetexecution_delay() => execution_delaySpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Handlers receive this instance as sender and the wire name of the changed field.
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Has no declared fields, so its own serialized form is empty; any tagged fields found on the
  /// wire are kept in the extension object and written back out.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"RuleActionPauseDevice")]
  public class RuleActionPauseDevice : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The extension store is the only state this class can hold, and stays null until something
    /// asks for it with createIfMissing true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Same empty shape as RuleActionPauseDevice but a distinct contract type, so the two cannot be
  /// used in each other's place where a specific type is expected.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"RuleActionResumeDevice")]
  public class RuleActionResumeDevice : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries a single optional execution_delay under tag 1, with the same presence rules as the
  /// other delay fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"RuleActionPulseDigitalOutput")]
  public class RuleActionPulseDigitalOutput : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {

    private long? _execution_delay;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"execution_delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long execution_delay
    {
      get { return _execution_delay ?? default(long); }
      set
      {
        _execution_delay = value;
        // Raised after the backing field is updated, so a handler that reads execution_delay sees
        // the new value.
        this.OnPropertyChanged("execution_delay");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool execution_delaySpecified
    {
      get { return _execution_delay != null; }
      // Turning Specified on without a prior value makes the delay an explicit 0; turning it off
      // forgets any value, so a later read returns 0.
      set { if (value == (_execution_delay == null)) _execution_delay = value ? this.execution_delay : (long?)null; }
    }
    private bool ShouldSerializeexecution_delay() => execution_delaySpecified;
    private void Resetexecution_delay() => execution_delaySpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Three independent optional longs under tags 2, 3 and 4; each has its own nullable field and
  /// Specified flag, so any subset can be present.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"RuleActionSetDigitalOutput")]
  public class RuleActionSetDigitalOutput : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {

    /// <summary>
    /// Nullable backing for tag 2; an explicit 0 and an absent value stay distinct on the wire.
    /// </summary>
    private long? _max_duration;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"max_duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long max_duration
    {
      get { return _max_duration ?? default(long); }
      set
      {
        _max_duration = value;
        this.OnPropertyChanged("max_duration");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool max_durationSpecified
    {
      get { return _max_duration != null; }
      // Example: with max_duration at 30, setting max_durationSpecified false clears it so only
      // the fields still set are written; setting it true again gives 0, not 30.
      set { if (value == (_max_duration == null)) _max_duration = value ? this.max_duration : (long?)null; }
    }
    private bool ShouldSerializemax_duration() => max_durationSpecified;
    private void Resetmax_duration() => max_durationSpecified = false;

    /// <summary>
    /// Independent of max_duration: setting one never changes the presence of the other.
    /// </summary>
    private long? _execution_delay;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"execution_delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long execution_delay
    {
      get { return _execution_delay ?? default(long); }
      set
      {
        _execution_delay = value;
        this.OnPropertyChanged("execution_delay");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool execution_delaySpecified
    {
      get { return _execution_delay != null; }
      set { if (value == (_execution_delay == null)) _execution_delay = value ? this.execution_delay : (long?)null; }
    }
    private bool ShouldSerializeexecution_delay() => execution_delaySpecified;
    private void Resetexecution_delay() => execution_delaySpecified = false;

    /// <summary>
    /// Third optional long, tag 4; like the others it uses TwosComplement, so negative stop delays
    /// cost ten bytes each.
    /// </summary>
    private long? _stop_delay;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"stop_delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long stop_delay
    {
      get { return _stop_delay ?? default(long); }
      set
      {
        _stop_delay = value;
        this.OnPropertyChanged("stop_delay");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool stop_delaySpecified
    {
      get { return _stop_delay != null; }
      // Clearing stop_delay through this setter leaves max_duration and execution_delay as they
      // were.
      set { if (value == (_stop_delay == null)) _stop_delay = value ? this.stop_delay : (long?)null; }
    }
    private bool ShouldSerializestop_delay() => stop_delaySpecified;
    private void Resetstop_delay() => stop_delaySpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds only an optional execution_delay under tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"RuleActionPtzClearAux")]
  public class RuleActionPtzClearAux : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {

    private long? _execution_delay;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"execution_delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long execution_delay
    {
      get { return _execution_delay ?? default(long); }
      set
      {
        _execution_delay = value;
        this.OnPropertyChanged("execution_delay");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool execution_delaySpecified
    {
      get { return _execution_delay != null; }
      set { if (value == (_execution_delay == null)) _execution_delay = value ? this.execution_delay : (long?)null; }
    }
    private bool ShouldSerializeexecution_delay() => execution_delaySpecified;
    /// <summary>
    /// Calling this reset makes execution_delay unset, so it is left off the wire and reads back as
    /// 0.
    /// </summary>
    private void Resetexecution_delay() => execution_delaySpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds only an optional execution_delay under tag 1; the same tag number in the other action
  /// classes belongs to each class separately.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"RuleActionPtzGoToPreset")]
  public class RuleActionPtzGoToPreset : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {

    private long? _execution_delay;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"execution_delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long execution_delay
    {
      get { return _execution_delay ?? default(long); }
      set
      {
        _execution_delay = value;
        this.OnPropertyChanged("execution_delay");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool execution_delaySpecified
    {
      get { return _execution_delay != null; }
      // Does nothing when the requested presence already matches, so repeated sets of the same
      // flag are harmless and raise no event, since this path bypasses the execution_delay setter.
      set { if (value == (_execution_delay == null)) _execution_delay = value ? this.execution_delay : (long?)null; }
    }
    private bool ShouldSerializeexecution_delay() => execution_delaySpecified;
    private void Resetexecution_delay() => execution_delaySpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds only an optional execution_delay under tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"RuleActionPtzGoToHome")]
  public class RuleActionPtzGoToHome : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {

    private long? _execution_delay;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"execution_delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long execution_delay
    {
      get { return _execution_delay ?? default(long); }
      set
      {
        _execution_delay = value;
        // Raised on each assignment, including writing 0 over an unset field, which also marks it
        // as set.
        this.OnPropertyChanged("execution_delay");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool execution_delaySpecified
    {
      get { return _execution_delay != null; }
      set { if (value == (_execution_delay == null)) _execution_delay = value ? this.execution_delay : (long?)null; }
    }
    private bool ShouldSerializeexecution_delay() => execution_delaySpecified;
    private void Resetexecution_delay() => execution_delaySpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds only an optional execution_delay under tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"RuleActionPtzRunPattern")]
  public class RuleActionPtzRunPattern : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {

    private long? _execution_delay;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"execution_delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long execution_delay
    {
      get { return _execution_delay ?? default(long); }
      set
      {
        _execution_delay = value;
        this.OnPropertyChanged("execution_delay");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool execution_delaySpecified
    {
      get { return _execution_delay != null; }
      // With nothing set, setting Specified false changes nothing, and setting it true stores 0.
      set { if (value == (_execution_delay == null)) _execution_delay = value ? this.execution_delay : (long?)null; }
    }
    private bool ShouldSerializeexecution_delay() => execution_delaySpecified;
    private void Resetexecution_delay() => execution_delaySpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Same field layout and tags as RuleActionSetDigitalOutput, with max_duration, execution_delay
  /// and stop_delay under tags 2 to 4, each with independent presence.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"RuleActionPtzSetAux")]
  public class RuleActionPtzSetAux : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {

    private long? _max_duration;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"max_duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long max_duration
    {
      get { return _max_duration ?? default(long); }
      set
      {
        _max_duration = value;
        this.OnPropertyChanged("max_duration");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool max_durationSpecified
    {
      get { return _max_duration != null; }
      // Example: with max_duration unset, setting Specified true stores 0 and the field is written
      // as 0; setting it false afterwards removes it again.
      set { if (value == (_max_duration == null)) _max_duration = value ? this.max_duration : (long?)null; }
    }
    private bool ShouldSerializemax_duration() => max_durationSpecified;
    private void Resetmax_duration() => max_durationSpecified = false;

    private long? _execution_delay;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"execution_delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long execution_delay
    {
      get { return _execution_delay ?? default(long); }
      set
      {
        _execution_delay = value;
        this.OnPropertyChanged("execution_delay");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool execution_delaySpecified
    {
      get { return _execution_delay != null; }
      // The Specified setters call the getter rather than the setter, so toggling presence raises
      // no PropertyChanged.
      set { if (value == (_execution_delay == null)) _execution_delay = value ? this.execution_delay : (long?)null; }
    }
    private bool ShouldSerializeexecution_delay() => execution_delaySpecified;
    private void Resetexecution_delay() => execution_delaySpecified = false;

    private long? _stop_delay;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"stop_delay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long stop_delay
    {
      get { return _stop_delay ?? default(long); }
      set
      {
        _stop_delay = value;
        this.OnPropertyChanged("stop_delay");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool stop_delaySpecified
    {
      get { return _stop_delay != null; }
      // Only stop_delay is touched; the other two fields keep their own presence state.
      set { if (value == (_stop_delay == null)) _stop_delay = value ? this.stop_delay : (long?)null; }
    }
    private bool ShouldSerializestop_delay() => stop_delaySpecified;
    private void Resetstop_delay() => stop_delaySpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Refers to one alarm through a nested identifier message under tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"RuleActionAlarmTrigger")]
  public class RuleActionAlarmTrigger : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {

    /// <summary>
    /// A null reference means no alarm is given and nothing is written for tag 1.
    /// </summary>
    private global::Pb.Legacy.Eagle.Uuid _alarm_id;

    /// <summary>
    /// DefaultValue(null) declares null as the default, so an absent field reads back as null
    /// rather than an empty identifier object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"alarm_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Legacy.Eagle.Uuid alarm_id
    {
      get { return _alarm_id; }
      set
      {
        // Stores the reference as given, so later edits to the assigned identifier object are seen
        // through this property and raise no event here.
        _alarm_id = value;
        this.OnPropertyChanged("alarm_id");
      }
    }
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Raised with the name "alarm_id" after the reference is stored.
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Keeps undeclared fields of this message so they round-trip with it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
