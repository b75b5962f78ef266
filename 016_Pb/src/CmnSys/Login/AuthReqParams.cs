/*
 * Declares protobuf-net message contracts for authentication request parameters. AuthReqParams
 * pairs an AuthType tag with up to four nested messages, all declared here, carrying password
 * hashes, sspi_data bytes, or a username and password. Scalar fields live in nullable or reference
 * backing fields where null means absent. Getters substitute a default: "" for strings, null for
 * byte arrays, AUTH_TYPE_UNKNOWN for type. Specified properties report and toggle presence, and
 * the ShouldSerialize and Reset methods route through them, so protobuf-net writes only present
 * fields. Value setters raise PropertyChanged, while Specified setters and Reset methods change
 * state silently.
 */
namespace Pb.CmnSys.Login {

    using global::System;
    using global::System.ComponentModel;
    using global::ProtoBuf;
    
    
    /// <summary>
    /// Holds two independent optional byte arrays. This class requires neither to be set.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"AuthReqParamsLegacySha1")]
    public class AuthReqParamsLegacySha1 : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// The setter stores the caller's array reference, so later changes to that array change
        /// what gets serialized.
        /// </summary>
        private byte[] _password_hash;
        private byte[] _new_password_hash;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"password_hash", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] password_hash
        {
            // Returns null when unset. An empty array is present and is written as a zero-length
            // field.
            get { return _password_hash ?? null; }
            set
            {
                _password_hash = value;
                OnPropertyChanged("password_hash");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool password_hashSpecified
        {
            get { return _password_hash != null; }
            set
            {
                // True on an absent hash stores the getter's null and leaves it absent. False on a
                // present hash discards it. Neither raises PropertyChanged.
                if (value == (_password_hash == null)) _password_hash = value ? this.password_hash : (byte[]) null;
            }
        }
        /// <summary>
        /// protobuf-net consults this before writing tag 1, so a null hash is omitted from the
        /// message.
        /// </summary>
        private bool ShouldSerializepassword_hash() { return password_hashSpecified; }
        private void Resetpassword_hash() { password_hashSpecified = false; }

        /// <summary>
        /// Follows the same presence rules as password_hash, under tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"new_password_hash", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] new_password_hash
        {
            get { return _new_password_hash ?? null; }
            set
            {
                _new_password_hash = value;
                OnPropertyChanged("new_password_hash");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool new_password_hashSpecified
        {
            get { return _new_password_hash != null; }
            set
            {
                // Toggling true cannot create data because the getter falls back to null; assign
                // the array itself instead.
                if (value == (_new_password_hash == null)) _new_password_hash = value ? this.new_password_hash : (byte[]) null;
            }
        }
        private bool ShouldSerializenew_password_hash() { return new_password_hashSpecified; }
        private void Resetnew_password_hash() { new_password_hashSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised with the property name as a literal string. Renaming a property without updating
        /// the string leaves listeners watching the old name.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Lets protobuf-net keep unrecognised wire fields for this message, creating the store
        /// only when asked.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Holds a single optional byte array under tag 1. It is kept as the caller's array, with no
    /// copy or length check.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"AuthReqParamsSso")]
    public class AuthReqParamsSso : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private byte[] _sspi_data;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"sspi_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] sspi_data
        {
            get { return _sspi_data ?? null; }
            set
            {
                _sspi_data = value;
                OnPropertyChanged("sspi_data");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sspi_dataSpecified
        {
            get { return _sspi_data != null; }
            set
            {
                // True on absent sspi_data leaves it null and absent because the getter falls back
                // to null. Assign sspi_data to make it present.
                if (value == (_sspi_data == null)) _sspi_data = value ? this.sspi_data : (byte[]) null;
            }
        }
        private bool ShouldSerializesspi_data() { return sspi_dataSpecified; }
        private void Resetsspi_data() { sspi_dataSpecified = false; }
    
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Uses the same two fields and tags as AuthReqParamsLegacySha1 but a distinct contract name.
    /// The two are therefore separate message types, reached through different tags in
    /// AuthReqParams.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"AuthReqParamsSalted")]
    public class AuthReqParamsSalted : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private byte[] _password_hash;
        private byte[] _new_password_hash;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"password_hash", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] password_hash
        {
            get { return _password_hash ?? null; }
            set
            {
                _password_hash = value;
                OnPropertyChanged("password_hash");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool password_hashSpecified
        {
            get { return _password_hash != null; }
            set
            {
                // True on an absent hash stores null and changes nothing. False discards a present
                // hash without raising PropertyChanged.
                if (value == (_password_hash == null)) _password_hash = value ? this.password_hash : (byte[]) null;
            }
        }
        private bool ShouldSerializepassword_hash() { return password_hashSpecified; }
        private void Resetpassword_hash() { password_hashSpecified = false; }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"new_password_hash", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] new_password_hash
        {
            get { return _new_password_hash ?? null; }
            set
            {
                _new_password_hash = value;
                OnPropertyChanged("new_password_hash");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool new_password_hashSpecified
        {
            get { return _new_password_hash != null; }
            set
            {
                // Same toggle rule as password_hashSpecified: only assigning an array makes
                // new_password_hash present.
                if (value == (_new_password_hash == null)) _new_password_hash = value ? this.new_password_hash : (byte[]) null;
            }
        }
        private bool ShouldSerializenew_password_hash() { return new_password_hashSpecified; }
        private void Resetnew_password_hash() { new_password_hashSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Username and password are strings under tags 1 and 2, and a new password hash is bytes under
    /// tag 3. Unset strings read as "", so an empty username and a missing one look alike unless
    /// usernameSpecified is checked.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"AuthReqParamsCredPair")]
    public class AuthReqParamsCredPair : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private string _username;
        private string _password;
        private byte[] _new_password_hash;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string username
        {
            // Returns "" when unset without changing presence. Reading it never makes the field
            // present.
            get { return _username ?? ""; }
            set
            {
                // Null clears presence. Any string, including "", makes the field present and is
                // written.
                _username = value;
                OnPropertyChanged("username");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool usernameSpecified
        {
            get { return _username != null; }
            set
            {
                // True on an absent username stores "" and marks it present, so an empty string is
                // then written. False drops the stored value.
                if (value == (_username == null)) _username = value ? this.username : (string) null;
            }
        }
        private bool ShouldSerializeusername() { return usernameSpecified; }
        private void Resetusername() { usernameSpecified = false; }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string password
        {
            get { return _password ?? ""; }
            set
            {
                _password = value;
                OnPropertyChanged("password");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool passwordSpecified
        {
            get { return _password != null; }
            set
            {
                // Same rule for password: true while absent stores "", and false discards the
                // stored string.
                if (value == (_password == null)) _password = value ? this.password : (string) null;
            }
        }
        /// <summary>
        /// An absent password is skipped on serialization rather than sent as an empty string.
        /// </summary>
        private bool ShouldSerializepassword() { return passwordSpecified; }
        private void Resetpassword() { passwordSpecified = false; }

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"new_password_hash", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] new_password_hash
        {
            get { return _new_password_hash ?? null; }
            set
            {
                _new_password_hash = value;
                OnPropertyChanged("new_password_hash");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool new_password_hashSpecified
        {
            get { return _new_password_hash != null; }
            set
            {
                // True on an absent hash leaves it null, since the byte-array getter has no
                // non-null default.
                if (value == (_new_password_hash == null)) _new_password_hash = value ? this.new_password_hash : (byte[]) null;
            }
        }
        private bool ShouldSerializenew_password_hash() { return new_password_hashSpecified; }
        private void Resetnew_password_hash() { new_password_hashSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Holds the type tag plus four optional nested messages at tags 2 to 5. A nested message is
    /// present simply when its reference is non-null. Nothing here checks it against type or
    /// prevents several being set at once.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"AuthReqParams")]
    public class AuthReqParams : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Only type has a nullable backing field. Each nested message has no Specified pair, so
        /// null is its only absent state.
        /// </summary>
        private AuthType? _type;
        private AuthReqParamsLegacySha1 _legacy_sha1;
        private AuthReqParamsSso _sso;
        private AuthReqParamsSalted _salted;
        private AuthReqParamsCredPair _cred_pair;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AuthType type
        {
            // Reads as AUTH_TYPE_UNKNOWN when unset.
            get { return _type ?? AuthType.AUTH_TYPE_UNKNOWN; }
            set
            {
                _type = value;
            OnPropertyChanged("type");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            set
            {
                // True on an absent type stores AUTH_TYPE_UNKNOWN explicitly, so it is then
                // written to the wire. False removes it.
                if (value == (_type == null)) _type = value ? this.type : (AuthType?) null;
            }
        }
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }
        
        /// <summary>
        /// Null when absent. protobuf-net writes nothing for a null nested message, so clearing it
        /// means assigning null.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"legacy_sha1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public AuthReqParamsLegacySha1 legacy_sha1
        {
            get { return _legacy_sha1; }
            set
            {
                _legacy_sha1 = value;
                OnPropertyChanged("legacy_sha1");
            }
        }
  
        /// <summary>
        /// Tag 3 here, while AuthInitParams places sso at tag 4.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"sso", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public AuthReqParamsSso sso
        {
            get { return _sso; }
            set
            {
                _sso = value;
                OnPropertyChanged("sso");
            }
        }
  
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"salted", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public AuthReqParamsSalted salted
        {
            get { return _salted; }
            set
            {
                _salted = value;
                OnPropertyChanged("salted");
            }
        }
  
        /// <summary>
        /// Tag 5. This nested message carries the password as a plain string, unlike the hash-based
        /// ones.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"cred_pair", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public AuthReqParamsCredPair cred_pair
        {
            get { return _cred_pair; }
            set
            {
                _cred_pair = value;
                OnPropertyChanged("cred_pair");
            }
        }
  
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Listeners see only the wrapper's own property changes. Edits made inside a nested
        /// message raise that nested object's event, not this one.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
