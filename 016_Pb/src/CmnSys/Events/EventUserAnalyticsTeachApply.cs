/*
 * Carries one protobuf message with a user id, user, client and device names, two byte identifiers
 * and a client address. Its field numbers and formats match the other analytics event classes
 * beside it, so the same bytes parse into any of them. Optional fields sit in nullable backing
 * fields, which separate "absent" from "default". Getters return 0, "" or null when absent. The
 * Specified, ShouldSerialize and Reset trio drives what protobuf-net writes, and every setter
 * raises PropertyChanged.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml.Schema;
using Pb.Net;

#pragma warning disable CS1591, CS0612, CS3021
namespace Pb.CmnSys.Events
{
    /// <summary>
    /// Serializable and the protobuf contract let the same object go through both serializers.
    /// IExtensible keeps fields this class does not map.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventUserAnalyticsTeachApply")]
    public class EventUserAnalyticsTeachApply : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// A null backing value is how the class records a missing id. Reading through user_id
        /// turns it into 0.
        /// </summary>
        private uint? _user_id;
        /// <summary>
        /// Field 1 is fixed32, four bytes on the wire whatever the value, unlike a varint, which
        /// grows from one byte upward.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint user_id
        {
            get { return _user_id ?? default(uint); }
            // Setting 0 still makes the id present, unlike leaving it unset.
            set { _user_id = value; OnPropertyChanged(@"user_id"); }
        }
        [XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool user_idSpecified {
            get => _user_id != null;
            set {
                // Only a change of state does anything. true on a missing id stores 0, making it
                // present. false on a present id nulls it. The same state twice is ignored and no
                // PropertyChanged is raised.
                if(value == (_user_id==null))
                    _user_id = value ? this.user_id : (uint?)null;
            }
        }
        /// <summary>
        /// Found by name by protobuf-net, so an absent id is left off the wire. Reset returns it to
        /// absent.
        /// </summary>
        private bool ShouldSerializeuser_id() => user_idSpecified;
        private void Resetuser_id() => user_idSpecified = false;
        private string _user_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
            // Null in the field becomes "" on read, so callers never see null.
            get { return _user_name ?? ""; }
            // Writing null clears presence, so user_nameSpecified then reads false.
            set { _user_name = value; OnPropertyChanged(@"user_name"); }
        }
        [XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool user_nameSpecified {
            get => _user_name != null;
            set {
                // Forcing presence on an unset name writes the current getter value, which is "".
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
            // No fallback here: an absent client_id reads as null. The stored reference is the
            // caller's own array.
            get { return _client_id; }
            set { _client_id = value; OnPropertyChanged(@"client_id"); }
        }
        [XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool client_idSpecified {
            get => _client_id != null;
            // An empty array still counts as present and is written as a zero-length field.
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
        private byte[] _user_uuid;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
        private Pb.Net.AddrIp _client_ip;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Net.AddrIp client_ip
        {
            get { return _client_ip; }
            set { _client_ip = value; OnPropertyChanged(@"client_ip"); }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // No event is raised if nothing subscribed. Subclasses can override to reroute
            // notifications.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Lazily holds unmapped wire fields. It is created only when asked with createIfMissing
        /// true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021
