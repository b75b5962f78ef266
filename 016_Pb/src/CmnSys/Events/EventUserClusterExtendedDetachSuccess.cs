/*
 * Carries seven optional protobuf-net fields: byte-array user and client ids, user and client
 * names, an AddrIp message, and child and parent cluster names, with no error code. Presence of
 * each field is a null test on its backing field. The string getters hide an unset value by
 * returning "", while the Specified flags and ShouldSerialize methods expose presence to the
 * serializer so unset members are skipped. Setters store the value and raise PropertyChanged.
 * Unknown tagged fields survive a round trip in the extension object.
 */
namespace Pb.CmnSys.Events
{
	
	[global::ProtoBuf.ProtoContract(Name=@"EventUserClusterExtendedDetachSuccess")]
	[global::System.Serializable]
	public class EventUserClusterExtendedDetachSuccess : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] user_id
		{
			// Yields null when unset, because default(byte[]) is null; there is no empty-array
			// substitute.
			get { return _user_id ?? default(byte[]); }
			set
			{
				this._user_id = value;
				// Raised before any check for equality, so repeated identical assignments each
				// notify listeners.
				this.OnPropertyChanged("user_id");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool user_idSpecified
		{
			get { return this._user_id != null; }
			// Setting false on a present id nulls it without notification. Setting true on a
			// missing id copies the getter's null back, so it stays missing.
			set { if (value == (this._user_id == null)) this._user_id = value ? this.user_id : (byte[])null; }
		}
		/// <summary>
		/// Located by protobuf-net through its naming convention; returning false here keeps tag 1
		/// out of the output.
		/// </summary>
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
			// Setting true on an unset name stores "" through the getter, so the message then
			// writes an explicit empty string under tag 2.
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
		/// The getter returns the stored reference itself. Changing members of the returned AddrIp
		/// alters this message without raising PropertyChanged here.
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
		/// Here child_cluster_name is tag 6 and parent_cluster_name is tag 7. In the failure
		/// message tag 6 is the int error, so payloads of the two types do not line up.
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
			// Setting false drops the name to null so tag 7 is omitted. Assigning null through
			// parent_cluster_name has the same effect but also notifies.
			set { if (value == (this._parent_cluster_name == null)) this._parent_cluster_name = value ? this.parent_cluster_name : (string)null; }
		}
		private bool ShouldSerializeparent_cluster_name() { return parent_cluster_nameSpecified; }
		private void Resetparent_cluster_name() { parent_cluster_nameSpecified = false; }

		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Notification is skipped entirely when nobody has subscribed.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName) { if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
		private byte[] _user_id;
		private string _user_name;
		private byte[] _client_id;
		private string _client_name;
		private global::Pb.Net.AddrIp _client_ip;
		private string _child_cluster_name;
		private string _parent_cluster_name;
		/// <summary>
		/// Filled on demand with fields whose tags this type does not declare, so a relay that
		/// reads and rewrites the message keeps them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
