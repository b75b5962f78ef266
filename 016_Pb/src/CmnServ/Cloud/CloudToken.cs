/*
 * Shapes a protobuf message with two optional byte-array fields, connection_string and
 * storage_token, and three optional strings, blue_cluster_id, blue_api_base and blue_region_code.
 * Every field sits in a backing field where null means unset. The Specified flags and
 * ShouldSerialize methods let protobuf-net write only fields that hold a value, Reset methods
 * return a field to unset, and each value setter raises PropertyChanged naming the field.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.CmnServ.Cloud
{
    [global::System.Serializable, ProtoContract(Name=@"CloudToken")]
    public class CloudToken : IExtensible, INotifyPropertyChanged
    {
            private byte[] _connection_string;
        private byte[] _storage_token;
            private string _blue_cluster_id;
            private string _blue_api_base;
            private string _blue_region_code;

        [ProtoMember(1, IsRequired = false, Name=@"connection_string", DataFormat = DataFormat.Default)]
        public byte[] connection_string
        {
            // Unlike the string fields, the fallback here is null, so an unset connection_string
            // reads as null rather than an empty array and callers must check for it.
            get { return _connection_string ?? default(byte[]); }
            // The array reference is stored as given, not copied, so later changes to the caller's
            // array show through this property.
            set { _connection_string = value; OnPropertyChanged("connection_string"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool connection_stringSpecified
        {
            // True for any non-null array, including an empty one, so a zero-length value counts
            // as set.
            get { return _connection_string != null; }
            set { if (value == (_connection_string == null)) _connection_string = value ? this.connection_string : default(byte[]); }
        }
        private bool ShouldSerializeconnection_string() => connection_stringSpecified;
        private void Resetconnection_string() => connection_stringSpecified = false;

        [ProtoMember(2, IsRequired = false, Name=@"storage_token", DataFormat = DataFormat.Default)]
        public byte[] storage_token
        {
            get { return _storage_token ?? default(byte[]); }
            set { _storage_token = value; OnPropertyChanged("storage_token"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool storage_tokenSpecified
        {
            get { return _storage_token != null; }
            set { if (value == (_storage_token == null)) _storage_token = value ? this.storage_token : default(byte[]); }
        }
        private bool ShouldSerializestorage_token() => storage_tokenSpecified;
        private void Resetstorage_token() => storage_tokenSpecified = false;

        [ProtoMember(3, IsRequired = false, Name=@"blue_cluster_id", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string blue_cluster_id
        {
            // Returns "" when unset, so a caller cannot tell an unset id from one set to an empty
            // string without checking blue_cluster_idSpecified.
            get { return _blue_cluster_id ?? ""; }
            set { _blue_cluster_id = value; OnPropertyChanged("blue_cluster_id"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool blue_cluster_idSpecified
        {
            get { return _blue_cluster_id != null; }
            // Setting true while unset stores "" from the getter and marks the field set; false
            // clears it to null; a value matching the current state changes nothing.
            set { if (value == (_blue_cluster_id == null)) _blue_cluster_id = value ? this.blue_cluster_id : default(string); }
        }
        private bool ShouldSerializeblue_cluster_id() => blue_cluster_idSpecified;
        private void Resetblue_cluster_id() => blue_cluster_idSpecified = false;

        [ProtoMember(4, IsRequired = false, Name=@"blue_api_base", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string blue_api_base
        {
            get { return _blue_api_base ?? ""; }
            set { _blue_api_base = value; OnPropertyChanged("blue_api_base"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool blue_api_baseSpecified
        {
            get { return _blue_api_base != null; }
            set { if (value == (_blue_api_base == null)) _blue_api_base = value ? this.blue_api_base : default(string); }
        }
        private bool ShouldSerializeblue_api_base() => blue_api_baseSpecified;
        private void Resetblue_api_base() => blue_api_baseSpecified = false;

        [ProtoMember(5, IsRequired = false, Name=@"blue_region_code", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string blue_region_code
        {
            get { return _blue_region_code ?? ""; }
            // PropertyChanged is raised on every assignment, even when the new value equals the
            // old one.
            set { _blue_region_code = value; OnPropertyChanged("blue_region_code"); }
        }
        [XmlIgnore, Browsable(false)]
        public bool blue_region_codeSpecified
        {
            get { return _blue_region_code != null; }
            set { if (value == (_blue_region_code == null)) _blue_region_code = value ? this.blue_region_code : default(string); }
        }
        private bool ShouldSerializeblue_region_code() => blue_region_codeSpecified;
        private void Resetblue_region_code() => blue_region_codeSpecified = false;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged!= null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region IExtensible
        /// <summary>
        /// Stores wire fields not mapped by any ProtoMember so a round trip keeps them;
        /// GetExtensionObject creates it only when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }
}
