#pragma warning disable CS1591, CS0612, CS3021
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Pb.CmnServ.SyncedConnectionTest
{
  
    /// <summary>
    /// Wire message for one server: an optional byte-array id plus a repeated list of unsigned
    /// numbers, under tags 1 and 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ServerState")]
    public class ServerState : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the id was never set, and then nothing is written for tag 1; an empty array
        /// counts as set and is written.
        /// </summary>
        private byte[] _server_id;
        /// <summary>
        /// The list is created with the object and is never replaced, so callers and
        /// deserialization fill this same instance; adding or removing items raises no
        /// PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _numbers = new global::System.Collections.Generic.List<uint>();
        /// <summary>
        /// Tag numbers define the wire format, so changing 1 or 2 makes this type unable to read
        /// data written with the old numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] server_id
        {
            get { return _server_id; }
            set { _server_id = value; OnPropertyChanged("server_id"); }
        }
        /// <summary>
        /// Reports whether the backing field is non-null. XmlIgnore and Browsable(false) keep this
        /// helper flag out of XML output as its own member and hide it in property browsers.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool server_idSpecified
        {
            get { return _server_id != null; }
            // Assigning false while an id is present clears it to null, so tag 1 is omitted on the
            // next write; assigning a value that already matches the current state changes
            // nothing.
            set { if (value == (_server_id == null)) _server_id = value ? this.server_id : (byte[])null; }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerialize&lt;member&gt; by name before writing, so renaming
        /// either this method or the property silently breaks the link and the field is always
        /// written.
        /// </summary>
        private bool ShouldSerializeserver_id() => server_idSpecified;
        /// <summary>
        /// Reset&lt;member&gt; is the matching name-based hook; it clears the field through the
        /// Specified setter, so it only affects an id that is present.
        /// </summary>
        private void Resetserver_id() => server_idSpecified = false;

        /// <summary>
        /// TwosComplement writes each uint as a plain varint, so small values take one byte; the
        /// list has no IsRequired flag and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"numbers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> numbers
        {
            get { return _numbers; }
        }

        /// <summary>
        /// Raised by scalar and reference setters on every assignment, including assignment of an
        /// unchanged value, because no setter compares old and new.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Reads the event once and invokes it with the property name as a literal string, so a
        /// renamed property must have its string updated by hand.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Stays null until the library asks for extension storage, which keeps objects without
        /// undeclared fields free of that allocation.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation: protobuf-net stores fields with unknown tags here on
        /// read and writes them back on write, so data from newer senders survives a round trip
        /// through this type.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  /// <summary>
  /// Aggregate of every server's state as a repeated sub-message under tag 1; nothing checks that
  /// server ids in the list are distinct.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GlobalState")]
  public class GlobalState : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Same ownership rule as the numbers list: one list for the object's lifetime, changed in
    /// place, with no change events.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnServ.SyncedConnectionTest.ServerState> _server_states = new global::System.Collections.Generic.List<Pb.CmnServ.SyncedConnectionTest.ServerState>();
    [global::ProtoBuf.ProtoMember(1, Name = @"server_states", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnServ.SyncedConnectionTest.ServerState> server_states
    {
      get { return _server_states; }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Single optional unsigned number under tag 1; an object that was never assigned serializes to
  /// an empty message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MessageAddNumber")]
  public class MessageAddNumber : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Nullable so "never set" can be told apart from an explicit zero, which the plain uint
    /// property cannot show.
    /// </summary>
    private uint? _number;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint number
    {
      // An unset field reads as 0, so a reader must check numberSpecified to know whether 0 was
      // actually sent. Example: new MessageAddNumber() gives number 0 and numberSpecified false;
      // after number = 0 both give 0 and true, and tag 1 is written.
      get { return _number ?? default; }
      set { _number = value; OnPropertyChanged("number"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool numberSpecified
    {
      get { return _number != null; }
      // Only a change of state acts: true on an unset field stores the current getter value, which
      // is 0, making the field written as 0; false on a set field clears it back to null.
      set { if (value == (_number == null)) _number = value ? this.number : (uint?)null; }
    }
    /// <summary>
    /// With numberSpecified false nothing is written for tag 1, so the receiver also reads 0 with
    /// its flag false.
    /// </summary>
    private bool ShouldSerializenumber() => numberSpecified;
    private void Resetnumber() => numberSpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Carries one optional unsigned index under tag 1, with the same unset-versus-zero rule as
  /// MessageAddNumber.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MessageEraseNumber")]
  public class MessageEraseNumber : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private uint? _index;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint index
    {
      // Unset reads as 0, which is indistinguishable from index 0 unless indexSpecified is
      // checked.
      get { return _index ?? default; }
      set { _index = value; OnPropertyChanged("index"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool indexSpecified
    {
      get { return _index != null; }
      // true on an unset index stores 0; false on a set index clears it; other cases leave it
      // unchanged.
      set { if (value == (_index == null)) _index = value ? this.index : (uint?)null; }
    }
    private bool ShouldSerializeindex() => indexSpecified;
    private void Resetindex() => indexSpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Envelope with two optional sub-messages under tags 1 and 2; nothing here forces exactly one to
  /// be set, so a message may carry both, one or neither, and the reader must decide which to act
  /// on.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Message")]
  public class Message : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// A null sub-message is not written; after reading, it stays null unless the incoming data
    /// contained that tag.
    /// </summary>
    private Pb.CmnServ.SyncedConnectionTest.MessageAddNumber _msg_add_number = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"msg_add_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnServ.SyncedConnectionTest.MessageAddNumber msg_add_number
    {
      get { return _msg_add_number; }
      set { _msg_add_number = value; OnPropertyChanged("msg_add_number"); }
    }

    /// <summary>
    /// Independent of msg_add_number: setting this does not clear the other field.
    /// </summary>
    private Pb.CmnServ.SyncedConnectionTest.MessageEraseNumber _msg_erase_number = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"msg_erase_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnServ.SyncedConnectionTest.MessageEraseNumber msg_erase_number
    {
      get { return _msg_erase_number; }
      set { _msg_erase_number = value; OnPropertyChanged("msg_erase_number"); }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore CS1591, CS0612, CS3021

#pragma warning disable CS1591, CS0612, CS3021

namespace Pb.CmnServ.Privacy
{

  /// <summary>
  /// One privacy setting: an event type, a retention count, a db type value and an enabled flag
  /// under tags 1 to 4, each optional with its own Specified flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MetadataDeletionSetting")]
  public class MetadataDeletionSetting : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Nullable enum so an absent event type can be told apart from one explicitly set to
    /// EVENT_UNKNOWN.
    /// </summary>
    private Pb.CmnSys.Events.EventType? _event_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.Events.EventType event_type
    {
      // Unset falls back to EVENT_UNKNOWN instead of the enum's zero value, so callers see that
      // named member whether it was sent or not.
      get { return _event_type ?? Pb.CmnSys.Events.EventType.EVENT_UNKNOWN; }
      set { _event_type = value; OnPropertyChanged("event_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool event_typeSpecified
    {
      get { return _event_type != null; }
      // true on an unset field stores EVENT_UNKNOWN, and that value then becomes explicitly
      // written.
      set { if (value == (_event_type == null)) _event_type = value ? this.event_type : (Pb.CmnSys.Events.EventType?)null; }
    }
    private bool ShouldSerializeevent_type() => event_typeSpecified;
    private void Resetevent_type() => event_typeSpecified = false;

    /// <summary>
    /// ulong encoded as a varint; unset reads as 0, so a real retention of 0 needs
    /// retention_daysSpecified to be told apart.
    /// </summary>
    private ulong? _retention_days;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"retention_days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong retention_days
    {
      get { return _retention_days ?? default; }
      set { _retention_days = value; OnPropertyChanged("retention_days"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool retention_daysSpecified
    {
      get { return _retention_days != null; }
      set { if (value == (_retention_days == null)) _retention_days = value ? this.retention_days : (ulong?)null; }
    }
    private bool ShouldSerializeretention_days() => retention_daysSpecified;
    private void Resetretention_days() => retention_daysSpecified = false;

    /// <summary>
    /// Plain unsigned number with no enum mapping; an unset value reads as 0.
    /// </summary>
    private ulong? _db_type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"db_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong db_type
    {
      get { return _db_type ?? default; }
      set { _db_type = value; OnPropertyChanged("db_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool db_typeSpecified
    {
      get { return _db_type != null; }
      set { if (value == (_db_type == null)) _db_type = value ? this.db_type : (ulong?)null; }
    }
    private bool ShouldSerializedb_type() => db_typeSpecified;
    private void Resetdb_type() => db_typeSpecified = false;

    /// <summary>
    /// Unset reads as false, the same as an explicit false; enabledSpecified tells whether a false
    /// was actually sent.
    /// </summary>
    private bool? _enabled;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool enabled
    {
      get { return _enabled ?? default; }
      set { _enabled = value; OnPropertyChanged("enabled"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool enabledSpecified
    {
      get { return _enabled != null; }
      // true on an unset flag stores false and marks it for writing; false on a set flag removes
      // it from the output.
      set { if (value == (_enabled == null)) _enabled = value ? this.enabled : (bool?)null; }
    }
    private bool ShouldSerializeenabled() => enabledSpecified;
    private void Resetenabled() => enabledSpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Repeated list of MetadataDeletionSetting under tag 1; duplicate event types are allowed
  /// because nothing checks them.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MetadataDeletionSettings")]
  public class MetadataDeletionSettings : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Created once and filled in place; list edits raise no change events.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnServ.Privacy.MetadataDeletionSetting> _settings = new global::System.Collections.Generic.List<Pb.CmnServ.Privacy.MetadataDeletionSetting>();
    [global::ProtoBuf.ProtoMember(1, Name = @"settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnServ.Privacy.MetadataDeletionSetting> settings
    {
      get { return _settings; }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore CS1591, CS0612, CS3021

#pragma warning disable CS1591, CS0612, CS3021

namespace Pb.CmnServ.Gossip
{

  /// <summary>
  /// One member's gossip view: a version sub-message, a lifecycle state, an error code, two opaque
  /// byte arrays and two optional sub-messages, under tags 1 to 7.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MembershipState")]
  public class MembershipState : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Optional sub-message that stays null unless set or read; a null reference is omitted on
    /// write.
    /// </summary>
    private Pb.CmnSys.VersionGv _version = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.VersionGv version
    {
      get { return _version; }
      set { _version = value; OnPropertyChanged("version"); }
    }

    /// <summary>
    /// Nested enum serialized by its numeric value, so renumbering a member breaks reading of data
    /// that already holds the old numbers.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"State")]
    public enum State
    {
            
      /// <summary>
      /// Value 0 is also the fallback the state getter returns when no state was set.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"STATE_UNKNOWN", Value = 0)]
      STATE_UNKNOWN = 0,
            
      [global::ProtoBuf.ProtoEnum(Name = @"STATE_INITIALIZING", Value = 1)]
      STATE_INITIALIZING = 1,
            
      [global::ProtoBuf.ProtoEnum(Name = @"STATE_SYNCING", Value = 2)]
      STATE_SYNCING = 2,
            
      [global::ProtoBuf.ProtoEnum(Name = @"STATE_VALID", Value = 3)]
      STATE_VALID = 3,
            
      [global::ProtoBuf.ProtoEnum(Name = @"STATE_FAILED", Value = 4)]
      STATE_FAILED = 4,
            
      [global::ProtoBuf.ProtoEnum(Name = @"STATE_LEFT", Value = 5)]
      STATE_LEFT = 5
    }
        
    /// <summary>
    /// Nullable so an absent state is distinguishable from an explicit STATE_UNKNOWN.
    /// </summary>
    private MembershipState.State? _state;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MembershipState.State state
    {
      // Both "never set" and an explicit 0 read back as STATE_UNKNOWN; stateSpecified separates
      // them.
      get { return _state ?? MembershipState.State.STATE_UNKNOWN; }
      set { _state = value; OnPropertyChanged("state"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool stateSpecified
    {
      get { return _state != null; }
      set { if (value == (_state == null)) _state = value ? this.state : (MembershipState.State?)null; }
    }
    private bool ShouldSerializestate() => stateSpecified;
    private void Resetstate() => stateSpecified = false;

    /// <summary>
    /// Signed int under TwosComplement: non-negative codes are short varints, while a negative code
    /// is sign-extended and takes ten bytes on the wire.
    /// </summary>
    private int? _error;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int error
    {
      // Unset reads as 0, the same as an explicit 0; errorSpecified tells them apart.
      get { return _error ?? default; }
      set { _error = value; OnPropertyChanged("error"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool errorSpecified
    {
      get { return _error != null; }
      set { if (value == (_error == null)) _error = value ? this.error : (int?)null; }
    }
    private bool ShouldSerializeerror() => errorSpecified;
    private void Reseterror() => errorSpecified = false;

    /// <summary>
    /// Opaque bytes stored by reference, not copied, so later edits to the caller's array show up
    /// in the next serialization.
    /// </summary>
    private byte[] _sessionToken;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"sessionToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] sessionToken
    {
      get { return _sessionToken; }
      set { _sessionToken = value; OnPropertyChanged("sessionToken"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sessionTokenSpecified
    {
      // A zero-length array still counts as present and is written as an empty field.
      get { return _sessionToken != null; }
      set { if (value == (_sessionToken == null)) _sessionToken = value ? this.sessionToken : (byte[])null; }
    }
    private bool ShouldSerializesessionToken() => sessionTokenSpecified;
    private void ResetsessionToken() => sessionTokenSpecified = false;

    /// <summary>
    /// Opaque bytes under tag 5 with the same presence rule as sessionToken: null means absent.
    /// </summary>
    private byte[] _idClock;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"idClock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] idClock
    {
      get { return _idClock; }
      set { _idClock = value; OnPropertyChanged("idClock"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idClockSpecified
    {
      get { return _idClock != null; }
      // false on a present array sets it to null, which drops tag 5 from the output.
      set { if (value == (_idClock == null)) _idClock = value ? this.idClock : (byte[])null; }
    }
    private bool ShouldSerializeidClock() => idClockSpecified;
    private void ResetidClock() => idClockSpecified = false;

    /// <summary>
    /// Optional sub-message under tag 6; null is omitted on write.
    /// </summary>
    private Pb.CmnSys.LicenseAbilities _licenseAbilities = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"licenseAbilities", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.LicenseAbilities licenseAbilities
    {
      get { return _licenseAbilities; }
      set { _licenseAbilities = value; OnPropertyChanged("licenseAbilities"); }
    }

    /// <summary>
    /// Optional sub-message under tag 7; null is omitted on write.
    /// </summary>
    private Pb.Net.SrpParams _srpParams = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"srpParams", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Net.SrpParams srpParams
    {
      get { return _srpParams; }
      set { _srpParams = value; OnPropertyChanged("srpParams"); }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Pairs a server id (tag 1) with that server's MembershipState (tag 2); either part may be
  /// absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MembershipStateEntry")]
  public class MembershipStateEntry : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private byte[] _serverId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"serverId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] serverId
    {
      get { return _serverId; }
      set { _serverId = value; OnPropertyChanged("serverId"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool serverIdSpecified
    {
      get { return _serverId != null; }
      set { if (value == (_serverId == null)) _serverId = value ? this.serverId : (byte[])null; }
    }
    private bool ShouldSerializeserverId() => serverIdSpecified;
    private void ResetserverId() => serverIdSpecified = false;

    /// <summary>
    /// Null until set or read; the entry is still written with only serverId if this stays null.
    /// </summary>
    private MembershipState _membershipState = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"membershipState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MembershipState membershipState
    {
      get { return _membershipState; }
      set { _membershipState = value; OnPropertyChanged("membershipState"); }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// One member's own state under tag 1 together with its list of peer entries under tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Member")]
  public class Member : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private Pb.CmnServ.Gossip.MembershipState _membershipState = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"membershipState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnServ.Gossip.MembershipState membershipState
    {
      get { return _membershipState; }
      set { _membershipState = value; OnPropertyChanged("membershipState"); }
    }

    /// <summary>
    /// Readonly list changed in place; several entries may carry the same serverId because nothing
    /// here checks for it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnServ.Gossip.MembershipStateEntry> _peerMembershipStates = new global::System.Collections.Generic.List<Pb.CmnServ.Gossip.MembershipStateEntry>();
    [global::ProtoBuf.ProtoMember(2, Name = @"peerMembershipStates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnServ.Gossip.MembershipStateEntry> peerMembershipStates
    {
      get { return _peerMembershipStates; }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Heartbeat payload: an optional version sub-message and an optional unsigned count.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HeartbeatState")]
  public class HeartbeatState : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private Pb.CmnSys.VersionGv _version = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.VersionGv version
    {
      get { return _version; }
      set { _version = value; OnPropertyChanged("version"); }
    }

    /// <summary>
    /// Unset reads as 0, so a receiver must check countSpecified to tell a missing count from a
    /// count of 0.
    /// </summary>
    private ulong? _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong count
    {
      get { return _count ?? default; }
      set { _count = value; OnPropertyChanged("count"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool countSpecified
    {
      get { return _count != null; }
      // true on an unset count stores 0 and marks it for writing; false on a set count clears it
      // so tag 2 is omitted.
      set { if (value == (_count == null)) _count = value ? this.count : (ulong?)null; }
    }
    private bool ShouldSerializecount() => countSpecified;
    private void Resetcount() => countSpecified = false;

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null) PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

#pragma warning restore CS1591, CS0612, CS3021
