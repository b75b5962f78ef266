/*
 * Defines the request and reply messages for leaving a cluster as protobuf-net contracts. The
 * request has three optional fields: a byte-array cluster id, an unsigned member type and a force
 * flag. Each is stored so that null means absent and is exposed through a value property, a
 * Specified property, and private ShouldSerialize and Reset methods. The reply declares no fields.
 * Both classes raise PropertyChanged from their setters and keep unrecognized wire fields in an
 * extension object.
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
    /// Field numbers 1, 2 and 3 are what peers match on, and a field is written only while its
    /// backing value is non-null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LeaveReq")]
    public class LeaveReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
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
            set { if (value == (this._cluster_id == null)) this._cluster_id = value ? this.cluster_id : (byte[]) null; }
        }
        private bool ShouldSerializecluster_id() => cluster_idSpecified;
        private void Resetcluster_id() => cluster_idSpecified = false;
        
        /// <summary>
        /// Nullable so that an omitted type differs from an explicit 0, although the getter returns
        /// 0 for both.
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
            set { if (value == (this._member_type == null)) this._member_type = value ? this.member_type : (uint?) null; }
        }
        private bool ShouldSerializemember_type() => member_typeSpecified;
        private void Resetmember_type() => member_typeSpecified = false;
        
        /// <summary>
        /// An unset force reads as false, the same as one sent as false; forceSpecified tells the
        /// two apart.
        /// </summary>
        private bool? _force;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"force", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool force
        {
            get { return _force ?? default(bool); }
            set
            {
                _force = value;
                OnPropertyChanged(nameof(force));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool forceSpecified
        {
            get { return this._force != null; }
            // With _force null, setting true stores false and makes the flag present. With it
            // true, setting false clears it to null. Requests for the current state change
            // nothing, and no branch raises PropertyChanged.
            set { if (value == (this._force == null)) this._force = value ? this.force : (bool?) null; }
        }
        private bool ShouldSerializeforce() => forceSpecified;
        private void Resetforce() => forceSpecified = false;
        
        /// <summary>
        /// Handlers run only when attached; each setter calls this after storing its value.
        /// </summary>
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

    /// <summary>
    /// Empty reply that carries no declared fields, so any content a peer sends is kept only in the
    /// extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LeaveRsp")]
    public class LeaveRsp : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        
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
