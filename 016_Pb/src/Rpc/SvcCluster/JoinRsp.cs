using System;
using ProtoBuf;

namespace Pb.Rpc.SvcCluster {

    [Serializable, ProtoContract(Name = @"JoinRsp")]
    public class JoinRsp : IExtensible, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Null marks the id as absent. idSpecified and ShouldSerializeid both test only for null,
        /// so a zero-length array is still sent.
        /// </summary>
        private byte[] _id;
        [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default)]
        public byte[] id {
            // Returns the stored array itself, not a copy, so writing into it changes what the
            // message will serialize.
            get {
                byte[] a = _id;
                if (a != null) return a;
                return null;
            }
            set { _id = value; OnPropertyChanged("id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool idSpecified {
            get { return _id != null; }
            set { if (value == (_id == null)) _id = value ? this.id : (byte[])null; }
        }
        private bool ShouldSerializeid() { return idSpecified; }
        private void Resetid() { idSpecified = false; }

        /// <summary>
        /// Tag 2 follows the same rule. Clearing masterKeySpecified sets the field to null without
        /// raising PropertyChanged.
        /// </summary>
        private byte[] _masterKey;
        [ProtoMember(2, IsRequired = false, Name=@"masterKey", DataFormat = DataFormat.Default)]
        public byte[] masterKey {
            get {
                byte[] a = _masterKey;
                if (a != null) return a;
                return null;
            }
            set { _masterKey = value; OnPropertyChanged("masterKey"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool masterKeySpecified {
            get { return _masterKey != null; }
            set { if (value == (_masterKey == null)) _masterKey = value ? this.masterKey : (byte[])null; }
        }
        private bool ShouldSerializemasterKey() { return masterKeySpecified; }
        private void ResetmasterKey() { masterKeySpecified = false; }

        /// <summary>
        /// The nested messages at tags 3 and 4 have no Specified pair. Assigning null removes them
        /// from the output.
        /// </summary>
        private CmnServ.Gossip.Member _member;
        [ProtoMember(3, IsRequired = false, Name=@"member", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CmnServ.Gossip.Member member {
            get { return _member; }
            set { _member = value; OnPropertyChanged("member"); }
        }

        private CmnServ.Cluster.ClusterMergeData _cluster_data;
        [ProtoMember(4, IsRequired = false, Name=@"cluster_data", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CmnServ.Cluster.ClusterMergeData cluster_data {
            get { return _cluster_data; }
            set { _cluster_data = value; OnPropertyChanged("cluster_data"); }
        }

        /// <summary>
        /// Tag 5, where null means not sent and an empty array is sent as zero length.
        /// </summary>
        private byte[] _session_token;
        [ProtoMember(5, IsRequired = false, Name=@"session_token", DataFormat = DataFormat.Default)]
        public byte[] session_token {
            get {
                byte[] a = _session_token;
                if (a != null) return a;
                return null;
            }
            set { _session_token = value; OnPropertyChanged("session_token"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool session_tokenSpecified {
            get { return _session_token != null; }
            set { if (value == (_session_token == null)) _session_token = value ? this.session_token : (byte[])null; }
        }
        private bool ShouldSerializesession_token() { return session_tokenSpecified; }
        private void Resetsession_token() { session_tokenSpecified = false; }

        private string _cluster_name;
        [ProtoMember(6, IsRequired = false, Name=@"cluster_name", DataFormat = DataFormat.Default)]
        public string cluster_name {
            // Unset reads as "". Check cluster_nameSpecified to tell an empty name received from
            // no name at all.
            get { return _cluster_name ?? ""; }
            set { _cluster_name = value; OnPropertyChanged("cluster_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool cluster_nameSpecified {
            get { return _cluster_name != null; }
            // Switching on from unset stores "", which writes an empty string at tag 6.
            set { if (value == (_cluster_name == null)) _cluster_name = value ? this.cluster_name : (string)null; }
        }
        private bool ShouldSerializecluster_name() { return cluster_nameSpecified; }
        private void Resetcluster_name() { cluster_nameSpecified = false; }

        /// <summary>
        /// Tag 7 uses the same byte-string scheme as tags 1, 2 and 5.
        /// </summary>
        private byte[] _data_collection_id;
        [ProtoMember(7, IsRequired = false, Name=@"data_collection_id", DataFormat = DataFormat.Default)]
        public byte[] data_collection_id {
            get {
                byte[] a = _data_collection_id;
                if (a != null) return a;
                return null;
            }
            set { _data_collection_id = value; OnPropertyChanged("data_collection_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool data_collection_idSpecified {
            get { return _data_collection_id != null; }
            set { if (value == (_data_collection_id == null)) _data_collection_id = value ? this.data_collection_id : (byte[])null; }
        }
        private bool ShouldSerializedata_collection_id() { return data_collection_idSpecified; }
        private void Resetdata_collection_id() { data_collection_idSpecified = false; }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The extension store is created only on demand and keeps fields this class does not
        /// declare for re-serialization.
        /// </summary>
        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
