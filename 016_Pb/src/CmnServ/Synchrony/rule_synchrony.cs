/*
 * Defines protobuf-net message contracts for several groups of state records. These are per-server
 * device notification lists, election entries, rule-action records, an event-update envelope, and
 * buffered events with subscriptions. Single-valued fields live in nullable backing fields. A
 * matching Specified property, ShouldSerialize method and Reset method report and control whether
 * each field is written. Repeated fields are read-only lists created with the object and filled in
 * place. Setters raise PropertyChanged with the field's wire name, but list edits and Specified
 * setters change state without any notification. Nesting mirrors the wire layout, for example
 * NotificationState holding ServerDeviceState entries that each hold DeviceState entries.
 */
namespace Pb.CmnServ.Synchrony
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Xml.Serialization;
  using ProtoBuf;
  using global::System.ComponentModel;

  /// <summary>
  /// Root of the notification tree: one repeated field of ServerDeviceState entries. An empty list
  /// writes nothing for field 1, so a message with no servers encodes to zero bytes plus any stored
  /// extension data.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"NotificationState")]
  public class NotificationState : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Created once and never replaced, so callers and deserialization both add into this same
    /// list. Nothing here rejects two entries with the same server_id.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnServ.Synchrony.NotificationState.ServerDeviceState> _server_device_state = new global::System.Collections.Generic.List<Pb.CmnServ.Synchrony.NotificationState.ServerDeviceState>();
    [ProtoMember(1, Name=@"server_device_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnServ.Synchrony.NotificationState.ServerDeviceState> server_device_state
    {
      get { return _server_device_state; }
    }

        /// <summary>
        /// Something has changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copying the delegate to a local before the null test means a handler removed on another
        /// thread between the test and the call cannot cause a null reference. In this class
        /// nothing calls it, since the only property is a list without a setter.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

    /// <summary>
    /// Created on demand to hold wire fields this contract does not declare, so they can survive a
    /// decode followed by a re-encode.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// With createIfMissing false this can hand back null when no unknown fields were ever stored.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// Per-device record inside a ServerDeviceState: an id, three independent lists of 64-bit event
    /// ids, and an optional preset tour number.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"DeviceState")]
    public class DeviceState : IExtensible, INotifyPropertyChanged
    {
      /// <summary>
      /// Null means "not set", which is different from an explicit empty string.
      /// </summary>
      private string _device_id;
      [ProtoMember(1, IsRequired = false, Name = @"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string device_id
      {
        // Never returns null: an unset id reads as "", so use device_idSpecified to tell unset
        // apart from an explicit empty id.
        get { return _device_id ?? ""; }
        // Assigning null makes the field absent and skipped on write. Assigning "" keeps it
        // present and writes an empty string.
        set { _device_id = value; OnPropertyChanged("device_id"); }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool device_idSpecified
      {
        get { return _device_id != null; }
        // Acts only when the requested state differs from the current one. Setting true on an
        // unset id stores the getter's "" so the field becomes present. Setting false drops the
        // value. Neither raises PropertyChanged.
        set { if (value == (_device_id == null)) _device_id = value ? this.device_id : (string)null; }
      }
      /// <summary>
      /// Found by name convention and decides whether field 1 is written; it is not called from
      /// this code.
      /// </summary>
      private bool ShouldSerializedevice_id()
      {
        return this.device_idSpecified;
      }
      /// <summary>
      /// Returns the field to the unset state through the Specified setter, so no change event
      /// fires.
      /// </summary>
      private void Resetdevice_id()
      {
        this.device_idSpecified = false;
      }
      /// <summary>
      /// Field 2, written as plain unsigned varints, for example id 300 becomes the two bytes 0xAC
      /// 0x02. Not marked packed, so each id carries its own tag on the wire.
      /// </summary>
      private readonly global::System.Collections.Generic.List<ulong> _record_event_ids = new global::System.Collections.Generic.List<ulong>();
      [ProtoMember(2, Name = @"record_event_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<ulong> record_event_ids
      {
        get { return _record_event_ids; }
      }

      /// <summary>
      /// Field 3 uses the same encoding. Nothing links ids across the three lists or removes
      /// duplicates within one.
      /// </summary>
      private readonly global::System.Collections.Generic.List<ulong> _motion_event_ids = new global::System.Collections.Generic.List<ulong>();
      [ProtoMember(3, Name = @"motion_event_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<ulong> motion_event_ids
      {
        get { return _motion_event_ids; }
      }

      /// <summary>
      /// Field 4, encoded like the other id lists; adding ids here raises no change event.
      /// </summary>
      private readonly global::System.Collections.Generic.List<ulong> _ptz_preset_tour_event_ids = new global::System.Collections.Generic.List<ulong>();
      [ProtoMember(4, Name = @"ptz_preset_tour_event_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<ulong> ptz_preset_tour_event_ids
      {
        get { return _ptz_preset_tour_event_ids; }
      }

      /// <summary>
      /// Nullable so that "never set" and an explicit 0 stay distinguishable for serialization,
      /// even though the getter reports both as 0.
      /// </summary>
      private uint? _last_preset_tour_logical_id;
      [ProtoMember(5, IsRequired = false, Name = @"last_preset_tour_logical_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint last_preset_tour_logical_id
      {
        // An unset value reads as 0, so check last_preset_tour_logical_idSpecified before treating
        // 0 as real.
        get { return _last_preset_tour_logical_id ?? default(uint); }
        set { _last_preset_tour_logical_id = value; OnPropertyChanged("last_preset_tour_logical_id"); }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool last_preset_tour_logical_idSpecified
      {
        get { return _last_preset_tour_logical_id != null; }
        // Setting true on an unset value stores 0, the getter's fallback, so a zero is then
        // written. Setting false on a set value clears it. No change event either way.
        set { if (value == (_last_preset_tour_logical_id == null)) _last_preset_tour_logical_id = value ?last_preset_tour_logical_id : (uint?)null; }
      }
      private bool ShouldSerializelast_preset_tour_logical_id()
      {
        return this.last_preset_tour_logical_idSpecified;
      }
      private void Resetlast_preset_tour_logical_id()
      {
        this.last_preset_tour_logical_idSpecified = false;
      }
        /// <summary>
        /// Something has changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised by the device_id and last_preset_tour_logical_id setters, never by list changes.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

      private IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Groups the DeviceState entries reported under one server id.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ServerDeviceState")]
    public class ServerDeviceState : IExtensible, INotifyPropertyChanged
    {
      /// <summary>
      /// Held by reference. The getter returns this same array, so editing its bytes changes the
      /// message without PropertyChanged.
      /// </summary>
      private byte[] _server_id;
      [ProtoMember(1, IsRequired = false, Name = @"server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] server_id
      {
        get { return _server_id ?? (byte[])null;; }
        set { _server_id = value; OnPropertyChanged("server_id"); }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool server_idSpecified
      {
        get { return _server_id != null; }
        // Setting false on a present id drops the array, so field 1 is omitted on write.
        set { if (value == (_server_id == null)) _server_id = value ? this.server_id : (byte[])null; }
      }
      private bool ShouldSerializeserver_id()
      {
        return this.server_idSpecified;
      }
      private void Resetserver_id()
      {
        this.server_idSpecified = false;
      }
      /// <summary>
      /// Nested DeviceState objects raise their own change events; changes inside them are not
      /// reported by this ServerDeviceState.
      /// </summary>
      private readonly global::System.Collections.Generic.List<Pb.CmnServ.Synchrony.NotificationState.DeviceState> _device_states = new global::System.Collections.Generic.List<Pb.CmnServ.Synchrony.NotificationState.DeviceState>();
      [ProtoMember(2, Name = @"device_states", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<Pb.CmnServ.Synchrony.NotificationState.DeviceState> device_states
      {
        get { return _device_states; }
      }

        /// <summary>
        /// Something has changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

      private IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// Election record list: each State entry carries a server id, start-up time, capability bytes
  /// and a version. Nothing keeps entries unique by server_id or in any order beyond insertion.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"ElectionState")]
  public class ElectionState : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Read-only list filled in place; repeated fields keep their order through a write and read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnServ.Synchrony.ElectionState.State> _election_criteria_map = new global::System.Collections.Generic.List<Pb.CmnServ.Synchrony.ElectionState.State>();
    [ProtoMember(1, Name=@"election_criteria_map", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnServ.Synchrony.ElectionState.State> election_criteria_map
    {
      get { return _election_criteria_map; }
    }

        /// <summary>
        /// Something has changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// One server's election entry; every field is optional and may be absent after decoding.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"State")]
    public class State : IExtensible, INotifyPropertyChanged
    {
      private byte[] _server_id;
      [ProtoMember(1, IsRequired = false, Name = @"server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] server_id
      {
        // An unset id reads as null, so callers must null-check before comparing ids.
        get { return _server_id ?? (byte[])null;; }
        set { _server_id = value; OnPropertyChanged("server_id"); }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool server_idSpecified
      {
        get { return _server_id != null; }
        set { if (value == (_server_id == null)) _server_id = value ? this.server_id : (byte[])null; }
      }
      private bool ShouldSerializeserver_id()
      {
        return this.server_idSpecified;
      }
      private void Resetserver_id()
      {
        this.server_idSpecified = false;
      }
      /// <summary>
      /// Written as a plain varint, so negative values cost ten bytes. For example -1 takes ten
      /// bytes while 5 takes one. The unit is not stated in this code.
      /// </summary>
      private long? _start_up_time;
      [ProtoMember(2, IsRequired = false, Name = @"start_up_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long start_up_time
      {
        // An unset time reads as 0, indistinguishable from an explicit 0 except through
        // start_up_timeSpecified.
        get { return _start_up_time ?? default(long); }
        set { _start_up_time = value; OnPropertyChanged("start_up_time"); }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool start_up_timeSpecified
      {
        get { return _start_up_time != null; }
        // Setting true on an unset time stores 0 so a zero is written. Setting false clears it
        // without a change event.
        set { if (value == (_start_up_time == null)) _start_up_time = value ?start_up_time : (long?)null; }
      }
      private bool ShouldSerializestart_up_time()
      {
        return this.start_up_timeSpecified;
      }
      private void Resetstart_up_time()
      {
        this.start_up_timeSpecified = false;
      }
      /// <summary>
      /// Opaque capability bytes, stored and written as given with no interpretation here.
      /// </summary>
      private byte[] _server_caps;
      [ProtoMember(3, IsRequired = false, Name = @"server_caps", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(byte[]))]
      public byte[] server_caps
      {
        get { return _server_caps ?? (byte[])null;; }
        set { _server_caps = value; OnPropertyChanged("server_caps"); }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool server_capsSpecified
      {
        get { return _server_caps != null; }
        set { if (value == (_server_caps == null)) _server_caps = value ? this.server_caps : (byte[])null; }
      }
      private bool ShouldSerializeserver_caps()
      {
        return this.server_capsSpecified;
      }
      private void Resetserver_caps()
      {
        this.server_capsSpecified = false;
      }
      /// <summary>
      /// No Specified property: presence is simply whether the reference is null, and a null
      /// version is skipped on write.
      /// </summary>
      private Pb.Eagle.Version _server_version;
      [ProtoMember(4, IsRequired = false, Name = @"server_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(Pb.Eagle.Version))]
      public Pb.Eagle.Version server_version
      {
        // The fallback is itself null, so an unset version reads as null.
        get { return _server_version ?? default(Pb.Eagle.Version); }
        set { _server_version = value; OnPropertyChanged("server_version"); }
      }

        /// <summary>
        /// Something has changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

      private IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// One action record: an id, a list of target user ids as raw byte arrays, and an optional client
  /// rule action.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"ServerActionState")]
  public class ServerActionState : IExtensible, INotifyPropertyChanged
  {
    private byte[] _action_id;
    [ProtoMember(1, IsRequired = false, Name = @"action_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] action_id
    {
      // Returns the stored array itself, not a copy.
      get { return _action_id ?? (byte[])null;; }
      set { _action_id = value; OnPropertyChanged("action_id"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool action_idSpecified
    {
      get { return _action_id != null; }
      set { if (value == (_action_id == null)) _action_id = value ? this.action_id : (byte[])null; }
    }
    private bool ShouldSerializeaction_id()
    {
      return this.action_idSpecified;
    }
    private void Resetaction_id()
    {
      this.action_idSpecified = false;
    }
    /// <summary>
    /// Each element is a separate byte array written as its own occurrence of field 2, in list
    /// order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<byte[]> _target_users = new global::System.Collections.Generic.List<byte[]>();
    [ProtoMember(2, Name = @"target_users", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<byte[]> target_users
    {
      get { return _target_users; }
    }

    /// <summary>
    /// Optional nested message. A null reference means absent, and the getter returns null in that
    /// case.
    /// </summary>
    private Pb.CmnSys.Rules.RuleAction _client_rule_action;
    [ProtoMember(3, IsRequired = false, Name = @"client_rule_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(Pb.CmnSys.Rules.RuleAction))]
    public Pb.CmnSys.Rules.RuleAction client_rule_action
    {
      get { return _client_rule_action ?? default(Pb.CmnSys.Rules.RuleAction); }
      set { _client_rule_action = value; OnPropertyChanged("client_rule_action"); }
    }

        /// <summary>
        /// Something has changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Wrapper holding every ServerActionState in one repeated field, with no indexing or uniqueness
  /// by action_id.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"ActionState")]
  public class ActionState : IExtensible, INotifyPropertyChanged
  {
    private readonly global::System.Collections.Generic.List<Pb.CmnServ.Synchrony.ServerActionState> _states = new global::System.Collections.Generic.List<Pb.CmnServ.Synchrony.ServerActionState>();
    [ProtoMember(1, Name=@"states", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnServ.Synchrony.ServerActionState> states
    {
      get { return _states; }
    }

        /// <summary>
        /// Something has changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Update envelope: message_type tells which of new_event, subscribe or unsubscribe is meant.
  /// Nothing here enforces that only the matching payload is set, or clears the others when one is
  /// assigned.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"EventUpd")]
  public class EventUpd : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Nullable so that an absent type can be told apart from an explicit NEW_EVENT.
    /// </summary>
    private EventUpd.Type? _message_type;
    [ProtoMember(1, IsRequired = false, Name = @"message_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EventUpd.Type message_type
    {
      // An unset type reads as NEW_EVENT (0), so a message lacking field 1 looks like a new-event
      // update unless message_typeSpecified is checked.
      get { return _message_type ?? EventUpd.Type.NEW_EVENT; }
      set { _message_type = value; OnPropertyChanged("message_type"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool message_typeSpecified
    {
      get { return _message_type != null; }
      // Setting true on an unset type stores NEW_EVENT. Setting false clears it without a change
      // event.
      set { if (value == (_message_type == null)) _message_type = value ?message_type : (EventUpd.Type?)null; }
    }
    private bool ShouldSerializemessage_type()
    {
      return this.message_typeSpecified;
    }
    private void Resetmessage_type()
    {
      this.message_typeSpecified = false;
    }
    /// <summary>
    /// Payload used with NEW_EVENT; null when absent, and then not written.
    /// </summary>
    private EventUpd.NewEvent _new_event;
    [ProtoMember(2, IsRequired = false, Name = @"new_event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(EventUpd.NewEvent))]
    public EventUpd.NewEvent new_event
    {
      get { return _new_event ?? default(EventUpd.NewEvent); }
      set { _new_event = value; OnPropertyChanged("new_event"); }
    }

    /// <summary>
    /// Payload used with SUBSCRIBE; null when absent.
    /// </summary>
    private EventUpd.Subscribe _subscribe;
    [ProtoMember(3, IsRequired = false, Name = @"subscribe", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(EventUpd.Subscribe))]
    public EventUpd.Subscribe subscribe
    {
      get { return _subscribe ?? default(EventUpd.Subscribe); }
      set { _subscribe = value; OnPropertyChanged("subscribe"); }
    }

    /// <summary>
    /// Payload used with UNSUBSCRIBE; null when absent.
    /// </summary>
    private EventUpd.Unsubscribe _unsubscribe;
    [ProtoMember(4, IsRequired = false, Name = @"unsubscribe", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(EventUpd.Unsubscribe))]
    public EventUpd.Unsubscribe unsubscribe
    {
      get { return _unsubscribe ?? default(EventUpd.Unsubscribe); }
      set { _unsubscribe = value; OnPropertyChanged("unsubscribe"); }
    }
      /// <summary>
      /// The numeric values are the wire values, so renumbering a member changes how existing
      /// encoded messages decode.
      /// </summary>
      [ProtoContract(Name=@"Type")]
      public enum Type
      {
        [ProtoEnum(Name=@"NEW_EVENT", Value=0)]
        NEW_EVENT = 0,
        [ProtoEnum(Name=@"SUBSCRIBE", Value=1)]
        SUBSCRIBE = 1,
        [ProtoEnum(Name=@"UNSUBSCRIBE", Value=2)]
        UNSUBSCRIBE = 2
      }

  
    [global::System.Serializable, ProtoContract(Name = @"NewEvent")]
    public class NewEvent : IExtensible, INotifyPropertyChanged
    {
      private Pb.CmnSys.Events.Event _event;
      [ProtoMember(1, IsRequired = false, Name = @"event", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(Pb.CmnSys.Events.Event))]
      public Pb.CmnSys.Events.Event @event
      {
        get { return _event ?? default(Pb.CmnSys.Events.Event); }
        set { _event = value; OnPropertyChanged("event"); }
      }

        /// <summary>
        /// Something has changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

      private IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Server id plus the event types it asks for. This has the same shape as Unsubscribe, and the
    /// two are told apart only by which EventUpd field holds them.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"Subscribe")]
    public class Subscribe : IExtensible, INotifyPropertyChanged
    {
      private byte[] _server_id;
      [ProtoMember(1, IsRequired = false, Name = @"server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] server_id
      {
        get { return _server_id ?? (byte[])null;; }
        set { _server_id = value; OnPropertyChanged("server_id"); }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool server_idSpecified
      {
        get { return _server_id != null; }
        set { if (value == (_server_id == null)) _server_id = value ? this.server_id : (byte[])null; }
      }
      private bool ShouldSerializeserver_id()
      {
        return this.server_idSpecified;
      }
      private void Resetserver_id()
      {
        this.server_idSpecified = false;
      }
      /// <summary>
      /// Enum values written as varints. An empty list writes nothing, and duplicates are kept as
      /// given.
      /// </summary>
      private readonly global::System.Collections.Generic.List<Pb.CmnSys.Events.EventType> _event_types = new global::System.Collections.Generic.List<Pb.CmnSys.Events.EventType>();
      [ProtoMember(2, Name = @"event_types", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<Pb.CmnSys.Events.EventType> event_types
      {
        get { return _event_types; }
      }

        /// <summary>
        /// Something has changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

      private IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Server id plus the event types to drop; the contents are not checked against any earlier
    /// Subscribe.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"Unsubscribe")]
    public class Unsubscribe : IExtensible, INotifyPropertyChanged
    {
      private byte[] _server_id;
      [ProtoMember(1, IsRequired = false, Name = @"server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] server_id
      {
        get { return _server_id ?? (byte[])null;; }
        set { _server_id = value; OnPropertyChanged("server_id"); }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool server_idSpecified
      {
        get { return _server_id != null; }
        set { if (value == (_server_id == null)) _server_id = value ? this.server_id : (byte[])null; }
      }
      private bool ShouldSerializeserver_id()
      {
        return this.server_idSpecified;
      }
      private void Resetserver_id()
      {
        this.server_idSpecified = false;
      }
      /// <summary>
      /// Filled in place like the Subscribe list; order is preserved on the wire.
      /// </summary>
      private readonly global::System.Collections.Generic.List<Pb.CmnSys.Events.EventType> _event_types = new global::System.Collections.Generic.List<Pb.CmnSys.Events.EventType>();
      [ProtoMember(2, Name = @"event_types", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<Pb.CmnSys.Events.EventType> event_types
      {
        get { return _event_types; }
      }

        /// <summary>
        /// Something has changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

      private IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

        /// <summary>
        /// Something has changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Belongs to the outer EventUpd and is raised by its four setters, not by the nested
        /// payload classes.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds two independent lists: events received, grouped per server in Buffer entries, and
  /// Subscription entries naming the event types per server.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"EventState")]
  public class EventState : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Several Buffer entries may share a server_id; nothing merges them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnServ.Synchrony.EventState.Buffer> _received_events = new global::System.Collections.Generic.List<Pb.CmnServ.Synchrony.EventState.Buffer>();
    [ProtoMember(1, Name=@"received_events", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnServ.Synchrony.EventState.Buffer> received_events
    {
      get { return _received_events; }
    }

    /// <summary>
    /// Field 2. Subscription is a separate type from EventUpd.Subscribe, so moving data between
    /// them means copying server_id and event_types by hand.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnServ.Synchrony.EventState.Subscription> _subscription = new global::System.Collections.Generic.List<Pb.CmnServ.Synchrony.EventState.Subscription>();
    [ProtoMember(2, Name=@"subscription", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnServ.Synchrony.EventState.Subscription> subscription
    {
      get { return _subscription; }
    }

        /// <summary>
        /// Something has changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

    private IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// Events received under one server id, kept in list order.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"Buffer")]
    public class Buffer : IExtensible, INotifyPropertyChanged
    {
      private byte[] _server_id;
      [ProtoMember(1, IsRequired = false, Name = @"server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] server_id
      {
        get { return _server_id ?? (byte[])null;; }
        set { _server_id = value; OnPropertyChanged("server_id"); }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool server_idSpecified
      {
        get { return _server_id != null; }
        set { if (value == (_server_id == null)) _server_id = value ? this.server_id : (byte[])null; }
      }
      private bool ShouldSerializeserver_id()
      {
        return this.server_idSpecified;
      }
      private void Resetserver_id()
      {
        this.server_idSpecified = false;
      }
      private readonly global::System.Collections.Generic.List<Pb.CmnSys.Events.Event> _event = new global::System.Collections.Generic.List<Pb.CmnSys.Events.Event>();
      [ProtoMember(2, Name = @"event", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<Pb.CmnSys.Events.Event> @event
      {
        get { return _event; }
      }

        /// <summary>
        /// Something has changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

      private IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One server id with the event types recorded for it; an empty event_types list is written as
    /// no field 2 at all.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"Subscription")]
    public class Subscription : IExtensible, INotifyPropertyChanged
    {
      private byte[] _server_id;
      [ProtoMember(1, IsRequired = false, Name = @"server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] server_id
      {
        get { return _server_id ?? (byte[])null;; }
        set { _server_id = value; OnPropertyChanged("server_id"); }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool server_idSpecified
      {
        get { return _server_id != null; }
        set { if (value == (_server_id == null)) _server_id = value ? this.server_id : (byte[])null; }
      }
      private bool ShouldSerializeserver_id()
      {
        return this.server_idSpecified;
      }
      private void Resetserver_id()
      {
        this.server_idSpecified = false;
      }
      /// <summary>
      /// Enum values written as plain varints, each with its own tag.
      /// </summary>
      private readonly global::System.Collections.Generic.List<Pb.CmnSys.Events.EventType> _event_types = new global::System.Collections.Generic.List<Pb.CmnSys.Events.EventType>();
      [ProtoMember(2, Name = @"event_types", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<Pb.CmnSys.Events.EventType> event_types
      {
        get { return _event_types; }
      }

        /// <summary>
        /// Something has changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

      /// <summary>
      /// As in the other classes, this holds undeclared wire fields so a decode and re-encode keeps
      /// them.
      /// </summary>
      private IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

}
