/*
 * Declares protobuf-net message contracts for authentication init parameters. AuthInitParams pairs
 * an AuthType tag with optional nested parameter messages, and two of those nested messages,
 * AuthInitParamsSalted and AuthInitParamsSso, are declared here. Each scalar field sits in a
 * nullable or reference backing field, where null means absent. The public getter substitutes a
 * default, the matching Specified property reports and toggles presence, and the ShouldSerialize
 * and Reset methods delegate to it, so protobuf-net writes only present fields. Every value setter
 * raises PropertyChanged, and each class keeps an extension object for wire fields it does not
 * declare.
 */
namespace Pb.CmnSys.Login {

    using global::System;
    using global::System.ComponentModel;
    using global::ProtoBuf;
    
    
    /// <summary>
    /// Unset requireKerberos reads as false and unset spn reads as "". Callers must check the
    /// Specified properties to tell an explicit false or empty string from a field that was never
    /// sent.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"AuthInitParamsSso")]
    public class AuthInitParamsSso : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means never set or cleared. A non-null false is still present and is written to the
        /// wire.
        /// </summary>
        private bool? _requireKerberos;
        private string _spn;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"requireKerberos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool requireKerberos
        {
            get { return _requireKerberos ?? default(bool); }
            set
            {
                // Any assignment, including false, marks the field present. This setter cannot
                // make it absent again; only requireKerberosSpecified = false can.
                _requireKerberos = value;
                OnPropertyChanged("requireKerberos");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool requireKerberosSpecified
        {
            get { return _requireKerberos != null; }
            set
            {
                // Acts only when the request differs from the current state. True on an absent
                // field stores the getter's default, false, making a present false. False on a
                // present field nulls it. Neither branch raises PropertyChanged.
                if (value == (_requireKerberos == null)) _requireKerberos = value ? this.requireKerberos : (bool?) null;
            }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerialize methods to decide whether to emit a field, so an
        /// absent flag is omitted rather than written as false.
        /// </summary>
        private bool ShouldSerializerequireKerberos() { return requireKerberosSpecified; }
        /// <summary>
        /// Clears presence through the Specified setter, so it also raises no PropertyChanged.
        /// </summary>
        private void ResetrequireKerberos() { requireKerberosSpecified = false; }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"spn", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string spn
        {
            get { return _spn ?? ""; }
            set
            {
                // Assigning null clears presence, so spnSpecified becomes false, yet it still
                // raises PropertyChanged. An empty string counts as present and is written.
                _spn = value;
                OnPropertyChanged("spn");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool spnSpecified
        {
            get { return _spn != null; }
            set
            {
                // True while absent stores "" from the getter. False drops the stored string.
                if (value == (_spn == null)) _spn = value ? this.spn : (string) null;
            }
        }
        private bool ShouldSerializespn() { return spnSpecified; }
        private void Resetspn() { spnSpecified = false; }
    
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Created lazily by protobuf-net's Extensible helper to hold fields on the wire that this
        /// contract does not declare, so they survive a decode and re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Holds two byte arrays and an unsigned count. Unlike the scalar fields, the byte-array
    /// getters give no default: an unset array reads as null.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"AuthInitParamsSalted")]
    public class AuthInitParamsSalted : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private byte[] _nonce;
        private byte[] _salt;
        private uint? _iterations;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"nonce", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] nonce
        {
            // The ?? null fallback leaves null as null. nonceSpecified is simply whether an array
            // is stored, and an empty array counts as present.
            get { return _nonce ?? null; }
            set
            {
                _nonce = value;
                OnPropertyChanged("nonce");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nonceSpecified
        {
            get { return _nonce != null; }
            set
            {
                // Because the getter yields null when absent, setting nonceSpecified to true on an
                // absent field stores null again and leaves it absent. Only assigning an array
                // makes it present; setting false drops the array.
                if (value == (_nonce == null)) _nonce = value ? this.nonce : (byte[]) null;
            }
        }
        private bool ShouldSerializenonce() { return nonceSpecified; }
        private void Resetnonce() { nonceSpecified = false; }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"salt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] salt
        {
            get { return _salt ?? null; }
            set
            {
                _salt = value;
                OnPropertyChanged("salt");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool saltSpecified
        {
            get { return _salt != null; }
            set
            {
                if (value == (_salt == null)) _salt = value ? this.salt : (byte[]) null;
            }
        }
        private bool ShouldSerializesalt() { return saltSpecified; }
        private void Resetsalt() { saltSpecified = false; }

        /// <summary>
        /// Unset iterations reads as 0. TwosComplement writes it as a plain varint, so 10000, which
        /// needs 14 bits, takes two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"iterations", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint iterations
        {
            get { return _iterations ?? default(uint); }
            set
            {
                _iterations = value;
                OnPropertyChanged("iterations");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool iterationsSpecified
        {
            get { return _iterations != null; }
            set
            {
                // True on an absent count stores 0 and marks it present, so 0 is then written.
                // False nulls it.
                if (value == (_iterations == null)) _iterations = value ? this.iterations : (uint?) null;
            }
        }
        private bool ShouldSerializeiterations() { return iterationsSpecified; }
        private void Resetiterations() { iterationsSpecified = false; }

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
    /// The type tag and the nested messages are set independently. Nothing in this class checks
    /// that the nested message matches type, or that only one is set.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"AuthInitParams")]
    public class AuthInitParams : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Only the enum tag is nullable. The nested messages use their own null reference as
        /// absence and have no Specified properties.
        /// </summary>
        private AuthType? _type;
        private AuthInitParamsLegacySha1 _legacy_sha1;
        private AuthInitParamsSalted _salted;
        private AuthInitParamsSso _sso;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AuthType type
        {
            // Unset type reads as AUTH_TYPE_UNKNOWN, the same as an explicitly set
            // AUTH_TYPE_UNKNOWN. typeSpecified tells the two apart.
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
                if (value == (_type == null)) _type = value ? this.type : (AuthType?) null;
            }
        }
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }
        
        /// <summary>
        /// Returns the stored reference with no default substitution. An absent nested message
        /// reads as null, so callers must null-check before reading its fields.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"legacy_sha1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public AuthInitParamsLegacySha1 legacy_sha1
        {
            get { return _legacy_sha1; }
            set
            {
                _legacy_sha1 = value;
                OnPropertyChanged("legacy_sha1");
            }
        }
  
        /// <summary>
        /// Uses tag 3 here, whereas AuthReqParams puts salted at tag 4. Tags are per message and
        /// must match the peer's schema, not each other.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"salted", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public AuthInitParamsSalted salted
        {
            get { return _salted; }
            set
            {
                _salted = value;
                OnPropertyChanged("salted");
            }
        }
  
        /// <summary>
        /// Tag 4. Assigning null removes the nested message, since nothing is written for a null
        /// reference.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"sso", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public AuthInitParamsSso sso
        {
            get { return _sso; }
            set
            {
                _sso = value;
                OnPropertyChanged("sso");
            }
        }
  
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Passes the field by ref so the helper can create and store the extension object on first
        /// use when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
