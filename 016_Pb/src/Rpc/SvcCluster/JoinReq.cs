using System;
using ProtoBuf;

namespace Pb.Rpc.SvcCluster {

    [Serializable, ProtoContract(Name = @"JoinReq")]
    public class JoinReq : IExtensible, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Null means not sent. The getter returns this same stored array, not a copy, so edits a
        /// caller makes to it show up in the next serialization.
        /// </summary>
        private byte[] _clusterToken;
        [ProtoMember(1, IsRequired = false, Name=@"clusterToken", DataFormat = DataFormat.Default)]
        public byte[] clusterToken {
            get {
                byte[] a = _clusterToken;
                if (a != null) return a;
                return null;
            }
            set { _clusterToken = value; OnPropertyChanged("clusterToken"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool clusterTokenSpecified {
            get { return _clusterToken != null; }
            // Acts only when asked to flip the current state. Passing false on a set token writes
            // null straight to the field, so no PropertyChanged is raised.
            set { if (value == (_clusterToken == null)) _clusterToken = value ? this.clusterToken : (byte[])null; }
        }
        /// <summary>
        /// protobuf-net calls this by name before writing tag 1, and calls Reset when resetting the
        /// member. Both go through the Specified property.
        /// </summary>
        private bool ShouldSerializeclusterToken() { return clusterTokenSpecified; }
        private void ResetclusterToken() { clusterTokenSpecified = false; }

        /// <summary>
        /// No member declares tag 2, so a field 2 arriving on the wire lands in the extension
        /// object. Nested message members like this one have no Specified pair: DefaultValue(null)
        /// marks null as the default, and a null value is simply not written.
        /// </summary>
        private Eagle.Version _serverVersion;
        [ProtoMember(3, IsRequired = false, Name=@"serverVersion", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Eagle.Version serverVersion {
            get { return _serverVersion; }
            set { _serverVersion = value; OnPropertyChanged("serverVersion"); }
        }

        private CmnSys.ServerCompat _serverCompat;
        [ProtoMember(4, IsRequired = false, Name=@"serverCompat", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CmnSys.ServerCompat serverCompat {
            get { return _serverCompat; }
            set { _serverCompat = value; OnPropertyChanged("serverCompat"); }
        }

        /// <summary>
        /// Follows the same null-means-unset rule as clusterToken. An empty array is still written,
        /// as a zero-length field at tag 5.
        /// </summary>
        private byte[] _user_session_token;
        [ProtoMember(5, IsRequired = false, Name=@"user_session_token", DataFormat = DataFormat.Default)]
        public byte[] user_session_token {
            get {
                byte[] a = _user_session_token;
                if (a != null) return a;
                return null;
            }
            set { _user_session_token = value; OnPropertyChanged("user_session_token"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool user_session_tokenSpecified {
            get { return _user_session_token != null; }
            set { if (value == (_user_session_token == null)) _user_session_token = value ? this.user_session_token : (byte[])null; }
        }
        private bool ShouldSerializeuser_session_token() { return user_session_tokenSpecified; }
        private void Resetuser_session_token() { user_session_tokenSpecified = false; }

        /// <summary>
        /// Stored as uint? so an explicit 0 can be told apart from never set. The getter returns 0
        /// in both cases, and only member_typeSpecified shows the difference.
        /// </summary>
        private uint? _member_type;
        /// <summary>
        /// TwosComplement on a uint is a plain varint, so 5 takes one byte and 300 takes two.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name=@"member_type", DataFormat = DataFormat.TwosComplement)]
        public uint member_type {
            get { return _member_type ?? default(uint); }
            set { _member_type = value; OnPropertyChanged("member_type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool member_typeSpecified {
            get { return _member_type != null; }
            // Turning Specified on while unset stores default(uint), which is 0, so tag 6 is then
            // written as 0. Turning it off clears the nullable.
            set { if (value == (_member_type == null)) _member_type = value ? this.member_type : (uint?)null; }
        }
        private bool ShouldSerializemember_type() { return member_typeSpecified; }
        private void Resetmember_type() { member_typeSpecified = false; }

        private string _cluster_name;
        [ProtoMember(7, IsRequired = false, Name=@"cluster_name", DataFormat = DataFormat.Default)]
        public string cluster_name {
            // Returns "" when unset, so callers never see null. Use cluster_nameSpecified to tell
            // an empty name from one never set.
            get { return _cluster_name ?? ""; }
            set { _cluster_name = value; OnPropertyChanged("cluster_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool cluster_nameSpecified {
            get { return _cluster_name != null; }
            // Turning Specified on while unset stores "" through the getter, so an empty string is
            // then written at tag 7.
            set { if (value == (_cluster_name == null)) _cluster_name = value ? this.cluster_name : (string)null; }
        }
        private bool ShouldSerializecluster_name() { return cluster_nameSpecified; }
        private void Resetcluster_name() { cluster_nameSpecified = false; }

        private uint? _license_class;
        [ProtoMember(8, IsRequired = false, Name=@"license_class", DataFormat = DataFormat.TwosComplement)]
        public uint license_class {
            get { return _license_class ?? default(uint); }
            set { _license_class = value; OnPropertyChanged("license_class"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool license_classSpecified {
            get { return _license_class != null; }
            set { if (value == (_license_class == null)) _license_class = value ? this.license_class : (uint?)null; }
        }
        private bool ShouldSerializelicense_class() { return license_classSpecified; }
        private void Resetlicense_class() { license_classSpecified = false; }

        /// <summary>
        /// A signed count written with TwosComplement: a negative value such as -1 costs ten bytes
        /// as a varint, while 0 to 127 take one byte.
        /// </summary>
        private int? _cluster_max_size;
        [ProtoMember(9, IsRequired = false, Name=@"cluster_max_size", DataFormat = DataFormat.TwosComplement)]
        public int cluster_max_size {
            // Unset reads as 0, the same as an explicit zero. Check cluster_max_sizeSpecified
            // before treating 0 as a value that was sent.
            get { return _cluster_max_size ?? default(int); }
            set { _cluster_max_size = value; OnPropertyChanged("cluster_max_size"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool cluster_max_sizeSpecified {
            get { return _cluster_max_size != null; }
            set { if (value == (_cluster_max_size == null)) _cluster_max_size = value ? this.cluster_max_size : (int?)null; }
        }
        private bool ShouldSerializecluster_max_size() { return cluster_max_sizeSpecified; }
        private void Resetcluster_max_size() { cluster_max_sizeSpecified = false; }

        private int? _cluster_max_device_count;
        [ProtoMember(10, IsRequired = false, Name=@"cluster_max_device_count", DataFormat = DataFormat.TwosComplement)]
        public int cluster_max_device_count {
            get { return _cluster_max_device_count ?? default(int); }
            set { _cluster_max_device_count = value; OnPropertyChanged("cluster_max_device_count"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool cluster_max_device_countSpecified {
            get { return _cluster_max_device_count != null; }
            set { if (value == (_cluster_max_device_count == null)) _cluster_max_device_count = value ? this.cluster_max_device_count : (int?)null; }
        }
        private bool ShouldSerializecluster_max_device_count() { return cluster_max_device_countSpecified; }
        private void Resetcluster_max_device_count() { cluster_max_device_countSpecified = false; }

        /// <summary>
        /// Uses the same int? and Specified scheme as the two counts above, written at tag 11.
        /// </summary>
        private int? _cluster_device_count;
        [ProtoMember(11, IsRequired = false, Name=@"cluster_device_count", DataFormat = DataFormat.TwosComplement)]
        public int cluster_device_count {
            get { return _cluster_device_count ?? default(int); }
            set { _cluster_device_count = value; OnPropertyChanged("cluster_device_count"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool cluster_device_countSpecified {
            get { return _cluster_device_count != null; }
            set { if (value == (_cluster_device_count == null)) _cluster_device_count = value ? this.cluster_device_count : (int?)null; }
        }
        private bool ShouldSerializecluster_device_count() { return cluster_device_countSpecified; }
        private void Resetcluster_device_count() { cluster_device_countSpecified = false; }

        /// <summary>
        /// The same Net.SrpParams type is carried by UpdateSrpReq. Null leaves tag 12 out of the
        /// output.
        /// </summary>
        private Net.SrpParams _srpParams;
        [ProtoMember(12, IsRequired = false, Name=@"srpParams", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Net.SrpParams srpParams {
            get { return _srpParams; }
            set { _srpParams = value; OnPropertyChanged("srpParams"); }
        }

        /// <summary>
        /// Stored as bool? so an explicit false differs from unset; the getter yields false for
        /// both. On the wire the value is a single varint byte, 0 or 1.
        /// </summary>
        private bool? _skip_cluster_health_check;
        [ProtoMember(13, IsRequired = false, Name=@"skip_cluster_health_check", DataFormat = DataFormat.Default)]
        public bool skip_cluster_health_check {
            get { return _skip_cluster_health_check ?? default(bool); }
            set { _skip_cluster_health_check = value; OnPropertyChanged("skip_cluster_health_check"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool skip_cluster_health_checkSpecified {
            get { return _skip_cluster_health_check != null; }
            // Enabling Specified while unset stores false, which is then written. Disabling it
            // returns the flag to unset.
            set { if (value == (_skip_cluster_health_check == null)) _skip_cluster_health_check = value ? this.skip_cluster_health_check : (bool?)null; }
        }
        private bool ShouldSerializeskip_cluster_health_check() { return skip_cluster_health_checkSpecified; }
        private void Resetskip_cluster_health_check() { skip_cluster_health_checkSpecified = false; }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// With no subscribers the null check skips the call, and no event args are allocated.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Creates the store for unknown fields only when createIfMissing is true, so messages
        /// without extra fields carry no extension object.
        /// </summary>
        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
