/*
 * Defines protobuf-net message contracts for an endpoint with a secure flag, a frame header's
 * compression setting, SRP parameters and credential pairs, certificates and a certificate store,
 * SNI parameters, and SRP connection properties. Each class follows one pattern: optional scalar
 * and string fields live in nullable backing fields, so an absent field can be told apart from one
 * explicitly set to its default. A paired Specified property and ShouldSerialize/Reset methods
 * expose that presence to protobuf-net and System.ComponentModel, which find them by name. Nested
 * message fields and the two repeated certificate lists show presence through a null reference or
 * the list's contents instead. Each property setter raises PropertyChanged, and each class keeps
 * an extension object for fields protobuf-net reads but the contract does not declare.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Threading;
using global::ProtoBuf;
using global::System.IO;
using global::System.Xml.Serialization;

namespace Pb.Net
{
    /// <summary>
    /// Wraps a nested endpoint message with an optional secure flag. The ProtoContract Name fixes
    /// the message name protobuf-net uses, independent of the C# class name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MetaEndpointStr")]
    [global::System.Serializable]
    public class MetaEndpointStr : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Message-typed field with no Specified companion: it is present exactly when the
        /// reference is non-null. DefaultValue(default(EndpointStr)) is null, so an unset endpoint
        /// matches the declared default and is not written.
        /// </summary>
        private Pb.Net.EndpointStr _endpoint;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"endpoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(EndpointStr))]
        public Pb.Net.EndpointStr endpoint
        {
            get { return _endpoint; }
            set { _endpoint = value; OnPropertyChanged("endpoint"); }
        }
        /// <summary>
        /// Null means "not received or not set"; the public getter hides this by returning false,
        /// so read IsSecureSpecified to tell an explicit false from an absent field.
        /// </summary>
        private bool? _IsSecure;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"IsSecure", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsSecure
        {
            get { return _IsSecure ?? default(bool); }
            set { _IsSecure = value; OnPropertyChanged("IsSecure"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool IsSecureSpecified
        {
            get { return _IsSecure != null; }
            // Acts only when the requested state differs from the current one, because value ==
            // (field == null) holds exactly then. Example: field null, set true, so IsSecure
            // returns false and false is stored, making the field present with value false. Field
            // true, set false, so the field becomes null. Setting the state it already has changes
            // nothing. This setter never raises PropertyChanged.
            set { if (value == (_IsSecure == null)) _IsSecure = value ? IsSecure : (bool?)null; }
        }
        /// <summary>
        /// protobuf-net calls this by naming convention to decide whether to write field 2, so a
        /// false stored explicitly is written while a null field is skipped.
        /// </summary>
        private bool ShouldSerializeIsSecure() { return IsSecureSpecified; }
        /// <summary>
        /// Found by name by ComponentModel property descriptors; clears the field back to null
        /// through the Specified setter.
        /// </summary>
        private void ResetIsSecure() { IsSecureSpecified = false; }

        /// <summary>
        /// Holds unknown fields that protobuf-net keeps when reading, so they can be written back
        /// out on a round trip. It stays null until something requests it with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised by every public setter, even when the new value equals the old one; Specified
        /// setters and Reset methods do not call it.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copies the delegate to a local first, so a handler removed on another thread between
            // the null check and the call cannot make the invoke hit null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit IExtensible implementation that protobuf-net calls; the ref lets the helper
        /// create and store the extension object lazily in this instance's field.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries one optional enum field, encoded as a ZigZag varint.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PbRtpFrameHdr")]
    [global::System.Serializable]
    public class PbRtpFrameHdr : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// ZigZag encodes the enum's integer value as a signed varint, mapping 0 to 0, -1 to 1, 1
        /// to 2 and -2 to 3, so small negative members stay short on the wire.
        /// </summary>
        private Pb.Eagle.CompressionType? _compression_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"compression_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public Pb.Eagle.CompressionType compression_type
        {
            // An absent field reads as COMPRESSION_TYPE_NONE; check compression_typeSpecified to
            // learn whether a sender actually supplied it.
            get { return _compression_type ?? Pb.Eagle.CompressionType.COMPRESSION_TYPE_NONE; }
            set { _compression_type = value; OnPropertyChanged("compression_type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool compression_typeSpecified
        {
            get { return _compression_type != null; }
            // Marking the field present while it is null stores COMPRESSION_TYPE_NONE explicitly,
            // so it will then be written even though it equals the fallback value.
            set { if (value == (_compression_type == null)) _compression_type = value ? compression_type : (Pb.Eagle.CompressionType?)null; }
        }
        private bool ShouldSerializecompression_type() { return compression_typeSpecified; }
        private void Resetcompression_type() { compression_typeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds two optional strings and two optional byte arrays, each with its own presence flag and
    /// fields numbered 1 to 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SrpParams")]
    [global::System.Serializable]
    public class SrpParams : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private string _username;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string username
        {
            // An absent string reads as "" rather than null, so callers cannot tell an empty value
            // from a missing one without usernameSpecified.
            get { return _username ?? ""; }
            set { _username = value; OnPropertyChanged("username"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool usernameSpecified
        {
            get { return _username != null; }
            // Setting this true while the field is null stores "", since the getter supplies an
            // empty string; setting it false clears the field to null.
            set { if (value == (_username == null)) _username = value ? username : null; }
        }
        private bool ShouldSerializeusername() { return usernameSpecified; }
        private void Resetusername() { usernameSpecified = false; }

        private byte[] _salt;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"salt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] salt
        {
            // The ?? null returns the field unchanged, so an absent salt reads as null, not as an
            // empty array.
            get { return _salt ?? null; }
            set { _salt = value; OnPropertyChanged("salt"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool saltSpecified
        {
            get { return _salt != null; }
            // Because the salt getter yields null, setting saltSpecified to true on an absent
            // field stores null again and saltSpecified stays false. Assign an array, even an
            // empty one, to make the field present.
            set { if (value == (_salt == null)) _salt = value ? salt : null; }
        }
        private bool ShouldSerializesalt() { return saltSpecified; }
        private void Resetsalt() { saltSpecified = false; }

        private byte[] _verifier;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"verifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] verifier
        {
            // Same rules as salt: null means absent, and presence is set by assigning an array,
            // which the setter stores as the given reference.
            get { return _verifier ?? null; }
            set { _verifier = value; OnPropertyChanged("verifier"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool verifierSpecified
        {
            get { return _verifier != null; }
            set { if (value == (_verifier == null)) _verifier = value ? verifier : null; }
        }
        private bool ShouldSerializeverifier() { return verifierSpecified; }
        private void Resetverifier() { verifierSpecified = false; }

        private string _group;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"group", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string group
        {
            // Read with the same "" fallback as username; groupSpecified tells an explicit empty
            // string from a missing field.
            get { return _group ?? ""; }
            set { _group = value; OnPropertyChanged("group"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool groupSpecified
        {
            get { return _group != null; }
            set { if (value == (_group == null)) _group = value ? group : null; }
        }
        private bool ShouldSerializegroup() { return groupSpecified; }
        private void Resetgroup() { groupSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs an optional numeric type with a nested credential pair message.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SrpCredentialUpdate")]
    [global::System.Serializable]
    public class SrpCredentialUpdate : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// ZigZag suits signed values: -1 goes on the wire as 1 and 1 as 2, so negative numbers
        /// avoid the ten-byte varint that plain encoding would use.
        /// </summary>
        private long? _credential_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"credential_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public long credential_type
        {
            get { return _credential_type ?? default(long); }
            set { _credential_type = value; OnPropertyChanged("credential_type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool credential_typeSpecified
        {
            get { return _credential_type != null; }
            // Making the field present while null stores 0L explicitly, so a zero type is then
            // written rather than skipped.
            set { if (value == (_credential_type == null)) _credential_type = value ? credential_type : (long?)null; }
        }
        private bool ShouldSerializecredential_type() { return credential_typeSpecified; }
        private void Resetcredential_type() { credential_typeSpecified = false; }

        /// <summary>
        /// No Specified property: presence is a non-null reference, and DefaultValue documents null
        /// as the default.
        /// </summary>
        private Pb.Net.SrpCredpair _credentials;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"credentials", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(SrpCredpair))]
        public Pb.Net.SrpCredpair credentials
        {
            get { return _credentials; }
            set { _credentials = value; OnPropertyChanged("credentials"); }
        }

        private global::ProtoBuf.IExtension extensionObject;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds an optional username string, an optional nested token message and an optional raw byte
    /// token.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SrpCredpair")]
    [global::System.Serializable]
    public class SrpCredpair : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private string _srp_username;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"srp_username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string srp_username
        {
            // Reads "" when absent, matching the other string fields in this file.
            get { return _srp_username ?? ""; }
            set { _srp_username = value; OnPropertyChanged("srp_username"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool srp_usernameSpecified
        {
            get { return _srp_username != null; }
            set { if (value == (_srp_username == null)) _srp_username = value ? srp_username : null; }
        }
        private bool ShouldSerializesrp_username() { return srp_usernameSpecified; }
        private void Resetsrp_username() { srp_usernameSpecified = false; }

        /// <summary>
        /// Nested message whose type is defined elsewhere; it is present only when non-null and has
        /// no Specified pair.
        /// </summary>
        private Pb.Eagle.SecureString _enc_token;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"enc_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(Pb.Eagle.SecureString))]
        public Pb.Eagle.SecureString enc_token
        {
            get { return _enc_token; }
            set { _enc_token = value; OnPropertyChanged("enc_token"); }
        }

        /// <summary>
        /// Follows the byte-array rule used by salt: null is absent, and clear_tokenSpecified
        /// cannot be turned on without first assigning an array.
        /// </summary>
        private byte[] _clear_token;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"clear_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] clear_token
        {
            get { return _clear_token ?? null; }
            set { _clear_token = value; OnPropertyChanged("clear_token"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool clear_tokenSpecified
        {
            get { return _clear_token != null; }
            set { if (value == (_clear_token == null)) _clear_token = value ? clear_token : null; }
        }
        private bool ShouldSerializeclear_token() { return clear_tokenSpecified; }
        private void Resetclear_token() { clear_tokenSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Two optional strings numbered 1 and 2, each with the standard presence pattern.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Certificate")]
    [global::System.Serializable]
    public class Certificate : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private string _public_cert;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"public_cert", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string public_cert
        {
            // The getter returns "" when unset, so check public_certSpecified before treating an
            // empty result as data that was sent.
            get { return _public_cert ?? ""; }
            set { _public_cert = value; OnPropertyChanged("public_cert"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool public_certSpecified
        {
            get { return _public_cert != null; }
            set { if (value == (_public_cert == null)) _public_cert = value ? public_cert : null; }
        }
        private bool ShouldSerializepublic_cert() { return public_certSpecified; }
        private void Resetpublic_cert() { public_certSpecified = false; }

        private string _private_key;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"private_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string private_key
        {
            // Same "" fallback as public_cert; an explicit empty string and a missing field differ
            // only in private_keySpecified.
            get { return _private_key ?? ""; }
            set { _private_key = value; OnPropertyChanged("private_key"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool private_keySpecified
        {
            get { return _private_key != null; }
            set { if (value == (_private_key == null)) _private_key = value ? private_key : null; }
        }
        private bool ShouldSerializeprivate_key() { return private_keySpecified; }
        private void Resetprivate_key() { private_keySpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Groups single certificate messages with two repeated certificate lists; only the single
    /// fields raise PropertyChanged.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CertificateStore")]
    [global::System.Serializable]
    public class CertificateStore : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Each single Certificate field here is optional by reference: null is absent and is the
        /// DefaultValue, so it is not written.
        /// </summary>
        private Pb.Net.Certificate _modern_server_cert;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"modern_server_cert", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(Certificate))]
        public Pb.Net.Certificate modern_server_cert
        {
            get { return _modern_server_cert; }
            set { _modern_server_cert = value; OnPropertyChanged("modern_server_cert"); }
        }

        private Pb.Net.Certificate _legacy_server_cert;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"legacy_server_cert", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(Certificate))]
        public Pb.Net.Certificate legacy_server_cert
        {
            get { return _legacy_server_cert; }
            set { _legacy_server_cert = value; OnPropertyChanged("legacy_server_cert"); }
        }

        private Pb.Net.Certificate _device_cert;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"device_cert", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(Certificate))]
        public Pb.Net.Certificate device_cert
        {
            get { return _device_cert; }
            set { _device_cert = value; OnPropertyChanged("device_cert"); }
        }

        /// <summary>
        /// Readonly and created with the object, so the list is never null and callers fill it in
        /// place. When reading, protobuf-net adds each field-4 element to this existing list, and
        /// adding or removing items raises no PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.Net.Certificate> _legacy_ca_roots
            = new System.Collections.Generic.List<Pb.Net.Certificate>();
        /// <summary>
        /// Field 4 is repeated: each element is written as its own length-delimited entry, and an
        /// empty list writes nothing, so absent and empty read back the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"legacy_ca_roots", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Certificate> legacy_ca_roots => _legacy_ca_roots;
        private readonly global::System.Collections.Generic.List<Pb.Net.Certificate> _modern_ca_roots
            = new System.Collections.Generic.List<Pb.Net.Certificate>();
        /// <summary>
        /// Same rules as legacy_ca_roots but on field 5; the two lists are independent and their
        /// order on the wire follows list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"modern_ca_roots", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Certificate> modern_ca_roots => _modern_ca_roots;

        /// <summary>
        /// Field 6, numbered after the two lists; like the other single certificates it is written
        /// only when non-null.
        /// </summary>
        private Pb.Net.Certificate _site_sign_ca;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"site_sign_ca", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(Certificate))]
        public Pb.Net.Certificate site_sign_ca
        {
            get { return _site_sign_ca; }
            set { _site_sign_ca = value; OnPropertyChanged("site_sign_ca"); }
        }

        private global::ProtoBuf.IExtension extensionObject;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One optional unsigned number and one optional flag.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SniParams")]
    [global::System.Serializable]
    public class SniParams : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// An absent value reads as 0u; security_protocol_numSpecified separates that from an
        /// explicit 0.
        /// </summary>
        private uint? _security_protocol_num;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"security_protocol_num", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public uint security_protocol_num
        {
            get { return _security_protocol_num ?? default(uint); }
            set { _security_protocol_num = value; OnPropertyChanged("security_protocol_num"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool security_protocol_numSpecified
        {
            get { return _security_protocol_num != null; }
            // Turning presence on while null stores 0u explicitly; turning it off nulls the field.
            // Both only take effect when the requested state differs from the current one.
            set { if (value == (_security_protocol_num == null)) _security_protocol_num = value ? security_protocol_num : (uint?)null; }
        }
        private bool ShouldSerializesecurity_protocol_num() { return security_protocol_numSpecified; }
        private void Resetsecurity_protocol_num() { security_protocol_numSpecified = false; }

        private bool? _secure_string_support;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"secure_string_support", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool secure_string_support
        {
            // Absent reads as false, so use secure_string_supportSpecified to tell an explicit
            // false from a missing flag.
            get { return _secure_string_support ?? default(bool); }
            set { _secure_string_support = value; OnPropertyChanged("secure_string_support"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool secure_string_supportSpecified
        {
            get { return _secure_string_support != null; }
            set { if (value == (_secure_string_support == null)) _secure_string_support = value ? secure_string_support : (bool?)null; }
        }
        private bool ShouldSerializesecure_string_support() { return secure_string_supportSpecified; }
        private void Resetsecure_string_support() { secure_string_supportSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Two optional strings and an optional enum zone, numbered 1 to 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SrpUsername")]
    [global::System.Serializable]
    public class SrpUsername : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private string _fully_qualified_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"fully_qualified_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string fully_qualified_id
        {
            get { return _fully_qualified_id ?? ""; }
            set { _fully_qualified_id = value; OnPropertyChanged("fully_qualified_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fully_qualified_idSpecified
        {
            get { return _fully_qualified_id != null; }
            set { if (value == (_fully_qualified_id == null)) _fully_qualified_id = value ? fully_qualified_id : null; }
        }
        private bool ShouldSerializefully_qualified_id() { return fully_qualified_idSpecified; }
        private void Resetfully_qualified_id() { fully_qualified_idSpecified = false; }

        private string _id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            // Same "" fallback as fully_qualified_id, with idSpecified giving presence.
            get { return _id ?? ""; }
            set { _id = value; OnPropertyChanged("id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idSpecified
        {
            get { return _id != null; }
            set { if (value == (_id == null)) _id = value ? id : null; }
        }
        private bool ShouldSerializeid() { return idSpecified; }
        private void Resetid() { idSpecified = false; }

        /// <summary>
        /// The enum is nullable so that an unset zone can be told apart from an explicit INVALID,
        /// which the getter also returns when the field is absent.
        /// </summary>
        private Pb.Net.SrpSecurityZones? _zone;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"zone", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public Pb.Net.SrpSecurityZones zone
        {
            get { return _zone ?? Pb.Net.SrpSecurityZones.INVALID; }
            set { _zone = value; OnPropertyChanged("zone"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool zoneSpecified
        {
            get { return _zone != null; }
            // Marking the zone present while null stores INVALID explicitly, and that value is
            // then written on field 3 with ZigZag encoding.
            set { if (value == (_zone == null)) _zone = value ? zone : (Pb.Net.SrpSecurityZones?)null; }
        }
        private bool ShouldSerializezone() { return zoneSpecified; }
        private void Resetzone() { zoneSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Combines two nested messages with two optional flags; the nested ones rely on null for
    /// absence and the flags on nullable fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SrpConnectionProperties")]
    [global::System.Serializable]
    public class SrpConnectionProperties : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the SrpUsername message defined above; null means absent and is the declared
        /// default, so it is not serialized.
        /// </summary>
        private Pb.Net.SrpUsername _srp_username;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"srp_username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(SrpUsername))]
        public Pb.Net.SrpUsername srp_username
        {
            get { return _srp_username; }
            set { _srp_username = value; OnPropertyChanged("srp_username"); }
        }

        /// <summary>
        /// Holds the SniParams message defined above under the same null-means-absent rule.
        /// </summary>
        private Pb.Net.SniParams _sni_params;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"sni_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(SniParams))]
        public Pb.Net.SniParams sni_params
        {
            get { return _sni_params; }
            set { _sni_params = value; OnPropertyChanged("sni_params"); }
        }

        private bool? _remote_lookup_required;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"remote_lookup_required", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool remote_lookup_required
        {
            // Absent reads as false; remote_lookup_requiredSpecified separates that from a false
            // that was set.
            get { return _remote_lookup_required ?? default(bool); }
            set { _remote_lookup_required = value; OnPropertyChanged("remote_lookup_required"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool remote_lookup_requiredSpecified
        {
            get { return _remote_lookup_required != null; }
            set { if (value == (_remote_lookup_required == null)) _remote_lookup_required = value ? remote_lookup_required : (bool?)null; }
        }
        private bool ShouldSerializeremote_lookup_required() { return remote_lookup_requiredSpecified; }
        private void Resetremote_lookup_required() { remote_lookup_requiredSpecified = false; }

        private bool? _connection_used_fake_params;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"connection_used_fake_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool connection_used_fake_params
        {
            // Same nullable-flag pattern as remote_lookup_required, on field 4.
            get { return _connection_used_fake_params ?? default(bool); }
            set { _connection_used_fake_params = value; OnPropertyChanged("connection_used_fake_params"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool connection_used_fake_paramsSpecified
        {
            get { return _connection_used_fake_params != null; }
            // Setting presence on while the field is null stores false explicitly, so field 4 is
            // written with false instead of being omitted.
            set { if (value == (_connection_used_fake_params == null)) _connection_used_fake_params = value ? connection_used_fake_params : (bool?)null; }
        }
        private bool ShouldSerializeconnection_used_fake_params() { return connection_used_fake_paramsSpecified; }
        private void Resetconnection_used_fake_params() { connection_used_fake_paramsSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
