/*
 * Defines the request and reply messages exchanged before a join, as protobuf-net contracts. The
 * request may carry a nested SRP parameter message and an unsigned member type. The reply may
 * carry a token, a repeated member list, a license class, an acceptance flag and a cluster name.
 * Each optional field is kept in a nullable or reference backing field where null means absent,
 * and its Specified, ShouldSerialize and Reset members all read or clear that one field. Every
 * setter raises PropertyChanged, and unknown wire fields go to a per-instance extension object.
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
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetJoinPrerequisitesReq")]
    public class GetJoinPrerequisitesReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private Pb.Net.SrpParams _ephemeral_srp_verifier;
        /// <summary>
        /// Null means the nested message is absent and is left off the wire. The setter stores the
        /// given reference and raises the change event even when that reference is null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ephemeral_srp_verifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string) null)]
        public Pb.Net.SrpParams ephemeral_srp_verifier
        {
            get { return _ephemeral_srp_verifier; }
            set
            {
                _ephemeral_srp_verifier = value;
                OnPropertyChanged(nameof(ephemeral_srp_verifier));
            }
        }


        /// <summary>
        /// Nullable so that an unset value can be told apart from an explicit 0, which the getter
        /// hides by returning 0 for both.
        /// </summary>
        private uint? _member_type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"member_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            // Changes the field only when the requested state differs from the current one. With
            // the field null, setting true stores the getter's 0, so the value becomes present as
            // 0. With the field set to 7, setting false clears it to null. Any other call does
            // nothing, and none of these branches raise PropertyChanged.
            set { if (value == (this._member_type == null)) this._member_type = value ? this.member_type : (uint?) null; }
        }
        /// <summary>
        /// Named to match the ShouldSerialize and Reset patterns that protobuf-net and the
        /// component model look up by reflection, so the field is written only while present and a
        /// reset makes it absent.
        /// </summary>
        private bool ShouldSerializemember_type() => member_typeSpecified;
        private void Resetmember_type() => member_typeSpecified = false;
        
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached; being virtual, it lets a subclass
        /// observe every property change.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null) PropertyChanged(this,
                new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Explicit implementation through which protobuf-net reaches the extension object. The
        /// helper creates the object on first need when createIfMissing is true and otherwise may
        /// return null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private global::ProtoBuf.IExtension extensionObject;
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetJoinPrerequisitesRsp")]
    public class GetJoinPrerequisitesRsp : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// The setter keeps the caller's array reference and the getter returns it, so changes made
        /// to the array after assignment show up in what is serialized.
        /// </summary>
        private byte[] _cluster_token;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cluster_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
        /// Getter-only and initialized here, so it is never null. Decoded members are appended to
        /// this instance, and the field has no Specified flag because an empty list simply writes
        /// nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnSys.ClusterMgmt.MemberInfo> _members = new global::System.Collections.Generic.List<Pb.CmnSys.ClusterMgmt.MemberInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"members", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnSys.ClusterMgmt.MemberInfo> members
        {
            get { return _members; }
        }
  

        private uint? _license_class;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"license_class", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint license_class
        {
            get { return _license_class ?? default(uint); }
            set
            {
                _license_class = value;
                OnPropertyChanged(nameof(license_class));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool license_classSpecified
        {
            get { return this._license_class != null; }
            set { if (value == (this._license_class == null)) this._license_class = value ? this.license_class : (uint?) null; }
        }
        private bool ShouldSerializelicense_class() => license_classSpecified;
        private void Resetlicense_class() => license_classSpecified = false;

        /// <summary>
        /// Nullable bool so that an absent flag differs from an explicit false, although the getter
        /// returns false for both; check ephemeral_verifier_acceptedSpecified before relying on a
        /// false reading.
        /// </summary>
        private bool? _ephemeral_verifier_accepted;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ephemeral_verifier_accepted", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool ephemeral_verifier_accepted
        {
            get { return _ephemeral_verifier_accepted ?? default(bool); }
            set
            {
                _ephemeral_verifier_accepted = value;
                OnPropertyChanged(nameof(ephemeral_verifier_accepted));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ephemeral_verifier_acceptedSpecified
        {
            get { return this._ephemeral_verifier_accepted != null; }
            set { if (value == (this._ephemeral_verifier_accepted == null)) this._ephemeral_verifier_accepted = value ? this.ephemeral_verifier_accepted : (bool?) null; }
        }
        private bool ShouldSerializeephemeral_verifier_accepted() => ephemeral_verifier_acceptedSpecified;
        private void Resetephemeral_verifier_accepted() => ephemeral_verifier_acceptedSpecified = false;

        private string _cluster_name;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cluster_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string cluster_name
        {
            // Reads as an empty string when unset while cluster_nameSpecified still reports false,
            // so an unset name and a present empty one look the same through this getter.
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
        

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null) PropertyChanged(this,
                new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;
    }
}
