#region Using Directives

using ProtoBuf;

using System;
using System.Collections.Generic;
using System.ComponentModel;


using global::Pb.Legacy.Eagle;
using global::Pb.CmnSys.SystemInfos;
using global::Pb.Net;

#endregion

namespace Pb.CmnSys.Events
{

	/// <summary>
	/// The contract name fixes the message name that protobuf-net uses for this type, independent
	/// of the C# class name. The class also implements IExtensible, so fields it does not declare
	/// are kept instead of dropped.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventUserDeviceConnect")]
	public class EventUserDeviceConnect : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// The number in each ProtoMember is the field's tag on the wire; renumbering breaks
		/// reading of data already encoded. FixedSize writes user_id as a fixed 4-byte value
		/// instead of a varint, so 5 and 4000000000 take the same space.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint user_id
		{
			// When nothing was read or assigned, 0 is returned; use user_idSpecified to tell an
			// explicit 0 from an absent value.
			get { return _user_id ?? default(uint); }
			set { _user_id = value; OnPropertyChanged("user_id"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool user_idSpecified
		{
            get { return _user_id != null; }
            // The setter acts only when the requested state differs from the current one. On a
            // fresh object, setting true stores this.user_id, which is 0, so an explicit 0 is then
            // serialized. Setting true again does nothing and keeps the value. Setting false nulls
            // the field. It writes the backing field directly, so no PropertyChanged is raised.
            set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
        }
		/// <summary>
		/// protobuf-net and the component model find ShouldSerialize* and Reset* methods by name,
		/// so renaming either one silently changes whether user_id is written or can be reset.
		/// </summary>
		private bool ShouldSerializeuser_id() { return user_idSpecified; }
		private void Resetuser_id() { user_idSpecified = false; }

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string user_name
		{
			get { return _user_name ?? ""; }
			set { _user_name = value; OnPropertyChanged("user_name"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool user_nameSpecified
		{
            get { return _user_name != null; }
            set { if (value == (_user_name == null)) _user_name = value ? this.user_name : (string)null; }
        }
		private bool ShouldSerializeuser_name() { return user_nameSpecified; }
		private void Resetuser_name() { user_nameSpecified = false; }

		/// <summary>
		/// Uuid is a reference type with no *Specified pair: a null reference is both the absent
		/// state and the DefaultValue, so a null client_id is left out when serialized.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::Pb.Legacy.Eagle.Uuid client_id
		{
			get { return _client_id; }
			set { _client_id = value; OnPropertyChanged("client_id"); }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string client_name
		{
			get { return _client_name ?? ""; }
			set { _client_name = value; OnPropertyChanged("client_name"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool client_nameSpecified
		{
            get { return _client_name != null; }
            set { if (value == (_client_name == null)) _client_name = value ? this.client_name : (string)null; }
        }
		private bool ShouldSerializeclient_name() { return client_nameSpecified; }
		private void Resetclient_name() { client_nameSpecified = false; }

		/// <summary>
		/// TwosComplement encodes the enum as a plain varint. When the field is unset the getter
		/// returns DEVICE_API_UNKNOWN, but only device_api_typeSpecified shows whether that value
		/// was actually sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"device_api_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::Pb.CmnSys.SystemInfos.DeviceApiType device_api_type
		{
			get { return _device_api_type ?? DeviceApiType.DEVICE_API_UNKNOWN; }
			set { _device_api_type = value; OnPropertyChanged("device_api_type"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool device_api_typeSpecified
		{
            get { return _device_api_type != null; }
            set { if (value == (_device_api_type == null)) _device_api_type = value ? this.device_api_type : (DeviceApiType?)null; }
        }
		private bool ShouldSerializedevice_api_type() { return device_api_typeSpecified; }
		private void Resetdevice_api_type() { device_api_typeSpecified = false; }

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string username
		{
			get { return _username ?? ""; }
			set { _username = value; OnPropertyChanged("username"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool usernameSpecified
		{
            get { return _username != null; }
            set { if (value == (_username == null)) _username = value ? this.username : (string)null; }
        }
		private bool ShouldSerializeusername() { return usernameSpecified; }
		private void Resetusername() { usernameSpecified = false; }

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string password
		{
			get { return _password ?? ""; }
			set { _password = value; OnPropertyChanged("password"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool passwordSpecified
		{
            get { return _password != null; }
            set { if (value == (_password == null)) _password = value ? this.password : (string)null; }
        }
		private bool ShouldSerializepassword() { return passwordSpecified; }
		private void Resetpassword() { passwordSpecified = false; }

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"connection_properties", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::Pb.CmnSys.SystemInfos.DeviceConnectionProperties connection_properties
		{
			get { return _connection_properties; }
			set { _connection_properties = value; OnPropertyChanged("connection_properties"); }
		}

		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string device_id
		{
			get { return _device_id ?? ""; }
			set { _device_id = value; OnPropertyChanged("device_id"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool device_idSpecified
		{
            get { return _device_id != null; }
            set { if (value == (_device_id == null)) _device_id = value ? this.device_id : (string)null; }
        }
		private bool ShouldSerializedevice_id() { return device_idSpecified; }
		private void Resetdevice_id() { device_idSpecified = false; }

		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"device_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string device_name
		{
			get { return _device_name ?? ""; }
			set { _device_name = value; OnPropertyChanged("device_name"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool device_nameSpecified
		{
            get { return _device_name != null; }
            set { if (value == (_device_name == null)) _device_name = value ? this.device_name : (string)null; }
        }
		private bool ShouldSerializedevice_name() { return device_nameSpecified; }
		private void Resetdevice_name() { device_nameSpecified = false; }

		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::Pb.CmnSys.Gid device_gid
		{
			get { return _device_gid; }
			set { _device_gid = value; OnPropertyChanged("device_gid"); }
		}
		/// <summary>
		/// This member has no setter; deserialization and callers add to the existing list. Adding
		/// or removing items raises no PropertyChanged, because only property setters call
		/// OnPropertyChanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, Name = @"app_endpoints", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> app_endpoints
		{
			get { return _app_endpoints; }
		}

		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] user_uuid
		{
			// Unlike the string getters, this one has no empty fallback: an absent value comes
			// back as null, so callers must check for null before reading the bytes.
			get { return _user_uuid ?? null; }
			set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool user_uuidSpecified
		{
            get { return _user_uuid != null; }
            set { if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : (byte[])null; }
        }
		private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
		private void Resetuser_uuid() { user_uuidSpecified = false; }

		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::Pb.Net.AddrIp client_ip
		{
			get { return _client_ip; }
			set { _client_ip = value; OnPropertyChanged("client_ip"); }
		}

		public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName) {
            // The handler is copied to a local first, so a subscriber removed on another thread
            // between the null check and the call cannot cause a null invocation.
            var propertyChanged = PropertyChanged;

            if (propertyChanged != null)
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
				/// <summary>
				/// Each nullable or reference backing field is the only record of whether its value
				/// is present; the public getters hide that null behind defaults.
				/// </summary>
				private uint? _user_id;
		private string _user_name;
		private global::Pb.Legacy.Eagle.Uuid _client_id;
		private string _client_name;
		private DeviceApiType? _device_api_type;
		private string _username;
		private string _password;
		private global::Pb.CmnSys.SystemInfos.DeviceConnectionProperties _connection_properties;
		private string _device_id;
		private string _device_name;
		private global::Pb.CmnSys.Gid _device_gid;
		private readonly List<string> _app_endpoints = new List<string>();
		private byte[] _user_uuid;
		private global::Pb.Net.AddrIp _client_ip;
		/// <summary>
		/// Holds field data this class does not declare. GetExtensionObject creates the holder only
		/// when createIfMissing is true, and otherwise may return null.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
