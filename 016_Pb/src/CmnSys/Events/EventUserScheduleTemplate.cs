#region Using Directives

using ProtoBuf;

using System;
using System.ComponentModel;


using global::Pb.Legacy.Eagle;
using global::Pb.Net;

#endregion

namespace Pb.CmnSys.Events
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventUserScheduleTemplate")]
	public class EventUserScheduleTemplate : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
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

		/// <summary>
		/// The enum is sent as a plain varint. An absent change_type reads as
		/// DB_CHANGE_TYPE_UNKNOWN, so code that branches on the value cannot tell unsent from
		/// explicitly unknown without change_typeSpecified.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"change_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public DbChangeType change_type
		{
			get { return _change_type ?? DbChangeType.DB_CHANGE_TYPE_UNKNOWN; }
			set { _change_type = value; OnPropertyChanged("change_type"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool change_typeSpecified
		{
            get { return _change_type != null; }
            // Example: on an unset object, setting true stores DB_CHANGE_TYPE_UNKNOWN so that
            // value is serialized, and setting false afterwards nulls it again. A call that
            // matches the current state changes nothing.
            set { if (value == (_change_type == null)) _change_type = value ? this.change_type : (DbChangeType?)null; }
        }
		private bool ShouldSerializechange_type() { return change_typeSpecified; }
		private void Resetchange_type() { change_typeSpecified = false; }

		/// <summary>
		/// template_id reuses the Uuid type of client_id and, like it, has no *Specified pair;
		/// leave it null to omit it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"template_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::Pb.Legacy.Eagle.Uuid template_id
		{
			get { return _template_id; }
			set { _template_id = value; OnPropertyChanged("template_id"); }
		}

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"template_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string template_name
		{
			get { return _template_name ?? ""; }
			// Assigning "" marks the name present and writes an empty string, while assigning null
			// makes it absent. The getter returns "" in both cases, so only template_nameSpecified
			// tells them apart.
			set { _template_name = value; OnPropertyChanged("template_name"); }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool template_nameSpecified
		{
            get { return _template_name != null; }
            set { if (value == (_template_name == null)) _template_name = value ? this.template_name : (string)null; }
        }
		private bool ShouldSerializetemplate_name() { return template_nameSpecified; }
		private void Resettemplate_name() { template_nameSpecified = false; }

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] user_uuid
		{
			// Absent bytes read as null, not as an empty array.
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

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::Pb.Net.AddrIp client_ip
		{
			get { return _client_ip; }
			set { _client_ip = value; OnPropertyChanged("client_ip"); }
		}

		public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName) {
            // Copying the delegate first guards against a subscriber being removed between the
            // check and the call.
            var propertyChanged = PropertyChanged;

            if (propertyChanged != null)
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
				private uint? _user_id;
		private string _user_name;
		private global::Pb.Legacy.Eagle.Uuid _client_id;
		private string _client_name;
		private DbChangeType? _change_type;
		private global::Pb.Legacy.Eagle.Uuid _template_id;
		private string _template_name;
		private byte[] _user_uuid;
		private global::Pb.Net.AddrIp _client_ip;
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Holds fields that this class does not declare, so they survive a read and write cycle;
		/// nothing is allocated unless createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
