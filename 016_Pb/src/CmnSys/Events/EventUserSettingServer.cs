/*
 * Holds one settings-change event message for protobuf-net with ten fields (tags 1 to 10) and
 * raises INotifyPropertyChanged from each value setter. Scalar, string and byte-array fields use
 * nullable backing fields, where null means absent. Each has a Specified flag and name-matched
 * ShouldSerialize/Reset methods, so protobuf-net writes only what was set. The two object fields,
 * client_id and client_ip, are present when non-null. changed_values_list is a repeated field of
 * AuditValueTrackingEntry items that callers fill in place. Unknown tags are kept in an extension
 * object for round trips.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Pb.CmnSys.Events
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventUserSettingServer")]
    public class EventUserSettingServer : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Absent reads as 0 through the getter; only user_idSpecified distinguishes that from an
        /// explicit 0. FixedSize encodes it as fixed32 (always 4 bytes).
        /// </summary>
        private uint? _user_id;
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
            // Only a change of state does anything. Setting true on an absent id stores the
            // getter's 0 and marks it present, while setting false clears it to null. No
            // PropertyChanged is raised either way.
            set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
        }
        /// <summary>
        /// Looked up by name by protobuf-net: this gates writing tag 1, and Resetuser_id clears the
        /// value.
        /// </summary>
        private bool ShouldSerializeuser_id() { return user_idSpecified; }
        private void Resetuser_id() { user_idSpecified = false; }

        private string _user_name;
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
        /// Has no Specified flag; a null reference is both absent and the declared default.
        /// </summary>
        private Pb.Legacy.Eagle.Uuid _client_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid client_id
        {
            get { return _client_id; }
            set { _client_id = value; OnPropertyChanged("client_id"); }
        }

        private string _client_name;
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

        private string _param_description_key;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"param_description_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string param_description_key
        {
            // Absent reads as an empty string, but an explicitly assigned "" is still present and
            // gets written, because presence tracks the null field, not the text.
            get { return _param_description_key ?? ""; }
            set { _param_description_key = value; OnPropertyChanged("param_description_key"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool param_description_keySpecified
        {
            get { return _param_description_key != null; }
            set { if (value == (_param_description_key == null)) _param_description_key = value ? this.param_description_key : (string)null; }
        }
        private bool ShouldSerializeparam_description_key() { return param_description_keySpecified; }
        private void Resetparam_description_key() { param_description_keySpecified = false; }

        private byte[] _user_uuid;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] user_uuid
        {
            // An absent array reads as null, not as an empty array.
            get { return _user_uuid ?? null; }
            set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_uuidSpecified
        {
            get { return _user_uuid != null; }
            // An array becomes present by assigning it to user_uuid; false resets the field to
            // null.
            set { if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : default(byte[]); }
        }
        private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
        private void Resetuser_uuid() { user_uuidSpecified = false; }

        private Pb.Net.AddrIp _client_ip;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Net.AddrIp client_ip
        {
            get { return _client_ip; }
            set { _client_ip = value; OnPropertyChanged("client_ip"); }
        }

        /// <summary>
        /// The readonly field means the list is never null and is never replaced. protobuf-net
        /// reads tag 8 by adding entries to this same instance. Adding or removing entries raises
        /// no PropertyChanged. An empty list writes nothing, and it has no Specified flag because
        /// emptiness already means absent.
        /// </summary>
        private readonly List<AuditValueTrackingEntry> _changed_values_list = new List<AuditValueTrackingEntry>();
        [global::ProtoBuf.ProtoMember(8, Name = @"changed_values_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AuditValueTrackingEntry> changed_values_list
        {
            get { return _changed_values_list; }
        }

        private byte[] _server_uuid;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"server_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] server_uuid
        {
            // Same presence rule as user_uuid: null means absent, and any assigned array, even an
            // empty one, is written.
            get { return _server_uuid ?? null; }
            set { _server_uuid = value; OnPropertyChanged("server_uuid"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool server_uuidSpecified
        {
            get { return _server_uuid != null; }
            // Setting false drops the stored bytes; to make the field present, assign to
            // server_uuid.
            set { if (value == (_server_uuid == null)) _server_uuid = value ? this.server_uuid : default(byte[]); }
        }
        private bool ShouldSerializeserver_uuid() { return server_uuidSpecified; }
        private void Resetserver_uuid() { server_uuidSpecified = false; }

        private byte[] _cluster_uuid;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"cluster_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] cluster_uuid
        {
            get { return _cluster_uuid ?? null; }
            set { _cluster_uuid = value; OnPropertyChanged("cluster_uuid"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cluster_uuidSpecified
        {
            get { return _cluster_uuid != null; }
            // Clearing here sets _cluster_uuid to null, so ShouldSerializecluster_uuid then
            // returns false and tag 10 is omitted.
            set { if (value == (_cluster_uuid == null)) _cluster_uuid = value ? this.cluster_uuid : default(byte[]); }
        }
        private bool ShouldSerializecluster_uuid() { return cluster_uuidSpecified; }
        private void Resetcluster_uuid() { cluster_uuidSpecified = false; }

        /// <summary>
        /// Holds unknown-tag data so it is written back out unchanged; it stays null until
        /// something asks with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Virtual so a subclass can add work on every property change; an override that skips the
        /// base call stops the event for all properties.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            // Reading PropertyChanged once into a local keeps the check and the call on the same
            // delegate even if handlers change concurrently.
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
