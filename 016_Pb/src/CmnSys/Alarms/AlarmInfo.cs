/*
 * A protobuf-net message class for one alarm that also raises change notifications so it can be
 * data-bound. Each optional scalar field sits in a nullable or reference backing field where null
 * means "not present": the getter returns a fallback, the matching Specified property reports and
 * toggles presence, and the private ShouldSerialize and Reset methods let protobuf-net omit or
 * clear that field by naming convention. Repeated fields are read-only lists created once and
 * filled in place, so an empty list is how absence is represented. Fields this class does not
 * declare are kept in the extension object so they can survive a read-then-write cycle.
 */
namespace Pb.CmnSys.Alarms
{
	/// <summary>
	/// The contract name and every ProtoMember number below define the wire format, so renumbering
	/// or reusing a field number breaks compatibility with data already encoded.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"AlarmInfo")]
	[global::System.Serializable]
	public class AlarmInfo : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Every backing field starts unset or as an empty list, so a freshly built instance
		/// serializes to nothing but whatever lists the caller fills.
		/// </summary>
		public AlarmInfo() {}
		
		/// <summary>
		/// Unlike the scalar fields below, alarm_gid has no Specified flag and no ShouldSerialize
		/// method, and its getter returns the stored value with no fallback.
		/// </summary>
		private Pb.CmnSys.Gid _alarm_gid = default(Pb.CmnSys.Gid);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"alarm_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(Pb.CmnSys.Gid))]
		public Pb.CmnSys.Gid alarm_gid
		{
			get { return _alarm_gid; }
			set {
				_alarm_gid = value;
				// The event is raised on every assignment, including one that stores the value
				// already held.
				OnPropertyChanged("alarm_gid");
			}
		}
		
		/// <summary>
		/// Null here means the field was never set or read; only this distinguishes "absent" from
		/// an explicit value.
		/// </summary>
		private Pb.CmnSys.Alarms.AlarmType? _type = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Pb.CmnSys.Alarms.AlarmType type
		{
			get
			{
				// An unset type reads as ALARM_TYPE_UNKNOWN, so callers who must tell "not sent"
				// from "sent as unknown" have to check typeSpecified instead.
				return _type ?? Pb.CmnSys.Alarms.AlarmType.ALARM_TYPE_UNKNOWN;
			}
			set
			{
				_type = value;
				OnPropertyChanged("type");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool typeSpecified
		{
			get { return _type != null; }
			set
			{
				// The branch runs only when the request changes presence: true on an unset field
				// stores the current fallback, making it present, and false on a set field clears
				// it; true-when-set and false-when-unset do nothing, and neither path raises
				// PropertyChanged.
				if (value == (_type == null)) {
					_type = value ? this.type : (Pb.CmnSys.Alarms.AlarmType?) null;
				}
			}
		}

		/// <summary>
		/// protobuf-net finds this private method by its name and skips field 2 on output whenever
		/// it returns false.
		/// </summary>
		private bool ShouldSerializetype() { return typeSpecified; }
		private void Resettype() { typeSpecified = false; }
		
		private string _name = default(string);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			// An unset name reads as an empty string, and assigning null to name makes it unset
			// again, so nameSpecified is the only way to tell "" from absent.
			get { return _name ?? ""; }
			set {
				_name = value;
				OnPropertyChanged("name");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool nameSpecified
		{
			get { return _name != null; }
			set
			{
				if (value == (_name == null)) {
					_name = value ? this.name : (string) null;
				}
			}
		}

		private bool ShouldSerializename() { return nameSpecified; }
		private void Resetname() { nameSpecified = false; }
		
		private Pb.CmnSys.Alarms.AlarmState? _state = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Pb.CmnSys.Alarms.AlarmState state
		{
			get
			{
				// When state was never set, it reads as ALARM_STATE_ACKNOWLEDGED rather than as
				// some unknown value.
				return _state ?? Pb.CmnSys.Alarms.AlarmState.ALARM_STATE_ACKNOWLEDGED;
			}
			set
			{
				_state = value;
				OnPropertyChanged("state");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool stateSpecified
		{
			get { return _state != null; }
			set
			{
				if (value == (_state == null)) {
					_state = value ? this.state : (Pb.CmnSys.Alarms.AlarmState?) null;
				}
			}
		}

		private bool ShouldSerializestate() { return stateSpecified; }
		private void Resetstate() { stateSpecified = false; }
		
		private long? _time_of_last_state_change = null;
		/// <summary>
		/// ZigZag maps signed values to small unsigned varints, for example 0 to 0, -1 to 1 and 1
		/// to 2, so negative values do not cost the full ten bytes a plain varint would need.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"time_of_last_state_change", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public long time_of_last_state_change
		{
			get
			{
				// An unset timestamp reads as 0; use time_of_last_state_changeSpecified to tell
				// that apart from a real 0.
				return _time_of_last_state_change ?? default(long);
			}
			set
			{
				_time_of_last_state_change = value;
				OnPropertyChanged("time_of_last_state_change");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool time_of_last_state_changeSpecified
		{
			get { return _time_of_last_state_change != null; }
			set
			{
				if (value == (_time_of_last_state_change == null)) {
					_time_of_last_state_change = value ? this.time_of_last_state_change : (long?) null;
				}
			}
		}

		private bool ShouldSerializetime_of_last_state_change() { return time_of_last_state_changeSpecified; }
		private void Resettime_of_last_state_change() { time_of_last_state_changeSpecified = false; }
		
		private byte[] _last_user_id = null;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"last_user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] last_user_id
		{
			// The fallback is itself null, so unlike the string fields this getter can return null
			// when the field is unset.
			get { return _last_user_id ?? default(byte[]); }
			set {
				// The caller's array reference is stored as given, so later writes into that array
				// change this message without raising PropertyChanged.
				_last_user_id = value;
				OnPropertyChanged("last_user_id");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool last_user_idSpecified
		{
			get { return _last_user_id != null; }
			set
			{
				if (value == (_last_user_id == null)) {
					_last_user_id = value ? this.last_user_id : (byte[]) null;
				}
			}
		}

		private bool ShouldSerializelast_user_id() { return last_user_idSpecified; }
		private void Resetlast_user_id() { last_user_idSpecified = false; }
		
		private string _last_user_name = default(string);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"last_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string last_user_name
		{
			// Like name, an unset last_user_name reads as an empty string.
			get { return _last_user_name ?? ""; }
			set {
				_last_user_name = value;
				OnPropertyChanged("last_user_name");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool last_user_nameSpecified
		{
			get { return _last_user_name != null; }
			set
			{
				if (value == (_last_user_name == null)) {
					_last_user_name = value ? this.last_user_name : (string) null;
				}
			}
		}

		private bool ShouldSerializelast_user_name() { return last_user_nameSpecified; }
		private void Resetlast_user_name() { last_user_nameSpecified = false; }
		
		private byte[] _schedule_id = null;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"schedule_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] schedule_id
		{
			// As with last_user_id, an unset schedule_id reads as null and the setter stores the
			// given array reference.
			get { return _schedule_id ?? default(byte[]); }
			set {
				_schedule_id = value;
				OnPropertyChanged("schedule_id");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool schedule_idSpecified
		{
			get { return _schedule_id != null; }
			set
			{
				if (value == (_schedule_id == null)) {
					_schedule_id = value ? this.schedule_id : (byte[]) null;
				}
			}
		}

		private bool ShouldSerializeschedule_id() { return schedule_idSpecified; }
		private void Resetschedule_id() { schedule_idSpecified = false; }
		
		private uint? _priority = null;
		/// <summary>
		/// TwosComplement writes an unsigned value as a plain varint; an unset priority reads as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint priority
		{
			get
			{
				return _priority ?? default(uint);
			}
			set
			{
				_priority = value;
				OnPropertyChanged("priority");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool prioritySpecified
		{
			get { return _priority != null; }
			set
			{
				if (value == (_priority == null)) {
					_priority = value ? this.priority : (uint?) null;
				}
			}
		}

		private bool ShouldSerializepriority() { return prioritySpecified; }
		private void Resetpriority() { prioritySpecified = false; }
		
		/// <summary>
		/// The list has no setter and is never null; both callers and protobuf-net add to this same
		/// instance, and an empty list writes nothing for field 10.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Pb.CmnSys.Gid> _associated_cameras = new global::System.Collections.Generic.List<Pb.CmnSys.Gid>();
		[global::ProtoBuf.ProtoMember(10, Name=@"associated_cameras", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Pb.CmnSys.Gid> associated_cameras
		{
			get { return _associated_cameras; }
		}

	
		private readonly global::System.Collections.Generic.List<byte[]> _associated_users = new global::System.Collections.Generic.List<byte[]>();
		/// <summary>
		/// Each byte array in the list is written as its own length-delimited entry under field 11,
		/// in list order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, Name=@"associated_users", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<byte[]> associated_users
		{
			get { return _associated_users; }
		}

	
		/// <summary>
		/// Handled the same way as associated_users, under field 12.
		/// </summary>
		private readonly global::System.Collections.Generic.List<byte[]> _associated_groups = new global::System.Collections.Generic.List<byte[]>();
		[global::ProtoBuf.ProtoMember(12, Name=@"associated_groups", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<byte[]> associated_groups
		{
			get { return _associated_groups; }
		}

	
		private bool? _note_required = null;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"note_required", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool note_required
		{
			get
			{
				// An unset note_required reads as false, the same as an explicit false; only
				// note_requiredSpecified separates the two.
				return _note_required ?? default(bool);
			}
			set
			{
				_note_required = value;
				OnPropertyChanged("note_required");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool note_requiredSpecified
		{
			get { return _note_required != null; }
			set
			{
				if (value == (_note_required == null)) {
					_note_required = value ? this.note_required : (bool?) null;
				}
			}
		}

		private bool ShouldSerializenote_required() { return note_requiredSpecified; }
		private void Resetnote_required() { note_requiredSpecified = false; }
		
		/// <summary>
		/// Read-only and never null, like the other repeated fields; an empty list means field 14
		/// is absent.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Pb.CmnSys.Gid> _digital_outputs_to_activate = new global::System.Collections.Generic.List<Pb.CmnSys.Gid>();
		[global::ProtoBuf.ProtoMember(14, Name=@"digital_outputs_to_activate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Pb.CmnSys.Gid> digital_outputs_to_activate
		{
			get { return _digital_outputs_to_activate; }
		}

	
		private bool? _view_on_activate = null;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"view_on_activate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool view_on_activate
		{
			get
			{
				// An unset view_on_activate also reads as false.
				return _view_on_activate ?? default(bool);
			}
			set
			{
				_view_on_activate = value;
				OnPropertyChanged("view_on_activate");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool view_on_activateSpecified
		{
			get { return _view_on_activate != null; }
			set
			{
				if (value == (_view_on_activate == null)) {
					_view_on_activate = value ? this.view_on_activate : (bool?) null;
				}
			}
		}

		private bool ShouldSerializeview_on_activate() { return view_on_activateSpecified; }
		private void Resetview_on_activate() { view_on_activateSpecified = false; }
		
		/// <summary>
		/// Same read-only list pattern, under field 16.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Pb.CmnSys.Gid> _associated_clients = new global::System.Collections.Generic.List<Pb.CmnSys.Gid>();
		[global::ProtoBuf.ProtoMember(16, Name=@"associated_clients", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Pb.CmnSys.Gid> associated_clients
		{
			get { return _associated_clients; }
		}

	
		private long? _time_of_most_recent_activation = null;
		/// <summary>
		/// Uses ZigZag like the other timestamps; an unset value reads as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"time_of_most_recent_activation", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public long time_of_most_recent_activation
		{
			get
			{
				return _time_of_most_recent_activation ?? default(long);
			}
			set
			{
				_time_of_most_recent_activation = value;
				OnPropertyChanged("time_of_most_recent_activation");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool time_of_most_recent_activationSpecified
		{
			get { return _time_of_most_recent_activation != null; }
			set
			{
				if (value == (_time_of_most_recent_activation == null)) {
					_time_of_most_recent_activation = value ? this.time_of_most_recent_activation : (long?) null;
				}
			}
		}

		private bool ShouldSerializetime_of_most_recent_activation() { return time_of_most_recent_activationSpecified; }
		private void Resettime_of_most_recent_activation() { time_of_most_recent_activationSpecified = false; }
		
		private long? _time_of_most_recent_acknowledgement = null;
		/// <summary>
		/// Same pattern as time_of_most_recent_activation, under field 18.
		/// </summary>
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"time_of_most_recent_acknowledgement", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public long time_of_most_recent_acknowledgement
		{
			get
			{
				return _time_of_most_recent_acknowledgement ?? default(long);
			}
			set
			{
				_time_of_most_recent_acknowledgement = value;
				OnPropertyChanged("time_of_most_recent_acknowledgement");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool time_of_most_recent_acknowledgementSpecified
		{
			get { return _time_of_most_recent_acknowledgement != null; }
			set
			{
				if (value == (_time_of_most_recent_acknowledgement == null)) {
					_time_of_most_recent_acknowledgement = value ? this.time_of_most_recent_acknowledgement : (long?) null;
				}
			}
		}

		private bool ShouldSerializetime_of_most_recent_acknowledgement() { return time_of_most_recent_acknowledgementSpecified; }
		private void Resettime_of_most_recent_acknowledgement() { time_of_most_recent_acknowledgementSpecified = false; }
		
		private long? _time_of_most_recent_purge = null;
		/// <summary>
		/// Same pattern again, under field 19.
		/// </summary>
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"time_of_most_recent_purge", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public long time_of_most_recent_purge
		{
			get
			{
				return _time_of_most_recent_purge ?? default(long);
			}
			set
			{
				_time_of_most_recent_purge = value;
				OnPropertyChanged("time_of_most_recent_purge");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool time_of_most_recent_purgeSpecified
		{
			get { return _time_of_most_recent_purge != null; }
			set
			{
				if (value == (_time_of_most_recent_purge == null)) {
					_time_of_most_recent_purge = value ? this.time_of_most_recent_purge : (long?) null;
				}
			}
		}

		private bool ShouldSerializetime_of_most_recent_purge() { return time_of_most_recent_purgeSpecified; }
		private void Resettime_of_most_recent_purge() { time_of_most_recent_purgeSpecified = false; }
		
		private int? _triggers_since_last_acknowledgement = null;
		/// <summary>
		/// Unlike the ZigZag timestamps, this signed count uses a plain varint, so a negative value
		/// such as -1 is encoded as ten bytes while small positive counts take one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"triggers_since_last_acknowledgement", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int triggers_since_last_acknowledgement
		{
			get
			{
				// An unset count reads as 0.
				return _triggers_since_last_acknowledgement ?? default(int);
			}
			set
			{
				_triggers_since_last_acknowledgement = value;
				OnPropertyChanged("triggers_since_last_acknowledgement");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool triggers_since_last_acknowledgementSpecified
		{
			get { return _triggers_since_last_acknowledgement != null; }
			set
			{
				if (value == (_triggers_since_last_acknowledgement == null)) {
					_triggers_since_last_acknowledgement = value ? this.triggers_since_last_acknowledgement : (int?) null;
				}
			}
		}

		private bool ShouldSerializetriggers_since_last_acknowledgement() { return triggers_since_last_acknowledgementSpecified; }
		private void Resettriggers_since_last_acknowledgement() { triggers_since_last_acknowledgementSpecified = false; }
		
		/// <summary>
		/// A null reference means field 21 is absent; there is no Specified flag, and the
		/// DefaultValue attribute marks null as the default.
		/// </summary>
		private Pb.CmnSys.Events.Event _event = null;
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"event", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(Pb.CmnSys.Events.Event))]
		public Pb.CmnSys.Events.Event @event
		{
			get { return _event; }
			set {
				_event = value;
				// The notification name is "event" without the @ prefix, matching the wire Name
				// rather than the escaped C# identifier.
				OnPropertyChanged("event");
			}
		}
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged; 
		/// <summary>
		/// Every setter above routes through here with the field's wire name; when no handler is
		/// attached, nothing is raised.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if(this.PropertyChanged != null)
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
		
		
		/// <summary>
		/// Holds any fields read from the wire that this class does not declare, so writing the
		/// message back keeps them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// protobuf-net calls this to reach that storage, and Extensible.GetExtensionObject creates
		/// it on first use only when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
