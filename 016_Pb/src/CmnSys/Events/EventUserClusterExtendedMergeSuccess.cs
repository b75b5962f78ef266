/*
 * Carries eight optional protobuf-net fields: byte-array user and client ids, user and client
 * names, an AddrIp message, and child, parent and rank name strings, with no error code. A null
 * backing field means absent. String getters turn that into "", the array and AddrIp getters
 * return null, and the Specified and ShouldSerialize members report it so the serializer leaves
 * absent fields out. Setters assign and then raise PropertyChanged. Unknown tags are carried along
 * in the extension object.
 */
namespace Pb.CmnSys.Events
{
	
	[global::ProtoBuf.ProtoContract(Name=@"EventUserClusterExtendedMergeSuccess")]
	[global::System.Serializable]
	public class EventUserClusterExtendedMergeSuccess : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] user_id
		{
			// The null coalescing here still yields null, since default(byte[]) is null.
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
			// A present id can be dropped by setting false, which skips notification. Setting true
			// while missing writes back the getter's null, so the id remains missing.
			set { if (value == (this._user_id == null)) this._user_id = value ? this.user_id : (byte[])null; }
		}
		private bool ShouldSerializeuser_id() { return user_idSpecified; }
		private void Resetuser_id() { user_idSpecified = false; }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string user_name
		{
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
			// Setting true on a missing name stores "", so the serializer then writes tag 2 with
			// an empty value.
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

		/// <summary>
		/// Presence of tag 5 is just client_ip being non-null; DefaultValue(null) records null as
		/// the omitted value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Pb.Net.AddrIp client_ip
		{
			get { return _client_ip; }
			set
			{
				this._client_ip = value;
				this.OnPropertyChanged("client_ip");
			}
		}

		/// <summary>
		/// Tags 6 and 7 carry the child and parent cluster names here, one lower than in the merge
		/// failure message, where tag 6 is the error code.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"child_cluster_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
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

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"parent_cluster_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
		/// Tag 8 in this type, against tag 9 in the failure type, so a rank read with the wrong
		/// type lands on a different field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rank_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
			// Only a change of state acts. false nulls the rank so tag 8 is omitted, and true on a
			// missing rank stores "".
			set { if (value == (this._rank_name == null)) this._rank_name = value ? this.rank_name : (string)null; }
		}
		private bool ShouldSerializerank_name() { return rank_nameSpecified; }
		/// <summary>
		/// Private and unused in this type's code; protobuf-net and component-model tooling locate
		/// it by name.
		/// </summary>
		private void Resetrank_name() { rank_nameSpecified = false; }

		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Fired synchronously by each setter, after the new value is stored, so handlers already
		/// see it.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName) { if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
		private byte[] _user_id;
		private string _user_name;
		private byte[] _client_id;
		private string _client_name;
		private global::Pb.Net.AddrIp _client_ip;
		private string _child_cluster_name;
		private string _parent_cluster_name;
		private string _rank_name;
		/// <summary>
		/// Holds unknown wire fields so they are not dropped on a read-then-write round trip;
		/// created only when requested with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
