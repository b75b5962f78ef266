/*
 * Declares the protobuf-net messages of a login exchange: InitiateReq with its nested
 * OneStepLoginData, the InitiateRsp reply, and AuthenticateReq. InitiateRsp and AuthenticateReq
 * both carry login_token as a byte array at field 1, so the array from a reply can be placed into
 * the next request as it is. Each optional scalar, string and byte array pairs a nullable backing
 * field with an XSpecified property and ShouldSerialize/Reset methods, so presence is tracked
 * apart from the value the getter returns. Setters raise PropertyChanged with the wire field name,
 * and repeated fields are getter-only lists.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;
using Pb.CmnSys.Login;
using Encoding=System.Text.Encoding;
using System.Text;

namespace Pb.Rpc.SvcLogin
{
	/// <summary>
	/// Every field is optional and starts null, so a freshly constructed instance serializes to
	/// zero bytes.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InitiateReq")]
	public class InitiateReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Null stands for absent. The getter turns it into an empty string, so username == ""
		/// holds both when the field is unset and when it is set to an empty string; only
		/// usernameSpecified separates the two.
		/// </summary>
		private string _username;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string username
		{
			get { return _username??""; }
			set { _username = value; OnPropertyChanged("username");}
		}
        
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool usernameSpecified
		{
			get { return _username != null; }
			// Setting true on a null field stores "" through the getter, so an empty string is
			// then sent. Setting false drops the field, and setting the current state changes
			// nothing. The field is written directly, so no PropertyChanged event fires.
			set { if (value == (_username==null)) _username = value ? this.username : (string)null; }
		}
		/// <summary>
		/// protobuf-net finds ShouldSerializeX by name to decide whether to write the field, and
		/// System.ComponentModel finds ResetX by name. Both only follow the Specified flag.
		/// </summary>
		private bool ShouldSerializeusername() { return usernameSpecified; }
		private void Resetusername() { usernameSpecified = false; }
		
		private string _sid;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sid
		{
			get { return _sid??""; }
			set { _sid = value; OnPropertyChanged("sid");}
		}
        
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool sidSpecified
		{
			get { return _sid != null; }
			set { if (value == (_sid==null)) _sid = value ? this.sid : (string)null; }
		}
		private bool ShouldSerializesid() { return sidSpecified; }
		private void Resetsid() { sidSpecified = false; }
		
		/// <summary>
		/// A nested message. Null leaves field 3 out, and DefaultValue(null) tells ComponentModel
		/// tools that null is the default.
		/// </summary>
		private ClientInfo _client_info = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ClientInfo client_info
		{
			get { return _client_info; }
			set { _client_info = value; OnPropertyChanged("client_info");}
		}
		
		/// <summary>
		/// When set, carries the OneStepLoginData sub-message declared below as field 4. Null omits
		/// it.
		/// </summary>
		private OneStepLoginData _one_step_login_data = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"one_step_login_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public OneStepLoginData one_step_login_data
		{
			get { return _one_step_login_data; }
			set { _one_step_login_data = value; OnPropertyChanged("one_step_login_data");}
		}
		
		/// <summary>
		/// The setter keeps the caller's array reference, so later edits to that array change what
		/// gets serialized.
		/// </summary>
		private byte[] _primary_session_id;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"primary_session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] primary_session_id
		{
			get { return _primary_session_id; }
			set { _primary_session_id = value; OnPropertyChanged("primary_session_id");}
		}
        
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool primary_session_idSpecified
		{
			get { return _primary_session_id != null; }
			// There is no fallback value here: the getter returns the null field itself, so
			// setting true on an unset array leaves it null and the flag still reads false. Only
			// assigning an array makes the field present, even a zero-length one, which is written
			// as field 5 with length 0.
			set { if (value == (_primary_session_id==null)) _primary_session_id = value ? primary_session_id : (byte[])null; }
		}
		private bool ShouldSerializeprimary_session_id() { return primary_session_idSpecified; }
		private void Resetprimary_session_id() { primary_session_idSpecified = false; }
		
		private byte[] _authorization_token;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"authorization_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] authorization_token
		{
			get { return _authorization_token; }
			set { _authorization_token = value; OnPropertyChanged("authorization_token");}
		}
        
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool authorization_tokenSpecified
		{
			get { return _authorization_token != null; }
			set { if (value == (_authorization_token==null)) _authorization_token = value ? authorization_token : (byte[])null; }
		}
		private bool ShouldSerializeauthorization_token() { return authorization_tokenSpecified; }
		private void Resetauthorization_token() { authorization_tokenSpecified = false; }
		
		private string _user_domain;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"user_domain", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string user_domain
		{
			get { return _user_domain??""; }
			set { _user_domain = value; OnPropertyChanged("user_domain");}
		}
        
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool user_domainSpecified
		{
			get { return _user_domain != null; }
			set { if (value == (_user_domain==null)) _user_domain = value ? this.user_domain : (string)null; }
		}
		private bool ShouldSerializeuser_domain() { return user_domainSpecified; }
		private void Resetuser_domain() { user_domainSpecified = false; }
		
		/// <summary>
		/// The nullable bool holds three states: unset, false and true. is_remote_request = false
		/// still marks the field present, so it is written.
		/// </summary>
		private bool? _is_remote_request;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"is_remote_request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool is_remote_request
		{
			get { return _is_remote_request ?? default(bool); }
			set { _is_remote_request = value; OnPropertyChanged("is_remote_request");}
		}
        
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool is_remote_requestSpecified
		{
			get { return _is_remote_request != null; }
			// Setting true on an unset field stores false, the getter's default, and the field is
			// then sent.
			set { if (value == (_is_remote_request==null)) _is_remote_request = value ? this.is_remote_request : (bool?)null; }
		}
		private bool ShouldSerializeis_remote_request() { return is_remote_requestSpecified; }
		private void Resetis_remote_request() { is_remote_requestSpecified = false; }
		/// <summary>
		/// Only the value setters raise this. Specified setters, Reset methods and list edits never
		/// do.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Holds wire fields with numbers this contract doesn't declare, so they survive a
		/// read-then-write round trip. GetExtensionObject creates the holder only when
		/// createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Sub-message carried by InitiateReq at field 4. Like its parent, it has no required fields.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OneStepLoginData")]
	public class OneStepLoginData : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		

		/// <summary>
		/// Each byte array is written as its own occurrence of field 1, in list order. An empty
		/// list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<byte[]> _sessions_to_logout = new global::System.Collections.Generic.List<byte[]>();
		[global::ProtoBuf.ProtoMember(1, Name=@"sessions_to_logout", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<byte[]> sessions_to_logout
		{
			get { return _sessions_to_logout; }
		}
		
		/// <summary>
		/// failover = false still counts as present. Only failoverSpecified = false or
		/// Resetfailover removes it.
		/// </summary>
		private bool? _failover;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"failover", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool failover
		{
			get { return _failover ?? default(bool); }
			set { _failover = value; OnPropertyChanged("failover");}
		}
        
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool failoverSpecified
		{
			get { return _failover != null; }
			set { if (value == (_failover==null)) _failover = value ? this.failover : (bool?)null; }
		}
		private bool ShouldSerializefailover() { return failoverSpecified; }
		private void Resetfailover() { failoverSpecified = false; }
		
		/// <summary>
		/// A nested message from another namespace. Null omits field 3.
		/// </summary>
		private global::Pb.Net.SrpParams _new_srp_params = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"new_srp_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::Pb.Net.SrpParams new_srp_params
		{
			get { return _new_srp_params; }
			set { _new_srp_params = value; OnPropertyChanged("new_srp_params");}
		}
		
		/// <summary>
		/// Presence follows the array reference: null omits field 4, and any array, including a
		/// zero-length one, is written.
		/// </summary>
		private byte[] _new_legacy_sha1;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"new_legacy_sha1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] new_legacy_sha1
		{
			get { return _new_legacy_sha1; }
			set { _new_legacy_sha1 = value; OnPropertyChanged("new_legacy_sha1");}
		}
        
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool new_legacy_sha1Specified
		{
			get { return _new_legacy_sha1 != null; }
			set { if (value == (_new_legacy_sha1==null)) _new_legacy_sha1 = value ? new_legacy_sha1 : (byte[])null; }
		}
		private bool ShouldSerializenew_legacy_sha1() { return new_legacy_sha1Specified; }
		private void Resetnew_legacy_sha1() { new_legacy_sha1Specified = false; }
		
		/// <summary>
		/// Reads as "" when unset. An explicitly empty code is still sent, because its backing
		/// field is non-null.
		/// </summary>
		private string _totp_verification_code;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"totp_verification_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string totp_verification_code
		{
			get { return _totp_verification_code??""; }
			set { _totp_verification_code = value; OnPropertyChanged("totp_verification_code");}
		}
        
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool totp_verification_codeSpecified
		{
			get { return _totp_verification_code != null; }
			set { if (value == (_totp_verification_code==null)) _totp_verification_code = value ? this.totp_verification_code : (string)null; }
		}
		private bool ShouldSerializetotp_verification_code() { return totp_verification_codeSpecified; }
		private void Resettotp_verification_code() { totp_verification_codeSpecified = false; }
		
		/// <summary>
		/// totp_cookie appears in three messages with different numbers: field 6 here, field 9 in
		/// InitiateRsp and field 4 in AuthenticateReq. Copying it between them therefore changes
		/// its tag on the wire, not its content.
		/// </summary>
		private string _totp_cookie;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"totp_cookie", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string totp_cookie
		{
			get { return _totp_cookie??""; }
			set { _totp_cookie = value; OnPropertyChanged("totp_cookie");}
		}
        
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool totp_cookieSpecified
		{
			get { return _totp_cookie != null; }
			set { if (value == (_totp_cookie==null)) _totp_cookie = value ? this.totp_cookie : (string)null; }
		}
		private bool ShouldSerializetotp_cookie() { return totp_cookieSpecified; }
		private void Resettotp_cookie() { totp_cookieSpecified = false; }
		
		private string _cloud_login_token;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"cloud_login_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string cloud_login_token
		{
			get { return _cloud_login_token??""; }
			set { _cloud_login_token = value; OnPropertyChanged("cloud_login_token");}
		}
        
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool cloud_login_tokenSpecified
		{
			get { return _cloud_login_token != null; }
			set { if (value == (_cloud_login_token==null)) _cloud_login_token = value ? this.cloud_login_token : (string)null; }
		}
		private bool ShouldSerializecloud_login_token() { return cloud_login_tokenSpecified; }
		private void Resetcloud_login_token() { cloud_login_tokenSpecified = false; }
		
		private string _oauth_id_token;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"oauth_id_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string oauth_id_token
		{
			get { return _oauth_id_token??""; }
			set { _oauth_id_token = value; OnPropertyChanged("oauth_id_token");}
		}
        
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool oauth_id_tokenSpecified
		{
			get { return _oauth_id_token != null; }
			set { if (value == (_oauth_id_token==null)) _oauth_id_token = value ? this.oauth_id_token : (string)null; }
		}
		private bool ShouldSerializeoauth_id_token() { return oauth_id_tokenSpecified; }
		private void Resetoauth_id_token() { oauth_id_tokenSpecified = false; }
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Besides its optional fields, this message has two getter-only lists, params and
	/// other_sessions, which decoding fills.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InitiateRsp")]
	public class InitiateRsp : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Field 1, the same number and type as AuthenticateReq.login_token.
		/// </summary>
		private byte[] _login_token;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"login_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] login_token
		{
			get { return _login_token; }
			set { _login_token = value; OnPropertyChanged("login_token");}
		}
        
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool login_tokenSpecified
		{
			get { return _login_token != null; }
			set { if (value == (_login_token==null)) _login_token = value ? login_token : (byte[])null; }
		}
		private bool ShouldSerializelogin_token() { return login_tokenSpecified; }
		private void Resetlogin_token() { login_tokenSpecified = false; }
		

		private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Login.AuthInitParams> _params = new global::System.Collections.Generic.List<global::Pb.CmnSys.Login.AuthInitParams>();
		[global::ProtoBuf.ProtoMember(2, Name=@"params", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::Pb.CmnSys.Login.AuthInitParams> @params
		{
			get { return _params; }
		}

		/// <summary>
		/// session is one nested Session at field 3, while other_sessions holds any further Session
		/// values at field 4. The two never share storage.
		/// </summary>
		private global::Pb.CmnSys.Login.Session _session = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::Pb.CmnSys.Login.Session session
		{
			get { return _session; }
			set { _session = value; OnPropertyChanged("session");}
		}
		

		private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Login.Session> _other_sessions = new global::System.Collections.Generic.List<global::Pb.CmnSys.Login.Session>();
		[global::ProtoBuf.ProtoMember(4, Name=@"other_sessions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::Pb.CmnSys.Login.Session> other_sessions
		{
			get { return _other_sessions; }
		}
		
		/// <summary>
		/// Written as an unsigned varint: values 0 to 127 take one byte, and 128 takes two. Unset
		/// reads as 0, so check minimum_password_strengthSpecified to tell 0 from absent.
		/// </summary>
		private ulong? _minimum_password_strength;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"minimum_password_strength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong minimum_password_strength
		{
			get { return _minimum_password_strength ?? default(ulong); }
			set { _minimum_password_strength = value; OnPropertyChanged("minimum_password_strength");}
		}
        
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool minimum_password_strengthSpecified
		{
			get { return _minimum_password_strength != null; }
			set { if (value == (_minimum_password_strength==null)) _minimum_password_strength = value ? this.minimum_password_strength : (ulong?)null; }
		}
		private bool ShouldSerializeminimum_password_strength() { return minimum_password_strengthSpecified; }
		private void Resetminimum_password_strength() { minimum_password_strengthSpecified = false; }
		
		/// <summary>
		/// Unset reads as false, the same as an explicit false. Use totp_requiredSpecified to tell
		/// them apart.
		/// </summary>
		private bool? _totp_required;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"totp_required", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool totp_required
		{
			get { return _totp_required ?? default(bool); }
			set { _totp_required = value; OnPropertyChanged("totp_required");}
		}
        
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool totp_requiredSpecified
		{
			get { return _totp_required != null; }
			set { if (value == (_totp_required==null)) _totp_required = value ? this.totp_required : (bool?)null; }
		}
		private bool ShouldSerializetotp_required() { return totp_requiredSpecified; }
		private void Resettotp_required() { totp_requiredSpecified = false; }
		
		/// <summary>
		/// Stored and returned by reference, not copied, so the array a caller reads is the one
		/// that will be serialized.
		/// </summary>
		private byte[] _totp_secret_key;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"totp_secret_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] totp_secret_key
		{
			get { return _totp_secret_key; }
			set { _totp_secret_key = value; OnPropertyChanged("totp_secret_key");}
		}
        
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool totp_secret_keySpecified
		{
			get { return _totp_secret_key != null; }
			set { if (value == (_totp_secret_key==null)) _totp_secret_key = value ? totp_secret_key : (byte[])null; }
		}
		private bool ShouldSerializetotp_secret_key() { return totp_secret_keySpecified; }
		private void Resettotp_secret_key() { totp_secret_keySpecified = false; }
		
		/// <summary>
		/// Null leaves field 8 out, and the setter accepts null to clear it.
		/// </summary>
		private global::Pb.Net.SrpCredentialUpdate _srp_credential_update = null;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"srp_credential_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::Pb.Net.SrpCredentialUpdate srp_credential_update
		{
			get { return _srp_credential_update; }
			set { _srp_credential_update = value; OnPropertyChanged("srp_credential_update");}
		}
		
		private string _totp_cookie;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"totp_cookie", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string totp_cookie
		{
			get { return _totp_cookie??""; }
			set { _totp_cookie = value; OnPropertyChanged("totp_cookie");}
		}
        
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool totp_cookieSpecified
		{
			get { return _totp_cookie != null; }
			set { if (value == (_totp_cookie==null)) _totp_cookie = value ? this.totp_cookie : (string)null; }
		}
		private bool ShouldSerializetotp_cookie() { return totp_cookieSpecified; }
		private void Resettotp_cookie() { totp_cookieSpecified = false; }
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Its login_token at field 1 matches InitiateRsp.login_token in number and type. Here params
	/// is a single AuthReqParams, while InitiateRsp carries a list of AuthInitParams.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AuthenticateReq")]
	public class AuthenticateReq : global::ProtoBuf.IExtensible, INotifyPropertyChanged
	{
		private byte[] _login_token;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"login_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] login_token
		{
			get { return _login_token; }
			set { _login_token = value; OnPropertyChanged("login_token");}
		}
        
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool login_tokenSpecified
		{
			get { return _login_token != null; }
			set { if (value == (_login_token==null)) _login_token = value ? login_token : (byte[])null; }
		}
		private bool ShouldSerializelogin_token() { return login_tokenSpecified; }
		private void Resetlogin_token() { login_tokenSpecified = false; }
		
		/// <summary>
		/// The member needs @ because params is a C# keyword. The setter raises PropertyChanged
		/// with "params", without the @.
		/// </summary>
		private global::Pb.CmnSys.Login.AuthReqParams _params = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"params", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::Pb.CmnSys.Login.AuthReqParams @params
		{
			get { return _params; }
			set { _params = value; OnPropertyChanged("params");}
		}
		
		/// <summary>
		/// Same presence rule as the other strings: an unset code reads as "", and only
		/// totp_verification_codeSpecified tells it from a sent empty string.
		/// </summary>
		private string _totp_verification_code;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"totp_verification_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string totp_verification_code
		{
			get { return _totp_verification_code??""; }
			set { _totp_verification_code = value; OnPropertyChanged("totp_verification_code");}
		}
        
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool totp_verification_codeSpecified
		{
			get { return _totp_verification_code != null; }
			set { if (value == (_totp_verification_code==null)) _totp_verification_code = value ? this.totp_verification_code : (string)null; }
		}
		private bool ShouldSerializetotp_verification_code() { return totp_verification_codeSpecified; }
		private void Resettotp_verification_code() { totp_verification_codeSpecified = false; }
		
		private string _totp_cookie;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"totp_cookie", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string totp_cookie
		{
			get { return _totp_cookie??""; }
			set { _totp_cookie = value; OnPropertyChanged("totp_cookie");}
		}
        
		[XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool totp_cookieSpecified
		{
			get { return _totp_cookie != null; }
			set { if (value == (_totp_cookie==null)) _totp_cookie = value ? this.totp_cookie : (string)null; }
		}
		private bool ShouldSerializetotp_cookie() { return totp_cookieSpecified; }
		private void Resettotp_cookie() { totp_cookieSpecified = false; }
		/// <summary>
		/// Fires for login_token, params, totp_verification_code and totp_cookie on every
		/// assignment, whether or not the value changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
