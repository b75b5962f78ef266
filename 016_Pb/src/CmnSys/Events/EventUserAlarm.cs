/*
 * Holds one event message for protobuf-net with nine optional fields (tags 1 to 9) and raises
 * INotifyPropertyChanged from every value setter. Scalar, string, enum and byte-array fields each
 * keep a nullable backing field where null means absent. Each of those pairs with a Specified flag
 * plus ShouldSerialize/Reset methods that protobuf-net finds by name, so only present fields are
 * written. The three object-typed fields (client_id, alarm_id, client_ip) have no flag and count
 * as absent when null. Fields with tags this contract does not define are kept in an extension
 * object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace Pb.CmnSys.Events
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EventUserAlarm")]
    public class EventUserAlarm : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means never set or not read from the wire; the getter turns that into 0, so use
        /// user_idSpecified to tell an absent id from a real 0. FixedSize writes it as a 4-byte
        /// fixed32 rather than a varint. The tag number 1 is its wire identity, and changing it
        /// breaks reading earlier data.
        /// </summary>
        private uint? _user_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint user_id
        {
            get { return _user_id ?? default(uint); }
            // Any assignment, 0 included, marks the field present, so it will be written.
            set { _user_id = value; OnPropertyChanged("user_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_idSpecified
        {
            get { return _user_id != null; }
            // Acts only when the flag would change. For example, with _user_id null, setting true
            // makes value == (null == null) hold, so _user_id becomes this.user_id, which is 0.
            // Setting false on a present id clears it to null. Unlike the value setter, this
            // raises no PropertyChanged.
            set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net calls this before writing tag 1 and uses Resetuser_id to clear it; both are
        /// matched by name, so renaming either one loses presence handling.
        /// </summary>
        private bool ShouldSerializeuser_id() { return user_idSpecified; }
        private void Resetuser_id() { user_idSpecified = false; }

        private string _user_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
            // An absent name reads as an empty string, never null.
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
        /// Presence is just a non-null reference; DefaultValue(null) tells serializers that null is
        /// the default to skip.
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

        private DbChangeType? _change_type;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"change_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DbChangeType change_type
        {
            // An absent change type reads as DB_CHANGE_TYPE_UNKNOWN. TwosComplement writes the
            // enum's integer value as a varint.
            get { return _change_type ?? DbChangeType.DB_CHANGE_TYPE_UNKNOWN; }
            set { _change_type = value; OnPropertyChanged("change_type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool change_typeSpecified
        {
            get { return _change_type != null; }
            set { if (value == (_change_type == null)) _change_type = value ? this.change_type : (DbChangeType?)null; }
        }
        private bool ShouldSerializechange_type() { return change_typeSpecified; }
        private void Resetchange_type() { change_typeSpecified = false; }

        private Pb.Legacy.Eagle.Uuid _alarm_id;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"alarm_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid alarm_id
        {
            get { return _alarm_id; }
            set { _alarm_id = value; OnPropertyChanged("alarm_id"); }
        }

        private string _alarm_name;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"alarm_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string alarm_name
        {
            get { return _alarm_name ?? ""; }
            set { _alarm_name = value; OnPropertyChanged("alarm_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool alarm_nameSpecified
        {
            get { return _alarm_name != null; }
            set { if (value == (_alarm_name == null)) _alarm_name = value ? this.alarm_name : (string)null; }
        }
        private bool ShouldSerializealarm_name() { return alarm_nameSpecified; }
        private void Resetalarm_name() { alarm_nameSpecified = false; }

        private byte[] _user_uuid;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] user_uuid
        {
            // The getter returns the field unchanged, so an absent array reads as null rather than
            // empty and callers must check for null.
            get { return _user_uuid ?? null; }
            set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_uuidSpecified
        {
            get { return _user_uuid != null; }
            // To mark this field present, assign an array to user_uuid; setting false clears it to
            // null.
            set { if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : default(byte[]); }
        }
        private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
        private void Resetuser_uuid() { user_uuidSpecified = false; }

        private Pb.Net.AddrIp _client_ip;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Net.AddrIp client_ip
        {
            get { return _client_ip; }
            set { _client_ip = value; OnPropertyChanged("client_ip"); }
        }

        /// <summary>
        /// Keeps fields read from the wire whose tags are unknown here, so they survive a
        /// read-then-write round trip. Extensible.GetExtensionObject creates it on demand when
        /// createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // null check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
