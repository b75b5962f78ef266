/*
 * Holds one settings-change event message for protobuf-net with eight fields (tags 1 to 8) and
 * raises INotifyPropertyChanged from each value setter. Nullable backing fields with Specified
 * flags and name-matched ShouldSerialize/Reset methods make sure only fields that were set are
 * written. client_id and client_ip are present whenever non-null. changed_values_list is a
 * repeated field filled in place. The tag layout differs from EventUserSettingServer: here
 * changed_values_list is tag 7 and client_ip tag 8, so data cannot be read across the two types by
 * field number.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Pb.CmnSys.Events
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventUserSettingSite")]
    public class EventUserSettingSite : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// An absent id reads as 0; user_idSpecified tells the two apart. Written as fixed32.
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
            // With _user_id null, setting true stores 0 and makes the field present; setting false
            // on a present id sets it back to null. Neither case raises PropertyChanged.
            set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net finds this method and Resetuser_id by their names, so they must keep the
        /// exact field name as a suffix.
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
        /// Absent means null here; no flag exists for it.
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
            // An absent key reads as an empty string; param_description_keySpecified is the only
            // way to see whether one was sent.
            get { return _param_description_key ?? ""; }
            set { _param_description_key = value; OnPropertyChanged("param_description_key"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool param_description_keySpecified
        {
            get { return _param_description_key != null; }
            // Turning the flag on for an absent key stores "" and marks it present, so an empty
            // string is then written under tag 5.
            set { if (value == (_param_description_key == null)) _param_description_key = value ? this.param_description_key : (string)null; }
        }
        private bool ShouldSerializeparam_description_key() { return param_description_keySpecified; }
        private void Resetparam_description_key() { param_description_keySpecified = false; }

        private byte[] _user_uuid;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] user_uuid
        {
            // An absent array reads as null; assigning any array, including an empty one, makes it
            // present.
            get { return _user_uuid ?? null; }
            set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_uuidSpecified
        {
            get { return _user_uuid != null; }
            set { if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : default(byte[]); }
        }
        private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
        private void Resetuser_uuid() { user_uuidSpecified = false; }

        /// <summary>
        /// Never null and never replaced. Deserializing tag 7 appends entries to this instance, and
        /// list edits raise no PropertyChanged.
        /// </summary>
        private readonly List<AuditValueTrackingEntry> _changed_values_list = new List<AuditValueTrackingEntry>();
        [global::ProtoBuf.ProtoMember(7, Name = @"changed_values_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AuditValueTrackingEntry> changed_values_list
        {
            get { return _changed_values_list; }
        }

        /// <summary>
        /// No Specified flag; a null address is absent and is skipped on write.
        /// </summary>
        private Pb.Net.AddrIp _client_ip;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Net.AddrIp client_ip
        {
            get { return _client_ip; }
            set { _client_ip = value; OnPropertyChanged("client_ip"); }
        }

        /// <summary>
        /// Stores fields with unknown tags so they are written back on serialize; it is created
        /// lazily when requested with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Takes a local copy of the delegate so a handler removed between the null check and
            // the call does not throw.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
