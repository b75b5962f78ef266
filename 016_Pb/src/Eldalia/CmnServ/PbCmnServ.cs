/*
 * Declares protobuf-net message contracts for the synchrony channel: election updates with nested
 * payloads for election data and a departing server, action updates that carry either a new action
 * or a per-user execution record, and notification updates. Every class uses the same pattern:
 * nullable backing fields, getters that substitute a default when unset, an XxxSpecified flag with
 * a ShouldSerialize/Reset pair so protobuf-net writes only present fields, a PropertyChanged event
 * raised from each value setter, and an extension object for undeclared fields. Nothing here
 * validates content or ties a type tag to the payload that is actually filled; that is left to the
 * code that builds and reads these messages.
 */
using Pb.CmnSys.Notifications;
using Pb.CmnSys.Rules;
namespace Pb.CmnServ {
  namespace Synchrony {
    #region Messages
    /// <summary>
    /// Election message with a type tag in field 2 and optional payloads in fields 1, 3 and 4. The
    /// tag numbers, not the declaration order, are the wire contract, so renumbering a member
    /// breaks exchange with peers that use the existing numbers.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::ProtoBuf.ProtoContract(Name=@"ElectionUpd")]
    public class ElectionUpd : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
      /// <summary>
      /// Null means absent on the wire; the nullable wrapper is what lets the class tell an unset
      /// tag from an explicit SERVER_ELECTED.
      /// </summary>
      private Type? _message_type = null;
      /// <summary>
      /// TwosComplement writes the enum's integer as a varint, so each of the values 0, 1 and 2
      /// takes one byte after the field key.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"message_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public Type message_type {
        // An unset tag reads as SERVER_ELECTED (0), so a reader who must know whether the sender
        // set the tag has to check message_typeSpecified rather than compare the value.
        get { return _message_type ?? Pb.CmnServ.Synchrony.ElectionUpd.Type.SERVER_ELECTED; }
        set { _message_type = value; OnPropertyChanged("message_type"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool message_typeSpecified {
        get { return _message_type != null; }
        // The assignment runs only when the requested presence differs from the current one. True
        // on a null field stores the getter's result, SERVER_ELECTED, which makes the default
        // explicit and written; false on a stored tag clears it. Matching requests do nothing, and
        // neither branch raises PropertyChanged.
        set { if (value == (_message_type == null)) _message_type = value ? this.message_type : (Type?)null; }
      }
      /// <summary>
      /// protobuf-net finds this method by its name pattern and calls it before writing field 2;
      /// returning false leaves the field out entirely.
      /// </summary>
      private bool ShouldSerializemessage_type() { return message_typeSpecified; }
      /// <summary>
      /// Clears the tag back to absent by way of the Specified setter, without notifying
      /// PropertyChanged listeners.
      /// </summary>
      private void Resetmessage_type() { message_typeSpecified = false; }
      
      /// <summary>
      /// The setter keeps the caller's array reference, so later changes to that array show through
      /// in this message.
      /// </summary>
      private byte[] _master_server_id = null;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"master_server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] master_server_id
      {
        // The null fallback means there is no substitute default here: null alone signals that
        // field 1 is absent.
        get { return _master_server_id ?? null; }
        set { _master_server_id = value; OnPropertyChanged("master_server_id"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool master_server_idSpecified
      {
        get { return _master_server_id != null; }
        set { if (value == (_master_server_id == null)) _master_server_id = value ? this.master_server_id : null; }
      }
      private bool ShouldSerializemaster_server_id() { return master_server_idSpecified; }
      private void Resetmaster_server_id() { master_server_idSpecified = false; }
  
      /// <summary>
      /// Field 3 sub-message; null means absent and it is skipped on writing, while a non-null
      /// instance is written even if none of its own fields are set.
      /// </summary>
      private ServerElectionDataUpdate _server_election_data_update = null;
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"server_election_data_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public ServerElectionDataUpdate server_election_data_update
      {
        get { return _server_election_data_update; }
        set { _server_election_data_update = value; OnPropertyChanged("server_election_data_update"); }
      }
  
      /// <summary>
      /// Field 4 is independent of message_type and of field 3, so a message may carry both
      /// payloads, one, or neither.
      /// </summary>
      private ServerElectionServerLeaving _election_server_leaving = null;
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"election_server_leaving", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public ServerElectionServerLeaving election_server_leaving
      {
        get { return _election_server_leaving; }
        set { _election_server_leaving = value; OnPropertyChanged("election_server_leaving"); }
      }
      
      /// <summary>
      /// Raised by every value setter, even when the new value equals the old one.
      /// </summary>
      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName)
        { if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
      
      /// <summary>
      /// Created lazily by protobuf-net to hold fields that this contract does not declare, so data
      /// from a peer with a wider schema survives a decode and re-encode.
      /// </summary>
      private ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// With createIfMissing false this returns the existing holder or null without allocating
      /// one.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
      /// <summary>
      /// Payload for field 3 of the enclosing message: an opaque byte blob that no code here
      /// interprets. Tag numbers restart inside each nested message, so its field 1 is unrelated to
      /// the outer field 1.
      /// </summary>
      [global::System.SerializableAttribute()]
      [global::ProtoBuf.ProtoContract(Name=@"ServerElectionDataUpdate")]
      public class ServerElectionDataUpdate : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
        private byte[] _election_data = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"election_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] election_data
        {
          get { return _election_data ?? null; }
          set { _election_data = value; OnPropertyChanged("election_data"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool election_dataSpecified
        {
          get { return _election_data != null; }
          set { if (value == (_election_data == null)) _election_data = value ? this.election_data : null; }
        }
        private bool ShouldSerializeelection_data() { return election_dataSpecified; }
        private void Resetelection_data() { election_dataSpecified = false; }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
          { if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      /// <summary>
      /// Payload for field 4 of the enclosing message, naming the departing server by its raw id
      /// bytes.
      /// </summary>
      [global::System.SerializableAttribute()]
      [global::ProtoBuf.ProtoContract(Name=@"ServerElectionServerLeaving")]
      public class ServerElectionServerLeaving : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
        private byte[] _leaving_server_id = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"leaving_server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] leaving_server_id
        {
          get { return _leaving_server_id ?? null; }
          set { _leaving_server_id = value; OnPropertyChanged("leaving_server_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool leaving_server_idSpecified
        {
          get { return _leaving_server_id != null; }
          set { if (value == (_leaving_server_id == null)) _leaving_server_id = value ? this.leaving_server_id : null; }
        }
        private bool ShouldSerializeleaving_server_id() { return leaving_server_idSpecified; }
        private void Resetleaving_server_id() { leaving_server_idSpecified = false; }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
          { if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      /// <summary>
      /// The numbers given are the wire values; renaming a member keeps compatibility, but changing
      /// a number or reusing a retired one does not.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"Type")]
      public enum Type {
        
        [global::ProtoBuf.ProtoEnum(Name=@"SERVER_ELECTED", Value=0)]
        SERVER_ELECTED = 0,
        
        [global::ProtoBuf.ProtoEnum(Name=@"SERVER_ELECTION_DATA_UPDATE", Value=1)]
        SERVER_ELECTION_DATA_UPDATE = 1,
        
        [global::ProtoBuf.ProtoEnum(Name=@"SERVER_ELECTION_SERVER_LEAVING", Value=2)]
        SERVER_ELECTION_SERVER_LEAVING = 2
      }
    }
    
    /// <summary>
    /// Action update envelope: a type tag in field 1 and two optional payloads in fields 201 and
    /// 202. Nothing links the tag to the payload, so both payloads can be present at once.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::ProtoBuf.ProtoContract(Name=@"ActionUpd")]
    public class ActionUpd : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
      private Upd? _type = null;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public Upd type {
        // An unset tag reads as UPD_NEW_ACTION (0); check typeSpecified to tell a missing tag from
        // a new-action tag.
        get { return _type ?? Pb.CmnServ.Synchrony.ActionUpd.Upd.UPD_NEW_ACTION; }
        set { _type = value; OnPropertyChanged("type"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool typeSpecified {
        get { return _type != null; }
        // True on an unset tag pins UPD_NEW_ACTION so it is written; false on a set tag clears it;
        // other requests are ignored.
        set { if (value == (_type == null)) _type = value ? this.type : (Upd?)null; }
      }
      private bool ShouldSerializetype() { return typeSpecified; }
      private void Resettype() { typeSpecified = false; }
  
      private ActionUpdNewAction _actionUpdNewAction = null;
      /// <summary>
      /// The key for field 201 is (201 &lt;&lt; 3) | 2 = 1610, which is over 127 and so encodes as
      /// a two-byte varint instead of one.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(201, IsRequired = false, Name=@"actionUpdNewAction", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public ActionUpdNewAction actionUpdNewAction
      {
        get { return _actionUpdNewAction; }
        set { _actionUpdNewAction = value; OnPropertyChanged("actionUpdNewAction"); }
      }
  
      private ActionUpdExecutedForUser _actionUpdExecutedForUser = null;
      /// <summary>
      /// Field 202, key (202 &lt;&lt; 3) | 2 = 1618, also two bytes; null leaves it off the wire.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(202, IsRequired = false, Name=@"actionUpdExecutedForUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public ActionUpdExecutedForUser actionUpdExecutedForUser
      {
        get { return _actionUpdExecutedForUser; }
        set { _actionUpdExecutedForUser = value; OnPropertyChanged("actionUpdExecutedForUser"); }
      }
      
      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName)
        { if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
      
      private ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
      /// <summary>
      /// 0 is also what the type getter returns when no tag was set.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"Upd")]
      public enum Upd {
        
        [global::ProtoBuf.ProtoEnum(Name=@"UPD_NEW_ACTION", Value=0)]
        UPD_NEW_ACTION = 0,
        
        [global::ProtoBuf.ProtoEnum(Name=@"UPD_EXECUTED_FOR_USER", Value=1)]
        UPD_EXECUTED_FOR_USER = 1
      }
    }
    
    /// <summary>
    /// New-action record: a raw action id, the rule action to run, and the ids of the users it
    /// targets.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::ProtoBuf.ProtoContract(Name=@"ActionUpdNewAction")]
    public class ActionUpdNewAction : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
      private byte[] _action_id = null;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"action_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] action_id
      {
        get { return _action_id ?? null; }
        set { _action_id = value; OnPropertyChanged("action_id"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool action_idSpecified
      {
        get { return _action_id != null; }
        set { if (value == (_action_id == null)) _action_id = value ? this.action_id : null; }
      }
      private bool ShouldSerializeaction_id() { return action_idSpecified; }
      private void Resetaction_id() { action_idSpecified = false; }
  
      /// <summary>
      /// Nested message in field 2; null means absent.
      /// </summary>
      private RuleAction _client_rule_action = null;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"client_rule_action", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public RuleAction client_rule_action
      {
        get { return _client_rule_action; }
        set { _client_rule_action = value; OnPropertyChanged("client_rule_action"); }
      }
      /// <summary>
      /// Repeated field 3, one opaque byte array per target user. The list is created with the
      /// object and never replaced, so it is never null; callers add to it and decoding appends
      /// into it. An empty list writes nothing, and list changes raise no PropertyChanged since
      /// there is no setter.
      /// </summary>
      private readonly global::System.Collections.Generic.List<byte[]> _targetUsers = new global::System.Collections.Generic.List<byte[]>();
      [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"targetUsers", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<byte[]> targetUsers
      {
        get { return _targetUsers; }
      }
      
      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName)
        { if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
      
      private ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Records one action executed for one user, both named by raw byte ids; each id is optional on
    /// the wire, so readers must check the Specified flags.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::ProtoBuf.ProtoContract(Name=@"ActionUpdExecutedForUser")]
    public class ActionUpdExecutedForUser : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
      private byte[] _action_id = null;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"action_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] action_id
      {
        get { return _action_id ?? null; }
        set { _action_id = value; OnPropertyChanged("action_id"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool action_idSpecified
      {
        get { return _action_id != null; }
        set { if (value == (_action_id == null)) _action_id = value ? this.action_id : null; }
      }
      private bool ShouldSerializeaction_id() { return action_idSpecified; }
      private void Resetaction_id() { action_idSpecified = false; }
  
      /// <summary>
      /// Field 2; kept by reference like action_id, and null means absent.
      /// </summary>
      private byte[] _user_id = null;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] user_id
      {
        get { return _user_id ?? null; }
        set { _user_id = value; OnPropertyChanged("user_id"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_idSpecified
      {
        get { return _user_id != null; }
        set { if (value == (_user_id == null)) _user_id = value ? this.user_id : null; }
      }
      private bool ShouldSerializeuser_id() { return user_idSpecified; }
      private void Resetuser_id() { user_idSpecified = false; }
      
      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName)
        { if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
      
      private ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Wraps a Notification with routing data: a group name, a priority, a session id and a list of
    /// user ids, each optional.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::ProtoBuf.ProtoContract(Name=@"NotificationUpd")]
    public class NotificationUpd : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {
      private Notification _notification = null;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"notification", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public Notification notification {
        get { return _notification; }
        set { _notification = value; OnPropertyChanged("notification"); }
      }
      
      private string _group = null;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"group", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string group {
        // An unset group reads as an empty string rather than null, so groupSpecified is the only
        // way to tell an absent group from an empty one.
        get { return _group ?? ""; }
        set { _group = value; OnPropertyChanged("group"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool groupSpecified {
        get { return _group != null; }
        // True on an unset group stores the getter's fallback, turning the missing group into an
        // explicit empty string that will be written.
        set { if (value == (_group == null)) _group = value ? this.group : null; }
      }
      private bool ShouldSerializegroup() { return groupSpecified; }
      private void Resetgroup() { groupSpecified = false; }

      /// <summary>
      /// Nullable so that absence can be kept apart from a set zero, though the getter returns 0
      /// for both.
      /// </summary>
      private uint? _priority = null;
      /// <summary>
      /// Varint encoding: priorities 0 to 127 take one byte, while 300 takes two.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint priority
      {
        get { return _priority ?? default(uint); }
        set { _priority = value; OnPropertyChanged("priority"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool prioritySpecified
      {
        get { return _priority != null; }
        // True on an unset priority pins 0 so it is written; false on a set priority clears it.
        set { if (value == (_priority == null)) _priority = value ? this.priority : (uint?)null; }
      }
      private bool ShouldSerializepriority() { return prioritySpecified; }
      private void Resetpriority() { prioritySpecified = false; }

      /// <summary>
      /// Field 4, raw session id kept by reference; null means absent.
      /// </summary>
      private byte[] _sessionId = null;
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"sessionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] sessionId
      {
        get { return _sessionId ?? null; }
        set { _sessionId = value; OnPropertyChanged("sessionId"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool sessionIdSpecified
      {
        get { return _sessionId != null; }
        set { if (value == (_sessionId == null)) _sessionId = value ? this.sessionId : null; }
      }
      private bool ShouldSerializesessionId() { return sessionIdSpecified; }
      private void ResetsessionId() { sessionIdSpecified = false; }
      /// <summary>
      /// Repeated field 5, one byte array per user id; the list is never null, decoding appends
      /// into it, and an empty list writes nothing.
      /// </summary>
      private readonly global::System.Collections.Generic.List<byte[]> _userIds = new global::System.Collections.Generic.List<byte[]>();
      [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"userIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<byte[]> userIds
      {
        get { return _userIds; }
      }
      
      public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName)
        { if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
      
      private ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    #endregion
  }
}
