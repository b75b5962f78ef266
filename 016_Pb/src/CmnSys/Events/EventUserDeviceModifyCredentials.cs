/*
 * Describes one protobuf message about changing credentials: user, client and device identity, a
 * device id, entity ids, a login name, a flag and a client address. Scalars and strings use
 * nullable backing fields, so a missing value differs from a default one. Getters still return 0,
 * false or "", and the Specified, ShouldSerialize and Reset members drive what protobuf-net
 * writes. Field numbers from 6 on differ from the analytics event classes, so this payload cannot
 * be read as one of those. Setters raise PropertyChanged. The entity list is a fixed,
 * always-present collection, and unknown fields go into an extension store.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml.Schema;
using Pb.Net;

#pragma warning disable CS1591, CS0612, CS3021
namespace Pb.CmnSys.Events
{
    /// <summary>
    /// The contract name sets how protobuf-net refers to this message. IExtensible lets fields
    /// beyond 11 be kept.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventUserDeviceModifyCredentials")]
    public class EventUserDeviceModifyCredentials : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the id is absent. The getter reports 0 in that case.
        /// </summary>
        private uint? _user_id;
        /// <summary>
        /// fixed32 encoding means the id always costs four bytes, whatever its size.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint user_id
        {
            get { return _user_id ?? default(uint); }
            set { _user_id = value; OnPropertyChanged(@"user_id"); }
        }
        [XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool user_idSpecified {
            get => _user_id != null;
            set {
                // Acts only on a change of state. true on an absent id stores 0, and false on a
                // present one nulls it. Repeated calls are ignored.
                if(value == (_user_id==null))
                    _user_id = value ? this.user_id : (uint?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds these by name. The id is skipped when absent, and Reset empties it.
        /// </summary>
        private bool ShouldSerializeuser_id() => user_idSpecified;
        private void Resetuser_id() => user_idSpecified = false;
        private string _user_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
            // An unset name reads as "", never null. Assigning null clears presence.
            get { return _user_name ?? ""; }
            set { _user_name = value; OnPropertyChanged(@"user_name"); }
        }
        [XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool user_nameSpecified {
            get => _user_name != null;
            set {
                // Forcing presence on an unset name stores "", which then goes on the wire as an
                // empty string.
                if(value == (_user_name==null))
                    _user_name = value ? this.user_name : (string)null;
            }
        }
        private bool ShouldSerializeuser_name() => user_nameSpecified;
        private void Resetuser_name() => user_nameSpecified = false;
        private byte[] _client_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] client_id
        {
            // No fallback for byte identifiers: unset reads as null. The caller's array is stored
            // by reference.
            get { return _client_id; }
            set { _client_id = value; OnPropertyChanged(@"client_id"); }
        }
        [XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool client_idSpecified {
            get => _client_id != null;
            set {
                if(value == (_client_id==null))
                    _client_id = value ? this.client_id : (byte[])null;
            }
        }
        private bool ShouldSerializeclient_id() => client_idSpecified;
        private void Resetclient_id() => client_idSpecified = false;
        private string _client_name;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string client_name
        {
            get { return _client_name ?? ""; }
            set { _client_name = value; OnPropertyChanged(@"client_name"); }
        }
        [XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool client_nameSpecified {
            get => _client_name != null;
            set {
                if(value == (_client_name==null))
                    _client_name = value ? this.client_name : (string)null;
            }
        }
        private bool ShouldSerializeclient_name() => client_nameSpecified;
        private void Resetclient_name() => client_nameSpecified = false;
        private string _device_name;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"device_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_name
        {
            get { return _device_name ?? ""; }
            set { _device_name = value; OnPropertyChanged(@"device_name"); }
        }
        [XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool device_nameSpecified {
            get => _device_name != null;
            set {
                if(value == (_device_name==null))
                    _device_name = value ? this.device_name : (string)null;
            }
        }
        private bool ShouldSerializedevice_name() => device_nameSpecified;
        private void Resetdevice_name() => device_nameSpecified = false;
        /// <summary>
        /// The device id has no Specified pair. DefaultValue(null) makes null the default, so it is
        /// written only when non-null.
        /// </summary>
        private Gid _device_gid;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set { _device_gid = value; OnPropertyChanged(@"device_gid"); }
        }
        private byte[] _user_uuid;
        /// <summary>
        /// Field 7 here, whereas the analytics event classes use 7 for the client address. Tags
        /// must stay as they are for existing payloads to parse.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] user_uuid
        {
            get { return _user_uuid; }
            set { _user_uuid = value; OnPropertyChanged(@"user_uuid"); }
        }
        [XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool user_uuidSpecified {
            get => _user_uuid != null;
            set {
                if(value == (_user_uuid==null))
                    _user_uuid = value ? this.user_uuid : (byte[])null;
            }
        }
        private bool ShouldSerializeuser_uuid() => user_uuidSpecified;
        private void Resetuser_uuid() => user_uuidSpecified = false;
        /// <summary>
        /// The list is created once and is readonly, so it is never null and there is no setter.
        /// Deserializing appends to it. Adding or removing items raises no PropertyChanged.
        /// </summary>
        private readonly List<Gid> _entity_gids = new List<Gid>();
        /// <summary>
        /// Repeated field 8 has no Specified or ShouldSerialize pair. An empty list simply writes
        /// no entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name = @"entity_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Gid> entity_gids { get { return _entity_gids; } }
        private string _login_name;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"login_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string login_name
        {
            // Unset login names read as "". Null assigned here clears presence.
            get { return _login_name ?? ""; }
            set { _login_name = value; OnPropertyChanged(@"login_name"); }
        }
        [XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool login_nameSpecified {
            get => _login_name != null;
            set {
                if(value == (_login_name==null))
                    _login_name = value ? this.login_name : (string)null;
            }
        }
        private bool ShouldSerializelogin_name() => login_nameSpecified;
        private void Resetlogin_name() => login_nameSpecified = false;
        /// <summary>
        /// Nullable, so "not sent" is distinct from false.
        /// </summary>
        private bool? _modify_on_device;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"modify_on_device", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool modify_on_device
        {
            // An absent flag reads as false, the same as an explicit false. Only
            // modify_on_deviceSpecified separates them.
            get { return _modify_on_device ?? default(bool); }
            set { _modify_on_device = value; OnPropertyChanged(@"modify_on_device"); }
        }
        [XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool modify_on_deviceSpecified {
            get => _modify_on_device != null;
            set {
                // Setting true on an absent flag stores false, making it present as false. Setting
                // false on a present flag nulls it.
                if(value == (_modify_on_device==null))
                    _modify_on_device = value ? this.modify_on_device : (bool?)null;
            }
        }
        /// <summary>
        /// The flag is written only while present, so an explicit false is still sent.
        /// </summary>
        private bool ShouldSerializemodify_on_device() => modify_on_deviceSpecified;
        private void Resetmodify_on_device() => modify_on_deviceSpecified = false;
        private Pb.Net.AddrIp _client_ip;
        /// <summary>
        /// Tag 11 here, unlike tag 7 for the address in the analytics event classes. A null address
        /// is treated as the default and not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Net.AddrIp client_ip
        {
            get { return _client_ip; }
            set { _client_ip = value; OnPropertyChanged(@"client_ip"); }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Does nothing with no subscribers. It is virtual, so derived types can intercept
            // notifications.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Holds wire fields this class does not map. It is created lazily, only when
        /// createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021
