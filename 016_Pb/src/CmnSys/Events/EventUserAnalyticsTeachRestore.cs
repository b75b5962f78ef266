/*
 * Models one protobuf message with fields 1 to 7: a fixed32 user id, user, client and device
 * names, client and user byte identifiers, and a client address. The layout and behaviour are the
 * same as the neighbouring analytics event classes, so a payload of one parses as another.
 * Optional members keep a nullable field so absence survives a round trip. Their getters
 * substitute 0 or "", while byte arrays and the address stay null. Setters notify listeners
 * through PropertyChanged, and unknown fields stay in an extension store.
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
    /// The protobuf contract name is how protobuf-net labels this message. The IExtensible
    /// implementation lets it keep fields beyond 1 to 7.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventUserAnalyticsTeachRestore")]
    public class EventUserAnalyticsTeachRestore : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Absence is recorded as null and read back as 0 through user_id.
        /// </summary>
        private uint? _user_id;
        /// <summary>
        /// The id always takes four bytes on the wire because of FixedSize. For example, 300 is
        /// four bytes instead of a two-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint user_id
        {
            get { return _user_id ?? default(uint); }
            // Any assignment makes the id present and notifies, even if the value did not change.
            set { _user_id = value; OnPropertyChanged(@"user_id"); }
        }
        [XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool user_idSpecified {
            get => _user_id != null;
            set {
                // Nothing happens unless the requested state differs from the current one. true on
                // an absent id stores 0 and false on a present id nulls it. Neither path raises
                // PropertyChanged.
                if(value == (_user_id==null))
                    _user_id = value ? this.user_id : (uint?)null;
            }
        }
        /// <summary>
        /// protobuf-net consults these by naming convention. Absent ids are skipped when writing,
        /// and Reset makes the id absent again.
        /// </summary>
        private bool ShouldSerializeuser_id() => user_idSpecified;
        private void Resetuser_id() => user_idSpecified = false;
        private string _user_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
            // Reads never return null. An unset name comes back as "".
            get { return _user_name ?? ""; }
            set { _user_name = value; OnPropertyChanged(@"user_name"); }
        }
        [XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool user_nameSpecified {
            get => _user_name != null;
            set {
                // Turning presence on for an unset name stores "", so an empty string will be
                // serialized.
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
            // Unset byte identifiers read as null. The setter keeps the given array reference as
            // is.
            get { return _client_id; }
            set { _client_id = value; OnPropertyChanged(@"client_id"); }
        }
        [XmlIgnore, global::System.ComponentModel.Browsable(false)]
        public bool client_idSpecified {
            // Presence follows the reference alone, so a zero-length array is still written.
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
            // A null address is the declared default and is omitted when writing. There is no
            // Specified flag for it.
            get { return _client_ip; }
            set { _client_ip = value; OnPropertyChanged(@"client_ip"); }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Without subscribers this does nothing. Overrides can change how notifications go
            // out.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unrecognised fields end up here. The store is created only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021
