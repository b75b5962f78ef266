using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Pb.Rpc.Server.ServerSvcMaps {
  /// <summary>
  /// Response message holding an optional error code (field 1) and a repeated list of per-device
  /// SetCameraFovResult entries (field 2); the field numbers, not the C# names, decide wire
  /// compatibility.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetRemoteCameraFovRsp")]
  public class SetRemoteCameraFovRsp : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {
    /// <summary>
    /// Null means the error field was never set or was not present when deserializing; this is the
    /// only presence flag for the field.
    /// </summary>
    private int? _error = default(int?);
    /// <summary>
    /// Readonly so the list instance never changes; callers and the deserializer fill it in place
    /// rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SetCameraFovResult> _results
      = new global::System.Collections.Generic.List<SetCameraFovResult>();

    /// <summary>
    /// TwosComplement writes the int as a plain varint after tag byte 0x08 (field 1, wire type 0):
    /// error = 5 takes one byte 0x05, while error = -1 is sign-extended to 64 bits and takes ten
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int error
    {
      // An absent error reads as 0, which looks the same as an explicit 0; use errorSpecified to
      // tell them apart.
      get { return _error ?? default(int); }
      set
      {
        // Any assignment, including 0, marks the field present, so it will be written on the next
        // serialize.
        _error = value;
        // The event fires on every assignment, even when the new value equals the old one.
        OnPropertyChanged("error");
      }
    }

      /// <summary>
      /// Reports whether _error holds a value; XmlIgnore keeps XmlSerializer from writing this flag
      /// as its own element and Browsable(false) hides it from property grids.
      /// </summary>
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool errorSpecified
      {
        get { return _error != null; }
        set {
          // The body runs only when the request differs from the current state. Setting true while
          // _error is null stores this.error, which is 0, so the field becomes present with value
          // 0. Setting false while it holds a value clears it to null. The other two combinations
          // do nothing. This setter raises no PropertyChanged.
          if (value == (_error == null))
            _error = value ? this.error : (int?)null;
        }
      }

      /// <summary>
      /// Raised by the value setters only; the Specified setters and list mutations never raise it.
      /// </summary>
      public event PropertyChangedEventHandler PropertyChanged;

      protected virtual void OnPropertyChanged(string propertyName)
      {
        // Reading the delegate into a local means that a handler unsubscribing on another thread
        // after this line cannot turn the invoke into a null call.
        var handler = PropertyChanged;
        handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
    
      /// <summary>
      /// protobuf-net and ComponentModel find these two by name pattern: the first decides whether
      /// error is written, and Reset clears it back to absent through errorSpecified.
      /// </summary>
      private bool ShouldSerializeerror() { return errorSpecified; }
      private void Reseterror() { errorSpecified = false; }
    
    /// <summary>
    /// Repeated embedded messages: each element is written as its own tag 0x12 (field 2, wire type
    /// 2), a length, then the element bytes. An empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"results", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SetCameraFovResult> results
    {
      // There is no setter, so deserialization appends to this existing list; reading into an
      // instance that already holds results adds to them instead of replacing them.
      get { return _results; }
    }
    /// <summary>
    /// Created lazily. It holds fields read from the wire that this contract does not declare, so
    /// they can be written back out on re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it is reachable only through IExtensible; with createIfMissing
    /// false it may return null when nothing was stored.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One per-device entry in SetRemoteCameraFovRsp.results, pairing an optional error code with an
  /// optional device identifier message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetCameraFovResult")]
  public class SetCameraFovResult : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {
    private int? _error = default(int?);
    /// <summary>
    /// A null reference is how absence of this embedded message is represented; there is no
    /// separate Specified flag for it.
    /// </summary>
    private Pb.CmnSys.Gid _device_gid = default(Pb.CmnSys.Gid);

    /// <summary>
    /// Same encoding as the response's error: a varint under tag 0x08, with negative values taking
    /// ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int error
    {
      get { return _error ?? default(int); }
      set
      {
        _error = value;
        OnPropertyChanged("error");
      }
    }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool errorSpecified
      {
        get { return _error != null; }
        set {
          // Follows the same rule as the response's errorSpecified. Setting true on an unset field
          // stores 0; setting false on a set field clears it; any other combination is a no-op.
          if (value == (_error == null))
            _error = value ? this.error : (int?)null;
        }
      }

      public event PropertyChangedEventHandler PropertyChanged;

      protected virtual void OnPropertyChanged(string propertyName)
      {
        var handler = PropertyChanged;
        handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
    
      private bool ShouldSerializeerror() { return errorSpecified; }
      private void Reseterror() { errorSpecified = false; }
    
    /// <summary>
    /// DefaultValue(null) tells serializers that null is the default, so a null device_gid is left
    /// out and a missing field deserializes as null. A present one is written as length-delimited
    /// tag 0x12.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Gid device_gid
    {
      get { return _device_gid; }
      set
      {
        // The reference is stored as given, not copied, so later changes to that Gid object are
        // visible through this message.
        _device_gid = value;
        OnPropertyChanged("device_gid");
      }
    }
    /// <summary>
    /// Each message instance has its own extension store, separate from any nested message's store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace Pb.CmnServ.Webhooks {
  /// <summary>
  /// Wraps a repeated list of State entries under field 1. The only member is that getter-only
  /// list, so this class never raises its own PropertyChanged.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ElectionWebhookTalkerState")]
  public class ElectionWebhookTalkerState : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {
    /// <summary>
    /// Readonly and never null, so callers can add entries without a null check.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ElectionWebhookTalkerState.State> _election_criteria_map
      = new global::System.Collections.Generic.List<ElectionWebhookTalkerState.State>();

    /// <summary>
    /// There is no IsRequired or Specified pattern here: repeated fields have no presence bit, and
    /// an empty list is simply omitted on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"election_criteria_map", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ElectionWebhookTalkerState.State> election_criteria_map
    {
      get { return _election_criteria_map; }
    }

    /// <summary>
    /// Declared for the interface contract, but nothing in this class invokes OnPropertyChanged.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Per-server record carried inside ElectionWebhookTalkerState, and also reused as
    /// local_election_data by the status and history messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"State")]
    public class State : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {
      /// <summary>
      /// Byte arrays use null as "absent", and the reference is kept as assigned, without copying.
      /// </summary>
      private byte[] _server_id = default(byte[]);
      private bool? _is_current_wep_talker = default(bool?);
      private bool? _is_webhook_capable = default(bool?);
      /// <summary>
      /// Like the other scalar fields of State, these nullable longs separate "not sent" from an
      /// explicit 0.
      /// </summary>
      private long? _last_lost_wep_notification_failure = default(long?);
      /// <summary>
      /// Embedded message with no presence flag; null means absent.
      /// </summary>
      private Pb.Eagle.Version _server_version = default(Pb.Eagle.Version);
      private long? _startup_time = default(long?);
      /// <summary>
      /// Unsigned values are still written as varints under TwosComplement, so a large
      /// available_memory can take up to ten bytes.
      /// </summary>
      private ulong? _available_memory = default(ulong?);
      private uint? _num_cores = default(uint?);

      /// <summary>
      /// Written as length-delimited bytes under tag 0x0A (field 1, wire type 2) whenever server_id
      /// is non-null.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] server_id
      {
        // The coalesce to null has no effect, so an unset server_id reads as null rather than as
        // an empty array.
        get { return _server_id ?? null; }
        set
        {
          _server_id = value;
          OnPropertyChanged("server_id");
        }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool server_idSpecified
      {
        // A non-null but zero-length array still counts as specified and is written as a
        // zero-length field.
        get { return _server_id != null; }
        set {
          if (value == (_server_id == null))
            _server_id = value ? this.server_id : (byte[])null;
        }
      }

      public event PropertyChangedEventHandler PropertyChanged;

      protected virtual void OnPropertyChanged(string propertyName)
      {
        var handler = PropertyChanged;
        handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
    
      private bool ShouldSerializeserver_id() { return server_idSpecified; }
      private void Resetserver_id() { server_idSpecified = false; }
    
      /// <summary>
      /// A bool is encoded as a varint 0 or 1 under tag 0x10; an explicitly set false is still
      /// written, because presence, not value, decides serialization.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"is_current_wep_talker", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public bool is_current_wep_talker
      {
        // An absent flag reads as false; check is_current_wep_talkerSpecified to tell that apart
        // from an explicit false.
        get { return _is_current_wep_talker ?? default(bool); }
        set
        {
          _is_current_wep_talker = value;
          OnPropertyChanged("is_current_wep_talker");
        }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool is_current_wep_talkerSpecified
      {
        get { return _is_current_wep_talker != null; }
        set {
          // Setting true on an unset flag stores false as a present value, while setting false on
          // a present flag drops it.
          if (value == (_is_current_wep_talker == null))
            _is_current_wep_talker = value ? this.is_current_wep_talker : (bool?)null;
        }
      }
    
      private bool ShouldSerializeis_current_wep_talker() { return is_current_wep_talkerSpecified; }
      private void Resetis_current_wep_talker() { is_current_wep_talkerSpecified = false; }
    
      /// <summary>
      /// Field 3 follows the same presence rules as field 2, written under tag 0x18.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"is_webhook_capable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public bool is_webhook_capable
      {
        get { return _is_webhook_capable ?? default(bool); }
        set
        {
          _is_webhook_capable = value;
          OnPropertyChanged("is_webhook_capable");
        }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool is_webhook_capableSpecified
      {
        get { return _is_webhook_capable != null; }
        set {
          if (value == (_is_webhook_capable == null))
            _is_webhook_capable = value ? this.is_webhook_capable : (bool?)null;
        }
      }
    
      private bool ShouldSerializeis_webhook_capable() { return is_webhook_capableSpecified; }
      private void Resetis_webhook_capable() { is_webhook_capableSpecified = false; }
    
      /// <summary>
      /// Signed long as a plain varint, so negative values take ten bytes; the code attaches no
      /// unit to the number.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"last_lost_wep_notification_failure", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long last_lost_wep_notification_failure
      {
        get { return _last_lost_wep_notification_failure ?? default(long); }
        set
        {
          _last_lost_wep_notification_failure = value;
          OnPropertyChanged("last_lost_wep_notification_failure");
        }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool last_lost_wep_notification_failureSpecified
      {
        get { return _last_lost_wep_notification_failure != null; }
        set {
          if (value == (_last_lost_wep_notification_failure == null))
            _last_lost_wep_notification_failure = value ? this.last_lost_wep_notification_failure : (long?)null;
        }
      }
    
      private bool ShouldSerializelast_lost_wep_notification_failure() { return last_lost_wep_notification_failureSpecified; }
      private void Resetlast_lost_wep_notification_failure() { last_lost_wep_notification_failureSpecified = false; }
    
      /// <summary>
      /// Embedded message under tag 0x2A; null is the default and is not written.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"server_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public Pb.Eagle.Version server_version
      {
        get { return _server_version; }
        set
        {
          _server_version = value;
          OnPropertyChanged("server_version");
        }
      }
      /// <summary>
      /// Field 6, tag 0x30; presence is tracked by startup_timeSpecified, so an explicit 0 is still
      /// sent.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"startup_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long startup_time
      {
        get { return _startup_time ?? default(long); }
        set
        {
          _startup_time = value;
          OnPropertyChanged("startup_time");
        }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool startup_timeSpecified
      {
        get { return _startup_time != null; }
        set {
          if (value == (_startup_time == null))
            _startup_time = value ? this.startup_time : (long?)null;
        }
      }
    
      private bool ShouldSerializestartup_time() { return startup_timeSpecified; }
      private void Resetstartup_time() { startup_timeSpecified = false; }
    
      /// <summary>
      /// Field 7, tag 0x38; the getter returns 0 when absent.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"available_memory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong available_memory
      {
        get { return _available_memory ?? default(ulong); }
        set
        {
          _available_memory = value;
          OnPropertyChanged("available_memory");
        }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool available_memorySpecified
      {
        get { return _available_memory != null; }
        set {
          if (value == (_available_memory == null))
            _available_memory = value ? this.available_memory : (ulong?)null;
        }
      }
    
      private bool ShouldSerializeavailable_memory() { return available_memorySpecified; }
      private void Resetavailable_memory() { available_memorySpecified = false; }
    
      /// <summary>
      /// Field 8, tag 0x40; a uint varint takes one to five bytes, for example 8 is the single byte
      /// 0x08.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"num_cores", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint num_cores
      {
        get { return _num_cores ?? default(uint); }
        set
        {
          _num_cores = value;
          OnPropertyChanged("num_cores");
        }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool num_coresSpecified
      {
        get { return _num_cores != null; }
        set {
          if (value == (_num_cores == null))
            _num_cores = value ? this.num_cores : (uint?)null;
        }
      }
    
      private bool ShouldSerializenum_cores() { return num_coresSpecified; }
      private void Resetnum_cores() { num_coresSpecified = false; }
      /// <summary>
      /// Separate from the outer ElectionWebhookTalkerState extension store, so unknown fields are
      /// preserved per State entry.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }

  /// <summary>
  /// Status message pairing an elected server id and an is_local flag with one State (field 3) and
  /// a whole ElectionWebhookTalkerState list (field 4).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ElectionWebhookTalkerStatus")]
  public class ElectionWebhookTalkerStatus : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {
    private byte[] _elected_server_id = default(byte[]);
    private bool? _is_local = default(bool?);
    /// <summary>
    /// Both embedded messages start null and are omitted from the wire until assigned.
    /// </summary>
    private ElectionWebhookTalkerState.State _local_election_data = default(ElectionWebhookTalkerState.State);
    private ElectionWebhookTalkerState _shared_election_data = default(ElectionWebhookTalkerState);

    /// <summary>
    /// Absent when null; an empty array counts as present.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"elected_server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] elected_server_id
    {
      get { return _elected_server_id ?? null; }
      set
      {
        _elected_server_id = value;
        OnPropertyChanged("elected_server_id");
      }
    }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool elected_server_idSpecified
      {
        get { return _elected_server_id != null; }
        set {
          if (value == (_elected_server_id == null))
            _elected_server_id = value ? this.elected_server_id : (byte[])null;
        }
      }

      public event PropertyChangedEventHandler PropertyChanged;

      protected virtual void OnPropertyChanged(string propertyName)
      {
        var handler = PropertyChanged;
        handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
    
      private bool ShouldSerializeelected_server_id() { return elected_server_idSpecified; }
      private void Resetelected_server_id() { elected_server_idSpecified = false; }
    
    /// <summary>
    /// This bool uses DataFormat.Default where ElectionInfo.is_local uses TwosComplement; for a
    /// bool both produce the same varint 0 or 1 under tag 0x10.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"is_local", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_local
    {
      get { return _is_local ?? default(bool); }
      set
      {
        // Assigning false still marks the field present, so it is serialized.
        _is_local = value;
        OnPropertyChanged("is_local");
      }
    }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool is_localSpecified
      {
        get { return _is_local != null; }
        set {
          if (value == (_is_local == null))
            _is_local = value ? this.is_local : (bool?)null;
        }
      }
    
      private bool ShouldSerializeis_local() { return is_localSpecified; }
      private void Resetis_local() { is_localSpecified = false; }
    
    /// <summary>
    /// Holds a State by reference; assigning the same object here and in a list elsewhere shares it
    /// between both messages.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"local_election_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ElectionWebhookTalkerState.State local_election_data
    {
      get { return _local_election_data; }
      set
      {
        _local_election_data = value;
        OnPropertyChanged("local_election_data");
      }
    }
    /// <summary>
    /// Embeds the whole ElectionWebhookTalkerState message, which is written with its own nested
    /// list of State entries.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"shared_election_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ElectionWebhookTalkerState shared_election_data
    {
      get { return _shared_election_data; }
      set
      {
        _shared_election_data = value;
        OnPropertyChanged("shared_election_data");
      }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps a repeated list of ElectionInfo records under field 1; the list is the only data member,
  /// so no property-change event is raised here.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ElectionCloudTalkerHistory")]
  public class ElectionCloudTalkerHistory : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {
    private readonly global::System.Collections.Generic.List<ElectionCloudTalkerHistory.ElectionInfo> _history
      = new global::System.Collections.Generic.List<ElectionCloudTalkerHistory.ElectionInfo>();

    /// <summary>
    /// The getter-only list means deserialization appends entries in wire order to whatever the
    /// instance already holds.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"history", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ElectionCloudTalkerHistory.ElectionInfo> history
    {
      get { return _history; }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// One history entry: it repeats the status fields elected_server_id, is_local and
    /// local_election_data, shifted to fields 2 to 4, and adds change_id as field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ElectionInfo")]
    public class ElectionInfo : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {
      private uint? _change_id = default(uint?);
      private byte[] _elected_server_id = default(byte[]);
      private bool? _is_local = default(bool?);
      private ElectionWebhookTalkerState.State _local_election_data = default(ElectionWebhookTalkerState.State);

      /// <summary>
      /// Unsigned change id as a varint under tag 0x08; an absent id reads as 0 and is
      /// distinguishable only through change_idSpecified.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"change_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint change_id
      {
        get { return _change_id ?? default(uint); }
        set
        {
          _change_id = value;
          OnPropertyChanged("change_id");
        }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool change_idSpecified
      {
        get { return _change_id != null; }
        set {
          if (value == (_change_id == null))
            _change_id = value ? this.change_id : (uint?)null;
        }
      }

      public event PropertyChangedEventHandler PropertyChanged;

      protected virtual void OnPropertyChanged(string propertyName)
      {
        var handler = PropertyChanged;
        handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
    
      private bool ShouldSerializechange_id() { return change_idSpecified; }
      private void Resetchange_id() { change_idSpecified = false; }
    
      /// <summary>
      /// Same rules as ElectionWebhookTalkerStatus.elected_server_id, but numbered 2 here, so the
      /// two messages are not wire-compatible field for field.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"elected_server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] elected_server_id
      {
        get { return _elected_server_id ?? null; }
        set
        {
          _elected_server_id = value;
          OnPropertyChanged("elected_server_id");
        }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool elected_server_idSpecified
      {
        get { return _elected_server_id != null; }
        set {
          if (value == (_elected_server_id == null))
            _elected_server_id = value ? this.elected_server_id : (byte[])null;
        }
      }
    
      private bool ShouldSerializeelected_server_id() { return elected_server_idSpecified; }
      private void Resetelected_server_id() { elected_server_idSpecified = false; }
    
      /// <summary>
      /// Numbered 3 here against 2 in the status message; the encoding is a varint 0 or 1 under tag
      /// 0x18.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"is_local", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public bool is_local
      {
        get { return _is_local ?? default(bool); }
        set
        {
          _is_local = value;
          OnPropertyChanged("is_local");
        }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool is_localSpecified
      {
        get { return _is_local != null; }
        set {
          if (value == (_is_local == null))
            _is_local = value ? this.is_local : (bool?)null;
        }
      }
    
      private bool ShouldSerializeis_local() { return is_localSpecified; }
      private void Resetis_local() { is_localSpecified = false; }
    
      /// <summary>
      /// Embedded State under tag 0x22; null is the default and is not written.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"local_election_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public ElectionWebhookTalkerState.State local_election_data
      {
        get { return _local_election_data; }
        set
        {
          _local_election_data = value;
          OnPropertyChanged("local_election_data");
        }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }
}

namespace Pb.CmnServ.TestServ {
  /// <summary>
  /// Describes one server found by discovery: two optional byte-array identifiers and a repeated
  /// list of endpoint strings.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DiscoveredServer")]
  public class DiscoveredServer : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {
    private byte[] _serverUuid = default(byte[]);
    private byte[] _clusterId = default(byte[]);
    /// <summary>
    /// Readonly list that deserialization appends to; each string is written as its own
    /// length-delimited field 3 entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _endpoints
      = new global::System.Collections.Generic.List<string>();

    /// <summary>
    /// Null means absent, and the stored array is the caller's own instance.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"serverUuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] serverUuid
    {
      get { return _serverUuid ?? null; }
      set
      {
        _serverUuid = value;
        OnPropertyChanged("serverUuid");
      }
    }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool serverUuidSpecified
      {
        get { return _serverUuid != null; }
        set {
          if (value == (_serverUuid == null))
            _serverUuid = value ? this.serverUuid : (byte[])null;
        }
      }

      public event PropertyChangedEventHandler PropertyChanged;

      protected virtual void OnPropertyChanged(string propertyName)
      {
        var handler = PropertyChanged;
        handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
    
      private bool ShouldSerializeserverUuid() { return serverUuidSpecified; }
      private void ResetserverUuid() { serverUuidSpecified = false; }
    
    /// <summary>
    /// Field 2 follows the same byte-array presence rules as serverUuid.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"clusterId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] clusterId
    {
      get { return _clusterId ?? null; }
      set
      {
        _clusterId = value;
        OnPropertyChanged("clusterId");
      }
    }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool clusterIdSpecified
      {
        get { return _clusterId != null; }
        set {
          if (value == (_clusterId == null))
            _clusterId = value ? this.clusterId : (byte[])null;
        }
      }
    
      private bool ShouldSerializeclusterId() { return clusterIdSpecified; }
      private void ResetclusterId() { clusterIdSpecified = false; }
    
    /// <summary>
    /// Repeated strings have no presence flag; an empty list writes nothing, and each element is
    /// written under tag 0x1A as UTF-8.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"endpoints", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> endpoints
    {
      get { return _endpoints; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Status entry that pairs an optional byte-array uuid and a string key with an embedded Iota
  /// value message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StatusSetEntry")]
  public class StatusSetEntry : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged {
    private byte[] _uuid = default(byte[]);
    private string _key = default(string);
    /// <summary>
    /// Null reference means the value field is absent; it has no Specified companion.
    /// </summary>
    private Pb.CmnSys.Iota _value = default(Pb.CmnSys.Iota);

    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] uuid
    {
      get { return _uuid ?? null; }
      set
      {
        _uuid = value;
        OnPropertyChanged("uuid");
      }
    }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool uuidSpecified
      {
        get { return _uuid != null; }
        set {
          if (value == (_uuid == null))
            _uuid = value ? this.uuid : (byte[])null;
        }
      }

      public event PropertyChangedEventHandler PropertyChanged;

      protected virtual void OnPropertyChanged(string propertyName)
      {
        var handler = PropertyChanged;
        handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
    
      private bool ShouldSerializeuuid() { return uuidSpecified; }
      private void Resetuuid() { uuidSpecified = false; }
    
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string key
    {
      // Unlike the byte-array getters, an unset key reads as an empty string, so callers never see
      // null here, though keySpecified is still false.
      get { return _key ?? ""; }
      set
      {
        _key = value;
        OnPropertyChanged("key");
      }
    }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool keySpecified
      {
        get { return _key != null; }
        set {
          // Setting true on an unset key stores this.key, which is "", so the key becomes present
          // and is written as a zero-length string. Setting false clears it.
          if (value == (_key == null))
            _key = value ? this.key : (string)null;
        }
      }
    
      private bool ShouldSerializekey() { return keySpecified; }
      private void Resetkey() { keySpecified = false; }
    
    /// <summary>
    /// Embedded message under tag 0x1A, omitted while null.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Iota value
    {
      get { return _value; }
      set
      {
        // Inside this setter, value is the setter's implicit parameter, not the property of the
        // same name, so this line stores the assigned Iota.
        _value = value;
        OnPropertyChanged("value");
      }
    }
    /// <summary>
    /// Holds undeclared wire fields for this entry, so they survive a read-then-write cycle.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
