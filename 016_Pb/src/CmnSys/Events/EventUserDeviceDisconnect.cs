/*
 * Defines the protocol-buffer message that reports a user's device disconnecting. Its user, client
 * and device fields, plus a list of Gid values and the client address, follow the same pattern as
 * the connect event. Nullable backing fields mark absence. Getters return 0, "" or null when a
 * value is absent. The *Specified, ShouldSerialize* and Reset* members read and clear those nulls
 * to control what gets serialized, and every property setter raises PropertyChanged.
 */
#region Using Directives

using ProtoBuf;

using System;
using System.Collections.Generic;
using System.ComponentModel;


using global::Pb.Legacy.Eagle;
using global::Pb.Net;

#endregion

namespace Pb.CmnSys.Events
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventUserDeviceDisconnect")]
	public class EventUserDeviceDisconnect : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Tags here are numbered on their own: device_id is tag 5 in this message but tag 10 in
		/// EventUserDeviceConnect, so field numbers must not be copied between the two types.
		/// FixedSize keeps user_id at 4 bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public uint user_id
		{
			get { return _user_id ?? default(uint); }
			set { _user_id = value; OnPropertyChanged("user_id"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool user_idSpecified
		{
            get { return _user_id != null; }
            // This setter only changes presence. Setting false on a present value nulls it, so
            // user_id then reads 0. Setting true on an absent value stores 0. Neither raises
            // PropertyChanged.
            set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
        }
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

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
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

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"device_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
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

		/// <summary>
		/// A null device_gid is both the absent state and the declared default, so it is not
		/// written; there is no device_gidSpecified pair.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::Pb.CmnSys.Gid device_gid
		{
			get { return _device_gid; }
			set { _device_gid = value; OnPropertyChanged("device_gid"); }
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] user_uuid
		{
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

		/// <summary>
		/// The getter returns the same list object every time and has no setter. Deserialization
		/// appends to it, so reading into an object that already holds items adds to them rather
		/// than replacing them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, Name = @"entity_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Gid> entity_gids
		{
			get { return _entity_gids; }
		}

		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::Pb.Net.AddrIp client_ip
		{
			get { return _client_ip; }
			set { _client_ip = value; OnPropertyChanged("client_ip"); }
		}

		public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every property setter calls this even when the new value equals the old one, and
        /// assigning null to a string property also raises the event while it clears presence.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            var propertyChanged = PropertyChanged;

            if (propertyChanged != null)
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
				private uint? _user_id;
		private string _user_name;
		private global::Pb.Legacy.Eagle.Uuid _client_id;
		private string _client_name;
		private string _device_id;
		private string _device_name;
		private global::Pb.CmnSys.Gid _device_gid;
		/// <summary>
		/// The field is readonly and created empty, so entity_gids is never null and an empty list
		/// simply writes no elements.
		/// </summary>
		private readonly List<global::Pb.CmnSys.Gid> _entity_gids = new List<global::Pb.CmnSys.Gid>();
		private byte[] _user_uuid;
		private global::Pb.Net.AddrIp _client_ip;
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Keeps fields that this class does not declare, so they survive a read and write cycle;
		/// the holder is created lazily only on request.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
