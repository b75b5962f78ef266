/*
 * Holds one successful user cluster merge as a protobuf-net message with nine optional members,
 * tagged 1 to 9, each backed by a field in which null means absent. Apart from client_ip, every
 * member has a property, an XxxSpecified flag and private ShouldSerializeXxx and ResetXxx methods
 * that share one field, so setting, clearing and testing presence all go through it. The members
 * match EventUserClusterMergeFail's except that error is missing, which moves cluster_name and
 * every later member one tag lower. Property setters raise PropertyChanged, and unknown tags read
 * from the wire are kept in an extension object.
 */
namespace Pb.CmnSys.Events {
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"EventUserClusterMergeSuccess")]
    public class EventUserClusterMergeSuccess : global::ProtoBuf.IExtensible, INotifyPropertyChanged {
        /// <summary>
        /// Null means not set or not received; the getter hands out this same array, not a copy, so
        /// callers share its bytes.
        /// </summary>
        private byte[] _user_id;
        private string _user_name;
        private byte[] _client_id;
        private string _client_name;
        private byte[] _server_id;
        private string _cluster_name;
        private byte[] _user_uuid;
        private global::Pb.Net.AddrIp _client_ip;
        private string _merge_server_name;
        /// <summary>
        /// Leaves every field null, so a new instance has no member specified and serializes to an
        /// empty message.
        /// </summary>
        public EventUserClusterMergeSuccess() {
        }
        
        /// <summary>
        /// Members are matched by tag number, not name, so the numbers here must agree with
        /// whatever reads or writes this message.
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
                // Raised on every assignment, including an unchanged value or null, because
                // nothing compares old and new.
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
                // Acts only when the requested state differs from the current one; setting false
                // on a present value nulls it, and no PropertyChanged is raised because the field
                // is written directly.
                if ((value == (this._user_id == null))) {
                    this._user_id = value ? this.user_id : null;
                }
            }
        }
        
        /// <summary>
        /// Picked up by name through the ShouldSerialize pattern, so an absent member is skipped on
        /// write.
        /// </summary>
        private bool ShouldSerializeuser_id() {
            return this.user_idSpecified;
        }
        
        /// <summary>
        /// Reset pattern hook that nulls the field by clearing the flag.
        /// </summary>
        private void Resetuser_id() {
            this.user_idSpecified = false;
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=false, Name=@"user_name", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string user_name {
            get {
                // Absent reads as "", so unset and empty can only be told apart through
                // user_nameSpecified.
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
                    // Turning the flag on for an unset name stores "", after which tag 2 is
                    // written as an empty string; turning it off stores null.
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
                // Reads "" when absent; client_nameSpecified tells an absent name from an empty
                // one.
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
        /// Tag 6 here but tag 7 in EventUserClusterMergeFail, where tag 6 is the ZigZag error; the
        /// two payloads are not interchangeable.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired=false, Name=@"cluster_name", DataFormat=global::ProtoBuf.DataFormat.Default)]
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
                    // Flag true on an unset name stores "" so tag 6 is written empty; false
                    // returns the member to absent.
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
        
        /// <summary>
        /// Tag 7 here, one lower than in the failure event, because of the missing error member.
        /// </summary>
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
        /// Nested message with no presence flag: null is its absent state, and DefaultValue(null)
        /// marks null as the default, so nothing is written for it.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired=false, Name=@"client_ip", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.Net.AddrIp client_ip {
            get {
                // Returns the stored object, so edits made through it change this event without
                // raising PropertyChanged.
                return this._client_ip;
            }
            set {
                this._client_ip = value;
                this.OnPropertyChanged("client_ip");
            }
        }
        
        /// <summary>
        /// Tag 9 is the highest number in this message; reads "" when absent, like the other
        /// strings.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired=false, Name=@"merge_server_name", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string merge_server_name {
            get {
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
                    // Flag true on an unset value stores "", false nulls it; asking for the
                    // current state changes nothing.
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
        /// Takes a local copy of the delegate before testing it so that a concurrent unsubscribe
        /// cannot null it between the test and the call.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Filled while reading with tags this contract does not define, so re-serializing passes
        /// them through.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// Delegates to Extensible.GetExtensionObject, which creates the store only when
        /// createIfMissing is true and may otherwise return null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
