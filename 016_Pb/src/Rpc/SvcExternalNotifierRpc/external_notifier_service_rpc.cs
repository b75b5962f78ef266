/*
 * Declares protobuf-net contracts for a request and a response. The request carries optional user
 * and client identifiers as raw bytes, their names as strings, and a notification configuration
 * message. The response holds a single Gid message. Byte and string fields keep presence in
 * null-able backing fields with Specified flags, and message fields are present exactly when
 * non-null. Setters raise PropertyChanged, and unknown fields are kept in the extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
namespace Pb.Rpc.SvcExternalNotifierRpc
{
    [Serializable, ProtoContract(Name = @"SendCentralStationTestMessageReq")]
    public class SendCentralStationTestMessageReq : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means absent; a zero-length array is non-null, so it counts as present and is
        /// written as an empty tag 1.
        /// </summary>
        private byte[] _user_id;
        [ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] user_id
        {
            get { return _user_id; }
            set { _user_id = value; OnPropertyChanged("user_id"); }
        }
        /// <summary>
        /// Unlike the value-type flags, setting this true on an absent field copies the getter's
        /// null back, so the field stays absent; only assigning an array makes it present. Setting
        /// it false clears it.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool user_idSpecified { get { return _user_id != null; } set { if (value == (_user_id == null)) _user_id = value ? user_id : (byte[])null; } }
        private bool ShouldSerializeuser_id() { return user_idSpecified; }
        private void Resetuser_id() { user_idSpecified = false; }

        private string _user_name;
        [ProtoMember(2, IsRequired = false, Name = @"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
            // An absent value reads as an empty string; user_nameSpecified separates that from an
            // empty name that was sent explicitly.
            get { return _user_name ?? ""; }
            set { _user_name = value; OnPropertyChanged("user_name"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool user_nameSpecified { get { return _user_name != null; } set { if (value == (_user_name == null)) _user_name = value ? user_name : (string)null; } }
        private bool ShouldSerializeuser_name() { return user_nameSpecified; }
        private void Resetuser_name() { user_nameSpecified = false; }

        private byte[] _client_id;
        [ProtoMember(3, IsRequired = false, Name = @"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] client_id
        {
            get { return _client_id; }
            set { _client_id = value; OnPropertyChanged("client_id"); }
        }
        /// <summary>
        /// Follows the same null-means-absent rule as user_id: setting client_idSpecified true has
        /// no effect until an array is assigned.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool client_idSpecified { get { return _client_id != null; } set { if (value == (_client_id == null)) _client_id = value ? client_id : (byte[])null; } }
        private bool ShouldSerializeclient_id() { return client_idSpecified; }
        private void Resetclient_id() { client_idSpecified = false; }

        private string _client_name;
        [ProtoMember(4, IsRequired = false, Name = @"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string client_name
        {
            get { return _client_name ?? ""; }
            set { _client_name = value; OnPropertyChanged("client_name"); }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool client_nameSpecified { get { return _client_name != null; } set { if (value == (_client_name == null)) _client_name = value ? client_name : (string)null; } }
        private bool ShouldSerializeclient_name() { return client_nameSpecified; }
        private void Resetclient_name() { client_nameSpecified = false; }

        /// <summary>
        /// Message-typed, so presence is null versus non-null with no Specified flag; DefaultValue
        /// null marks null as the default.
        /// </summary>
        private Pb.CmnSys.ExternalNotifier.NotificationCfg _cfg;
        [ProtoMember(5, IsRequired = false, Name = @"cfg", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue((string)null)]
        public Pb.CmnSys.ExternalNotifier.NotificationCfg cfg
        {
            get { return _cfg; }
            set { _cfg = value; OnPropertyChanged("cfg"); }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"SendCentralStationTestMessageRsp")]
    public class SendCentralStationTestMessageRsp : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// The response's only declared field, a Gid message at tag 1, left off the wire while it
        /// is null.
        /// </summary>
        private Pb.CmnSys.Gid _server_gid;
        [ProtoMember(1, IsRequired = false, Name = @"server_gid", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue((string)null)]
        public Pb.CmnSys.Gid server_gid
        {
            get { return _server_gid; }
            set { _server_gid = value; OnPropertyChanged("server_gid"); }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Unknown fields from the peer are stored here and written back when the object is
        /// serialized again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
