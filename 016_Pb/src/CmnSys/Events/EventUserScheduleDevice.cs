/*
 * Records an event in which a user, acting from a client, made a change of a given type involving
 * one device identified by id, name and gid, serialized with protobuf-net and observable through
 * INotifyPropertyChanged. Optional value and string fields live in nullable backing fields.
 * Getters turn an absent value into 0, an empty string or DB_CHANGE_TYPE_UNKNOWN. Paired Specified
 * flags and ShouldSerialize methods let protobuf-net omit absent tags, while reference-typed
 * fields (client id, device gid, client address) count as absent when null.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;


namespace Pb.CmnSys.Events
{
    [global::System.Serializable]
    [ProtoContract(Name = @"EventUserScheduleDevice")]
    public class EventUserScheduleDevice : IExtensible,INotifyPropertyChanged
    {
        /// <summary>
        /// Null means unset; the getter then returns 0, so only user_idSpecified can tell an unset
        /// id from a real 0.
        /// </summary>
        private uint? _user_id;
        private string _user_name;
        private Legacy.Eagle.Uuid _client_id;
        private string _client_name;
        private DbChangeType? _change_type;
        private string _device_id;
        private string _device_name;
        private Gid _device_gid;


        /// <summary>
        /// FixedSize sends the id as a 4-byte fixed32; peers must decode tag 1 the same way.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = DataFormat.FixedSize)]
        public uint user_id
        {
            get => _user_id ?? default(uint);
            set { _user_id = value; OnPropertyChanged("user_id"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool user_idSpecified
        {
            get => _user_id != null;
            // Only a change of state has an effect: true on a null field stores 0 and false clears
            // it, while setting the current state again does nothing. No PropertyChanged is
            // raised.
            set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
        }

        /// <summary>
        /// Found by protobuf-net through its name, and tag 1 is written only when it returns true.
        /// </summary>
        private bool ShouldSerializeuser_id() => user_idSpecified;
        private void Resetuser_id() => user_idSpecified = false;

        [ProtoMember(2, IsRequired = false, Name = @"user_name", DataFormat = DataFormat.Default)]
        public string user_name
        {
            get => _user_name ?? "";
            set { _user_name = value; OnPropertyChanged("user_name"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool user_nameSpecified
        {
            get => _user_name != null;
            set { if (value == (_user_name == null)) _user_name = value ? this.user_name : null; }
        }
        private bool ShouldSerializeuser_name() => user_nameSpecified;
        private void Resetuser_name() => user_nameSpecified = false;

        [ProtoMember(3, IsRequired = false, Name = @"client_id", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Legacy.Eagle.Uuid client_id
        {
            get => _client_id;
            set { _client_id = value; OnPropertyChanged("client_id");  }
        }

        [ProtoMember(4, IsRequired = false, Name = @"client_name", DataFormat = DataFormat.Default)]
        public string client_name
        {
            get => _client_name ?? "";
            set { _client_name = value; OnPropertyChanged("client_name"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool client_nameSpecified
        {
            get => _client_name != null;
            set { if (value == (_client_name == null)) _client_name = value ? this.client_name : null; }
        }
        private bool ShouldSerializeclient_name() => client_nameSpecified;
        private void Resetclient_name() => client_nameSpecified = false;

        [ProtoMember(5, IsRequired = false, Name = @"change_type", DataFormat = DataFormat.TwosComplement)]
        public DbChangeType change_type
        {
            // Unset reads as DB_CHANGE_TYPE_UNKNOWN, the same value that change_typeSpecified =
            // true would store, so reading the property alone cannot tell the two apart.
            get => _change_type ?? DbChangeType.DB_CHANGE_TYPE_UNKNOWN;
            set { _change_type = value; OnPropertyChanged("change_type"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool change_typeSpecified
        {
            get => _change_type != null;
            set { if (value == (_change_type == null)) _change_type = value ? this.change_type : (DbChangeType?)null; }
        }
        private bool ShouldSerializechange_type() => change_typeSpecified;
        private void Resetchange_type() => change_typeSpecified = false;

        [ProtoMember(6, IsRequired = false, Name = @"device_id", DataFormat = DataFormat.Default)]
        public string device_id
        {
            // An unset device id reads as an empty string; check device_idSpecified to tell it
            // from an empty id that was sent.
            get => _device_id ?? "";
            set { _device_id = value; OnPropertyChanged("device_id"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool device_idSpecified
        {
            get => _device_id != null;
            set { if (value == (_device_id == null)) _device_id = value ? this.device_id : null; }
        }
        private bool ShouldSerializedevice_id() => device_idSpecified;
        private void Resetdevice_id() => device_idSpecified = false;

        [ProtoMember(7, IsRequired = false, Name = @"device_name", DataFormat = DataFormat.Default)]
        public string device_name
        {
            get => _device_name ?? "";
            set { _device_name = value; OnPropertyChanged("device_name"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool device_nameSpecified
        {
            get => _device_name != null;
            set { if (value == (_device_name == null)) _device_name = value ? this.device_name : null; }
        }
        private bool ShouldSerializedevice_name() => device_nameSpecified;
        private void Resetdevice_name() => device_nameSpecified = false;

        /// <summary>
        /// A reference type with no Specified flag: null is the absent state, as DefaultValue(null)
        /// declares.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"device_gid", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Gid device_gid
        {
            get => _device_gid;
            set { _device_gid = value; OnPropertyChanged("device_gid"); }
        }

        private byte[] _user_uuid;
        [ProtoMember(9, IsRequired = false, Name = @"user_uuid", DataFormat = DataFormat.Default)]
        public byte[] user_uuid
        {
            // Returns the stored array or null; there is no empty-array default like the strings'
            // empty text.
            get { return _user_uuid ?? null; }
            set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool user_uuidSpecified
        {
            get { return _user_uuid != null; }
            // Setting true while the array is null leaves it null because the getter supplies
            // null; only false, which drops a held array, changes anything.
            set { if (value == (user_uuid == null)) _user_uuid = value ? this.user_uuid : null; }
        }
        private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
        private void Resetuser_uuid() { user_uuidSpecified = false; }

        private Pb.Net.AddrIp _client_ip;
        [ProtoMember(10, IsRequired = false, Name = @"client_ip", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Pb.Net.AddrIp client_ip
        {
            get { return _client_ip; }
            set { _client_ip = value; OnPropertyChanged("client_ip"); }
        }


        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// All public value setters notify through here, and nothing is raised when there are no
        /// subscribers. Specified and Reset changes do not pass through here.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Retains fields from the wire that this class does not declare so they survive
        /// re-serialization; it is created only when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
