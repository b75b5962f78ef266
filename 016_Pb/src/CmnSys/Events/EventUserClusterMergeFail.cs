/*
 * Holds one failed user cluster merge as a protobuf-net message with ten optional members, tagged
 * 1 to 10, each backed by a field in which null means absent. Every member except client_ip pairs
 * its property with an XxxSpecified flag and private ShouldSerializeXxx and ResetXxx methods, all
 * reading or writing that one field, so presence is decided in a single place. Property setters
 * raise PropertyChanged with the member's name, while the flag setters change the field without
 * raising it. Fields this contract does not define, met while reading, are kept in an extension
 * object so a later write carries them on.
 */
namespace Pb.CmnSys.Events {
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The contract name is the message name protobuf-net uses for this type; the wire data itself
    /// holds only tag numbers and values, never this name or the member names.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"EventUserClusterMergeFail")]
    public class EventUserClusterMergeFail : global::ProtoBuf.IExtensible, INotifyPropertyChanged {
        /// <summary>
        /// Null means not set or not received; the getter returns the stored array itself, so a
        /// caller changing its bytes changes this event too.
        /// </summary>
        private byte[] _user_id;
        private string _user_name;
        private byte[] _client_id;
        private string _client_name;
        private byte[] _server_id;
        /// <summary>
        /// Nullable so that an explicit 0 can be told apart from an absent error; the int getter
        /// folds both to 0.
        /// </summary>
        private int? _error;
        private string _cluster_name;
        private byte[] _user_uuid;
        private global::Pb.Net.AddrIp _client_ip;
        private string _merge_server_name;
        /// <summary>
        /// Leaves every field null, so a fresh instance reports no member as specified and writes
        /// an empty message.
        /// </summary>
        public EventUserClusterMergeFail() {
        }
        
        /// <summary>
        /// Tag 1 with Default format writes the bytes length-prefixed; readers match members by tag
        /// number, so renumbering breaks every payload already written with the old numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=false, Name=@"user_id", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public byte[] user_id {
            get {
                byte[] returnValue = this._user_id;
                if ((returnValue == null)) {
                    returnValue = null;
                }
                return returnValue;
            }
            set {
                this._user_id = value;
                // Raised on every assignment, including null or an unchanged value, because the
                // setter does not compare old and new.
                this.OnPropertyChanged("user_id");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_idSpecified {
            get {
                return (this._user_id != null);
            }
            set {
                // Acts only when the requested state differs from the current one: with _user_id
                // set, value false passes the test and the field is nulled; asking for the state
                // it already has does nothing, and no PropertyChanged is raised either way.
                if ((value == (this._user_id == null))) {
                    this._user_id = value ? this.user_id : null;
                }
            }
        }
        
        /// <summary>
        /// Found by name through the ShouldSerialize pattern, letting serializers and designers
        /// skip the member whenever the flag is false.
        /// </summary>
        private bool ShouldSerializeuser_id() {
            return this.user_idSpecified;
        }
        
        /// <summary>
        /// Reset pattern hook: clearing the flag nulls the field and returns the member to absent.
        /// </summary>
        private void Resetuser_id() {
            this.user_idSpecified = false;
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=false, Name=@"user_name", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string user_name {
            get {
                // An absent name reads as "", so code that must tell unset from empty has to check
                // user_nameSpecified instead.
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
                    // Turning the flag on for an unset name stores the getter's "" result; a fresh
                    // instance given user_nameSpecified = true then writes tag 2 as an empty
                    // string.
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
        
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired=false, Name=@"server_id", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public byte[] server_id {
            get {
                byte[] returnValue = this._server_id;
                if ((returnValue == null)) {
                    returnValue = null;
                }
                return returnValue;
            }
            set {
                this._server_id = value;
                this.OnPropertyChanged("server_id");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool server_idSpecified {
            get {
                return (this._server_id != null);
            }
            set {
                if ((value == (this._server_id == null))) {
                    this._server_id = value ? this.server_id : null;
                }
            }
        }
        
        private bool ShouldSerializeserver_id() {
            return this.server_idSpecified;
        }
        
        private void Resetserver_id() {
            this.server_idSpecified = false;
        }
        
        /// <summary>
        /// ZigZag maps signed values so that small negatives stay short, 0 to 0, -1 to 1, 1 to 2,
        /// -2 to 3, and writes the result as a varint, so -1 takes one byte instead of the ten a
        /// plain negative int32 varint takes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired=false, Name=@"error", DataFormat=global::ProtoBuf.DataFormat.ZigZag)]
        public int error {
            get {
                // Reads 0 when absent; errorSpecified is the only way to tell an explicit 0 from
                // no value.
                return ((int)(this._error ?? 0));
            }
            set {
                this._error = value;
                this.OnPropertyChanged("error");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified {
            get {
                return (this._error != null);
            }
            set {
                if ((value == (this._error == null))) {
                    // Setting the flag true on an unset error stores 0, so tag 6 is then written
                    // with value 0; setting it false drops the value back to null.
                    this._error = value ? this.error : ((int?)(null));
                }
            }
        }
        
        private bool ShouldSerializeerror() {
            return this.errorSpecified;
        }
        
        private void Reseterror() {
            this.errorSpecified = false;
        }
        
        /// <summary>
        /// Tag 7 here, while EventUserClusterMergeSuccess, which has no error member, gives
        /// cluster_name tag 6, so a payload of one type cannot be read as the other.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired=false, Name=@"cluster_name", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string cluster_name {
            get {
                return this._cluster_name ?? "";
            }
            set {
                this._cluster_name = value;
                this.OnPropertyChanged("cluster_name");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool cluster_nameSpecified {
            get {
                return (this._cluster_name != null);
            }
            set {
                if ((value == (this._cluster_name == null))) {
                    this._cluster_name = value ? this.cluster_name : null;
                }
            }
        }
        
        private bool ShouldSerializecluster_name() {
            return this.cluster_nameSpecified;
        }
        
        private void Resetcluster_name() {
            this.cluster_nameSpecified = false;
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired=false, Name=@"user_uuid", DataFormat=global::ProtoBuf.DataFormat.Default)]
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
        /// A nested message with no Specified flag: null is its absent state, and
        /// DefaultValue(null) marks null as the default, so a null client_ip is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired=false, Name=@"client_ip", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Net.AddrIp client_ip {
            get {
                // Returns the stored instance, so changes made through it alter this event without
                // raising PropertyChanged here.
                return this._client_ip;
            }
            set {
                this._client_ip = value;
                this.OnPropertyChanged("client_ip");
            }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired=false, Name=@"merge_server_name", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string merge_server_name {
            get {
                // Reads "" when absent, like the other string members; merge_server_nameSpecified
                // tells the two cases apart.
                return this._merge_server_name ?? "";
            }
            set {
                this._merge_server_name = value;
                this.OnPropertyChanged("merge_server_name");
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool merge_server_nameSpecified {
            get {
                return (this._merge_server_name != null);
            }
            set {
                if ((value == (this._merge_server_name == null))) {
                    this._merge_server_name = value ? this.merge_server_name : null;
                }
            }
        }
        
        private bool ShouldSerializemerge_server_name() {
            return this.merge_server_nameSpecified;
        }
        
        private void Resetmerge_server_name() {
            this.merge_server_nameSpecified = false;
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Copies the delegate to a local before the null test so that a handler removed on another
        /// thread between test and call cannot leave a null to invoke; virtual so a subclass can
        /// hook every property change.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Holds data for tags this contract does not define, filled while reading; it stays null
        /// until protobuf-net asks for it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// Explicit IExtensible member: Extensible.GetExtensionObject builds the store in
        /// extensionObject only when createIfMissing is true and otherwise returns whatever is
        /// there, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
