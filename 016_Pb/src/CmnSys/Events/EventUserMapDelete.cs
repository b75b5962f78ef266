/*
 * Holds one user map deletion as a protobuf-net message with eight optional members, tagged 1 to
 * 8, each backed by a field in which null means absent. Its tags, types and formats match
 * EventUserMapCreate's member for member, so nothing in a payload says which of the two it is.
 * Scalar and string members pair a property with an XxxSpecified flag and private
 * ShouldSerializeXxx and ResetXxx methods over one shared field, while map_gid and client_ip use
 * null alone for absent. Property setters raise PropertyChanged; unknown tags are kept in an
 * extension object.
 */
namespace Pb.CmnSys.Events {
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"EventUserMapDelete")]
    public class EventUserMapDelete : global::ProtoBuf.IExtensible, INotifyPropertyChanged {
        /// <summary>
        /// Nullable so an explicit 0 can be told apart from absent; the uint getter returns 0
        /// either way.
        /// </summary>
        private uint? _user_id;
        private string _user_name;
        private byte[] _client_id;
        private string _client_name;
        private global::Pb.CmnSys.Gid _map_gid;
        private string _map_name;
        private byte[] _user_uuid;
        private global::Pb.Net.AddrIp _client_ip;
        /// <summary>
        /// All fields start null, so a new instance is an empty message.
        /// </summary>
        public EventUserMapDelete() {
        }
        
        /// <summary>
        /// Written as four fixed bytes regardless of value; a varint would use 1 byte for 5, but
        /// FixedSize still uses 4.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=false, Name=@"user_id", DataFormat=global::ProtoBuf.DataFormat.FixedSize)]
        public uint user_id {
            get {
                return ((uint)(this._user_id ?? ((uint)(0))));
            }
            set {
                this._user_id = value;
                // Raised on every assignment, even when the value is unchanged.
                this.OnPropertyChanged("user_id");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_idSpecified {
            get {
                // Non-null field means present; any assignment through user_id makes this true.
                return (this._user_id != null);
            }
            set {
                if ((value == (this._user_id == null))) {
                    // Flag true on an unset id stores 0, which then goes out as four zero bytes;
                    // false nulls the field; no PropertyChanged is raised.
                    this._user_id = value ? this.user_id : ((uint?)(null));
                }
            }
        }
        
        /// <summary>
        /// Matched by name through the ShouldSerialize pattern so an absent id is left out on
        /// write.
        /// </summary>
        private bool ShouldSerializeuser_id() {
            return this.user_idSpecified;
        }
        
        private void Resetuser_id() {
            this.user_idSpecified = false;
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=false, Name=@"user_name", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string user_name {
            get {
                // Absent reads as ""; check user_nameSpecified to tell unset from empty.
                return this._user_name ?? "";
            }
            set {
                this._user_name = value;
                this.OnPropertyChanged("user_name");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_nameSpecified {
            get {
                return (this._user_name != null);
            }
            set {
                if ((value == (this._user_name == null))) {
                    this._user_name = value ? this.user_name : null;
                }
            }
        }
        
        private bool ShouldSerializeuser_name() {
            return this.user_nameSpecified;
        }
        
        private void Resetuser_name() {
            this.user_nameSpecified = false;
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=false, Name=@"client_id", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public byte[] client_id {
            get {
                // Hands out the stored array, not a copy.
                byte[] returnValue = this._client_id;
                if ((returnValue == null)) {
                    returnValue = null;
                }
                return returnValue;
            }
            set {
                this._client_id = value;
                this.OnPropertyChanged("client_id");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool client_idSpecified {
            get {
                return (this._client_id != null);
            }
            set {
                if ((value == (this._client_id == null))) {
                    this._client_id = value ? this.client_id : null;
                }
            }
        }
        
        private bool ShouldSerializeclient_id() {
            return this.client_idSpecified;
        }
        
        private void Resetclient_id() {
            this.client_idSpecified = false;
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=false, Name=@"client_name", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string client_name {
            get {
                return this._client_name ?? "";
            }
            set {
                this._client_name = value;
                this.OnPropertyChanged("client_name");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool client_nameSpecified {
            get {
                return (this._client_name != null);
            }
            set {
                if ((value == (this._client_name == null))) {
                    this._client_name = value ? this.client_name : null;
                }
            }
        }
        
        private bool ShouldSerializeclient_name() {
            return this.client_nameSpecified;
        }
        
        private void Resetclient_name() {
            this.client_nameSpecified = false;
        }
        
        /// <summary>
        /// Nested map identifier with no Specified flag; DefaultValue(null) marks null as the
        /// default, so a null map_gid is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired=false, Name=@"map_gid", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.Gid map_gid {
            get {
                // Returns the stored object, so edits made through it bypass this class's
                // PropertyChanged.
                return this._map_gid;
            }
            set {
                this._map_gid = value;
                this.OnPropertyChanged("map_gid");
            }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired=false, Name=@"map_name", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string map_name {
            get {
                return this._map_name ?? "";
            }
            set {
                this._map_name = value;
                this.OnPropertyChanged("map_name");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool map_nameSpecified {
            get {
                return (this._map_name != null);
            }
            set {
                if ((value == (this._map_name == null))) {
                    // Flag true on an unset name stores "" and tag 6 is written empty; false
                    // restores absent.
                    this._map_name = value ? this.map_name : null;
                }
            }
        }
        
        private bool ShouldSerializemap_name() {
            return this.map_nameSpecified;
        }
        
        private void Resetmap_name() {
            this.map_nameSpecified = false;
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired=false, Name=@"user_uuid", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public byte[] user_uuid {
            get {
                byte[] returnValue = this._user_uuid;
                if ((returnValue == null)) {
                    returnValue = null;
                }
                return returnValue;
            }
            set {
                this._user_uuid = value;
                this.OnPropertyChanged("user_uuid");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_uuidSpecified {
            get {
                return (this._user_uuid != null);
            }
            set {
                if ((value == (this._user_uuid == null))) {
                    this._user_uuid = value ? this.user_uuid : null;
                }
            }
        }
        
        private bool ShouldSerializeuser_uuid() {
            return this.user_uuidSpecified;
        }
        
        private void Resetuser_uuid() {
            this.user_uuidSpecified = false;
        }
        
        /// <summary>
        /// Null means absent and is not written, as with map_gid.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired=false, Name=@"client_ip", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Net.AddrIp client_ip {
            get {
                return this._client_ip;
            }
            set {
                this._client_ip = value;
                this.OnPropertyChanged("client_ip");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// The local copy keeps a concurrent unsubscribe from turning the invocation into a null
        /// call.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Collects tags this contract does not define while reading, so they survive
        /// re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// Creates the extension store only when createIfMissing is true; otherwise returns the
        /// current one, possibly null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
