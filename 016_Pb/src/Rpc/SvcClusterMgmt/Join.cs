/*
 * Defines the join request and reply messages as protobuf-net contracts. The request holds twelve
 * fields: byte-array identifiers and tokens, a repeated member list, a member type, a license
 * class, a repeated endpoint list, two names and a health-check flag. The reply holds one flag.
 * Each optional field is stored as a nullable or reference backing value where null means absent,
 * and its Specified property plus the private ShouldSerialize and Reset methods all work off that
 * value, so the wire form includes only fields that were set. Unknown fields are preserved in a
 * per-instance extension object.
 */
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.IO;
using global::System.Runtime.Serialization;
using global::System.Xml.Serialization;
using global::ProtoBuf;
using global::Pb.CmnSys.ClusterMgmt;
using global::Pb.Net;
namespace Pb.Rpc.SvcClusterMgmt
{
    
    /// <summary>
    /// Field numbers 1 to 12 are the wire contract with peers. New fields need unused numbers, and
    /// changing an existing number makes old messages decode into the wrong property.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JoinReq")]
    public class JoinReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Stored and returned by reference with no copy, so the array that was assigned is the one
        /// serialized.
        /// </summary>
        private byte[] _cluster_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cluster_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] cluster_id
        {
            get { return _cluster_id; }
            set
            {
                _cluster_id = value;
                OnPropertyChanged(nameof(cluster_id));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cluster_idSpecified
        {
            get { return this._cluster_id != null; }
            // Moves between present and absent only when asked for the other state. Setting true
            // while the array is null leaves it null, because the getter it copies returns that
            // same null, so a byte field becomes present only by assigning an array.
            set { if (value == (this._cluster_id == null)) this._cluster_id = value ? this.cluster_id : (byte[]) null; }
        }
        private bool ShouldSerializecluster_id() => cluster_idSpecified;
        private void Resetcluster_id() => cluster_idSpecified = false;
        

        /// <summary>
        /// Follows the same present-when-non-null rule as cluster_id; an empty array is non-null
        /// and therefore counts as present.
        /// </summary>
        private byte[] _cluster_token;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cluster_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] cluster_token
        {
            get { return _cluster_token; }
            set
            {
                _cluster_token = value;
                OnPropertyChanged(nameof(cluster_token));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cluster_tokenSpecified
        {
            get { return this._cluster_token != null; }
            set { if (value == (this._cluster_token == null)) this._cluster_token = value ? this.cluster_token : (byte[]) null; }
        }
        private bool ShouldSerializecluster_token() => cluster_tokenSpecified;
        private void Resetcluster_token() => cluster_tokenSpecified = false;
        

        /// <summary>
        /// Never null and without a setter, so callers fill it with Add. Protobuf-net appends each
        /// decoded MemberInfo to this list, and an absent field leaves it empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnSys.ClusterMgmt.MemberInfo> _members = new global::System.Collections.Generic.List<Pb.CmnSys.ClusterMgmt.MemberInfo>();
        [global::ProtoBuf.ProtoMember(3, Name=@"members", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnSys.ClusterMgmt.MemberInfo> members
        {
            get { return _members; }
        }

        /// <summary>
        /// Another optional byte field under the same present-when-non-null scheme; leaving it null
        /// omits field 4 from the message.
        /// </summary>
        private byte[] _server_id;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] server_id
        {
            get { return _server_id; }
            set
            {
                _server_id = value;
                OnPropertyChanged(nameof(server_id));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool server_idSpecified
        {
            get { return this._server_id != null; }
            set { if (value == (this._server_id == null)) this._server_id = value ? this.server_id : (byte[]) null; }
        }
        private bool ShouldSerializeserver_id() => server_idSpecified;
        private void Resetserver_id() => server_idSpecified = false;
        
        private byte[] _user_session_token;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"user_session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] user_session_token
        {
            get { return _user_session_token; }
            set
            {
                _user_session_token = value;
                OnPropertyChanged(nameof(user_session_token));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool user_session_tokenSpecified
        {
            get { return this._user_session_token != null; }
            set { if (value == (this._user_session_token == null)) this._user_session_token = value ? this.user_session_token : (byte[]) null; }
        }
        private bool ShouldSerializeuser_session_token() => user_session_tokenSpecified;
        private void Resetuser_session_token() => user_session_tokenSpecified = false;
        
        /// <summary>
        /// Nullable so that an absent type can be told apart from an explicit 0, which the getter
        /// cannot show because it returns 0 for both.
        /// </summary>
        private uint? _member_type;
        /// <summary>
        /// TwosComplement encodes the unsigned value as an ordinary varint rather than a zigzag
        /// one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"member_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint member_type
        {
            get { return _member_type ?? default(uint); }
            set
            {
                _member_type = value;
                OnPropertyChanged(nameof(member_type));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool member_typeSpecified
        {
            get { return this._member_type != null; }
            // With the field null, setting true stores 0 and makes it present. With the field
            // holding 3, setting true does nothing and setting false clears it. No branch raises
            // PropertyChanged.
            set { if (value == (this._member_type == null)) this._member_type = value ? this.member_type : (uint?) null; }
        }
        /// <summary>
        /// Matched by name by protobuf-net and the component model, so the field is written only
        /// while present and Reset returns it to absent.
        /// </summary>
        private bool ShouldSerializemember_type() => member_typeSpecified;
        private void Resetmember_type() => member_typeSpecified = false;
        
        private uint? _cluster_license_class;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"cluster_license_class", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint cluster_license_class
        {
            // Returns 0 whether the class was never set or was sent as 0; use
            // cluster_license_classSpecified to tell these apart.
            get { return _cluster_license_class ?? default(uint); }
            set
            {
                _cluster_license_class = value;
                OnPropertyChanged(nameof(cluster_license_class));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cluster_license_classSpecified
        {
            get { return this._cluster_license_class != null; }
            set { if (value == (this._cluster_license_class == null)) this._cluster_license_class = value ? this.cluster_license_class : (uint?) null; }
        }
        private bool ShouldSerializecluster_license_class() => cluster_license_classSpecified;
        private void Resetcluster_license_class() => cluster_license_classSpecified = false;
        
        /// <summary>
        /// Same getter-only rule as members: entries are appended during decoding, the list is
        /// never replaced, and it stays empty when the field is absent.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.Net.MetaEndpointStr> _cluster_endpoints = new global::System.Collections.Generic.List<Pb.Net.MetaEndpointStr>();
        [global::ProtoBuf.ProtoMember(8, Name=@"cluster_endpoints", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.Net.MetaEndpointStr> cluster_endpoints
        {
            get { return _cluster_endpoints; }
        }
        

        /// <summary>
        /// Field 9 is written only after an array has been assigned; clearing srp_tokenSpecified
        /// drops the reference and the stored bytes with it.
        /// </summary>
        private byte[] _srp_token;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"srp_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] srp_token
        {
            get { return _srp_token; }
            set
            {
                _srp_token = value;
                OnPropertyChanged(nameof(srp_token));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool srp_tokenSpecified
        {
            get { return this._srp_token != null; }
            set { if (value == (this._srp_token == null)) this._srp_token = value ? this.srp_token : (byte[]) null; }
        }
        private bool ShouldSerializesrp_token() => srp_tokenSpecified;
        private void Resetsrp_token() => srp_tokenSpecified = false;
        
        private string _cluster_name;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"cluster_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string cluster_name
        {
            // An unset name reads as an empty string through this getter while
            // cluster_nameSpecified stays false.
            get { return _cluster_name ?? ""; }
            set
            {
                _cluster_name = value;
                OnPropertyChanged(nameof(cluster_name));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cluster_nameSpecified
        {
            get { return this._cluster_name != null; }
            set { if (value == (this._cluster_name == null)) this._cluster_name = value ? this.cluster_name : (string) null; }
        }
        private bool ShouldSerializecluster_name() => cluster_nameSpecified;
        private void Resetcluster_name() => cluster_nameSpecified = false;
        

        /// <summary>
        /// Behaves like cluster_name: the getter substitutes an empty string for null, and presence
        /// is judged only from the backing field.
        /// </summary>
        private string _rank_name;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"rank_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string rank_name
        {
            get { return _rank_name ?? ""; }
            set
            {
                _rank_name = value;
                OnPropertyChanged(nameof(rank_name));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool rank_nameSpecified
        {
            get { return this._rank_name != null; }
            set { if (value == (this._rank_name == null)) this._rank_name = value ? this.rank_name : (string) null; }
        }
        private bool ShouldSerializerank_name() => rank_nameSpecified;
        private void Resetrank_name() => rank_nameSpecified = false;
        
        /// <summary>
        /// Nullable so that an unset flag is left off the wire. The getter reads it as false, the
        /// same as an explicit false, so check skip_cluster_health_checkSpecified to see whether it
        /// was sent.
        /// </summary>
        private bool? _skip_cluster_health_check;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"skip_cluster_health_check", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool skip_cluster_health_check
        {
            get { return _skip_cluster_health_check ?? default(bool); }
            set
            {
                // Raises PropertyChanged on every assignment, even when the value does not change.
                _skip_cluster_health_check = value;
                OnPropertyChanged(nameof(skip_cluster_health_check));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool skip_cluster_health_checkSpecified
        {
            get { return this._skip_cluster_health_check != null; }
            set { if (value == (this._skip_cluster_health_check == null)) this._skip_cluster_health_check = value ? this.skip_cluster_health_check : (bool?) null; }
        }
        private bool ShouldSerializeskip_cluster_health_check() => skip_cluster_health_checkSpecified;
        private void Resetskip_cluster_health_check() => skip_cluster_health_checkSpecified = false;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Invokes handlers only when at least one is attached; every property setter in this class
        /// routes through here.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null) PropertyChanged(this,
                new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Lets protobuf-net keep fields this contract does not declare; the extension object is
        /// created on demand when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;
    }

    /// <summary>
    /// Reply with a single optional flag; an unset flag and an explicit false both read as false
    /// through last_server_left.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JoinRsp")]
    public class JoinRsp : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private bool? _last_server_left;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"last_server_left", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool last_server_left
        {
            get { return _last_server_left ?? default(bool); }
            set
            {
                _last_server_left = value;
                OnPropertyChanged(nameof(last_server_left));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool last_server_leftSpecified
        {
            // Same rule as the request's flags: switching to true on an unset value stores false
            // and makes it present, while switching to false clears it.
            get { return this._last_server_left != null; }
            set { if (value == (this._last_server_left == null)) this._last_server_left = value ? this.last_server_left : (bool?) null; }
        }
        private bool ShouldSerializelast_server_left() => last_server_leftSpecified;
        private void Resetlast_server_left() => last_server_leftSpecified = false;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null) PropertyChanged(this,
                new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Explicit interface member, so it can be reached only through an IExtensible reference,
        /// not on JoinRsp itself.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;
    }
}
