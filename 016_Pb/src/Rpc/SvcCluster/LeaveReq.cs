using System;
using ProtoBuf;

namespace Pb.Rpc.SvcCluster {

    [Serializable, ProtoContract(Name = @"LeaveReq")]
    public class LeaveReq : IExtensible, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Null means unset. The getter returns the stored array, not a copy, and an empty array is
        /// still sent.
        /// </summary>
        private byte[] _user_id;
        [ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = DataFormat.Default)]
        public byte[] user_id {
            get {
                byte[] a = _user_id;
                if (a != null) return a;
                return null;
            }
            set { _user_id = value; OnPropertyChanged("user_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool user_idSpecified {
            get { return _user_id != null; }
            set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (byte[])null; }
        }
        private bool ShouldSerializeuser_id() { return user_idSpecified; }
        private void Resetuser_id() { user_idSpecified = false; }

        private string _user_name;
        [ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = DataFormat.Default)]
        public string user_name {
            // Returns "" for an unset name, so callers need user_nameSpecified to know whether tag
            // 2 will be written.
            get { return _user_name ?? ""; }
            set { _user_name = value; OnPropertyChanged("user_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool user_nameSpecified {
            get { return _user_name != null; }
            // Setting true while unset stores "", so an empty name is then sent. Setting false
            // clears it to null without raising PropertyChanged.
            set { if (value == (_user_name == null)) _user_name = value ? this.user_name : (string)null; }
        }
        private bool ShouldSerializeuser_name() { return user_nameSpecified; }
        private void Resetuser_name() { user_nameSpecified = false; }

        /// <summary>
        /// Tags 3 and 4 repeat the byte-string and string rules of tags 1 and 2.
        /// </summary>
        private byte[] _client_id;
        [ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = DataFormat.Default)]
        public byte[] client_id {
            get {
                byte[] a = _client_id;
                if (a != null) return a;
                return null;
            }
            set { _client_id = value; OnPropertyChanged("client_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool client_idSpecified {
            get { return _client_id != null; }
            set { if (value == (_client_id == null)) _client_id = value ? this.client_id : (byte[])null; }
        }
        private bool ShouldSerializeclient_id() { return client_idSpecified; }
        private void Resetclient_id() { client_idSpecified = false; }

        private string _client_name;
        [ProtoMember(4, IsRequired = false, Name=@"client_name", DataFormat = DataFormat.Default)]
        public string client_name {
            get { return _client_name ?? ""; }
            set { _client_name = value; OnPropertyChanged("client_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool client_nameSpecified {
            get { return _client_name != null; }
            set { if (value == (_client_name == null)) _client_name = value ? this.client_name : (string)null; }
        }
        private bool ShouldSerializeclient_name() { return client_nameSpecified; }
        private void Resetclient_name() { client_nameSpecified = false; }

        /// <summary>
        /// Tag 5 holds a nested message with no Specified pair; null keeps it off the wire.
        /// </summary>
        private Net.AddrIp _client_ip;
        [ProtoMember(5, IsRequired = false, Name=@"client_ip", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Net.AddrIp client_ip {
            get { return _client_ip; }
            set { _client_ip = value; OnPropertyChanged("client_ip"); }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Creates the unknown-field store only when createIfMissing is true.
        /// </summary>
        ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
