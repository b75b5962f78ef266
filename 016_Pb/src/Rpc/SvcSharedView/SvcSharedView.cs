/*
 * Defines protobuf-net message contracts for sharing a saved view: a share request naming a
 * session and a view, a response with an error code and a byte-array session user id, a close
 * request carrying that same kind of id, a batch of GUI operations answered by a list of
 * per-operation results, and a request and answer pair for a collaboration invitation between
 * login sessions. Optional scalars use nullable fields with Specified, ShouldSerialize and Reset
 * companions, message-typed members use null alone for absence, and repeated members are read-only
 * lists filled in place. Each class raises PropertyChanged on assignment and keeps undeclared wire
 * fields in an extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace Pb.Rpc.SvcSharedView
{
	/// <summary>
	/// Both members are messages, so each is optional only through null, and a null member is left
	/// off the wire entirely.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"ShareSavedViewReq")]
	public class ShareSavedViewReq : IExtensible, INotifyPropertyChanged
	{
		private global::Pb.CmnSys.Gid _shared_view_session_gid = null;
		/// <summary>
		/// ProtoMember and ProtoMemberAttribute name the same attribute; the tag number is the
		/// field's wire identity and must stay stable for peers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shared_view_session_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::Pb.CmnSys.Gid shared_view_session_gid
		{
			get { return _shared_view_session_gid; }
			set { _shared_view_session_gid = value; OnPropertyChanged("shared_view_session_gid"); }
		}

		private global::Pb.CmnSys.SavedViews.SavedView _saved_view_to_share = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"saved_view_to_share", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::Pb.CmnSys.SavedViews.SavedView saved_view_to_share
		{
			get { return _saved_view_to_share; }
			set { _saved_view_to_share = value; OnPropertyChanged("saved_view_to_share"); }
		}

		private global::ProtoBuf.IExtension extensionObject;
		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// Pairs an error code with a byte-array user id; either can be present or absent independently
	/// of the other.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"ShareSavedViewRsp")]
	public class ShareSavedViewRsp : IExtensible, INotifyPropertyChanged
	{
		private int? _error = null;
		/// <summary>
		/// ZigZag writes the value as sint32, mapping -1 to 1, 1 to 2 and -2 to 3, so a small
		/// negative code takes one byte instead of the ten a plain varint needs for any negative
		/// int.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int error
		{
			// An absent error reads as 0, so errorSpecified is the only way to tell a missing code
			// from a sent 0.
			get { return _error ?? default(int); }
			set { _error = value; OnPropertyChanged("error"); }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool errorSpecified
		{
			get { return _error != null; }
			// Setting true while absent stores the getter's 0, which is then sent; setting false
			// drops the code. Neither path raises PropertyChanged.
			set { if (value == (_error == null)) _error = value ? this.error : (int?)null; }
		}

		private bool ShouldSerializeerror() { return errorSpecified; }
		private void Reseterror() { errorSpecified = false; }

		private byte[] _shared_view_session_user_id = null;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"shared_view_session_user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] shared_view_session_user_id
		{
			// The fallback is null, so an absent id reads as null rather than an empty array.
			get { return _shared_view_session_user_id ?? default(byte[]); }
			set { _shared_view_session_user_id = value; OnPropertyChanged("shared_view_session_user_id"); }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool shared_view_session_user_idSpecified
		{
			get { return _shared_view_session_user_id != null; }
			// Setting true while absent copies the getter's null back, leaving the id absent; only
			// assigning an array, even an empty one, makes it present.
			set { if (value == (_shared_view_session_user_id == null)) _shared_view_session_user_id = value ? this.shared_view_session_user_id : (byte[])null; }
		}

		private bool ShouldSerializeshared_view_session_user_id() { return shared_view_session_user_idSpecified; }
		private void Resetshared_view_session_user_id() { shared_view_session_user_idSpecified = false; }

		/// <summary>
		/// Holds undeclared fields read from the wire so they survive a read-modify-write cycle;
		/// allocated lazily by GetExtensionObject.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Fires on every setter call, whether or not the value changed, and does nothing when
		/// there are no subscribers.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// The only declared field is the byte-array id at tag 1, so a null id with no extension data
	/// serializes to zero bytes.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"CloseSharedViewReq")]
	public class CloseSharedViewReq : IExtensible, INotifyPropertyChanged
	{
		private byte[] _shared_view_session_user_id = null;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"shared_view_session_user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] shared_view_session_user_id
		{
			get { return _shared_view_session_user_id ?? default(byte[]); }
			set { _shared_view_session_user_id = value; OnPropertyChanged("shared_view_session_user_id"); }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool shared_view_session_user_idSpecified
		{
			get { return _shared_view_session_user_id != null; }
			set { if (value == (_shared_view_session_user_id == null)) _shared_view_session_user_id = value ? this.shared_view_session_user_id : (byte[])null; }
		}

		private bool ShouldSerializeshared_view_session_user_id() { return shared_view_session_user_idSpecified; }
		private void Resetshared_view_session_user_id() { shared_view_session_user_idSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// Carries only an optional ZigZag error code, read as 0 when absent.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"CloseSharedViewRsp")]
	public class CloseSharedViewRsp : IExtensible, INotifyPropertyChanged
	{
		private int? _error = null;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int error
		{
			get { return _error ?? default(int); }
			set { _error = value; OnPropertyChanged("error"); }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool errorSpecified
		{
			get { return _error != null; }
			set { if (value == (_error == null)) _error = value ? this.error : (int?)null; }
		}

		private bool ShouldSerializeerror() { return errorSpecified; }
		private void Reseterror() { errorSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// Sends any number of GUI operations in one repeated field.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"SetUpdatesReq")]
	public class SetUpdatesReq : IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Readonly and getter-only: the list is never null, callers add to it, and deserialization
		/// appends into this same instance. Changing its contents raises no PropertyChanged.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.SavedViews.StateChange.GuiOperation> _gui_operations = new global::System.Collections.Generic.List<global::Pb.CmnSys.SavedViews.StateChange.GuiOperation>();
		/// <summary>
		/// A repeated field has no IsRequired or presence flag; each element is written under tag 1
		/// in list order, and an empty list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"gui_operations", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::Pb.CmnSys.SavedViews.StateChange.GuiOperation> gui_operations
		{
			get { return _gui_operations; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// Answers a batch with a repeated list of the nested result type.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"SetUpdatesRsp")]
	public class SetUpdatesRsp : IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// One result with an optional ZigZag error code and an optional byte-array message id,
		/// each tracked by its own Specified property.
		/// </summary>
		[global::System.Serializable, ProtoContract(Name=@"GuiOpResponse")]
		public class GuiOpResponse : IExtensible, INotifyPropertyChanged
		{
			private int? _error = null;
			[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			public int error
			{
				get { return _error ?? default(int); }
				set { _error = value; OnPropertyChanged("error"); }
			}

			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool errorSpecified
			{
				get { return _error != null; }
				set { if (value == (_error == null)) _error = value ? this.error : (int?)null; }
			}

			private bool ShouldSerializeerror() { return errorSpecified; }
			private void Reseterror() { errorSpecified = false; }

			private byte[] _message_id = null;
			[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"message_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public byte[] message_id
			{
				// Absent reads as null, the same as the byte-array default.
				get { return _message_id ?? default(byte[]); }
				set { _message_id = value; OnPropertyChanged("message_id"); }
			}

			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool message_idSpecified
			{
				get { return _message_id != null; }
				// As with the other byte-array flags, true on an absent id keeps it null, while
				// false clears a present one without raising PropertyChanged.
				set { if (value == (_message_id == null)) _message_id = value ? this.message_id : (byte[])null; }
			}

			private bool ShouldSerializemessage_id() { return message_idSpecified; }
			private void Resetmessage_id() { message_idSpecified = false; }

			private global::ProtoBuf.IExtension extensionObject;
			#region INotifyPropertyChanged Members

			public event PropertyChangedEventHandler PropertyChanged;
			protected virtual void OnPropertyChanged(string propertyName)
			{
				if (PropertyChanged != null)
					PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
			#endregion

			/// <summary>
			/// The nested class has its own extension object, so undeclared fields in each element
			/// are kept per element.
			/// </summary>
			IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Same rules as the request list: never null, filled in place, and no PropertyChanged when
		/// elements are added or removed.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::Pb.Rpc.SvcSharedView.SetUpdatesRsp.GuiOpResponse> _reponses = new global::System.Collections.Generic.List<global::Pb.Rpc.SvcSharedView.SetUpdatesRsp.GuiOpResponse>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"reponses", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::Pb.Rpc.SvcSharedView.SetUpdatesRsp.GuiOpResponse> reponses
		{
			get { return _reponses; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// Addresses a target login session and a shared view session by Gid messages and adds four
	/// optional strings describing the request and the requester.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"RequestCollaborationReq")]
	public class RequestCollaborationReq : IExtensible, INotifyPropertyChanged
	{
		private global::Pb.CmnSys.Gid _send_to_login_session = null;
		/// <summary>
		/// Null marks the target absent; no Specified pair exists for message-typed members.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"send_to_login_session", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::Pb.CmnSys.Gid send_to_login_session
		{
			get { return _send_to_login_session; }
			set { _send_to_login_session = value; OnPropertyChanged("send_to_login_session"); }
		}

		private string _user_message = null;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"user_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string user_message
		{
			// Absent reads as an empty string; user_messageSpecified tells an absent message from
			// an empty one.
			get { return _user_message ?? ""; }
			set { _user_message = value; OnPropertyChanged("user_message"); }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool user_messageSpecified
		{
			get { return _user_message != null; }
			// True while absent stores the getter's empty string, so an empty but present string
			// is sent; false nulls the field without raising PropertyChanged.
			set { if (value == (_user_message == null)) _user_message = value ? this.user_message : (string)null; }
		}

		private bool ShouldSerializeuser_message() { return user_messageSpecified; }
		private void Resetuser_message() { user_messageSpecified = false; }

		private global::Pb.CmnSys.Gid _shared_view_session_gid = null;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"shared_view_session_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::Pb.CmnSys.Gid shared_view_session_gid
		{
			get { return _shared_view_session_gid; }
			set { _shared_view_session_gid = value; OnPropertyChanged("shared_view_session_gid"); }
		}

		private string _saved_view_name = null;
		/// <summary>
		/// Tag 4 sits between message and string fields; tags, not declaration order, identify
		/// fields on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"saved_view_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string saved_view_name
		{
			get { return _saved_view_name ?? ""; }
			set { _saved_view_name = value; OnPropertyChanged("saved_view_name"); }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool saved_view_nameSpecified
		{
			get { return _saved_view_name != null; }
			set { if (value == (_saved_view_name == null)) _saved_view_name = value ? this.saved_view_name : (string)null; }
		}

		private bool ShouldSerializesaved_view_name() { return saved_view_nameSpecified; }
		private void Resetsaved_view_name() { saved_view_nameSpecified = false; }

		private string _requesting_user_name = null;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"requesting_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string requesting_user_name
		{
			get { return _requesting_user_name ?? ""; }
			set { _requesting_user_name = value; OnPropertyChanged("requesting_user_name"); }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool requesting_user_nameSpecified
		{
			get { return _requesting_user_name != null; }
			set { if (value == (_requesting_user_name == null)) _requesting_user_name = value ? this.requesting_user_name : (string)null; }
		}

		private bool ShouldSerializerequesting_user_name() { return requesting_user_nameSpecified; }
		private void Resetrequesting_user_name() { requesting_user_nameSpecified = false; }

		private string _requesting_machine_name = null;
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"requesting_machine_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string requesting_machine_name
		{
			get { return _requesting_machine_name ?? ""; }
			set { _requesting_machine_name = value; OnPropertyChanged("requesting_machine_name"); }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool requesting_machine_nameSpecified
		{
			get { return _requesting_machine_name != null; }
			set { if (value == (_requesting_machine_name == null)) _requesting_machine_name = value ? this.requesting_machine_name : (string)null; }
		}

		private bool ShouldSerializerequesting_machine_name() { return requesting_machine_nameSpecified; }
		private void Resetrequesting_machine_name() { requesting_machine_nameSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		/// <summary>
		/// Returns the lazily created holder for fields this contract does not declare.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// Declares no fields, so an instance serializes to zero bytes unless extension data captured
	/// on read is written back.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"RequestCollaborationRsp")]
	public class RequestCollaborationRsp : IExtensible, INotifyPropertyChanged
	{
		private global::ProtoBuf.IExtension extensionObject;
		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// Replies to an invitation with an accepted flag, the shared view session, the login session
	/// to respond to, and two optional strings about the responder.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"AnswerCollaborationReq")]
	public class AnswerCollaborationReq : IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// bool? gives three states: absent, false and true. The getter folds absent into false, so
		/// a declining answer and a missing one look alike unless acceptedSpecified is checked.
		/// </summary>
		private bool? _accepted = null;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"accepted", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool accepted
		{
			get { return _accepted ?? default(bool); }
			set { _accepted = value; OnPropertyChanged("accepted"); }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool acceptedSpecified
		{
			get { return _accepted != null; }
			// True while absent stores the getter's false, so an explicit false is then sent.
			set { if (value == (_accepted == null)) _accepted = value ? this.accepted : (bool?)null; }
		}

		private bool ShouldSerializeaccepted() { return acceptedSpecified; }
		private void Resetaccepted() { acceptedSpecified = false; }

		private global::Pb.CmnSys.Gid _shared_view_session_gid = null;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"shared_view_session_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::Pb.CmnSys.Gid shared_view_session_gid
		{
			get { return _shared_view_session_gid; }
			set { _shared_view_session_gid = value; OnPropertyChanged("shared_view_session_gid"); }
		}

		/// <summary>
		/// Null leaves the reply target off the wire; callers must check for null before use.
		/// </summary>
		private global::Pb.CmnSys.Gid _respond_to_login_session = null;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"respond_to_login_session", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::Pb.CmnSys.Gid respond_to_login_session
		{
			get { return _respond_to_login_session; }
			set { _respond_to_login_session = value; OnPropertyChanged("respond_to_login_session"); }
		}

		private string _responding_user_name = null;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"responding_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string responding_user_name
		{
			// Absent reads as an empty string; use responding_user_nameSpecified to tell the two
			// apart.
			get { return _responding_user_name ?? ""; }
			set { _responding_user_name = value; OnPropertyChanged("responding_user_name"); }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool responding_user_nameSpecified
		{
			get { return _responding_user_name != null; }
			set { if (value == (_responding_user_name == null)) _responding_user_name = value ? this.responding_user_name : (string)null; }
		}

		private bool ShouldSerializeresponding_user_name() { return responding_user_nameSpecified; }
		private void Resetresponding_user_name() { responding_user_nameSpecified = false; }

		private string _responding_machine_name = null;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"responding_machine_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string responding_machine_name
		{
			get { return _responding_machine_name ?? ""; }
			set { _responding_machine_name = value; OnPropertyChanged("responding_machine_name"); }
		}

		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool responding_machine_nameSpecified
		{
			get { return _responding_machine_name != null; }
			// True while absent stores an empty string, which is then sent as present.
			set { if (value == (_responding_machine_name == null)) _responding_machine_name = value ? this.responding_machine_name : (string)null; }
		}

		private bool ShouldSerializeresponding_machine_name() { return responding_machine_nameSpecified; }
		private void Resetresponding_machine_name() { responding_machine_nameSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		/// <summary>
		/// Returns this instance's extension holder, creating it only when createIfMissing is true.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	/// <summary>
	/// Like the collaboration request response, it declares no fields and carries only captured
	/// extension data.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name=@"AnswerCollaborationRsp")]
	public class AnswerCollaborationRsp : IExtensible, INotifyPropertyChanged
	{
		private global::ProtoBuf.IExtension extensionObject;
		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		/// <summary>
		/// Extension data is the only content this message can carry on the wire.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
