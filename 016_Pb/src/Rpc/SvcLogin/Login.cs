/*
 * Declares the protobuf-net message contracts for the login service: authentication results, the
 * finalize step with its success and error shapes, logout, forced logout of one session,
 * reauthentication, and creating a session from a session token. Each message is a plain data
 * holder; nothing here sends or validates anything. Scalar, string and byte fields keep a nullable
 * backing value, so an unset field can be told apart from one set to its default. A paired
 * Specified flag and ShouldSerialize method let the serializer write only the fields that were
 * set. Fields the contract doesn't declare go to a per-instance extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.Rpc.SvcLogin
{

    /// <summary>
    /// Holds the fields an authentication reply carries: fields 1 to 7 are all optional, and only
    /// the group list is repeated.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AuthenticateRsp")]
    public class AuthenticateRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Message-typed fields need no Specified flag: a null reference is the unset state, and
        /// DefaultValue(null) keeps the serializer from writing it. The property is escaped with @
        /// because params is a C# keyword; the wire name stays params.
        /// </summary>
        private Pb.CmnSys.Login.AuthRspParams _params = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"params", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Login.AuthRspParams @params
        {
            get { return _params; }
            // Assigning null also raises PropertyChanged and makes the field unset again.
            set { _params = value; OnPropertyChanged("params"); }
        }

        /// <summary>
        /// Null is the unset state and writes nothing; a decoded id message is stored as-is.
        /// </summary>
        private Pb.CmnSys.Gid _user_gid = null;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"user_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid user_gid
        {
            get { return _user_gid; }
            set { _user_gid = value; OnPropertyChanged("user_gid"); }
        }

        /// <summary>
        /// Repeated field with no setter: callers fill the existing list, decoding appends to it,
        /// and changes to its contents raise no PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnSys.Gid> _group_gids = new global::System.Collections.Generic.List<Pb.CmnSys.Gid>();
        [global::ProtoBuf.ProtoMember(3, Name=@"group_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnSys.Gid> group_gids
        {
            get { return _group_gids; }
        }

        /// <summary>
        /// Null while unset; the getter then reports 0, so read minimum_password_strengthSpecified
        /// to tell a sent 0 from a missing field.
        /// </summary>
        private ulong? _minimum_password_strength = default(ulong?);
        /// <summary>
        /// TwosComplement writes the value as a plain varint, so small numbers take one byte and
        /// 300 takes two.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"minimum_password_strength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong minimum_password_strength
        {
            // Returning the default when null keeps the public type non-nullable; the nullable
            // backing field is the only record of presence.
            get { return _minimum_password_strength ?? default(ulong); }
            set { _minimum_password_strength = value; OnPropertyChanged("minimum_password_strength"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool minimum_password_strengthSpecified
        {
          // The flag is derived from the backing field and stores nothing itself.
          get { return _minimum_password_strength != null; }
          // The setter acts only when the requested state differs from the current one. With the
          // field unset, setting true stores the getter's default 0, which is then written as an
          // explicit 0. With 7 stored, setting true keeps 7. Setting false clears the field to
          // null. This path bypasses OnPropertyChanged.
          set { if (value == (_minimum_password_strength == null)) _minimum_password_strength = value ? this.minimum_password_strength : (ulong?)null; }
        }
        /// <summary>
        /// The serializer looks up ShouldSerialize by member name, so it works while private and
        /// must be renamed together with the property.
        /// </summary>
        private bool ShouldSerializeminimum_password_strength() => minimum_password_strengthSpecified;
        /// <summary>
        /// Reset clears the value through the Specified setter, so afterwards the getter reports 0
        /// and the field is skipped on encode.
        /// </summary>
        private void Resetminimum_password_strength() => minimum_password_strengthSpecified = false;

        /// <summary>
        /// Same nullable scheme: false is reported when unset, and totp_requiredSpecified separates
        /// an explicit false from an absent field.
        /// </summary>
        private bool? _totp_required = default(bool?);
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"totp_required", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool totp_required
        {
            get { return _totp_required ?? default(bool); }
            // Assigning any value, false included, marks the field present and raises
            // PropertyChanged.
            set { _totp_required = value; OnPropertyChanged("totp_required"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool totp_requiredSpecified
        {
          get { return _totp_required != null; }
          set { if (value == (_totp_required == null)) _totp_required = value ? this.totp_required : (bool?)null; }
        }
        private bool ShouldSerializetotp_required() => totp_requiredSpecified;
        private void Resettotp_required() => totp_requiredSpecified = false;

        /// <summary>
        /// For byte arrays the getter's fallback assigns and returns null, so an unset field reads
        /// as null rather than as an empty array.
        /// </summary>
        private byte[] _totp_secret_key = null;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"totp_secret_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] totp_secret_key
        {
            get { return _totp_secret_key ?? (_totp_secret_key = default(byte[])); }
            // Assigning null removes the field from the output; assigning an empty array keeps it
            // present and writes a zero-length value.
            set { _totp_secret_key = value; OnPropertyChanged("totp_secret_key"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool totp_secret_keySpecified
        {
          get { return _totp_secret_key != null; }
          // Because the getter yields null when unset, setting this flag to true on an unset field
          // leaves it null, and the flag still reads false. Only assigning an array makes the
          // field present. Setting false drops the stored array.
          set { if (value == (_totp_secret_key == null)) _totp_secret_key = value ?  this.totp_secret_key : (byte[])null; }
        }
        private bool ShouldSerializetotp_secret_key() => totp_secret_keySpecified;
        private void Resettotp_secret_key() => totp_secret_keySpecified = false;

        /// <summary>
        /// The getter maps null to an empty string, so reads never return null, while the backing
        /// field still records absence.
        /// </summary>
        private string _totp_cookie = default(string);
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"totp_cookie", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string totp_cookie
        {
            get { return _totp_cookie ?? ""; }
            // Assigning null makes the field absent again, even though the getter goes on
            // returning an empty string.
            set { _totp_cookie = value; OnPropertyChanged("totp_cookie"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool totp_cookieSpecified
        {
          get { return _totp_cookie != null; }
          // Unlike the byte-array case, setting true here stores the getter's empty string, so the
          // field becomes present and is written with zero length.
          set { if (value == (_totp_cookie == null)) _totp_cookie = value ?  this.totp_cookie : (string)null; }
        }
        private bool ShouldSerializetotp_cookie() => totp_cookieSpecified;
        private void Resettotp_cookie() => totp_cookieSpecified = false;

        /// <summary>
        /// In this class PropertyChanged fires only from the value setters; the Specified setters
        /// and list edits change state without it.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Holds fields read from the wire whose numbers the contract lacks. It is created on first
        /// request when createIfMissing is true, so re-encoding the message writes those fields
        /// back.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request for the finalize step: an optional token, any number of sessions to log out, and an
    /// optional failover flag, in fields 1 to 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"FinalizeReq")]
    public class FinalizeReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Unset reads as null; login_tokenSpecified turns true only once an array is assigned,
        /// following the same byte-array rule as AuthenticateRsp.
        /// </summary>
        private byte[] _login_token = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"login_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] login_token
        {
            get { return _login_token ?? (_login_token = default(byte[])); }
            set { _login_token = value; OnPropertyChanged("login_token"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool login_tokenSpecified
        {
          get { return _login_token != null; }
          set { if (value == (_login_token == null)) _login_token = value ?  this.login_token : (byte[])null; }
        }
        private bool ShouldSerializelogin_token() => login_tokenSpecified;
        private void Resetlogin_token() => login_tokenSpecified = false;

        /// <summary>
        /// Each list entry is written as its own field-2 element of raw bytes in list order, and
        /// decoding appends entries in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<byte[]> _sessions_to_logout = new global::System.Collections.Generic.List<byte[]>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"sessions_to_logout", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> sessions_to_logout
        {
            get { return _sessions_to_logout; }
        }

        /// <summary>
        /// Unset reports false; check failoverSpecified to know whether the sender included the
        /// flag.
        /// </summary>
        private bool? _failover = default(bool?);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"failover", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool failover
        {
            get { return _failover ?? default(bool); }
            set { _failover = value; OnPropertyChanged("failover"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool failoverSpecified
        {
          get { return _failover != null; }
          set { if (value == (_failover == null)) _failover = value ? this.failover : (bool?)null; }
        }
        /// <summary>
        /// Controls whether field 3 is written: true only while a value, false or true, is stored.
        /// </summary>
        private bool ShouldSerializefailover() => failoverSpecified;
        private void Resetfailover() => failoverSpecified = false;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"FinalizeRsp")]
    public class FinalizeRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null is the unset state and is not written. FinalizeError is a separate message, so
        /// which reply shape is used is decided outside these classes.
        /// </summary>
        private Pb.CmnSys.Login.Session _session = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Login.Session session
        {
            get { return _session; }
            set { _session = value; OnPropertyChanged("session"); }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Error shape for finalize, carrying a display message and the list of other sessions; it is
    /// its own contract, not a field of FinalizeRsp.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"FinalizeError")]
    public class FinalizeError : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Message-typed text for display; null means no message was included.
        /// </summary>
        private Pb.CmnSys.LocalizedString _user_message = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"user_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.LocalizedString user_message
        {
            get { return _user_message; }
            set { _user_message = value; OnPropertyChanged("user_message"); }
        }

        /// <summary>
        /// Repeated session messages in field 2, each encoded as its own length-prefixed element;
        /// an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnSys.Login.Session> _other_sessions = new global::System.Collections.Generic.List<Pb.CmnSys.Login.Session>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"other_sessions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnSys.Login.Session> other_sessions
        {
            get { return _other_sessions; }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// No fields are declared, so an instance encodes to zero bytes unless unknown fields were kept
    /// in the extension object from an earlier decode.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"LogoutReq")]
    public class LogoutReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Also empty; on decode, every field present goes into the extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"LogoutRsp")]
    public class LogoutRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ForceLogoutReq")]
    public class ForceLogoutReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The single session reference as raw bytes; unset reads as null, and the Specified flag
        /// follows the byte-array rule described for AuthenticateRsp.
        /// </summary>
        private byte[] _session_to_logout = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"session_to_logout", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] session_to_logout
        {
            get { return _session_to_logout ?? (_session_to_logout = default(byte[])); }
            set { _session_to_logout = value; OnPropertyChanged("session_to_logout"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool session_to_logoutSpecified
        {
          get { return _session_to_logout != null; }
          set { if (value == (_session_to_logout == null)) _session_to_logout = value ?  this.session_to_logout : (byte[])null; }
        }
        private bool ShouldSerializesession_to_logout() => session_to_logoutSpecified;
        private void Resetsession_to_logout() => session_to_logoutSpecified = false;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Empty reply message; only the extension object can carry data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ForceLogoutRsp")]
    public class ForceLogoutRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Both fields are optional ints with no enum type attached, so any int value is accepted and
    /// kept.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ReauthReq")]
    public class ReauthReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// TwosComplement encoding makes a non-negative value a short varint, but a negative one
        /// such as -1 takes the full ten bytes on the wire.
        /// </summary>
        private int? _mode = default(int?);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mode
        {
            get { return _mode ?? default(int); }
            // Assigning marks mode present, 0 included, so a sent 0 differs from an absent mode on
            // the wire.
            set { _mode = value; OnPropertyChanged("mode"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool modeSpecified
        {
          get { return _mode != null; }
          set { if (value == (_mode == null)) _mode = value ? this.mode : (int?)null; }
        }
        private bool ShouldSerializemode() => modeSpecified;
        private void Resetmode() => modeSpecified = false;

        /// <summary>
        /// Independent of mode: either, both or neither may be present, each tracked by its own
        /// nullable field.
        /// </summary>
        private int? _action = default(int?);
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int action
        {
            get { return _action ?? default(int); }
            set { _action = value; OnPropertyChanged("action"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool actionSpecified
        {
          get { return _action != null; }
          set { if (value == (_action == null)) _action = value ? this.action : (int?)null; }
        }
        private bool ShouldSerializeaction() => actionSpecified;
        private void Resetaction() => actionSpecified = false;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ReauthRsp")]
    public class ReauthRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Unset reads as null; group_idSpecified becomes true only when an array is assigned.
        /// </summary>
        private byte[] _group_id = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"group_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] group_id
        {
            get { return _group_id ?? (_group_id = default(byte[])); }
            set { _group_id = value; OnPropertyChanged("group_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool group_idSpecified
        {
          get { return _group_id != null; }
          set { if (value == (_group_id == null)) _group_id = value ?  this.group_id : (byte[])null; }
        }
        private bool ShouldSerializegroup_id() => group_idSpecified;
        private void Resetgroup_id() => group_idSpecified = false;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request carrying one optional string token in field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CreateSessionFromSessionTokenReq")]
    public class CreateSessionFromSessionTokenReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The getter returns an empty string when unset, while session_tokenSpecified still
        /// reports absence from the null backing field.
        /// </summary>
        private string _session_token = default(string);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string session_token
        {
            get { return _session_token ?? ""; }
            set { _session_token = value; OnPropertyChanged("session_token"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool session_tokenSpecified
        {
          get { return _session_token != null; }
          // Setting the flag true on an unset token stores an empty string, which is then written.
          // To keep the token off the wire, leave the flag false.
          set { if (value == (_session_token == null)) _session_token = value ?  this.session_token : (string)null; }
        }
        private bool ShouldSerializesession_token() => session_tokenSpecified;
        private void Resetsession_token() => session_tokenSpecified = false;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CreateSessionFromSessionTokenRsp")]
    public class CreateSessionFromSessionTokenRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the reply carries no session; DefaultValue(null) keeps it off the wire.
        /// </summary>
        private Pb.CmnSys.Login.Session _session = null;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Login.Session session
        {
            get { return _session; }
            set { _session = value; OnPropertyChanged("session"); }
        }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
