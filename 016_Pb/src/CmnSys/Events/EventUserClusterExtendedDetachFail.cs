/*
 * Carries eight optional protobuf-net fields: two byte-array ids, four strings, an AddrIp message
 * and an int error code. Each field lives in a backing field, and null there means unset. Every
 * public setter stores the value and then raises PropertyChanged with the member name. When
 * writing, the serializer consults the Specified flags and ShouldSerialize methods, which only
 * test those backing fields for null, and leaves unset members out. Fields read from the wire with
 * tags this type does not declare are kept in the extension object.
 */
namespace Pb.CmnSys.Events
{
	
	/// <summary>
	/// The contract name and the ProtoMember numbers are what the wire format depends on. Renaming
	/// a C# property is harmless, but changing a tag number makes old and new payloads disagree.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"EventUserClusterExtendedDetachFail")]
	[global::System.Serializable]
	public class EventUserClusterExtendedDetachFail : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] user_id
		{
			// default(byte[]) is null, so an unset id reads back as null, not as an empty array.
			// Callers must null-check it or test user_idSpecified.
			get { return _user_id ?? default(byte[]); }
			set
			{
				this._user_id = value;
				// The event fires on every assignment, even an unchanged one. Assigning null
				// clears the field, so user_idSpecified turns false and the id is not written.
				this.OnPropertyChanged("user_id");
			}
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool user_idSpecified
		{
			get { return this._user_id != null; }
			// Acts only when the requested state differs from the current one. Setting false on a
			// set field nulls it directly, so no PropertyChanged is raised. Setting true on an
			// unset field assigns the getter's result, which is null for a byte array, so the
			// field stays unset; assign user_id itself to mark it present.
			set { if (value == (this._user_id == null)) this._user_id = value ? this.user_id : (byte[])null; }
		}
		/// <summary>
		/// protobuf-net finds ShouldSerialize and Reset members through reflection by their exact
		/// names, so renaming them silently disconnects them.
		/// </summary>
		private bool ShouldSerializeuser_id() { return user_idSpecified; }
		private void Resetuser_id() { user_idSpecified = false; }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string user_name
		{
			// An unset name reads as "", so a stored empty string and a missing name look alike
			// here; only user_nameSpecified tells them apart.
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

		/// <summary>
		/// There is no Specified flag here; presence is simply a non-null reference, and
		/// DefaultValue(null) marks null as the value to omit.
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
		/// TwosComplement writes a plain varint. A negative error code is sign-extended and takes
		/// ten bytes, while zero and small positive codes take one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int error
		{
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
			// Setting true on an unset error stores default(int), so the message then carries an
			// explicit 0; setting false returns the field to null.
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

		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Does nothing when no handler is attached; being virtual, it lets a subclass react to
		/// each change by name.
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
		/// <summary>
		/// Holds unknown-tag fields from the wire so they are written back rather than lost. It is
		/// allocated only when GetExtensionObject is called with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
