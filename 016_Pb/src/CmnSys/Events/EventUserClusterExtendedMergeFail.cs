/*
 * Carries nine optional protobuf-net fields: byte-array user and client ids, user and client
 * names, an AddrIp message, an int error code, and child, parent and rank name strings. Each
 * backing field is null until set, and that null is the only presence marker. The Specified flags,
 * ShouldSerialize and Reset methods all read or write it, so the serializer writes only assigned
 * members. Property setters notify listeners through PropertyChanged after storing. The extension
 * object keeps tags this type does not know.
 */
namespace Pb.CmnSys.Events
{
	
	/// <summary>
	/// The wire format depends on the ProtoMember tags (1 to 9 here), not on property order or
	/// names; reuse of a number would make readers confuse fields.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"EventUserClusterExtendedMergeFail")]
	[global::System.Serializable]
	public class EventUserClusterExtendedMergeFail : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] user_id
		{
			// An unset id gives null, so code reading user_id must handle null even though the
			// property looks always present.
			get { return _user_id ?? default(byte[]); }
			set
			{
				this._user_id = value;
				this.OnPropertyChanged("user_id");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool user_idSpecified
		{
			get { return this._user_id != null; }
			// Only a change of state does anything. false nulls a present id without firing
			// PropertyChanged; true on a missing id assigns the getter's null, which leaves it
			// missing.
			set { if (value == (this._user_id == null)) this._user_id = value ? this.user_id : (byte[])null; }
		}
		private bool ShouldSerializeuser_id() { return user_idSpecified; }
		private void Resetuser_id() { user_idSpecified = false; }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string user_name
		{
			// "" is returned when unset, so comparing user_name to "" cannot tell empty from
			// absent; use user_nameSpecified.
			get { return _user_name ?? ""; }
			set
			{
				this._user_name = value;
				this.OnPropertyChanged("user_name");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool user_nameSpecified
		{
			get { return this._user_name != null; }
			set { if (value == (this._user_name == null)) this._user_name = value ? this.user_name : (string)null; }
		}
		private bool ShouldSerializeuser_name() { return user_nameSpecified; }
		private void Resetuser_name() { user_nameSpecified = false; }

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] client_id
		{
			get { return _client_id ?? default(byte[]); }
			set
			{
				this._client_id = value;
				this.OnPropertyChanged("client_id");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool client_idSpecified
		{
			get { return this._client_id != null; }
			set { if (value == (this._client_id == null)) this._client_id = value ? this.client_id : (byte[])null; }
		}
		private bool ShouldSerializeclient_id() { return client_idSpecified; }
		private void Resetclient_id() { client_idSpecified = false; }

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string client_name
		{
			get { return _client_name ?? ""; }
			set
			{
				this._client_name = value;
				this.OnPropertyChanged("client_name");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool client_nameSpecified
		{
			get { return this._client_name != null; }
			set { if (value == (this._client_name == null)) this._client_name = value ? this.client_name : (string)null; }
		}
		private bool ShouldSerializeclient_name() { return client_nameSpecified; }
		private void Resetclient_name() { client_nameSpecified = false; }

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Pb.Net.AddrIp client_ip
		{
			// No null-to-empty mapping here: an unset client_ip reads as null, and null is also
			// what keeps tag 5 out of the output.
			get { return _client_ip; }
			set
			{
				this._client_ip = value;
				this.OnPropertyChanged("client_ip");
			}
		}

		/// <summary>
		/// Tag 6 is a TwosComplement varint. For example -1 is sign-extended to 64 bits and costs
		/// ten bytes, while 3 costs one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int error
		{
			// Reads 0 when unset, which looks the same as an explicit 0; errorSpecified separates
			// the two.
			get { return _error ?? default(int); }
			set
			{
				this._error = value;
				this.OnPropertyChanged("error");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool errorSpecified
		{
			get { return this._error != null; }
			// true on a missing error stores 0 and so writes an explicit zero; false nulls it
			// without notification.
			set { if (value == (this._error == null)) this._error = value ? this.error : (int?)null; }
		}
		private bool ShouldSerializeerror() { return errorSpecified; }
		private void Reseterror() { errorSpecified = false; }

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"child_cluster_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string child_cluster_name
		{
			get { return _child_cluster_name ?? ""; }
			set
			{
				this._child_cluster_name = value;
				this.OnPropertyChanged("child_cluster_name");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool child_cluster_nameSpecified
		{
			get { return this._child_cluster_name != null; }
			set { if (value == (this._child_cluster_name == null)) this._child_cluster_name = value ? this.child_cluster_name : (string)null; }
		}
		private bool ShouldSerializechild_cluster_name() { return child_cluster_nameSpecified; }
		private void Resetchild_cluster_name() { child_cluster_nameSpecified = false; }

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"parent_cluster_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string parent_cluster_name
		{
			get { return _parent_cluster_name ?? ""; }
			set
			{
				this._parent_cluster_name = value;
				this.OnPropertyChanged("parent_cluster_name");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool parent_cluster_nameSpecified
		{
			get { return this._parent_cluster_name != null; }
			set { if (value == (this._parent_cluster_name == null)) this._parent_cluster_name = value ? this.parent_cluster_name : (string)null; }
		}
		private bool ShouldSerializeparent_cluster_name() { return parent_cluster_nameSpecified; }
		private void Resetparent_cluster_name() { parent_cluster_nameSpecified = false; }

		/// <summary>
		/// rank_name is tag 9 in this type; the merge success message carries it under tag 8, so
		/// the tags of the two types cannot be mixed.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"rank_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string rank_name
		{
			get { return _rank_name ?? ""; }
			set
			{
				this._rank_name = value;
				this.OnPropertyChanged("rank_name");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool rank_nameSpecified
		{
			get { return this._rank_name != null; }
			// Setting true on an unset rank stores "", making tag 9 present with an empty value.
			set { if (value == (this._rank_name == null)) this._rank_name = value ? this.rank_name : (string)null; }
		}
		private bool ShouldSerializerank_name() { return rank_nameSpecified; }
		/// <summary>
		/// Reset clears the field through the Specified setter, so no PropertyChanged is raised for
		/// it.
		/// </summary>
		private void Resetrank_name() { rank_nameSpecified = false; }

		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// A virtual hook invoked by every setter; it is a no-op with no subscribers.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName) { if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
		private byte[] _user_id;
		private string _user_name;
		private byte[] _client_id;
		private string _client_name;
		private global::Pb.Net.AddrIp _client_ip;
		private int? _error;
		private string _child_cluster_name;
		private string _parent_cluster_name;
		private string _rank_name;
		/// <summary>
		/// Lazily created store for unrecognized wire fields, which are re-emitted when the message
		/// is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
